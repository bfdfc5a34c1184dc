/*
 * Exercises authorizations, directory search, user profiles and contacts lists over SOAP. Calls on
 * three service clients are mixed with records saved straight into the database through
 * AdminFixture.Database, such as expired tokens, free-form phone keys and grants the service has
 * not seen. The shared AdminFixture supplies the domain, company, admin client and helpers for
 * users and tokens. Each test creates its own uniquely named data and filters answers to it. The
 * authorization lookups depend on the server's cache: grants saved directly stay hidden until
 * TWS_ClearAuthorizationsCache is called.
 */
using System.Collections.Generic;
using System.Linq;
using TWS_Constants;
using TWS_Database;
using Xunit;

namespace TWS_V3WebSvc.Tests
{
    // B2 (authorizations), B4 (contact search and directories), B5 (a user's profile and contacts lists), A26 (a contacts list)
    public class PeopleTests : IClassFixture<AdminFixture>
    {
        private readonly AdminFixture _fixture;
        private readonly CSoapClient _authorizations = new CSoapClient("TWS_AuthorizationsWebSvc", "http://telvirex.fr/");
        /// <summary>
        /// The search and preferences services declare a different XML namespace from the
        /// authorizations service, and each client must be built with its own service's namespace.
        /// </summary>
        private readonly CSoapClient _search = new CSoapClient("TWS_DirectorySearchWebSvc", "http://tempuri.org/");
        private readonly CSoapClient _preferences = new CSoapClient("TWS_PreferencesWebSvc", "http://tempuri.org/");

        public PeopleTests(AdminFixture fixture)
        {
            _fixture = fixture;
        }

        private string[] AuthorizedApplications(V3.CUser user)
        {
            // The second pair limits the answer to GUIDs of applications the user may use.
            return _authorizations.Call<string[]>("TWS_GetAuthorizedSomethingsGuidsByUser", "guidUser", user.Guid, "guidSomethingsType", EGuidType.Application);
        }

        [Fact]
        public void AuthorizationsAreAddedListedBothWaysAndRemoved()
        {
            var user = _fixture.CreateUser("Authorized", null);
            var group = _fixture.Admin.Call<V3.CGroup>("TWS_CreateGroup", "group", new V3.CGroup { Name = AdminFixture.Unique("group"), Domain = _fixture.Domain });
            var member = _fixture.CreateUser("Member", null);
            // The member gets rights only through the group, which lets the test check that group
            // grants reach group members.
            _fixture.Admin.Call<int>("TWS_AddUsersToGroup", "guidsUsers", new[] { member.Guid }, "guidGroup", group.Guid);
            var application = _fixture.Admin.Call<V3.CApplication>("TWS_CreateApplication", "application", new V3.CApplication { Name = "App", ShortName = AdminFixture.Unique("APP") });

            // Each call names the type of who is granted and the type of what is granted; both the
            // single form and the list form are expected to answer 1.
            Assert.Equal(1, _authorizations.Call<int>("TWS_AddAuthorizedSomeoneToSomething", "guidSomeone", user.Guid, "guidSomeoneType", EGuidType.Contact, "guidSomething", application.Guid, "guidSomethingType", EGuidType.Application));
            Assert.Equal(1, _authorizations.Call<int>("TWS_AddAuthorizedSomeonesToSomething", "guidsSomeones", new[] { group.Guid }, "guidSomeoneType", EGuidType.Group, "guidSomething", application.Guid, "guidSomethingType", EGuidType.Application));
            // The cache is cleared, answering 0, so the lookups below see both new grants.
            Assert.Equal(0, _authorizations.Call<int>("TWS_ClearAuthorizationsCache"));
            Assert.Contains(application.Guid, AuthorizedApplications(user));
            // The member was never granted directly, so finding the application here shows the
            // group grant is inherited.
            Assert.Contains(application.Guid, AuthorizedApplications(member));
            Assert.Contains(_authorizations.Call<V3.CAuthorization[]>("TWS_GetAllAuthorizations"), a => a.GuidWho == group.Guid && a.GuidWhat == application.Guid);

            // Answers the people and groups effectively granted the application in the domain;
            // both sides are sorted so the comparison does not depend on order.
            var whos = _authorizations.Call<V3.CMiniAuthorization[]>("TWS_GetMiniAuthorizationsWhoEffective", "guidDomain", _fixture.Domain.Guid,
                "guidWhoTypes", new[] { EGuidType.Contact, EGuidType.Group }, "guidWhat", application.Guid, "guidWhatType", EGuidType.Application);
            Assert.Equal(new[] { "Ann Authorized", group.Name }.OrderBy(n => n), whos.Select(w => w.Name).OrderBy(n => n));
            // An empty guidApplication is sent as an empty element, whereas a null one would be
            // dropped; the answer holds entries of both asked types.
            var domainData = _authorizations.Call<V3.CMiniAuthorization[]>("TWS_GetMiniAuthorizations", "guidDomain", _fixture.Domain.Guid,
                "guidTypes", new[] { EGuidType.Group, EGuidType.Application }, "guidApplication", "");
            Assert.Contains(domainData, m => m.Guid == group.Guid && m.Type == EGuidType.Group);
            Assert.Contains(domainData, m => m.Guid == application.Guid && m.Type == EGuidType.Application);

            // Removing the group's grant answers 0 and is seen at once without a cache clear: the
            // member loses the application while the user's direct grant stays.
            Assert.Equal(0, _authorizations.Call<int>("TWS_RemoveAuthorizedSomeonesToSomething", "guidsSomeones", new[] { group.Guid }, "guidSomething", application.Guid, "guidSomethingType", EGuidType.Application));
            Assert.DoesNotContain(application.Guid, AuthorizedApplications(member));
            Assert.Contains(application.Guid, AuthorizedApplications(user));
        }

        [Fact]
        public void TheCacheHoldsStaleAuthorizationsUntilCleared()
        {
            var user = _fixture.CreateUser("Cached", null);
            var application = _fixture.Admin.Call<V3.CApplication>("TWS_CreateApplication", "application", new V3.CApplication { Name = "App", ShortName = AdminFixture.Unique("APP") });
            Assert.Empty(AuthorizedApplications(user));
            // The grant is saved straight to the database, bypassing the service, so the empty
            // answer cached by the lookup above is still returned until the cache is cleared.
            AdminFixture.Database.Save(new CAuthorization { GuidWho = user.Guid, GuidWhoType = EGuidType.Contact, GuidWhat = application.Guid, GuidWhatType = EGuidType.Application });
            Assert.Empty(AuthorizedApplications(user));
            _authorizations.Call<int>("TWS_ClearAuthorizationsCache");
            Assert.Equal(new[] { application.Guid }, AuthorizedApplications(user));
        }

        [Fact]
        public void PeopleAreFoundByNameAndNumberWithTheirPhones()
        {
            var lastname = AdminFixture.Unique("Searched");
            // CreateUser takes a last name, then phone numbers; here a mobile number and a work
            // number.
            var user = _fixture.CreateUser(lastname, "0699887766", "8001");
            var found = _search.Call<V3.CMiniContact[]>("TWS_GetContactsAutoCompleteForAdmin", "guidDomain", _fixture.Domain.Guid, "search", lastname, "onlyTwsUsers", false);
            // The admin search answers one header entry for the person, then one entry per phone
            // in order, each with its type: here the mobile, then the work number.
            Assert.True(found[0].IsHeader);
            Assert.Equal(user.Guid, found[0].UserGuid);
            Assert.Equal(new[] { "0699887766", "8001" }, found.Skip(1).Select(c => c.Phone));
            Assert.Equal(new[] { EDirectoryPhoneType.Mobile, EDirectoryPhoneType.Work }, found.Skip(1).Select(c => c.PhoneType).ToArray());

            var token = AdminFixture.Token(user);
            // Searching by the mobile number with a token and only TWS users answers a single
            // entry, with no header, carrying the 8001 work number.
            var byNumber = _search.Call<V3.CMiniContact[]>("TWS_GetContactsAutoComplete", "guidTokenOrGuidCompany", token, "search", "0699887766", "onlyTwsUsers", true);
            Assert.Equal("8001", byNumber.Single().Phone);
            // The same method accepts a company GUID in place of a token.
            Assert.Equal(user.Guid, _search.Call<V3.CMiniContact[]>("TWS_GetContactsAutoComplete", "guidTokenOrGuidCompany", _fixture.Company.Guid, "search", lastname, "onlyTwsUsers", true).Single().UserGuid);

            // Passing the user's GUID as both user and contact reads the full contact, with the
            // phones split into their own fields.
            var contact = _search.Call<V3.CContact>("TWS_GetContactByGuid", "userGuid", user.Guid, "contactGuid", user.Guid);
            Assert.Equal("8001", contact.WorkPhone);
            Assert.Equal("0699887766", contact.MobilePhone);

            // Creating a directory connector answers its GUID as a string, which the
            // mini-directory list must hold with the same name and type.
            var directory = _fixture.Admin.Call<string>("TWS_CreateDirectoryConnector", "directoryConnector", new V3.CDirectoryConnector { Name = "Staff", Domain = _fixture.Domain, DirectoryType = EDirectoryType.DirectoryType_Private });
            Assert.Contains(_search.Call<V3.CMiniDirectory[]>("TWS_GetMiniDirectories", "guidDomain", _fixture.Domain.Guid), d => d.Guid == directory && d.DirectoryName == "Staff" && d.DirectoryType == EDirectoryType.DirectoryType_Private);
        }

        [Fact]
        public void TooManyPeopleGiveOnlyTheirCount()
        {
            var lastname = AdminFixture.Unique("Many");
            // The loop runs MaxResults + 1 times; with a limit of 20, for example, it creates 21
            // users.
            for (var i = 0; i <= TWS_Context.CContactsController.MaxResults; i++)
            {
                _fixture.CreateUser(lastname, null, (9000 + i).ToString());
            }
            var found = _search.Call<V3.CMiniContact[]>("TWS_GetContactsAutoCompleteForAdmin", "guidDomain", _fixture.Domain.Guid, "search", lastname, "onlyTwsUsers", false);
            // Past the limit, the search answers one entry whose ResultCount is the number of
            // matches instead of the people themselves.
            Assert.Equal(TWS_Context.CContactsController.MaxResults + 1, found.Single().ResultCount);
        }

        [Fact]
        public void PhoneKeyPrefixesGiveTheV3PhoneTypes()
        {
            var lastname = AdminFixture.Unique("Phones");
            var keys = new[] { "work2", "home", "mobile1", "standard", "assistant", "fax" };
            // The contact is saved directly so its phone keys can be chosen freely; the values are
            // 01000 plus the index, and a last entry has only the key home2, with no type or
            // value.
            AdminFixture.Database.Save(new CContact
            {
                Lastname = lastname, DomainGuid = _fixture.Domain.Guid,
                Phones = keys.Select((k, i) => new CContactInfo { Type = EContactInfoType.EMAIL_PHONE, Key = k, Value = "01000" + i }).Concat(new[] { new CContactInfo { Key = "home2" } }).ToList()
            });
            var found = _search.Call<V3.CMiniContact[]>("TWS_GetContactsAutoCompleteForAdmin", "guidDomain", _fixture.Domain.Guid, "search", lastname, "onlyTwsUsers", false);
            // The type follows the key: work2 gives Work, home Personnal, mobile1 Mobile, standard
            // Company, assistant Assistant, and fax Work; the home2 entry gives no phone, so six
            // entries follow the header.
            Assert.Equal(new[] { EDirectoryPhoneType.Work, EDirectoryPhoneType.Personnal, EDirectoryPhoneType.Mobile, EDirectoryPhoneType.Company, EDirectoryPhoneType.Assistant, EDirectoryPhoneType.Work },
                found.Skip(1).Select(c => c.PhoneType).ToArray());
            // This directory contact is not a TWS user, so asking for TWS users only finds
            // nothing.
            Assert.Empty(_search.Call<V3.CMiniContact[]>("TWS_GetContactsAutoCompleteForAdmin", "guidDomain", _fixture.Domain.Guid, "search", lastname, "onlyTwsUsers", true));
        }

        [Fact]
        public void AUsersTokenGivesItsProfileAndContactsLists()
        {
            var user = _fixture.CreateUser("Profile", null, "8101");
            var colleague = _fixture.CreateUser("Colleague", null);
            var application = _fixture.Admin.Call<V3.CApplication>("TWS_CreateApplication", "application", new V3.CApplication { Name = "App", ShortName = AdminFixture.Unique("APP") });
            // The application's Color parameter defaults to blue.
            var parameter = AdminFixture.Database.Save(new CParameter { Name = "Color", ApplicationGuid = application.Guid, DefaultValue = "blue" }).Result;
            // A value targeted at this user overrides the default with red, which the profile must
            // show.
            AdminFixture.Database.Save(new CTargetedParameter { ParameterGuid = parameter.Guid, GuidWho = user.Guid, GuidWhoType = EGuidType.Contact, Value = "red" });
            // The queue is granted to the whole domain, not to the user, so its presence in the
            // profile shows that domain grants reach the domain's users.
            var queue = _fixture.Admin.Call<V3.CPhoneQueue>("TWS_CreatePhoneQueue", "phoneQueue", new V3.CPhoneQueue { Name = "Support", Domain = _fixture.Domain, Device = new V3.CDevice { Number = "8102" } });
            _authorizations.Call<int>("TWS_AddAuthorizedSomeoneToSomething", "guidSomeone", user.Guid, "guidSomeoneType", EGuidType.Contact, "guidSomething", application.Guid, "guidSomethingType", EGuidType.Application);
            _authorizations.Call<int>("TWS_AddAuthorizedSomeoneToSomething", "guidSomeone", _fixture.Domain.Guid, "guidSomeoneType", EGuidType.Domain, "guidSomething", queue.Guid, "guidSomethingType", EGuidType.PhoneQueue);
            // The list is owned by the user and holds the colleague.
            var list = AdminFixture.Database.Save(new CContactsList { Name = "Friends", OwnerGuid = user.Guid, PeopleGuids = new List<string> { colleague.Guid } }).Result;

            var token = AdminFixture.Token(user);
            // From the token alone, the profile gathers the user's device, queues, authorized
            // applications and parameter values.
            var profile = _preferences.Call<V3.CUserProfile>("TWS_GetUserProfileByToken", "guidToken", token);
            Assert.Equal("8101", profile.User.DevicesList.Single().Number);
            Assert.Equal(queue.Guid, profile.PhoneQueues.Single().Guid);
            Assert.Equal(application.Guid, profile.AuthorizedApplications.Single().Guid);
            Assert.Equal("red", profile.MiniParameters.Single().MiniParameters.Single(p => p.Name == "Color").Value);
            Assert.Null(_preferences.Call<V3.CUserProfile>("TWS_GetUserProfileByToken", "guidToken", "unknown"));
            // A token delivered two days ago counts as expired: the profile is null and the lists
            // are empty, as for an unknown token.
            var expired = AdminFixture.Database.Save(new CToken { UserGuid = user.Guid, DeliveryTime = System.DateTime.Now.AddDays(-2) }).Result;
            Assert.Null(_preferences.Call<V3.CUserProfile>("TWS_GetUserProfileByToken", "guidToken", expired.Guid));
            Assert.Empty(_preferences.Call<V3.CContactsList[]>("TWS_GetContactsListsNameByUser", "guidToken", expired.Guid));

            Assert.Equal("Friends", _preferences.Call<V3.CContactsList[]>("TWS_GetContactsListsNameByUser", "guidToken", token).Single().Name);
            Assert.Empty(_preferences.Call<V3.CContactsList[]>("TWS_GetContactsListsNameByUser", "guidToken", "unknown"));

            // The list is read through the admin client but checked against the token, so the
            // colleague's token gets null for a list it does not own.
            var contactsList = _fixture.Admin.Call<V3.CContactsList>("TWS_GetContactsListByGuid", "guidToken", token, "guidContactList", list.Guid);
            Assert.Equal("Colleague", contactsList.PersonalContacts.Single().Lastname);
            Assert.Null(_fixture.Admin.Call<V3.CContactsList>("TWS_GetContactsListByGuid", "guidToken", AdminFixture.Token(colleague), "guidContactList", list.Guid));
        }
    }
}
