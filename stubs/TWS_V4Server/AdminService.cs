// Stand-in for the TWS V4 server's admin service (see Program.cs): the operations the V3 services call,
// doing their work on the TWS database.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.ServiceModel;
using TWS_Constants;
using TWS_Context;
using TWS_Database;

namespace TWS_V4Server
{
    [ServiceContract(Namespace = "http://telvirex.fr", Name = "IAdminService")]
    public interface IAdminService
    {
        [OperationContract] CAdminUser[] TWS_GetAllAdminUsers();
        [OperationContract] CAdminUser TWS_CheckAdminUser(string username, string password);
        [OperationContract] CAdminUser TWS_SaveAdminUser(CAdminUser adminUser);
        [OperationContract] int TWS_DeleteAdminUsers(string[] guidsAdminUsers);

        [OperationContract] CCompany[] TWS_GetAllCompanies();
        [OperationContract] CCompany TWS_SaveCompany(CCompany company);
        [OperationContract] int TWS_DeleteCompanies(string[] guidsCompanies);
        [OperationContract] CDomain[] TWS_GetDomainsByCompany(string guidCompany);
        [OperationContract] CDomain TWS_CreateDomain(CDomain domain, int dialingPlanInternalLength, string dialingPlanLocalCountryPrefix, string dialingPlanExternalPrefix, string dialingPlanInternationalPrefix);
        [OperationContract] CDomain TWS_SaveDomain(CDomain domain);
        [OperationContract] int TWS_DeleteDomains(string[] guidsDomains);
        [OperationContract] CApplication[] TWS_GetAllApplications();
        [OperationContract] CApplication TWS_GetApplicationByShortName(string shortName);
        [OperationContract] CApplication TWS_SaveApplication(CApplication application);
        [OperationContract] int TWS_DeleteApplications(string[] guidsApplications);

        [OperationContract] CContact TWS_GetUserByUserName(string userName, string guidDomain);
        [OperationContract] CContact[] TWS_GetUsersByDomain(string guidDomain);
        [OperationContract] CSearchResult TWS_GetUsersForAdmin(string domainGuid, int page, int count, string search);
        [OperationContract] CContact TWS_SaveUser(CContact user);
        [OperationContract] int TWS_DeleteUsers(string[] guidsUsers);
        [OperationContract] int TWS_DeleteDisabledUsers(string guidDomain);
        [OperationContract] CGroup[] TWS_GetGroupsByDomain(string guidDomain);
        [OperationContract] CGroup TWS_SaveGroup(CGroup group);
        [OperationContract] int TWS_DeleteGroups(string[] guidsGroups);
        [OperationContract] string[] TWS_GetUsersGuidsByGroup(string guidGroup);
        [OperationContract] string[] TWS_GetGroupsGuidsByUser(string guidUser);
        [OperationContract] int TWS_AddUsersToGroup(string[] guidsUsers, string guidGroup);
        [OperationContract] int TWS_RemoveUsersFromGroup(string[] guidsUsers, string guidGroup);
        [OperationContract] CDevice[] TWS_GetDevicesByDomain(string guidDomain);
        [OperationContract] CResult<CDevice> TWS_SaveDevice(CDevice device);

        [OperationContract] CDialingPlan TWS_GetDialingPlanByDomain(string guidDomain);
        [OperationContract] CDialingPlan TWS_SaveDialingPlan(CDialingPlan dialingPlan);
        [OperationContract] int TWS_DeleteDialingPlans(string[] guidsDialingPlans);
        [OperationContract] int TWS_ImportDialingPlanRules(string guidDomain, EDialingPlanRuleType type, string content);
        [OperationContract] int TWS_ExportDialingPlanRules(string guidDomain, EDialingPlanRuleType type);
        [OperationContract] int TWS_DeleteTargetedParameters(string[] guidsTargetedParameters);
        [OperationContract] CDirectory[] TWS_GetUserImportsByDomain(string guidDomain);
        [OperationContract] CDirectory[] TWS_GetDirectoriesByDomain(string guidDomain);
        [OperationContract] CDirectory TWS_SaveDirectory(CDirectory directory);
        [OperationContract] int TWS_DeleteDirectories(string[] guidsDirectories);
        [OperationContract] int TWS_AddAuthorizations(CAuthorization[] authorizations);

        [OperationContract] CPbxLink[] TWS_GetPbxLinksByProtocol(string guidDomain, EProtocol protocol);
        [OperationContract] CPbxLink TWS_SavePbxLink(CPbxLink pbxLink);
        [OperationContract] int TWS_DeletePbxLinks(string[] guidsPbxLinks);
        [OperationContract] CTelenorLink[] TWS_GetTelenorLinksByDomain(string guidDomain);
        [OperationContract] CTelenorLink TWS_SaveTelenorLink(CTelenorLink telenorLink);
        [OperationContract] int TWS_DeleteTelenorLinks(string[] guidsTelenorLinks);
        [OperationContract] CDirectoryServerA5000[] TWS_GetDirectoryServersA5000ByDomain(string guidDomain);
        [OperationContract] CDirectoryServerA5000 TWS_SaveDirectoryServerA5000(CDirectoryServerA5000 directoryServerA5000);
        [OperationContract] int TWS_DeleteDirectoryServersA5000(string[] guidsDirectoryServersA5000);
        [OperationContract] CDirectoryServerIntelligate[] TWS_GetDirectoryServersIntelligateByDomain(string guidDomain);
        [OperationContract] CDirectoryServerIntelligate TWS_SaveDirectoryServerIntelligate(CDirectoryServerIntelligate directoryServerIntelligate);
        [OperationContract] int TWS_DeleteDirectoryServersIntelligate(string[] guidsDirectoryServersIntelligate);
        [OperationContract] CRccConnection[] TWS_GetRccConnectionsByDomain(string guidDomain);
        [OperationContract] CRccConnection TWS_SaveRccConnection(CRccConnection rccConnection);
        [OperationContract] int TWS_DeleteRccConnections(string[] guidsRccConnections);
        [OperationContract] CIntercomGroup[] TWS_GetIntercomGroupsByDomain(string guidDomain);
        [OperationContract] CIntercomGroup TWS_SaveIntercomGroup(CIntercomGroup intercomGroup);
        [OperationContract] int TWS_DeleteIntercomGroups(string[] guidsIntercomGroups);
        [OperationContract] CPhoneQueue[] TWS_GetPhoneQueuesByDomain(string guidDomain);
        [OperationContract] CPhoneQueue TWS_SavePhoneQueue(CPhoneQueue phoneQueue);
        [OperationContract] int TWS_DeletePhoneQueues(string[] guidsPhoneQueues);
        [OperationContract] CScript[] TWS_GetScriptsByDomain(string guidDomain);
        [OperationContract] CScript TWS_SaveScript(CScript script);
        [OperationContract] int TWS_DeleteScripts(string[] guidsScripts);
        [OperationContract] CEmailConfiguration TWS_GetEmailConfigurationByApplicationShortName(string applicationShortName, string guidDomain);
        [OperationContract] CEmailConfiguration TWS_SaveEmailConfiguration(CEmailConfiguration emailConfiguration);
        [OperationContract] int TWS_DeleteEmailConfigurations(string[] guidsEmailConfigurations);
        [OperationContract] CBotsGroup TWS_GetBotsGroupByApplicationShortName(string applicationShortName, string guidDomain);
        [OperationContract] CBotsGroup TWS_SaveBotsGroup(CBotsGroup botsGroup);
        [OperationContract] int TWS_DeleteBotsGroups(string[] guidsBotsGroups);
        [OperationContract] CCollaborationServer[] TWS_GetCollaborationServersByDomain(string guidDomain);
        [OperationContract] CCollaborationServer TWS_SaveCollaborationServer(CCollaborationServer collaborationServer);
        [OperationContract] int TWS_DeleteCollaborationServers(string[] guidsCollaborationServers);
        [OperationContract] CMailServer[] TWS_GetMailServersByDomain(string guidDomain);
        [OperationContract] CMailServer TWS_SaveMailServer(CMailServer mailServer);
        [OperationContract] int TWS_DeleteMailServers(string[] guidsMailServers);
        [OperationContract] CCallbackGroup[] TWS_GetCallbackGroupsByDomain(string guidDomain);
        [OperationContract] CCallbackGroup TWS_SaveCallbackGroup(CCallbackGroup callbackGroup);
        [OperationContract] int TWS_DeleteCallbackGroups(string[] guidsCallbackGroups);
        [OperationContract] CSmsProvider[] TWS_GetSmsProvidersByDomain(string guidDomain);
        [OperationContract] CSmsProvider TWS_SaveSmsProvider(CSmsProvider smsProvider);
        [OperationContract] int TWS_DeleteSmsProviders(string[] guidsSmsProviders);

        [OperationContract] int TWS_InitDefaultData(ETwsVariant variant);
        [OperationContract] string[] TWS_GetHiddenItems(string guidDomain);
        [OperationContract] CLicenceInfos[] TWS_GetLicencesStatus();
        [OperationContract] int TWS_RemotingTest();
        [OperationContract] string TWS_GetDongleIdent();
        [OperationContract] int TWS_SaveLicenceFile(string content);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class CAdminService : IAdminService
    {
        #region Helpers

        private static T Save<T>(T obj)
        {
            return CContext.Database.Save(obj).Result;
        }

        private static T[] ByDomain<T>(string guidDomain)
        {
            var domain = typeof(T).GetProperty("DomainGuid");
            return CContext.Database.Queryable<T>().Where(o => (string)domain.GetValue(o, null) == guidDomain).ToArray();
        }

        private static int Delete<T>(string[] guids)
        {
            return CContext.Database.Delete<T>(guids);
        }

        private static bool Matches(string value, string search)
        {
            return value != null && value.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        #endregion

        #region Admin users

        public CAdminUser[] TWS_GetAllAdminUsers()
        {
            return CContext.Database.Queryable<CAdminUser>().ToArray();
        }

        public CAdminUser TWS_CheckAdminUser(string username, string password)
        {
            return CContext.Database.Queryable<CAdminUser>().FirstOrDefault(u => u.Username == username && u.Password == password);
        }

        public CAdminUser TWS_SaveAdminUser(CAdminUser adminUser)
        {
            return Save(adminUser);
        }

        public int TWS_DeleteAdminUsers(string[] guidsAdminUsers)
        {
            return Delete<CAdminUser>(guidsAdminUsers);
        }

        #endregion

        #region Companies, domains, applications

        public CCompany[] TWS_GetAllCompanies()
        {
            return CContext.Database.Queryable<CCompany>().ToArray();
        }

        public CCompany TWS_SaveCompany(CCompany company)
        {
            return Save(company);
        }

        public int TWS_DeleteCompanies(string[] guidsCompanies)
        {
            return Delete<CCompany>(guidsCompanies);
        }

        public CDomain[] TWS_GetDomainsByCompany(string guidCompany)
        {
            return CContext.Database.Queryable<CDomain>().Where(d => d.CompanyGuid == guidCompany).ToArray();
        }

        /// <summary>
        /// Saves the domain and makes its dialing plan from the four dialing plan values
        /// </summary>
        public CDomain TWS_CreateDomain(CDomain domain, int dialingPlanInternalLength, string dialingPlanLocalCountryPrefix, string dialingPlanExternalPrefix, string dialingPlanInternationalPrefix)
        {
            domain = Save(domain);
            Save(new CDialingPlan
            {
                DomainGuid = domain.Guid,
                InternalLength = dialingPlanInternalLength,
                LocalCountryPrefix = dialingPlanLocalCountryPrefix,
                ExternalPrefix = dialingPlanExternalPrefix,
                InternationalPrefix = dialingPlanInternationalPrefix,
                DialingPlanRules = new List<CDialingPlanRule>()
            });
            return domain;
        }

        public CDomain TWS_SaveDomain(CDomain domain)
        {
            return Save(domain);
        }

        public int TWS_DeleteDomains(string[] guidsDomains)
        {
            return Delete<CDomain>(guidsDomains);
        }

        public CApplication[] TWS_GetAllApplications()
        {
            return CContext.Database.Queryable<CApplication>().ToArray();
        }

        public CApplication TWS_GetApplicationByShortName(string shortName)
        {
            return CContext.Database.Queryable<CApplication>().FirstOrDefault(a => a.ShortName == shortName);
        }

        public CApplication TWS_SaveApplication(CApplication application)
        {
            return Save(application);
        }

        public int TWS_DeleteApplications(string[] guidsApplications)
        {
            return Delete<CApplication>(guidsApplications);
        }

        #endregion

        #region Users, groups, devices

        private static IQueryable<CContact> Users()
        {
            return CContext.Database.Queryable<CContact>().Where(c => !string.IsNullOrEmpty(c.Username));
        }

        public CContact TWS_GetUserByUserName(string userName, string guidDomain)
        {
            return Users().FirstOrDefault(u => u.Username == userName && (string.IsNullOrEmpty(guidDomain) || u.DomainGuid == guidDomain));
        }

        public CContact[] TWS_GetUsersByDomain(string guidDomain)
        {
            return Users().Where(u => u.DomainGuid == guidDomain).ToArray();
        }

        /// <summary>
        /// The page (from 0) of count users of the domain whose names or username hold the search
        /// </summary>
        public CSearchResult TWS_GetUsersForAdmin(string domainGuid, int page, int count, string search)
        {
            var found = Users()
                .Where(u => u.DomainGuid == domainGuid && (string.IsNullOrEmpty(search) || Matches(u.Firstname, search) || Matches(u.Lastname, search) || Matches(u.Username, search)))
                .OrderBy(u => u.Lastname).ThenBy(u => u.Firstname)
                .ToList();
            return new CSearchResult { Count = found.Count, Results = found.Skip(page * count).Take(count).ToArray() };
        }

        /// <summary>
        /// Saves the user and its devices, which take the user's domain when they have none;
        /// a user saved without groups keeps those it had
        /// </summary>
        public CContact TWS_SaveUser(CContact user)
        {
            user.GroupsGuids = user.GroupsGuids ?? Users().Where(u => u.Guid == user.Guid).Select(u => u.GroupsGuids).FirstOrDefault();
            foreach (var device in user.Devices ?? new List<CDevice>())
            {
                device.DomainGuid = device.DomainGuid ?? user.DomainGuid;
                Save(device);
            }
            return Save(user);
        }

        /// <summary>
        /// Deletes the users and their devices
        /// </summary>
        public int TWS_DeleteUsers(string[] guidsUsers)
        {
            var devices = Users().Where(u => guidsUsers.Contains(u.Guid)).SelectMany(u => u.Devices ?? new List<CDevice>()).Select(d => d.Guid);
            Delete<CDevice>(devices.ToArray());
            return Delete<CContact>(guidsUsers);
        }

        public int TWS_DeleteDisabledUsers(string guidDomain)
        {
            return TWS_DeleteUsers(Users().Where(u => u.DomainGuid == guidDomain && !u.Enabled).Select(u => u.Guid).ToArray());
        }

        public CGroup[] TWS_GetGroupsByDomain(string guidDomain)
        {
            return ByDomain<CGroup>(guidDomain);
        }

        public CGroup TWS_SaveGroup(CGroup group)
        {
            return Save(group);
        }

        /// <summary>
        /// Deletes the groups, and their users leave them
        /// </summary>
        public int TWS_DeleteGroups(string[] guidsGroups)
        {
            foreach (var guidGroup in guidsGroups)
            {
                TWS_RemoveUsersFromGroup(TWS_GetUsersGuidsByGroup(guidGroup), guidGroup);
            }
            return Delete<CGroup>(guidsGroups);
        }

        public string[] TWS_GetUsersGuidsByGroup(string guidGroup)
        {
            return Users().Where(u => u.GroupsGuids != null && u.GroupsGuids.Contains(guidGroup)).Select(u => u.Guid).ToArray();
        }

        public string[] TWS_GetGroupsGuidsByUser(string guidUser)
        {
            return Users().Where(u => u.Guid == guidUser).Select(u => (u.GroupsGuids ?? new List<string>()).ToArray()).FirstOrDefault();
        }

        public int TWS_AddUsersToGroup(string[] guidsUsers, string guidGroup)
        {
            return ChangeGroup(guidsUsers, groups => { if (!groups.Contains(guidGroup)) groups.Add(guidGroup); });
        }

        public int TWS_RemoveUsersFromGroup(string[] guidsUsers, string guidGroup)
        {
            return ChangeGroup(guidsUsers, groups => groups.Remove(guidGroup));
        }

        private static int ChangeGroup(string[] guidsUsers, Action<List<string>> change)
        {
            var users = Users().Where(u => guidsUsers.Contains(u.Guid)).ToList();
            foreach (var user in users)
            {
                user.GroupsGuids = user.GroupsGuids ?? new List<string>();
                change(user.GroupsGuids);
                Save(user);
            }
            return users.Count;
        }

        public CDevice[] TWS_GetDevicesByDomain(string guidDomain)
        {
            return ByDomain<CDevice>(guidDomain);
        }

        /// <summary>
        /// Saves the device, and its copy in the user that holds it
        /// </summary>
        public CResult<CDevice> TWS_SaveDevice(CDevice device)
        {
            device = Save(device);
            foreach (var user in Users().Where(u => u.Devices != null && u.Devices.Any(d => d.Guid == device.Guid)).ToList())
            {
                user.Devices = user.Devices.Select(d => d.Guid == device.Guid ? device : d).ToList();
                Save(user);
            }
            return new CResult<CDevice>(device);
        }

        #endregion

        #region Dialing plans

        public CDialingPlan TWS_GetDialingPlanByDomain(string guidDomain)
        {
            return ByDomain<CDialingPlan>(guidDomain).FirstOrDefault();
        }

        /// <summary>
        /// Saves the plan as its domain's one dialing plan: the domain's plans of another guid are deleted
        /// </summary>
        public CDialingPlan TWS_SaveDialingPlan(CDialingPlan dialingPlan)
        {
            Delete<CDialingPlan>(ByDomain<CDialingPlan>(dialingPlan.DomainGuid).Where(dp => dp.Guid != dialingPlan.Guid).Select(dp => dp.Guid).ToArray());
            return Save(dialingPlan);
        }

        public int TWS_DeleteDialingPlans(string[] guidsDialingPlans) { return Delete<CDialingPlan>(guidsDialingPlans); }

        /// <summary>
        /// Replaces the rules of that type in the domain's plan by those of the CSV content, one rule a line:
        /// direction (Incoming or Outgoing),prefix,replacement. Answers their count, -1 for a malformed line,
        /// -2 when the domain has no dialing plan
        /// </summary>
        public int TWS_ImportDialingPlanRules(string guidDomain, EDialingPlanRuleType type, string content)
        {
            var plan = TWS_GetDialingPlanByDomain(guidDomain);
            if (plan == null)
            {
                return -2;
            }
            var rules = new List<CDialingPlanRule>();
            foreach (var line in content.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var fields = line.Split(',');
                EDialingPlanRuleDirection direction;
                if (fields.Length != 3 || !Enum.TryParse(fields[0].Trim(), true, out direction) || fields[1].Trim().Length == 0)
                {
                    return -1;
                }
                rules.Add(new CDialingPlanRule { Guid = Guid.NewGuid().ToString().ToLower(), Type = type, Direction = direction, Prefix = fields[1].Trim(), Replacement = fields[2].Trim() });
            }
            plan.DialingPlanRules = (plan.DialingPlanRules ?? new List<CDialingPlanRule>()).Where(r => r.Type != type).Concat(rules).ToList();
            Save(plan);
            return rules.Count;
        }

        /// <summary>
        /// Writes the rules of that type of the domain's plan, in the import's CSV format, to the file
        /// DialingPlan_(domain)_(type).csv of the folder that the setting DialingPlanExportFolder names.
        /// Answers their count, -2 when the domain has no dialing plan
        /// </summary>
        public int TWS_ExportDialingPlanRules(string guidDomain, EDialingPlanRuleType type)
        {
            var plan = TWS_GetDialingPlanByDomain(guidDomain);
            if (plan == null)
            {
                return -2;
            }
            var rules = (plan.DialingPlanRules ?? new List<CDialingPlanRule>()).Where(r => r.Type == type).ToList();
            var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DialingPlanExportFolder"]);
            Directory.CreateDirectory(folder);
            File.WriteAllLines(Path.Combine(folder, "DialingPlan_" + guidDomain + "_" + type + ".csv"), rules.Select(r => r.Direction + "," + r.Prefix + "," + r.Replacement));
            return rules.Count;
        }

        public int TWS_DeleteTargetedParameters(string[] guidsTargetedParameters) { return Delete<CTargetedParameter>(guidsTargetedParameters); }

        #endregion

        #region Directories

        public CDirectory[] TWS_GetUserImportsByDomain(string guidDomain)
        {
            return ByDomain<CDirectory>(guidDomain).Where(d => d.IsUserImport).ToArray();
        }

        public CDirectory[] TWS_GetDirectoriesByDomain(string guidDomain)
        {
            return ByDomain<CDirectory>(guidDomain).Where(d => !d.IsUserImport).ToArray();
        }

        public CDirectory TWS_SaveDirectory(CDirectory directory) { return Save(directory); }
        public int TWS_DeleteDirectories(string[] guidsDirectories) { return Delete<CDirectory>(guidsDirectories); }

        #endregion

        #region Authorizations

        /// <summary>
        /// Saves the authorizations that are not there yet; answers how many were added
        /// </summary>
        public int TWS_AddAuthorizations(CAuthorization[] authorizations)
        {
            var existing = CContext.Database.Queryable<CAuthorization>().ToList();
            var added = authorizations.Where(a => !existing.Any(e => e.GuidWho == a.GuidWho && e.GuidWhoType == a.GuidWhoType && e.GuidWhat == a.GuidWhat && e.GuidWhatType == a.GuidWhatType)).ToList();
            added.ForEach(a => Save(a));
            return added.Count;
        }

        #endregion

        #region Telephony settings of the domains

        public CPbxLink[] TWS_GetPbxLinksByProtocol(string guidDomain, EProtocol protocol)
        {
            return ByDomain<CPbxLink>(guidDomain).Where(p => p.Protocol == protocol).ToArray();
        }

        public CPbxLink TWS_SavePbxLink(CPbxLink pbxLink) { return Save(pbxLink); }
        public int TWS_DeletePbxLinks(string[] guidsPbxLinks) { return Delete<CPbxLink>(guidsPbxLinks); }
        public CTelenorLink[] TWS_GetTelenorLinksByDomain(string guidDomain) { return ByDomain<CTelenorLink>(guidDomain); }
        public CTelenorLink TWS_SaveTelenorLink(CTelenorLink telenorLink) { return Save(telenorLink); }
        public int TWS_DeleteTelenorLinks(string[] guidsTelenorLinks) { return Delete<CTelenorLink>(guidsTelenorLinks); }
        public CDirectoryServerA5000[] TWS_GetDirectoryServersA5000ByDomain(string guidDomain) { return ByDomain<CDirectoryServerA5000>(guidDomain); }
        public CDirectoryServerA5000 TWS_SaveDirectoryServerA5000(CDirectoryServerA5000 directoryServerA5000) { return Save(directoryServerA5000); }
        public int TWS_DeleteDirectoryServersA5000(string[] guidsDirectoryServersA5000) { return Delete<CDirectoryServerA5000>(guidsDirectoryServersA5000); }
        public CDirectoryServerIntelligate[] TWS_GetDirectoryServersIntelligateByDomain(string guidDomain) { return ByDomain<CDirectoryServerIntelligate>(guidDomain); }
        public CDirectoryServerIntelligate TWS_SaveDirectoryServerIntelligate(CDirectoryServerIntelligate directoryServerIntelligate) { return Save(directoryServerIntelligate); }
        public int TWS_DeleteDirectoryServersIntelligate(string[] guidsDirectoryServersIntelligate) { return Delete<CDirectoryServerIntelligate>(guidsDirectoryServersIntelligate); }
        public CRccConnection[] TWS_GetRccConnectionsByDomain(string guidDomain) { return ByDomain<CRccConnection>(guidDomain); }
        public CRccConnection TWS_SaveRccConnection(CRccConnection rccConnection) { return Save(rccConnection); }
        public int TWS_DeleteRccConnections(string[] guidsRccConnections) { return Delete<CRccConnection>(guidsRccConnections); }
        public CIntercomGroup[] TWS_GetIntercomGroupsByDomain(string guidDomain) { return ByDomain<CIntercomGroup>(guidDomain); }
        public CIntercomGroup TWS_SaveIntercomGroup(CIntercomGroup intercomGroup) { return Save(intercomGroup); }
        public int TWS_DeleteIntercomGroups(string[] guidsIntercomGroups) { return Delete<CIntercomGroup>(guidsIntercomGroups); }
        public CPhoneQueue[] TWS_GetPhoneQueuesByDomain(string guidDomain) { return ByDomain<CPhoneQueue>(guidDomain); }
        public CPhoneQueue TWS_SavePhoneQueue(CPhoneQueue phoneQueue) { return Save(phoneQueue); }
        public int TWS_DeletePhoneQueues(string[] guidsPhoneQueues) { return Delete<CPhoneQueue>(guidsPhoneQueues); }
        public CScript[] TWS_GetScriptsByDomain(string guidDomain) { return ByDomain<CScript>(guidDomain); }
        public CScript TWS_SaveScript(CScript script) { return Save(script); }
        public int TWS_DeleteScripts(string[] guidsScripts) { return Delete<CScript>(guidsScripts); }

        public CEmailConfiguration TWS_GetEmailConfigurationByApplicationShortName(string applicationShortName, string guidDomain)
        {
            var application = CContext.Controllers.Admin.GetApplicationGuid(applicationShortName);
            return ByDomain<CEmailConfiguration>(guidDomain).FirstOrDefault(e => e.ApplicationGuid == application);
        }

        public CEmailConfiguration TWS_SaveEmailConfiguration(CEmailConfiguration emailConfiguration) { return Save(emailConfiguration); }
        public int TWS_DeleteEmailConfigurations(string[] guidsEmailConfigurations) { return Delete<CEmailConfiguration>(guidsEmailConfigurations); }

        public CBotsGroup TWS_GetBotsGroupByApplicationShortName(string applicationShortName, string guidDomain)
        {
            var application = CContext.Controllers.Admin.GetApplicationGuid(applicationShortName);
            return ByDomain<CBotsGroup>(guidDomain).FirstOrDefault(b => b.ApplicationGuid == application);
        }

        public CBotsGroup TWS_SaveBotsGroup(CBotsGroup botsGroup) { return Save(botsGroup); }
        public int TWS_DeleteBotsGroups(string[] guidsBotsGroups) { return Delete<CBotsGroup>(guidsBotsGroups); }
        public CCollaborationServer[] TWS_GetCollaborationServersByDomain(string guidDomain) { return ByDomain<CCollaborationServer>(guidDomain); }
        public CCollaborationServer TWS_SaveCollaborationServer(CCollaborationServer collaborationServer) { return Save(collaborationServer); }
        public int TWS_DeleteCollaborationServers(string[] guidsCollaborationServers) { return Delete<CCollaborationServer>(guidsCollaborationServers); }
        public CMailServer[] TWS_GetMailServersByDomain(string guidDomain) { return ByDomain<CMailServer>(guidDomain); }
        public CMailServer TWS_SaveMailServer(CMailServer mailServer) { return Save(mailServer); }
        public int TWS_DeleteMailServers(string[] guidsMailServers) { return Delete<CMailServer>(guidsMailServers); }
        public CCallbackGroup[] TWS_GetCallbackGroupsByDomain(string guidDomain) { return ByDomain<CCallbackGroup>(guidDomain); }
        public CCallbackGroup TWS_SaveCallbackGroup(CCallbackGroup callbackGroup) { return Save(callbackGroup); }
        public int TWS_DeleteCallbackGroups(string[] guidsCallbackGroups) { return Delete<CCallbackGroup>(guidsCallbackGroups); }
        public CSmsProvider[] TWS_GetSmsProvidersByDomain(string guidDomain) { return ByDomain<CSmsProvider>(guidDomain); }
        public CSmsProvider TWS_SaveSmsProvider(CSmsProvider smsProvider) { return Save(smsProvider); }
        public int TWS_DeleteSmsProviders(string[] guidsSmsProviders) { return Delete<CSmsProvider>(guidsSmsProviders); }

        #endregion

        #region Installation

        /// <summary>
        /// The default data of the variant: the TWS applications the services name, and the variant itself as
        /// the installation's parameter TwsVariant; answers 0
        /// </summary>
        public int TWS_InitDefaultData(ETwsVariant variant)
        {
            var names = new Dictionary<string, string> { { "TWS-RUL", "Forwarding rules" }, { "TWS-CNF", "Audio conference" }, { "TWS-CNV", "Video conference" } };
            foreach (var shortName in CTwsApplicationsGuids.ShortNames.Where(n => TWS_GetApplicationByShortName(n) == null))
            {
                Save(new CApplication { Guid = CTwsApplicationsGuids.Get(shortName), ShortName = shortName, Name = names[shortName] });
            }
            CContext.Controllers.Parameters.SetValueForInstall("TwsVariant", variant.ToString());
            return 0;
        }

        /// <summary>
        /// The admin items hidden for the domain: the domain's value of the parameter HiddenItems, ';'-separated
        /// </summary>
        public string[] TWS_GetHiddenItems(string guidDomain)
        {
            var hidden = CContext.Controllers.Parameters.GetValue("HiddenItems", string.Empty, guidDomain, null);
            return hidden.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Licence server stand-in: it always refuses, so there is no licence
        /// </summary>
        public CLicenceInfos[] TWS_GetLicencesStatus()
        {
            return new CLicenceInfos[0];
        }

        /// <summary>
        /// Licence server stand-in: there is no dongle
        /// </summary>
        public string TWS_GetDongleIdent()
        {
            return null;
        }

        /// <summary>
        /// Licence server stand-in: a licence file is never accepted (-1)
        /// </summary>
        public int TWS_SaveLicenceFile(string content)
        {
            return -1;
        }

        /// <summary>
        /// The server is reachable: 0
        /// </summary>
        public int TWS_RemotingTest()
        {
            return 0;
        }

        #endregion
    }
}
