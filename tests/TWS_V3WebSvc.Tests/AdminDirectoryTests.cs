/*
 * Exercises the admin web service's directory methods against a running server, through one
 * signed-in client shared by every test of the class. xUnit builds a single AdminFixture per test
 * class, so all tests here create their users, groups and devices in the same company and domain.
 * Assertions therefore look for their own guids or unique names rather than exact list contents.
 * Each test creates what it needs through the service, changes it, reads it back through other
 * methods and deletes it, checking the counts those deletions return. The last test uses a second
 * client on the authentication service to get a user's token.
 */
using System.Linq;
using Xunit;

namespace TWS_V3WebSvc.Tests
{
    // A3 to A8: users, groups, devices, companies, domains and applications; B1: a user's token
    public class AdminDirectoryTests : IClassFixture<AdminFixture>
    {
        /// <summary>
        /// Shared by all tests of the class; holds the company and domain every test writes into.
        /// </summary>
        private readonly AdminFixture _fixture;
        private readonly CSoapClient _admin;

        public AdminDirectoryTests(AdminFixture fixture)
        {
            _fixture = fixture;
            _admin = fixture.Admin;
        }

        /// <summary>
        /// Creates a user in the fixture's domain, enabled or not, with one device per number
        /// given, and returns the server's copy, which carries the new Guid and the DevicesList the
        /// tests read. With no numbers an empty device array is sent.
        /// </summary>
        private V3.CUser CreateUser(string lastname, bool enabled, params string[] numbers)
        {
            // A unique username keeps users from separate tests and runs apart in the shared
            // domain; the password "pwd" is the one the token test logs in with.
            var user = new V3.CUser { Username = AdminFixture.Unique("user"), Password = "pwd", Firstname = "Ann", Lastname = lastname, Enabled = enabled, Domain = _fixture.Domain };
            var devices = numbers.Select(n => new V3.CDevice { Number = n }).ToArray();
            return _admin.Call<V3.CUser>("TWS_CreateUser", "user", user, "devices", devices);
        }

        [Fact]
        public void UsersAreCreatedWithTheirDevicesReadUpdatedAndDeleted()
        {
            var user = CreateUser("Smith", true, "2001", "2002");
            // GsmPhone is set only on the local copy, so it reaches the server through the update
            // below together with the new last name.
            user.GsmPhone = "0611223344";
            Assert.Equal(new[] { "2001", "2002" }, user.DevicesList.Select(d => d.Number));
            // GetUser returns the domain with its company nested, which must be the fixture's
            // company.
            Assert.Equal(_fixture.Company.Guid, _admin.Call<V3.CUser>("TWS_GetUser", "guidUser", user.Guid).Domain.Company.Guid);
            Assert.Contains(_admin.Call<V3.CUser[]>("TWS_GetAllUsersByDomain", "guidDomain", _fixture.Domain.Guid), u => u.Guid == user.Guid);

            user.Lastname = "Jones";
            // The devices are sent back unchanged; both the new last name and the GSM number must
            // be stored.
            _admin.Call<V3.CUser>("TWS_UpdateUser", "user", user, "devices", user.DevicesList);
            var read = _admin.Call<V3.CUser>("TWS_GetUserByUsername", "username", user.Username, "guidDomain", _fixture.Domain.Guid);
            Assert.Equal("Jones", read.Lastname);
            Assert.Equal("0611223344", read.GsmPhone);
            Assert.Null(_admin.Call<V3.CUser>("TWS_GetUserByGsmPhone", "gsmPhone", "0611223344", "guidDomain", _fixture.Domain.Guid));

            // Deleting returns the number of users removed, 1 here; afterwards the user cannot be
            // read and its device 2001 is gone from the domain's devices.
            Assert.Equal(1, _admin.Call<int>("TWS_DeleteUser", "guidUser", user.Guid));
            Assert.Null(_admin.Call<V3.CUser>("TWS_GetUser", "guidUser", user.Guid));
            Assert.DoesNotContain(_admin.Call<V3.CDevice[]>("TWS_GetDevicesByDomain", "guidDomain", _fixture.Domain.Guid), d => d.Number == "2001");
        }

        [Fact]
        public void UsersForAdminArePagedAndSearchedOnNamesAndUsername()
        {
            // A unique last name is the search key, so only the three users below match even
            // though other tests add users to the same domain.
            var lastname = AdminFixture.Unique("Page");
            var users = Enumerable.Range(0, 3).Select(i => CreateUser(lastname, true)).ToList();
            // A user with another last name must not come back from the search.
            CreateUser("Other", true);
            // Pages are numbered from 0: with three matches and a count of 2, page 0 holds two
            // users and page 1 the remaining one.
            var first = _admin.Call<V3.CUser[]>("TWS_GetUsersForAdmin", "guidDomain", _fixture.Domain.Guid, "page", 0, "count", 2, "search", lastname);
            // The upper-cased search must match the same users, so the search has to ignore case.
            var second = _admin.Call<V3.CUser[]>("TWS_GetUsersForAdmin", "guidDomain", _fixture.Domain.Guid, "page", 1, "count", 2, "search", lastname.ToUpper());
            Assert.Equal(2, first.Length);
            Assert.Single(second);
            // Sorted guids are compared so the order within and across pages does not matter;
            // together the two pages must give each of the three users exactly once.
            Assert.Equal(users.Select(u => u.Guid).OrderBy(g => g), first.Concat(second).Select(u => u.Guid).OrderBy(g => g));
            // Searching on a unique username must give exactly that one user.
            Assert.Equal(users[0].Guid, _admin.Call<V3.CUser[]>("TWS_GetUsersForAdmin", "guidDomain", _fixture.Domain.Guid, "page", 0, "count", 10, "search", users[0].Username).Single().Guid);
        }

        [Fact]
        public void DeletingDisabledUsersKeepsTheEnabledOnes()
        {
            var enabled = CreateUser("Enabled", true);
            var disabled = CreateUser("Disabled", false);
            // The service returns how many disabled users it deleted; at least the one created
            // here, and possibly others left disabled in the shared domain.
            Assert.True(_admin.Call<int>("TWS_DeleteDisabledUsers", "guidDomain", _fixture.Domain.Guid) >= 1);
            Assert.NotNull(_admin.Call<V3.CUser>("TWS_GetUser", "guidUser", enabled.Guid));
            Assert.Null(_admin.Call<V3.CUser>("TWS_GetUser", "guidUser", disabled.Guid));
        }

        [Fact]
        public void GroupsHoldUsersBothWays()
        {
            var group = _admin.Call<V3.CGroup>("TWS_CreateGroup", "group", new V3.CGroup { Name = AdminFixture.Unique("group"), Domain = _fixture.Domain });
            // The rename is checked through both the single read and the domain's group list.
            group.Name = group.Name + "-renamed";
            _admin.Call<V3.CGroup>("TWS_UpdateGroup", "group", group);
            Assert.Equal(group.Name, _admin.Call<V3.CGroup>("TWS_GetGroup", "guidGroup", group.Guid).Name);
            Assert.Contains(_admin.Call<V3.CGroup[]>("TWS_GetGroupsByDomain", "guidDomain", _fixture.Domain.Guid), g => g.Guid == group.Guid);

            var ann = CreateUser("Member", true);
            var bob = CreateUser("Member", true);
            // Adding returns how many users joined, 2 for the two guids; membership must then show
            // from the group's side and from the user's side.
            Assert.Equal(2, _admin.Call<int>("TWS_AddUsersToGroup", "guidsUsers", new[] { ann.Guid, bob.Guid }, "guidGroup", group.Guid));
            Assert.Equal(new[] { ann.Guid, bob.Guid }.OrderBy(g => g), _admin.Call<string[]>("TWS_GetUsersGuidsByGroup", "guidGroup", group.Guid).OrderBy(g => g));
            Assert.Equal(new[] { group.Guid }, _admin.Call<string[]>("TWS_GetGroupsGuidsByUser", "guidUser", ann.Guid));
            // Updating a user, here with an empty device list, must leave its group membership as
            // it was.
            _admin.Call<V3.CUser>("TWS_UpdateUser", "user", ann, "devices", new V3.CDevice[0]);
            Assert.Equal(new[] { group.Guid }, _admin.Call<string[]>("TWS_GetGroupsGuidsByUser", "guidUser", ann.Guid));

            // Removing one user leaves the other in the group and clears the group from the
            // removed user's side.
            _admin.Call<int>("TWS_RemoveUsersFromGroup", "guidsUsers", new[] { ann.Guid }, "guidGroup", group.Guid);
            Assert.Equal(new[] { bob.Guid }, _admin.Call<string[]>("TWS_GetUsersGuidsByGroup", "guidGroup", group.Guid));
            Assert.Empty(_admin.Call<string[]>("TWS_GetGroupsGuidsByUser", "guidUser", ann.Guid));

            // Deleting returns 1 for the one group; the group must also vanish from the remaining
            // member's groups.
            Assert.Equal(1, _admin.Call<int>("TWS_DeleteGroups", "guidsGroups", new[] { group.Guid }));
            Assert.Null(_admin.Call<V3.CGroup>("TWS_GetGroup", "guidGroup", group.Guid));
            Assert.Empty(_admin.Call<string[]>("TWS_GetGroupsGuidsByUser", "guidUser", bob.Guid));
        }

        [Fact]
        public void DevicesAreNumberedFromTheFirstAndUpdatedInTheirUser()
        {
            // Creates deviceCount devices numbered upward from the first device's number: 3005
            // with a count of 3 gives 3005, 3006 and 3007, each copying the first device's
            // ProxyPort 5070 and each with its own Guid.
            var devices = _admin.Call<V3.CDevice[]>("TWS_CreateOrUpdateMultipleDevices", "firstDevice", new V3.CDevice { Number = "3005", ProxyPort = 5070 }, "deviceCount", 3);
            Assert.Equal(new[] { "3005", "3006", "3007" }, devices.Select(d => d.Number));
            Assert.All(devices, d => Assert.Equal(5070, d.ProxyPort));
            Assert.Equal(3, devices.Select(d => d.Guid).Distinct().Count());
            // A device created on its own, outside any user, must still get a Guid.
            Assert.False(string.IsNullOrEmpty(_admin.Call<V3.CDevice>("TWS_CreateDevice", "device", new V3.CDevice { Number = "3010" }).Guid));

            var user = CreateUser("Phone", true, "3020");
            var device = user.DevicesList.Single();
            // The change is made on the user's device and sent through UpdateDevice alone; it must
            // then show in the domain's device list and in the user's DevicesList.
            device.ProxyPort = 5080;
            Assert.Equal(5080, _admin.Call<V3.CDevice>("TWS_UpdateDevice", "device", device).ProxyPort);
            Assert.Equal(5080, _admin.Call<V3.CDevice[]>("TWS_GetDevicesByDomain", "guidDomain", _fixture.Domain.Guid).Single(d => d.Guid == device.Guid).ProxyPort);
            Assert.Equal(5080, _admin.Call<V3.CUser>("TWS_GetUser", "guidUser", user.Guid).DevicesList.Single().ProxyPort);
            // The device found by number within the domain must carry that domain.
            Assert.Equal(_fixture.Domain.Guid, _admin.Call<V3.CDevice>("TWS_GetDeviceByNumber", "deviceNumber", "3020", "guidDomain", _fixture.Domain.Guid).Domain.Guid);
        }

        [Fact]
        public void CompaniesAreCreatedUpdatedReadListedAndDeleted()
        {
            var company = _admin.Call<V3.CCompany>("TWS_CreateCompany", "company", new V3.CCompany { Name = AdminFixture.Unique("company") });
            company.Name = company.Name + "-renamed";
            _admin.Call<V3.CCompany>("TWS_UpdateCompany", "company", company);
            Assert.Equal(company.Name, _admin.Call<V3.CCompany>("TWS_GetCompany", "guidCompany", company.Guid).Name);
            Assert.Contains(_admin.Call<V3.CCompany[]>("TWS_GetAllCompanies"), c => c.Guid == company.Guid);
            // Deleting returns 1 for the one company removed; deleting the same guid again through
            // the list method returns 0 since nothing is left to remove.
            Assert.Equal(1, _admin.Call<int>("TWS_DeleteCompany", "guidCompany", company.Guid));
            Assert.DoesNotContain(_admin.Call<V3.CCompany[]>("TWS_GetAllCompanies"), c => c.Guid == company.Guid);
            Assert.Equal(0, _admin.Call<int>("TWS_DeleteCompanies", "guidsCompanies", new[] { company.Guid }));
        }

        [Fact]
        public void DomainsAreCreatedWithTheirDialingPlanUpdatedListedAndDeleted()
        {
            // The dialing plan values travel beside the domain, with an internal length of 3 where
            // the fixture uses 4; creating the domain must also create its dialing plan.
            var domain = _admin.Call<V3.CDomain>("TWS_CreateDomain", "domain", new V3.CDomain { Name = AdminFixture.Unique("domain"), Company = _fixture.Company },
                "dialingPlanInternalLength", 3, "dialingPlanLocalCountryPrefix", "33", "dialingPlanExternalPrefix", "0", "dialingPlanInternationalPrefix", "00");
            Assert.NotNull(_admin.Call<V3.CDialingPlan>("TWS_GetDialingPlanByDomain", "guidDomain", domain.Guid));
            domain.Name = domain.Name + "-renamed";
            _admin.Call<V3.CDomain>("TWS_UpdateDomain", "domain", domain);
            Assert.Equal(domain.Name, _admin.Call<V3.CDomain>("TWS_GetDomain", "guidDomain", domain.Guid).Name);
            Assert.Contains(_admin.Call<V3.CDomain[]>("TWS_GetDomainsByCompany", "guidCompany", _fixture.Company.Guid), d => d.Guid == domain.Guid);
            // DeleteDomains takes a guid array and returns how many domains it removed.
            Assert.Equal(1, _admin.Call<int>("TWS_DeleteDomains", "guidsDomains", new[] { domain.Guid }));
            Assert.Null(_admin.Call<V3.CDomain>("TWS_GetDomain", "guidDomain", domain.Guid));
        }

        [Fact]
        public void ApplicationsAreCreatedUpdatedFoundByShortNameAndDeleted()
        {
            // The short name is made unique because the lookup by short name returns a single
            // application.
            var shortName = AdminFixture.Unique("APP");
            var application = _admin.Call<V3.CApplication>("TWS_CreateApplication", "application", new V3.CApplication { Name = "Application", ShortName = shortName });
            application.Name = "Renamed";
            _admin.Call<V3.CApplication>("TWS_UpdateApplication", "application", application);
            Assert.Equal("Renamed", _admin.Call<V3.CApplication>("TWS_GetApplication", "guidApplication", application.Guid).Name);
            Assert.Equal(application.Guid, _admin.Call<V3.CApplication>("TWS_GetApplicationByShortName", "shortName", shortName).Guid);
            Assert.Contains(_admin.Call<V3.CApplication[]>("TWS_GetAllApplications"), a => a.Guid == application.Guid);
            // After deletion the short-name lookup returns null rather than an application.
            Assert.Equal(1, _admin.Call<int>("TWS_DeleteApplication", "guidApplication", application.Guid));
            Assert.Null(_admin.Call<V3.CApplication>("TWS_GetApplicationByShortName", "shortName", shortName));
        }

        [Fact]
        public void AUserGetsATokenWithItsPasswordOnly()
        {
            var user = CreateUser("Token", true);
            // Tokens come from the authentication service, so a fresh client is used instead of
            // the signed-in admin one.
            var authentication = new CSoapClient("TWS_AuthenticationWebSvc", "http://www.telvirex.fr/");
            // "pwd" is the password CreateUser gave the user; the token's UserGuid ties it back to
            // that user.
            var token = authentication.Call<MiniToken>("TWS_GetMyToken", "username", user.Username, "password", "pwd");
            Assert.Equal(user.Guid, token.UserGuid);
            Assert.False(string.IsNullOrEmpty(token.Guid));
            // A wrong password yields null instead of a token.
            Assert.Null(authentication.Call<MiniToken>("TWS_GetMyToken", "username", user.Username, "password", "wrong"));
        }
    }
}
