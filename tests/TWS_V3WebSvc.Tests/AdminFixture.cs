using System;

namespace TWS_V3WebSvc.Tests
{
    /// <summary>
    /// The admin service, signed in as the first super user, with a company and a domain of its own
    /// </summary>
    public class AdminFixture
    {
        public readonly CSoapClient Admin = SignIn("admin", "admin");
        public readonly V3.CCompany Company;
        public readonly V3.CDomain Domain;

        public AdminFixture()
        {
            Company = Admin.Call<V3.CCompany>("TWS_CreateCompany", "company", new V3.CCompany { Name = Unique("company") });
            Domain = Admin.Call<V3.CDomain>("TWS_CreateDomain", "domain", new V3.CDomain { Name = Unique("domain"), Company = Company },
                "dialingPlanInternalLength", 4, "dialingPlanLocalCountryPrefix", "33", "dialingPlanExternalPrefix", "0", "dialingPlanInternationalPrefix", "00");
        }

        public static CSoapClient SignIn(string username, string password)
        {
            var admin = new CSoapClient("TWS_AdminWebSvc", "http://telvirex.fr/");
            admin.Call<V3.CAdminUser>("TWS_CheckAdminUser", "username", username, "password", password);
            return admin;
        }

        public static string Unique(string name)
        {
            return name + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }
}
