/*
 * Drives the admin web service over SOAP to check sign-in, session keep-alive, company-scoped
 * access and the full life of an admin user. The tests share one AdminFixture through xUnit's
 * class fixture. It supplies an admin client used to create data, a company with a domain, and
 * helpers for users and names. The first test builds its own client, whose fresh cookie container
 * means it starts with no session. The last test signs in a new company admin on a separate
 * client, so its refusals never affect the fixture's client.
 */
using System.Linq;
using Xunit;

namespace TWS_V3WebSvc.Tests
{
    // A1 (admin sign-in and session) and A2 (admin users)
    public class AdminUsersTests : IClassFixture<AdminFixture>
    {
        private readonly AdminFixture _fixture;

        public AdminUsersTests(AdminFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void SignInKeepsTheSessionAliveAndAWrongPasswordSignsOut()
        {
            // A new client has an empty cookie container, so before sign-in keep-alive is expected
            // to answer -1; after TWS_CheckAdminUser succeeds, the session cookie makes it answer
            // 0.
            var admin = new CSoapClient("TWS_AdminWebSvc", "http://telvirex.fr/");
            Assert.Equal(-1, admin.Call<int>("TWS_KeepSessionAlive"));
            var user = admin.Call<V3.CAdminUser>("TWS_CheckAdminUser", "username", "admin", "password", "admin");
            Assert.True(user.IsSuperUser);
            Assert.Equal(0, admin.Call<int>("TWS_KeepSessionAlive"));
            // A failed sign-in on the same session signs it out: every later read answers null,
            // the write answers -1, and keep-alive is back to -1.
            Assert.Null(admin.Call<V3.CAdminUser>("TWS_CheckAdminUser", "username", "admin", "password", "wrong"));
            // CreateUser runs on the fixture's own client, so the user exists even though this
            // signed-out client cannot read it.
            Assert.Null(admin.Call<V3.CUser>("TWS_GetUser", "guidUser", _fixture.CreateUser("Signed out", null).Guid));
            Assert.Null(admin.Call<V3.CDomain>("TWS_GetDomain", "guidDomain", _fixture.Domain.Guid));
            Assert.Null(admin.Call<V3.CDialingPlan>("TWS_GetDialingPlanByDomain", "guidDomain", _fixture.Domain.Guid));
            Assert.Equal(-1, admin.Call<int>("TWS_InitDefaultData", "variant", "Neotone"));
            Assert.Equal(-1, admin.Call<int>("TWS_KeepSessionAlive"));
        }

        [Fact]
        public void AdminUsersAreCreatedUpdatedListedAndDeleted()
        {
            var admin = _fixture.Admin;
            // Companies go as a separate argument, and the returned admin user lists them in
            // CompaniesList, here exactly the fixture's company.
            var created = admin.Call<V3.CAdminUser>("TWS_CreateAdminUser", "adminUser", new V3.CAdminUser { Username = AdminFixture.Unique("admin"), Password = "secret" },
                "companies", new[] { _fixture.Company });
            Assert.Equal(_fixture.Company.Name, created.CompaniesList.Single().Name);
            created.Password = "changed";
            // The object read back is sent with only its password changed, together with its own
            // CompaniesList, so the update carries the same companies.
            admin.Call<V3.CAdminUser>("TWS_UpdateAdminUser", "adminUser", created, "companies", created.CompaniesList);
            Assert.Equal("changed", admin.Call<V3.CAdminUser[]>("TWS_GetAllAdminUsers").Single(u => u.Guid == created.Guid).Password);
            // Delete is expected to answer 1, after which the listing no longer holds that GUID.
            Assert.Equal(1, admin.Call<int>("TWS_DeleteAdminUser", "guidAdminUser", created.Guid));
            Assert.DoesNotContain(admin.Call<V3.CAdminUser[]>("TWS_GetAllAdminUsers"), u => u.Guid == created.Guid);
        }

        [Fact]
        public void AnAdminOfACompanyIsRefusedSuperUserMethodsAndOtherCompanies()
        {
            var username = AdminFixture.Unique("admin");
            _fixture.Admin.Call<V3.CAdminUser>("TWS_CreateAdminUser", "adminUser", new V3.CAdminUser { Username = username, Password = "secret" },
                "companies", new[] { _fixture.Company });
            // A second company with its own domain gives the data the company admin must not
            // reach.
            var other = _fixture.Admin.Call<V3.CCompany>("TWS_CreateCompany", "company", new V3.CCompany { Name = AdminFixture.Unique("other") });
            var otherDomain = _fixture.Admin.Call<V3.CDomain>("TWS_CreateDomain", "domain", new V3.CDomain { Name = AdminFixture.Unique("other"), Company = other });

            var companyAdmin = AdminFixture.SignIn(username, "secret");
            Assert.Equal(0, companyAdmin.Call<int>("TWS_KeepSessionAlive"));
            // Methods open only to a super user, such as listing admin users and creating a
            // company, answer null to a company admin.
            Assert.Null(companyAdmin.Call<V3.CAdminUser[]>("TWS_GetAllAdminUsers"));
            Assert.Null(companyAdmin.Call<V3.CCompany>("TWS_CreateCompany", "company", new V3.CCompany { Name = "refused" }));
            // Domains are readable only within the admin's own company: its company gives exactly
            // the fixture's domain, while the other company and its domain give null.
            Assert.Equal(_fixture.Domain.Guid, companyAdmin.Call<V3.CDomain[]>("TWS_GetDomainsByCompany", "guidCompany", _fixture.Company.Guid).Single().Guid);
            Assert.Null(companyAdmin.Call<V3.CDomain[]>("TWS_GetDomainsByCompany", "guidCompany", other.Guid));
            Assert.NotNull(companyAdmin.Call<V3.CDomain>("TWS_GetDomain", "guidDomain", _fixture.Domain.Guid));
            Assert.Null(companyAdmin.Call<V3.CDomain>("TWS_GetDomain", "guidDomain", otherDomain.Guid));
            // TWS_InitDefaultData is refused with -1 here too, but the users of its own domain can
            // still be listed.
            Assert.Equal(-1, companyAdmin.Call<int>("TWS_InitDefaultData", "variant", "Neotone"));
            Assert.NotNull(companyAdmin.Call<V3.CUser[]>("TWS_GetAllUsersByDomain", "guidDomain", _fixture.Domain.Guid));
        }
    }
}
