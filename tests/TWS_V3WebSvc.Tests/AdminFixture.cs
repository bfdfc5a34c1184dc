/*
 * Builds the shared state for a test class: a client signed in to the admin service, then a
 * company and, inside it, a domain with a dialing plan. The Admin field initializer runs before
 * the constructor body, so the client is signed in when the company and domain are created. Static
 * helpers give a lazily opened database context, user tokens and unique names.
 */
using System;
using System.Linq;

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
            // The result of the sign-in check is discarded; the same client object is returned for
            // later admin calls.
            admin.Call<V3.CAdminUser>("TWS_CheckAdminUser", "username", username, "password", password);
            return admin;
        }

        /// <summary>
        /// The site's database, for what no web method makes (contacts lists, directory contacts, rules)
        /// </summary>
        public static TWS_Context.CDatabase Database
        {
            get
            {
                // The context is initialized on first use only, while its database is still null;
                // later reads reuse it.
                if (TWS_Context.CContext.Database == null)
                {
                    TWS_Context.CContext.Init("Host=127.0.0.1;Port=5432;Database=tws;Username=tws;Password=tws");
                }
                return TWS_Context.CContext.Database;
            }
        }

        /// <summary>
        /// Every user made here is enabled and has the password "pwd", which Token logs in with.
        /// </summary>
        public V3.CUser CreateUser(string lastname, string gsmPhone, params string[] numbers)
        {
            var user = new V3.CUser { Username = Unique("user"), Password = "pwd", Firstname = "Ann", Lastname = lastname, GsmPhone = gsmPhone, Enabled = true, Domain = Domain };
            return Admin.Call<V3.CUser>("TWS_CreateUser", "user", user, "devices", numbers.Select(n => new V3.CDevice { Number = n }).ToArray());
        }

        public static string Token(V3.CUser user)
        {
            return new CSoapClient("TWS_AuthenticationWebSvc", "http://www.telvirex.fr/").Call<MiniToken>("TWS_GetMyToken", "username", user.Username, "password", "pwd").Guid;
        }

        public static string Unique(string name)
        {
            // The "N" format gives 32 hex digits without dashes; the first eight follow a dash, so
            // "user" becomes "user-" plus eight hex digits.
            return name + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }
}
