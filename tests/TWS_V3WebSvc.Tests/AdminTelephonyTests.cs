/*
 * Checks the admin service's telephony settings for a domain: PBX links, directory, SMS, mail and
 * collaboration servers, intercom, callback and bots groups, phone queues, scripts, e-mail
 * configurations, default objects, hidden items and the licence status. Most kinds follow one
 * create, update, read, list and delete cycle, which CreateRenameListDelete runs by building
 * method names from the kind and reaching Name, Domain and Guid through reflection. Kinds whose
 * methods differ, such as those that return a status instead of the item, are tested step by step.
 * Items bound to an application first go through Application, so that application exists. One
 * AdminFixture is shared across the class, so every item goes into the fixture's domain and is
 * found again by its guid or unique name.
 */
using System;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using TWS_Constants;
using Xunit;

namespace TWS_V3WebSvc.Tests
{
    // A9 to A12, A14 to A19, A22, A24, A25, A27: the telephony settings of a domain, the defaults and the licences
    public class AdminTelephonyTests : IClassFixture<AdminFixture>
    {
        private readonly AdminFixture _fixture;
        private readonly CSoapClient _admin;

        public AdminTelephonyTests(AdminFixture fixture)
        {
            _fixture = fixture;
            _admin = fixture.Admin;
        }

        /// <summary>
        /// Reads the Guid property by reflection, for items whose type the generic helper does not
        /// know; the property must exist and hold a string.
        /// </summary>
        private static string GuidOf(object item)
        {
            return (string)item.GetType().GetProperty("Guid").GetValue(item, null);
        }

        /// <summary>
        /// Creates an item in the fixture's domain, renames it, reads it back by guid and in the domain's list, deletes it
        /// </summary>
        private T CreateRenameListDelete<T>(string kind, string argument, T item, string listMethod, string deleteMethod = null, params object[] more) where T : class
        {
            // T must have Domain, Name and Guid properties; the item is put in the fixture's
            // domain and given a unique name before creation.
            item.GetType().GetProperty("Domain").SetValue(item, _fixture.Domain, null);
            var name = item.GetType().GetProperty("Name");
            name.SetValue(item, AdminFixture.Unique(kind), null);
            // Method names come from the kind: for "SmsProvider" the calls are
            // TWS_CreateSmsProvider, TWS_UpdateSmsProvider, TWS_GetSmsProvider with the argument
            // guidSmsProvider, and TWS_DeleteSmsProvider unless deleteMethod names another. The
            // extra arguments in more follow the item in create and update only.
            var created = _admin.Call<T>("TWS_Create" + kind, new object[] { argument, item }.Concat(more).ToArray());
            var guid = GuidOf(created);
            Assert.False(string.IsNullOrEmpty(guid));
            // The new name embeds the guid, so the read-back check cannot match another item of
            // the same kind.
            name.SetValue(created, "renamed " + guid, null);
            _admin.Call<T>("TWS_Update" + kind, new object[] { argument, created }.Concat(more).ToArray());
            Assert.Equal("renamed " + guid, name.GetValue(_admin.Call<T>("TWS_Get" + kind, "guid" + kind, guid), null));
            Assert.Contains(_admin.Call<T[]>(listMethod, "guidDomain", _fixture.Domain.Guid), i => GuidOf(i) == guid);
            // Delete must report exactly one removed item, and the read by guid must then return
            // null.
            Assert.Equal(1, _admin.Call<int>(deleteMethod ?? "TWS_Delete" + kind, "guid" + kind, guid));
            Assert.Null(_admin.Call<T>("TWS_Get" + kind, "guid" + kind, guid));
            // The returned object is the created copy with its new name, after the server's item
            // was deleted; callers check fields the server filled in at creation.
            return created;
        }

        /// <summary>
        /// Loads default data with a fixed variant before the lookup, so the application with this
        /// short name exists; the count InitDefaultData returns is ignored.
        /// </summary>
        private V3.CApplication Application(string shortName)
        {
            _admin.Call<int>("TWS_InitDefaultData", "variant", "Neotone");
            return _admin.Call<V3.CApplication>("TWS_GetApplicationByShortName", "shortName", shortName);
        }

        [Fact]
        public void PbxLinksOfEachKindAreKeptAndTheirDomainIsFoundByIp()
        {
            // The third and fourth octets each come from 0 to 254, so the address is unlikely to
            // match a link left by another run, which matters because the domain is then looked up
            // by this address.
            var ip = "10.1." + new Random().Next(255) + "." + new Random().Next(255);
            var vti = _admin.Call<V3.CPbxLinkVtiXml>("TWS_CreatePbxLinkVtiXml", "pbxLinkVtiXml", new V3.CPbxLinkVtiXml { Name = "vti", Ip = ip, Domain = _fixture.Domain });
            // The link is sent without a PbxType and comes back as Type3, so the server sets it.
            Assert.Equal(EPbxType.Type3, vti.PbxType);
            Assert.Equal(_fixture.Domain.Guid, _admin.Call<string>("TWS_GetDomainByPbxIp", "pbxIp", ip));
            // The link created as the VTI XML kind must also appear in the domain's list of the
            // media kind.
            Assert.Contains(_admin.Call<V3.CPbxLinkVtiXmlMedia[]>("TWS_GetAllPbxLinksVtiXmlMediaByDomain", "guidDomain", _fixture.Domain.Guid), l => l.Guid == vti.Guid);
            _admin.Call<int>("TWS_DeletePbxLinkVtiXml", "guidPbxLinkVtiXml", vti.Guid);

            CreateRenameListDelete("PbxLinkVtiXml", "pbxLinkVtiXml", new V3.CPbxLinkVtiXml { Port = 3199 }, "TWS_GetAllPbxLinksVtiXmlByDomain");
            CreateRenameListDelete("PbxLinkVtiXmlMedia", "pbxLinkVtiXmlMedia", new V3.CPbxLinkVtiXmlMedia(), "TWS_GetAllPbxLinksVtiXmlMediaByDomain");
            CreateRenameListDelete("PbxLinkCsta", "PbxLinkCsta", new V3.CPbxLinkCsta(), "TWS_GetAllPbxLinksCstaByDomain");
            CreateRenameListDelete("PbxLinkSip", "pbxLinkSip", new V3.CPbxLinkSip(), "TWS_GetPbxLinksSipByDomain");
            // This kind also comes back with a PbxType set by the server, Type7.
            var ascotel = CreateRenameListDelete("PbxLinkAscotel", "pbxLinkAscotel", new V3.CPbxLinkAscotel(), "TWS_GetPbxLinksAscotelByDomain");
            Assert.Equal(EPbxType.Type7, ascotel.PbxType);
            CreateRenameListDelete("PbxLinkTelenor", "PbxLinkTelenor", new V3.CPbxLinkTelenor(), "TWS_GetAllPbxLinksTelenorByDomain");
            // No SIP link whose name starts with "renamed" may remain in the domain after its
            // cycle.
            Assert.DoesNotContain(_admin.Call<V3.CPbxLinkSip[]>("TWS_GetPbxLinksSipByDomain", "guidDomain", _fixture.Domain.Guid), l => l.Name.StartsWith("renamed"));
        }

        [Fact]
        public void DirectoryServersAreKept()
        {
            // The returned item keeps the IP sent at creation.
            Assert.Equal("10.2.0.1", CreateRenameListDelete("DirectoryServerIntelligate", "directoryServerIntelligate", new V3.CDirectoryServerIntelligate { Ip = "10.2.0.1" }, "TWS_GetDirectoryServersIntelligateByDomain").Ip);
            CreateRenameListDelete("DirectoryServerA5000", "directoryServerA5000", new V3.CDirectoryServerA5000 { Ip = "10.2.0.2" }, "TWS_GetDirectoryServersA5000ByDomain");
        }

        [Fact]
        public void RccConnectionsAreKept()
        {
            CreateRenameListDelete("RccConnection", "rccConnection", new V3.CRccConnection(), "TWS_GetRccConnectionsByDomain");
        }

        [Fact]
        public void IntercomGroupsAreKeptWithTheirDevices()
        {
            // Devices carry guids made here, and the group read back must list them in the same
            // order.
            var devices = new[] { new V3.CDevice { Guid = Guid.NewGuid().ToString(), Number = "4001" }, new V3.CDevice { Guid = Guid.NewGuid().ToString(), Number = "4002" } };
            // The devices ride along as extra arguments on create and update, and the group
            // created must list their numbers in order.
            var group = CreateRenameListDelete("IntercomGroup", "intercomGroup", new V3.CIntercomGroup(), "TWS_GetAllIntercomGroupsByDomain", "TWS_DeleteIntercomGroup", "devices", devices);
            Assert.Equal(new[] { "4001", "4002" }, group.Devices.Select(d => d.Number));
            // A second group with the same devices outlives the cycle, so GetIntercomGroup can be
            // checked by device guid before the list delete removes it.
            var kept = _admin.Call<V3.CIntercomGroup>("TWS_CreateIntercomGroup", "intercomGroup", new V3.CIntercomGroup { Name = "kept", Domain = _fixture.Domain }, "devices", devices);
            Assert.Equal(devices.Select(d => d.Guid), _admin.Call<V3.CIntercomGroup>("TWS_GetIntercomGroup", "guidIntercomGroup", kept.Guid).Devices.Select(d => d.Guid));
            Assert.Equal(1, _admin.Call<int>("TWS_DeleteIntercomGroups", "guidsIntercomGroups", new[] { kept.Guid }));
        }

        [Fact]
        public void PhoneQueuesAreKeptAndFoundByTheirDeviceProtocol()
        {
            // Each phone queue gets a device whose protocol decides which protocol queries list
            // it.
            CreateRenameListDelete("PhoneQueue", "phoneQueue", new V3.CPhoneQueue { Device = new V3.CDevice { Number = "5001", Protocole = EProtocol.VTI } }, "TWS_GetAllPhoneQueuesByDomain");
            var csta = _admin.Call<V3.CPhoneQueue>("TWS_CreatePhoneQueue", "phoneQueue", new V3.CPhoneQueue { Name = "csta", Domain = _fixture.Domain, Device = new V3.CDevice { Number = "5002", Protocole = EProtocol.CSTA } });
            // The CSTA queue must be listed when protocol 1 is asked for and not when 0 is.
            Assert.Contains(_admin.Call<V3.CPhoneQueue[]>("TWS_GetPhoneQueuesByProtocol", "guidDomain", _fixture.Domain.Guid, "protocol", 1), q => q.Guid == csta.Guid);
            Assert.DoesNotContain(_admin.Call<V3.CPhoneQueue[]>("TWS_GetPhoneQueuesByProtocol", "guidDomain", _fixture.Domain.Guid, "protocol", 0), q => q.Guid == csta.Guid);
            // A queue in a second domain of the same company has the same protocol, but the query
            // is bounded by domain guid and must not return it; this domain is created without
            // dialing plan arguments.
            var otherDomain = _admin.Call<V3.CDomain>("TWS_CreateDomain", "domain", new V3.CDomain { Name = AdminFixture.Unique("other"), Company = _fixture.Company });
            var other = _admin.Call<V3.CPhoneQueue>("TWS_CreatePhoneQueue", "phoneQueue", new V3.CPhoneQueue { Name = "other", Domain = otherDomain, Device = new V3.CDevice { Number = "5003", Protocole = EProtocol.CSTA } });
            Assert.DoesNotContain(_admin.Call<V3.CPhoneQueue[]>("TWS_GetPhoneQueuesByProtocol", "guidDomain", _fixture.Domain.Guid, "protocol", 1), q => q.Guid == other.Guid);
            Assert.Equal(1, _admin.Call<int>("TWS_DeletePhoneQueues", "guidsPhoneQueues", new[] { csta.Guid }));
        }

        [Fact]
        public void ScriptsAreKeptAndFoundByApplication()
        {
            CreateRenameListDelete("Script", "script", new V3.CScript(), "TWS_GetAllScriptsByDomain");
            // A script bound to the application with short name TWS-RUL must then be found by that
            // short name within the domain.
            var script = _admin.Call<V3.CScript>("TWS_CreateScript", "script", new V3.CScript { Name = "rules", Domain = _fixture.Domain, Application = Application("TWS-RUL") });
            Assert.Equal(script.Guid, _admin.Call<V3.CScript>("TWS_GetScriptByApplicationShortName", "applicationShortName", "TWS-RUL", "guidDomain", _fixture.Domain.Guid).Guid);
            Assert.Equal(1, _admin.Call<int>("TWS_DeleteScripts", "guidsScripts", new[] { script.Guid }));
        }

        [Fact]
        public void EmailConfigurationsAreKeptByApplication()
        {
            // The configuration is tied to the application loaded through Application; after
            // deletion the lookup by that short name in the domain must return null.
            var created = _admin.Call<V3.CEmailConfiguration>("TWS_CreateEmailConfiguration", "emailConfiguration", new V3.CEmailConfiguration { Domain = _fixture.Domain, Application = Application("TWS-CNF") });
            // Sent back unchanged; the update's result is not checked.
            _admin.Call<V3.CEmailConfiguration>("TWS_UpdateEmailConfiguration", "emailConfiguration", created);
            Assert.Equal("TWS-CNF", _admin.Call<V3.CEmailConfiguration>("TWS_GetEmailConfiguration", "guidEmailConfiguration", created.Guid).Application.ShortName);
            Assert.Equal(created.Guid, _admin.Call<V3.CEmailConfiguration>("TWS_GetEmailConfigurationByApplicationShortName", "applicationShortName", "TWS-CNF", "guidDomain", _fixture.Domain.Guid).Guid);
            Assert.Contains(_admin.Call<V3.CEmailConfiguration[]>("TWS_GetAllEmailConfigurationsByDomain", "guidDomain", _fixture.Domain.Guid), e => e.Guid == created.Guid);
            Assert.Equal(1, _admin.Call<int>("TWS_DeleteEmailConfiguration", "guidEmailConfiguration", created.Guid));
            Assert.Null(_admin.Call<V3.CEmailConfiguration>("TWS_GetEmailConfigurationByApplicationShortName", "applicationShortName", "TWS-CNF", "guidDomain", _fixture.Domain.Guid));
        }

        [Fact]
        public void BotsGroupsAreKeptWithTheirDevicesByApplication()
        {
            var devices = new[] { new V3.CDevice { Number = "6001" } };
            // Devices go as a separate argument; the update sends a new list, so the group read
            // back holds only device 6002, while the codec set at creation survives.
            var created = _admin.Call<V3.CBotsGroup>("TWS_CreateBotsGroup", "botsGroup", new V3.CBotsGroup { Domain = _fixture.Domain, Application = Application("TWS-CNV"), Codec = ECodec.eCodecG729 }, "devices", devices);
            _admin.Call<V3.CBotsGroup>("TWS_UpdateBotsGroup", "botsGroup", created, "devices", new[] { new V3.CDevice { Number = "6002" } });
            var read = _admin.Call<V3.CBotsGroup>("TWS_GetBotsGroup", "guidBotsGroup", created.Guid);
            Assert.Equal(ECodec.eCodecG729, read.Codec);
            Assert.Equal("6002", read.DevicesList.Single().Number);
            Assert.Equal(created.Guid, _admin.Call<V3.CBotsGroup>("TWS_GetBotsGroupByApplicationShortName", "applicationShortName", "TWS-CNV", "guidDomain", _fixture.Domain.Guid).Guid);
            Assert.Contains(_admin.Call<V3.CBotsGroup[]>("TWS_GetAllBotsGroupsByDomain", "guidDomain", _fixture.Domain.Guid), b => b.Guid == created.Guid);
            Assert.Equal(1, _admin.Call<int>("TWS_DeleteBotsGroup", "guidBotsGroup", created.Guid));
            Assert.Null(_admin.Call<V3.CBotsGroup>("TWS_GetBotsGroup", "guidBotsGroup", created.Guid));
        }

        [Fact]
        public void CollaborationServersAreKept()
        {
            var name = AdminFixture.Unique("exchange");
            // This create method returns a status, 0 here, instead of the item, so the server is
            // found again in the domain's list by its unique name.
            Assert.Equal(0, _admin.Call<int>("TWS_CreateCollaborationServeur", "collaborationServeur", new V3.CCollaborationServer { ServerName = name, ServerType = EServerType.ServerType_Zimbra, Domain = _fixture.Domain }));
            var created = _admin.Call<V3.CCollaborationServer[]>("TWS_GetCollaborationServerByDomainGuid", "guidDomain", _fixture.Domain.Guid).Single(c => c.ServerName == name);
            created.MsDomain = "domain.local";
            Assert.Equal(0, _admin.Call<int>("TWS_UpdateCollaborationServer", "collaborationServer", created));
            // Called with no argument at all, the update returns -10 instead of 0.
            Assert.Equal(-10, _admin.Call<int>("TWS_UpdateCollaborationServer"));
            Assert.Equal("domain.local", _admin.Call<V3.CCollaborationServer[]>("TWS_GetCollaborationServerByDomainGuid", "guidDomain", _fixture.Domain.Guid).Single(c => c.Guid == created.Guid).MsDomain);
            // Deleting also returns 0 here, where the other delete methods return a count of
            // removed items.
            Assert.Equal(0, _admin.Call<int>("TWS_DeleteCollaborationServer", "guidCollaborationServer", created.Guid));
            Assert.DoesNotContain(_admin.Call<V3.CCollaborationServer[]>("TWS_GetCollaborationServerByDomainGuid", "guidDomain", _fixture.Domain.Guid), c => c.Guid == created.Guid);
        }

        [Fact]
        public void MailServersAreKept()
        {
            var name = AdminFixture.Unique("smtp");
            // Same pattern as the collaboration servers: status 0, then the server is found by its
            // unique name.
            Assert.Equal(0, _admin.Call<int>("TWS_CreateMailServeur", "mailServer", new V3.CMailServer { Name = name, Domain = _fixture.Domain }));
            var created = _admin.Call<V3.CMailServer[]>("TWS_GetMailServerByDomainGuid", "guidDomain", _fixture.Domain.Guid).Single(m => m.Name == name);
            created.Name = name + "-renamed";
            Assert.Equal(0, _admin.Call<int>("TWS_UpdateMailServer", "mailServer", created));
            // The argument-less update again returns -10.
            Assert.Equal(-10, _admin.Call<int>("TWS_UpdateMailServer"));
            Assert.Contains(_admin.Call<V3.CMailServer[]>("TWS_GetMailServerByDomainGuid", "guidDomain", _fixture.Domain.Guid), m => m.Guid == created.Guid && m.Name == name + "-renamed");
            Assert.Equal(0, _admin.Call<int>("TWS_DeleteMailServer", "guidMailServer", created.Guid));
            Assert.DoesNotContain(_admin.Call<V3.CMailServer[]>("TWS_GetMailServerByDomainGuid", "guidDomain", _fixture.Domain.Guid), m => m.Guid == created.Guid);
        }

        [Fact]
        public void CallbackGroupsAreKeptWithTheirRulesAndDevices()
        {
            // Callback groups are created from a name and a domain guid only; rules and devices
            // are attached afterwards through the update, which returns 0.
            var group = _admin.Call<V3.CCallbackGroup>("TWS_CreateCallbackGroup", "name", AdminFixture.Unique("callback"), "guidDomain", _fixture.Domain.Guid);
            var rules = new[] { new V3.CCallbackGroupRule { NumberType = ECallbackNumberType.National, AuthorizedNumbers = "01;02", Priority = 1 } };
            Assert.Equal(0, _admin.Call<int>("TWS_UpdateCallbackGroup", "callbackGroup", group, "callbackGroupRules", rules, "devices", new[] { new V3.CDevice { Number = "7001" } }));
            // The group is read from the domain's list and must carry the one rule and the one
            // device sent.
            var read = _admin.Call<V3.CCallbackGroup[]>("TWS_GetCallbackGroupsByDomain", "guidDomain", _fixture.Domain.Guid).Single(g => g.Guid == group.Guid);
            Assert.Equal("01;02", read.RulesList.Single().AuthorizedNumbers);
            Assert.Equal("7001", read.DevicesList.Single().Number);
            Assert.Equal(1, _admin.Call<int>("TWS_DeleteCallbackGroup", "guidCallbackGroup", group.Guid));
            Assert.DoesNotContain(_admin.Call<V3.CCallbackGroup[]>("TWS_GetCallbackGroupsByDomain", "guidDomain", _fixture.Domain.Guid), g => g.Guid == group.Guid);
        }

        [Fact]
        public void SmsProvidersAreKept()
        {
            // The port set before creation comes back on the returned item.
            Assert.Equal(2775, CreateRenameListDelete("SmsProvider", "smsProvider", new V3.CSmsProvider { Port = 2775 }, "TWS_GetSmsProvidersByDomain").Port);
        }

        [Fact]
        public void TheLicencesTableHasNoLicence()
        {
            var licences = _admin.Call<DataSet>("TWS_GetLicencesStatus");
            // The licence status is a DataSet whose Licences table must have no rows.
            Assert.Equal(0, licences.Tables["Licences"].Rows.Count);
        }

        [Fact]
        public void DefaultObjectsDataAndHiddenItems()
        {
            // The XML Schema instance namespace holds the type attribute that names each default
            // object's type.
            XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";
            foreach (var typeName in new[] { "CUser", "CDevice", "CPbxLinkVtiXml", "CPbxLinkCsta", "CPbxLinkAscotel", "CPbxLinkSip", "CDirectoryServerIntelligate",
                "CDirectoryServerA5000", "CSmsProvider", "CBotsGroup", "CIntercomGroup", "CCompany", "CGroup" })
            {
                // Each default object comes back as XML whose xsi:type equals the requested type
                // name; parameter is empty for these types.
                Assert.Equal(typeName, (string)_admin.CallXml("TWS_GetDefaultObject", "typeName", typeName, "parameter", "", "guidDomain", _fixture.Domain.Guid).Attribute(xsi + "type"));
            }
            foreach (var parameter in new[] { "EXCHANGE_TWS", "EXCHANGE2010_PRIVATE", "LDAP_TWS", "ODBC_SAMPLE", "SQL_TWS", "ASCOTEL_TWS", "LOTUS_PRIVATE", "A5000_INT_TWS",
                "A5000_EXT_TWS", "AD_TWS", "SALESFORCE_TWS", "UC500_TWS", "MDE_TWS", "MXONECMG_TWS", "MXONEMP_PRIVATE", "GOOGLEAPPS_TWS", "ZIMBRA_TWS", "OUTLOOK_TWS", "CARDDAV_TWS" })
            {
                // For directory connectors, parameter picks the preset; each preset listed must
                // have exactly one AssociatedDirectoryGuid element, with the value "True".
                var connector = _admin.CallXml("TWS_GetDefaultObject", "typeName", "CDirectoryConnector", "parameter", parameter, "guidDomain", _fixture.Domain.Guid);
                Assert.Equal("True", connector.Descendants().Single(e => e.Name.LocalName == "AssociatedDirectoryGuid").Value);
            }
            var ldap = _admin.CallXml("TWS_GetDefaultObject", "typeName", "CDirectoryConnector", "parameter", "LDAP_TWS", "guidDomain", _fixture.Domain.Guid);
            // Presets carry their own values, as port 389 for the LDAP preset and a private
            // directory type for another.
            Assert.Equal("389", ldap.Elements().Single(e => e.Name.LocalName == "Port").Value);
            Assert.Equal("DirectoryType_Private", _admin.CallXml("TWS_GetDefaultObject", "typeName", "CDirectoryConnector", "parameter", "EXCHANGE2010_PRIVATE", "guidDomain", _fixture.Domain.Guid)
                .Elements().Single(e => e.Name.LocalName == "DirectoryType").Value);
            // Every name in EServerType is used as parameter, and the default collaboration server
            // must carry that same ServerType.
            foreach (var serverType in Enum.GetNames(typeof(EServerType)))
            {
                var server = _admin.CallXml("TWS_GetDefaultObject", "typeName", "CCollaborationServer", "parameter", serverType, "guidDomain", _fixture.Domain.Guid);
                Assert.Equal(serverType, server.Elements().Single(e => e.Name.LocalName == "ServerType").Value);
            }

            Func<string> protocol = () => _admin.CallXml("TWS_GetDefaultObject", "typeName", "CDevice", "parameter", "", "guidDomain", _fixture.Domain.Guid)
                .Elements().Single(e => e.Name.LocalName == "Protocole").Value;
            // A fresh domain without PBX links gives devices the default eRtpTws; once a SIP link
            // of type PbxType_SIP_IpBX exists in it, the default becomes eRtpSignaling. A new
            // domain is used so that links other tests add to the fixture's domain cannot change
            // the result.
            var domain = _admin.Call<V3.CDomain>("TWS_CreateDomain", "domain", new V3.CDomain { Name = AdminFixture.Unique("sip"), Company = _fixture.Company },
                "dialingPlanInternalLength", 4, "dialingPlanLocalCountryPrefix", "33", "dialingPlanExternalPrefix", "0", "dialingPlanInternationalPrefix", "00");
            Assert.Equal("eRtpTws", _admin.CallXml("TWS_GetDefaultObject", "typeName", "CDevice", "parameter", "", "guidDomain", domain.Guid).Elements().Single(e => e.Name.LocalName == "Protocole").Value);
            _admin.Call<V3.CPbxLinkSip>("TWS_CreatePbxLinkSip", "pbxLinkSip", new V3.CPbxLinkSip { Name = "sip", Domain = domain, PbxType = EPbxType.PbxType_SIP_IpBX });
            Assert.Equal("eRtpSignaling", _admin.CallXml("TWS_GetDefaultObject", "typeName", "CDevice", "parameter", "", "guidDomain", domain.Guid).Elements().Single(e => e.Name.LocalName == "Protocole").Value);

            // Loading default data with another variant returns 0, after which the applications
            // whose short names start with TWS-C, plus TWS-RUL, must be exactly these three.
            Assert.Equal(0, _admin.Call<int>("TWS_InitDefaultData", "variant", "Aastra"));
            Assert.Equal(new[] { "TWS-CNF", "TWS-CNV", "TWS-RUL" }, _admin.Call<V3.CApplication[]>("TWS_GetAllApplications").Select(a => a.ShortName).Where(n => n.StartsWith("TWS-C") || n == "TWS-RUL").OrderBy(n => n));
            // A new domain has no hidden items; once the HiddenItems parameter is set for the
            // domain with an empty application guid, the value "rules;scripts" must come back as
            // the two items rules and scripts.
            Assert.Empty(_admin.Call<string[]>("TWS_GetHiddenItems", "guidDomain", domain.Guid));
            _admin.Call<int>("TWS_SetParameterValueToDomain", "guidDomain", domain.Guid, "guidApplication", "", "name", "HiddenItems", "value", "rules;scripts");
            Assert.Equal(new[] { "rules", "scripts" }, _admin.Call<string[]>("TWS_GetHiddenItems", "guidDomain", domain.Guid));
        }
    }
}
