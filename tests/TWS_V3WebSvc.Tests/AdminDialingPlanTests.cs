/*
 * Exercises the V3 admin web service over SOAP: dialing plans and their rules, checked through
 * number normalization, rules imported from a posted text file and exported by the generic
 * service, domain and user-targeted parameters, directory connectors and import-users parameters.
 * xUnit builds one AdminFixture for the class and hands it to each test, which works through the
 * fixture's admin client. Each test creates what it checks under AdminFixture.Unique names or in a
 * fresh domain, then reads it back through other operations, so no test depends on another's data.
 */
using System;
using System.IO;
using System.Linq;
using TWS_Constants;
using Xunit;

namespace TWS_V3WebSvc.Tests
{
    // A13 (dialing plans and rules), A20 (import users parameters), A21 (directory connectors), A23 (parameters),
    // B13 (dialing plan export)
    public class AdminDialingPlanTests : IClassFixture<AdminFixture>
    {
        private readonly AdminFixture _fixture;
        private readonly CSoapClient _admin;

        public AdminDialingPlanTests(AdminFixture fixture)
        {
            _fixture = fixture;
            _admin = fixture.Admin;
        }

        /// <summary>
        /// Creates a domain under a fresh name with its dialing plan settings: 4-digit internal
        /// numbers, country prefix 33, external prefix 0, international prefix 00. Tests that add
        /// or import rules use it so their rules act on a domain of their own.
        /// </summary>
        private V3.CDomain NewDomain()
        {
            return _admin.Call<V3.CDomain>("TWS_CreateDomain", "domain", new V3.CDomain { Name = AdminFixture.Unique("domain"), Company = _fixture.Company },
                "dialingPlanInternalLength", 4, "dialingPlanLocalCountryPrefix", "33", "dialingPlanExternalPrefix", "0", "dialingPlanInternationalPrefix", "00");
        }

        /// <summary>
        /// The rule type is always Call here, so only rules created or imported with type Call
        /// change what these tests see.
        /// </summary>
        private string Normalize(string guidDomain, string number, EDialingPlanRuleDirection direction)
        {
            return _admin.Call<string>("TWS_NormalizeNumberByDomain", "guidDomain", guidDomain, "szTo", number, "type", EDialingPlanRuleType.Call, "direction", direction);
        }

        [Fact]
        public void ARuleChangesTheNormalizedNumberUntilItIsDeleted()
        {
            var domain = NewDomain();
            // The plan already exists right after TWS_CreateDomain and carries the internal length
            // passed there.
            var plan = _admin.Call<V3.CDialingPlan>("TWS_GetDialingPlanByDomain", "guidDomain", domain.Guid);
            Assert.Equal(4, plan.InternalLength);
            Assert.Equal("0612345678", Normalize(domain.Guid, "0612345678", EDialingPlanRuleDirection.Incoming));

            var rule = _admin.Call<V3.CDialingPlanRule>("TWS_CreateDialingPlanRule", "dialingPlanRule", new V3.CDialingPlanRule { Prefix = "0", Replacement = "+33" },
                "guidDialingPlan", plan.Guid, "direction", EDialingPlanRuleDirection.Incoming, "type", EDialingPlanRuleType.Call);
            // With the incoming rule 0 to +33, 0612345678 loses its leading 0 and gains +33,
            // giving +33612345678; the outgoing direction and 1234, which lacks the prefix, stay
            // unchanged.
            Assert.Equal("+33612345678", Normalize(domain.Guid, "0612345678", EDialingPlanRuleDirection.Incoming));
            Assert.Equal("0612345678", Normalize(domain.Guid, "0612345678", EDialingPlanRuleDirection.Outgoing));
            Assert.Equal("1234", Normalize(domain.Guid, "1234", EDialingPlanRuleDirection.Incoming));

            // The rule returned by creation is edited and sent back whole; incoming normalization
            // then gives +34612345678, while the plan's internal length stays 4.
            rule.Replacement = "+34";
            _admin.Call<V3.CDialingPlanRule>("TWS_UpdateDialingPlanRule", "dialingPlanRule", rule);
            Assert.Equal("+34612345678", Normalize(domain.Guid, "0612345678", EDialingPlanRuleDirection.Incoming));
            Assert.Equal(4, _admin.Call<V3.CDialingPlan>("TWS_GetDialingPlan", "guidDialingPlan", plan.Guid).InternalLength);

            // Deleting the rule is expected to return 0, and the number then normalizes unchanged
            // again.
            Assert.Equal(0, _admin.Call<int>("TWS_DeleteDialingPlanRule", "guidDialingPlanRule", rule.Guid));
            Assert.Equal("0612345678", Normalize(domain.Guid, "0612345678", EDialingPlanRuleDirection.Incoming));
        }

        [Fact]
        public void DialingPlansAreCreatedUpdatedAndDeleted()
        {
            var domain = NewDomain();
            // A second plan for the domain, with internal length 5 and one outgoing rule whose
            // empty replacement strips a leading 9.
            var created = _admin.Call<V3.CDialingPlan>("TWS_CreateDialingPlan", "dialingPlan", new V3.CDialingPlan { Domain = domain, InternalLength = 5 },
                "dialingPlanRules", new[] { new V3.CDialingPlanRule { Guid = Guid.NewGuid().ToString(), Prefix = "9", Replacement = "", Direction = EDialingPlanRuleDirection.Outgoing } });
            Assert.Equal("9", created.DialingPlanRulesList.Single().Prefix);
            // The domain's plan as read back is now this one, not the plan made with the domain.
            Assert.Equal(created.Guid, _admin.Call<V3.CDialingPlan>("TWS_GetDialingPlanByDomain", "guidDomain", domain.Guid).Guid);
            // 9123 loses its prefix 9 and becomes 123.
            Assert.Equal("123", Normalize(domain.Guid, "9123", EDialingPlanRuleDirection.Outgoing));
            created.InternalLength = 6;
            _admin.Call<V3.CDialingPlan>("TWS_UpdateDialingPlan", "dialingPlan", created, "dialingPlanRules", created.DialingPlanRulesList);
            Assert.Equal(6, _admin.Call<V3.CDialingPlan>("TWS_GetDialingPlan", "guidDialingPlan", created.Guid).InternalLength);
            // Deleting the plan is expected to return 1; reading it by guid afterwards gives null.
            Assert.Equal(1, _admin.Call<int>("TWS_DeleteDialingPlan", "guidDialingPlan", created.Guid));
            Assert.Null(_admin.Call<V3.CDialingPlan>("TWS_GetDialingPlan", "guidDialingPlan", created.Guid));
        }

        [Fact]
        public void ImportedRulesNormalizeNumbersAndAreExported()
        {
            var domain = NewDomain();
            // Each posted line reads direction, prefix, replacement; the reply comes back as text,
            // here "2" for the two rules read.
            var imported = _admin.PostFile("TWS_ImportDialingPlanRules", "Incoming,00,+\nOutgoing,+33,0\n", "guidDomain", domain.Guid, "type", "Call");
            Assert.Equal("2", imported);
            // Incoming 004412345 has 00 replaced by +, giving +4412345; outgoing +33612345678 has
            // +33 replaced by 0, giving 0612345678.
            Assert.Equal("+4412345", Normalize(domain.Guid, "004412345", EDialingPlanRuleDirection.Incoming));
            Assert.Equal("0612345678", Normalize(domain.Guid, "+33612345678", EDialingPlanRuleDirection.Outgoing));
            // A line with an unknown direction and only two fields makes the import answer "-1".
            Assert.Equal("-1", _admin.PostFile("TWS_ImportDialingPlanRules", "Sideways,00\n", "guidDomain", domain.Guid, "type", "Call"));

            // Export is an operation of the generic service rather than the admin service, so a
            // separate client is built for it.
            var generic = new CSoapClient("TWS_GenericWebSvc", "http://www.telvirex.com/");
            // The export returns 2 for the two Call rules, then 0 for Sms, a type with no rules in
            // this domain.
            Assert.Equal(2, generic.Call<int>("TWS_ExportDialingPlanRules", "guidDomain", domain.Guid, "type", "Call"));
            Assert.Equal(0, generic.Call<int>("TWS_ExportDialingPlanRules", "guidDomain", domain.Guid, "type", "Sms"));
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                root = Path.GetDirectoryName(root);
            }
            var file = Path.Combine(root, "stubs", "TWS_V4Server", "bin", "export", "DialingPlan_" + domain.Guid + "_Call.csv");
            Assert.Equal(new[] { "Incoming,00,+", "Outgoing,+33,0" }, File.ReadAllLines(file));
            // The type Fax is expected to give -23.
            Assert.Equal(-23, generic.Call<int>("TWS_ExportDialingPlanRules", "guidDomain", domain.Guid, "type", "Fax"));
        }

        [Fact]
        public void ADomainParameterIsReadBackForItsDomainOnly()
        {
            var guidApplication = CTwsApplicationsGuids.Get("TWS-RUL");
            var name = AdminFixture.Unique("parameter");
            var other = NewDomain();
            // Setting a domain value for a name not yet known also creates the parameter, which is
            // then found by name among the application's parameters.
            Assert.Equal(0, _admin.Call<int>("TWS_SetParameterValueToDomain", "guidDomain", _fixture.Domain.Guid, "guidApplication", guidApplication, "name", name, "value", "domain value"));
            var parameter = _admin.Call<V3.CParameter[]>("TWS_GetParametersByApplication", "guidApplication", guidApplication).Single(p => p.Name == name);
            Assert.Equal(0, _admin.Call<int>("TWS_SetParameterDefaultValue", "guidParameter", parameter.Guid, "newDefaultValue", "default value"));
            Assert.Equal("domain value", _admin.Call<string>("TWS_GetParameterValueByDomain", "guidDomain", _fixture.Domain.Guid, "guidApplication", guidApplication, "name", name));
            // A domain with no value of its own falls back to the parameter's default.
            Assert.Equal("default value", _admin.Call<string>("TWS_GetParameterValueByDomain", "guidDomain", other.Guid, "guidApplication", guidApplication, "name", name));
            Assert.Equal("domain value", _admin.Call<V3.CMiniTargetedParameter[]>("TWS_GetTargetedParametersByParameter", "guidParameter", parameter.Guid, "guidDomain", _fixture.Domain.Guid).Single().Value);
        }

        [Fact]
        public void ATargetedParameterForAUserTakesTheUsersDomain()
        {
            var user = _admin.Call<V3.CUser>("TWS_CreateUser", "user", new V3.CUser { Username = AdminFixture.Unique("user"), Domain = _fixture.Domain }, "devices", new V3.CDevice[0]);
            var guidApplication = CTwsApplicationsGuids.Get("TWS-CNF");
            var name = AdminFixture.Unique("parameter");
            _admin.Call<int>("TWS_SetParameterValueToDomain", "guidDomain", _fixture.Domain.Guid, "guidApplication", guidApplication, "name", name, "value", "domain value");
            var parameter = _admin.Call<V3.CParameter[]>("TWS_GetParametersByApplication", "guidApplication", guidApplication).Single(p => p.Name == name);

            var targeted = _admin.Call<V3.CMiniTargetedParameter>("TWS_CreateTargetedParameter", "guidParameter", parameter.Guid, "guidWhoType", EGuidType.Contact, "guidWho", user.Guid, "value", "user value");
            Assert.Equal(0, _admin.Call<int>("TWS_SetTargetedParameterValue", "guidTargetedParameter", targeted.Guid, "newValue", "changed"));
            // Listing by the fixture's domain includes the value aimed at the user, since the user
            // belongs to that domain.
            var list = _admin.Call<V3.CMiniTargetedParameter[]>("TWS_GetTargetedParametersByParameter", "guidParameter", parameter.Guid, "guidDomain", _fixture.Domain.Guid);
            Assert.Equal("changed", list.Single(t => t.GuidWho == user.Guid && t.GuidWhoType == EGuidType.Contact).Value);
            // The domain's own value is still read for the domain; a value aimed at one user
            // leaves it alone.
            Assert.Equal("domain value", _admin.Call<string>("TWS_GetParameterValueByDomain", "guidDomain", _fixture.Domain.Guid, "guidApplication", guidApplication, "name", name));
            // Deleting the user's value is expected to return 1, leaving only the domain's value
            // listed.
            Assert.Equal(1, _admin.Call<int>("TWS_DeleteTargetedParameter", "guidTargetedParameter", targeted.Guid));
            Assert.Single(_admin.Call<V3.CMiniTargetedParameter[]>("TWS_GetTargetedParametersByParameter", "guidParameter", parameter.Guid, "guidDomain", _fixture.Domain.Guid));
        }

        [Fact]
        public void DirectoryConnectorsKeepTheirFieldsMapping()
        {
            var connector = new V3.CDirectoryConnector
            {
                Name = AdminFixture.Unique("ldap"), Domain = _fixture.Domain, DirectoryServerType = EDirectoryServerType.DirectoryServerType_LDAP,
                DirectoryType = EDirectoryType.DirectoryType_Private, Host = "ldap.local", Port = 389, ContactField = new V3.CContactsField { ContactLastName = "sn", GsmPhone = "mobile" }
            };
            // Creation returns the connector's guid as a string; read back among the domain's
            // connectors, it keeps its fields mapping, such as GsmPhone to mobile.
            var guid = _admin.Call<string>("TWS_CreateDirectoryConnector", "directoryConnector", connector);
            var read = _admin.Call<V3.CDirectoryConnector[]>("TWS_GetDirectoryConnectorByDomainGuid", "guidDomain", _fixture.Domain.Guid).Single(d => d.Guid == guid);
            Assert.Equal("mobile", read.ContactField.GsmPhone);
            Assert.Equal(EDirectoryType.DirectoryType_Private, read.DirectoryType);
            read.Host = "ldap2.local";
            Assert.Equal(guid, _admin.Call<string>("TWS_UpdateDirectoryConnector", "directoryConnector", read));
            // The connector is also readable as a directory under the same guid, with its server
            // type.
            var directory = _admin.Call<V3.CDirectory>("TWS_GetDirectoryByGuid", "guidDirectory", guid);
            Assert.Equal(EDirectoryServerType.DirectoryServerType_LDAP, directory.DirectoryServerType);
            Assert.Equal("ldap2.local", _admin.Call<V3.CDirectoryConnector[]>("TWS_GetDirectoryConnectorByDomainGuid", "guidDomain", _fixture.Domain.Guid).Single(d => d.Guid == guid).Host);
            // Deleting the connector returns 1 and removes the directory too, so
            // TWS_DeleteDirectories on that guid afterwards is expected to return 0.
            Assert.Equal(1, _admin.Call<int>("TWS_DeleteDirectoryConnector", "guidDirectoryConnector", guid));
            Assert.Null(_admin.Call<V3.CDirectory>("TWS_GetDirectoryByGuid", "guidDirectory", guid));
            Assert.Equal(0, _admin.Call<int>("TWS_DeleteDirectories", "guidsDirectories", new[] { guid }));
        }

        [Fact]
        public void ImportUsersParametersKeepTheirOptionsApartFromTheDirectories()
        {
            var name = AdminFixture.Unique("import");
            var options = new[] { new V3.CImportUsersOptions { Name = "CreateDevices", Value = "true" } };
            Assert.Equal(0, _admin.Call<int>("TWS_CreateImportUsersParameter", "importUsersParameter", new V3.CImportUsersParameter { Name = name, Domain = _fixture.Domain, ConnectionString = "ldap://users" }, "importUsersOptions", options));
            var read = _admin.Call<V3.CImportUsersParameter[]>("TWS_GetImportUsersParameterByDomainGuid", "guidDomain", _fixture.Domain.Guid).Single(p => p.Name == name);
            Assert.Equal("true", read.ImportUsersOptions.Single().Value);
            // An import-users parameter is not listed among the domain's directory connectors,
            // though both are read by domain.
            Assert.DoesNotContain(_admin.Call<V3.CDirectoryConnector[]>("TWS_GetDirectoryConnectorByDomainGuid", "guidDomain", _fixture.Domain.Guid), d => d.Guid == read.Guid);
            read.ConnectionString = "ldap://staff";
            Assert.Equal(0, _admin.Call<int>("TWS_UpdateImportUsersParameter", "importUsersParameter", read, "importUsersOptions", read.ImportUsersOptions));
            Assert.Equal("ldap://staff", _admin.Call<V3.CImportUsersParameter[]>("TWS_GetImportUsersParameterByDomainGuid", "guidDomain", _fixture.Domain.Guid).Single(p => p.Guid == read.Guid).ConnectionString);
            Assert.Equal(0, _admin.Call<int>("TWS_DeleteImportUsersParameter", "guidImportUsersParameter", read.Guid));
            Assert.DoesNotContain(_admin.Call<V3.CImportUsersParameter[]>("TWS_GetImportUsersParameterByDomainGuid", "guidDomain", _fixture.Domain.Guid), p => p.Guid == read.Guid);
        }
    }
}
