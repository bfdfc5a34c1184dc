namespace TWS_AdminWebSvc_V4 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AdminServiceClient : System.ServiceModel.ClientBase<IAdminService>, IAdminService {
        
        public AdminServiceClient() {
        }
        
        public AdminServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AdminServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdminServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdminServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public int TWS_DeleteRccConnections(string[] guidsRccConnections) {
            return base.Channel.TWS_DeleteRccConnections(guidsRccConnections);
        }
        
        public TWS_Database.CEmailConfiguration TWS_GetEmailConfigurationByApplicationShortName(string applicationShortName, string guidDomain) {
            return base.Channel.TWS_GetEmailConfigurationByApplicationShortName(applicationShortName, guidDomain);
        }
        
        public TWS_Database.CEmailConfiguration TWS_SaveEmailConfiguration(TWS_Database.CEmailConfiguration emailConfiguration) {
            return base.Channel.TWS_SaveEmailConfiguration(emailConfiguration);
        }
        
        public int TWS_DeleteEmailConfigurations(string[] guidsEmailConfigurations) {
            return base.Channel.TWS_DeleteEmailConfigurations(guidsEmailConfigurations);
        }
        
        public TWS_Database.CParameter[] TWS_GetParametersByApplication(string applicationShortName) {
            return base.Channel.TWS_GetParametersByApplication(applicationShortName);
        }
        
        public TWS_Database.CParameter TWS_SaveParameter(TWS_Database.CParameter parameter) {
            return base.Channel.TWS_SaveParameter(parameter);
        }
        
        public TWS_Database.CTargetedParameter[] TWS_GetTargetedParametersByParameter(string guidParameter, string guidDomain) {
            return base.Channel.TWS_GetTargetedParametersByParameter(guidParameter, guidDomain);
        }
        
        public TWS_Database.CTargetedParameter TWS_SaveTargetedParameter(TWS_Database.CTargetedParameter targetedParameter) {
            return base.Channel.TWS_SaveTargetedParameter(targetedParameter);
        }
        
        public int TWS_DeleteTargetedParameters(string[] guidsTargetedParameters) {
            return base.Channel.TWS_DeleteTargetedParameters(guidsTargetedParameters);
        }
        
        public TWS_Database.CTwsService[] TWS_GetServicesStatus() {
            return base.Channel.TWS_GetServicesStatus();
        }
        
        public int TWS_StartService(string serviceName) {
            return base.Channel.TWS_StartService(serviceName);
        }
        
        public int TWS_StopService(string serviceName) {
            return base.Channel.TWS_StopService(serviceName);
        }
        
        public void TWS_SetLocalAdminUser(string username, string domain, string password) {
            base.Channel.TWS_SetLocalAdminUser(username, domain, password);
        }
        
        public int TWS_RemotingTest() {
            return base.Channel.TWS_RemotingTest();
        }
        
        public TWS_Database.CLicenceInfos[] TWS_GetLicencesStatus() {
            return base.Channel.TWS_GetLicencesStatus();
        }
        
        public string TWS_GetDongleIdent() {
            return base.Channel.TWS_GetDongleIdent();
        }
        
        public int TWS_SaveLicenceFile(string content) {
            return base.Channel.TWS_SaveLicenceFile(content);
        }
        
        public int TWS_KeepSessionAlive() {
            return base.Channel.TWS_KeepSessionAlive();
        }
        
        public object TWS_GetDefaultObject(string typeName, string parameter, string guidDomain) {
            return base.Channel.TWS_GetDefaultObject(typeName, parameter, guidDomain);
        }
        
        public int TWS_InitDefaultData(TWS_Constants.ETwsVariant variant) {
            return base.Channel.TWS_InitDefaultData(variant);
        }
        
        public string TWS_GetConfigPath() {
            return base.Channel.TWS_GetConfigPath();
        }
        
        public string TWS_GetVersion() {
            return base.Channel.TWS_GetVersion();
        }
        
        public string TWS_GetAdminMenu() {
            return base.Channel.TWS_GetAdminMenu();
        }
        
        public TWS_Database.CQuickConfigResult TWS_RunQuickConfig(string companyName, string domainName, string pbxType, string pbxIpAddress, int dialingPlanInternalLength, string dialingPlanLocalCountryPrefix, string dialingPlanExternalPrefix, string dialingPlanInternationalPrefix, string username, string encryptedPassword) {
            return base.Channel.TWS_RunQuickConfig(companyName, domainName, pbxType, pbxIpAddress, dialingPlanInternalLength, dialingPlanLocalCountryPrefix, dialingPlanExternalPrefix, dialingPlanInternationalPrefix, username, encryptedPassword);
        }
        
        public string[] TWS_GetHiddenItems(string guidDomain) {
            return base.Channel.TWS_GetHiddenItems(guidDomain);
        }
        
        public TWS_Database.CDevice[] TWS_GetDevicesByDomain(string guidDomain) {
            return base.Channel.TWS_GetDevicesByDomain(guidDomain);
        }
        
        public TWS_Database.CResult<TWS_Database.CDevice> TWS_SaveDevice(TWS_Database.CDevice device) {
            return base.Channel.TWS_SaveDevice(device);
        }
        
        public TWS_Database.CMiniData[] TWS_GetMiniData(TWS_Constants.EGuidType type, string[] guids) {
            return base.Channel.TWS_GetMiniData(type, guids);
        }
        
        public TWS_Database.CMiniData[] TWS_GetMiniDataByDomain(TWS_Constants.EGuidType[] guidTypes, string guidDomain) {
            return base.Channel.TWS_GetMiniDataByDomain(guidTypes, guidDomain);
        }
        
        public TWS_Database.CMiniData[] TWS_GetDeviceUse(string deviceNumber, string guidDomain) {
            return base.Channel.TWS_GetDeviceUse(deviceNumber, guidDomain);
        }
        
        public TWS_Database.CAdminUser[] TWS_GetAllAdminUsers() {
            return base.Channel.TWS_GetAllAdminUsers();
        }
        
        public TWS_Database.CAdminUser TWS_CheckAdminUser(string username, string password) {
            return base.Channel.TWS_CheckAdminUser(username, password);
        }
        
        public TWS_Database.CAdminUser TWS_SaveAdminUser(TWS_Database.CAdminUser adminUser) {
            return base.Channel.TWS_SaveAdminUser(adminUser);
        }
        
        public int TWS_DeleteAdminUsers(string[] guidsAdminUsers) {
            return base.Channel.TWS_DeleteAdminUsers(guidsAdminUsers);
        }
        
        public TWS_Database.CApplication[] TWS_GetAllApplications() {
            return base.Channel.TWS_GetAllApplications();
        }
        
        public TWS_Database.CApplication TWS_GetApplicationByShortName(string shortName) {
            return base.Channel.TWS_GetApplicationByShortName(shortName);
        }
        
        public TWS_Database.CApplication TWS_SaveApplication(TWS_Database.CApplication application) {
            return base.Channel.TWS_SaveApplication(application);
        }
        
        public int TWS_DeleteApplications(string[] guidsApplications) {
            return base.Channel.TWS_DeleteApplications(guidsApplications);
        }
        
        public TWS_Database.CCompany[] TWS_GetAllCompanies() {
            return base.Channel.TWS_GetAllCompanies();
        }
        
        public TWS_Database.CCompany TWS_SaveCompany(TWS_Database.CCompany company) {
            return base.Channel.TWS_SaveCompany(company);
        }
        
        public int TWS_DeleteCompanies(string[] guidsCompanies) {
            return base.Channel.TWS_DeleteCompanies(guidsCompanies);
        }
        
        public TWS_Database.CCompany TWS_GetCompanyByGuid(string guidCompany) {
            return base.Channel.TWS_GetCompanyByGuid(guidCompany);
        }
        
        public TWS_Database.CDomain[] TWS_GetDomainsByCompany(string guidCompany) {
            return base.Channel.TWS_GetDomainsByCompany(guidCompany);
        }
        
        public TWS_Database.CDomain TWS_CreateDomain(TWS_Database.CDomain domain, int dialingPlanInternalLength, string dialingPlanLocalCountryPrefix, string dialingPlanExternalPrefix, string dialingPlanInternationalPrefix) {
            return base.Channel.TWS_CreateDomain(domain, dialingPlanInternalLength, dialingPlanLocalCountryPrefix, dialingPlanExternalPrefix, dialingPlanInternationalPrefix);
        }
        
        public TWS_Database.CDomain TWS_SaveDomain(TWS_Database.CDomain domain) {
            return base.Channel.TWS_SaveDomain(domain);
        }
        
        public int TWS_DeleteDomains(string[] guidsDomains) {
            return base.Channel.TWS_DeleteDomains(guidsDomains);
        }
        
        public TWS_Database.CToken TWS_GetTokenByUser(string guidUser) {
            return base.Channel.TWS_GetTokenByUser(guidUser);
        }
        
        public TWS_Database.CContact TWS_GetUserByDeviceNumber(string deviceNumber, string guidDomain) {
            return base.Channel.TWS_GetUserByDeviceNumber(deviceNumber, guidDomain);
        }
        
        public TWS_Database.CContact TWS_GetUserByUserName(string userName, string guidDomain) {
            return base.Channel.TWS_GetUserByUserName(userName, guidDomain);
        }
        
        public TWS_Database.CContact[] TWS_GetUsersByDomain(string guidDomain) {
            return base.Channel.TWS_GetUsersByDomain(guidDomain);
        }
        
        public TWS_Database.CSearchResult TWS_GetUsersForAdmin(string domainGuid, int page, int count, string search) {
            return base.Channel.TWS_GetUsersForAdmin(domainGuid, page, count, search);
        }
        
        public TWS_Database.CContact TWS_SaveUser(TWS_Database.CContact user) {
            return base.Channel.TWS_SaveUser(user);
        }
        
        public int TWS_DeleteUsers(string[] guidsUsers) {
            return base.Channel.TWS_DeleteUsers(guidsUsers);
        }
        
        public int TWS_DeleteDisabledUsers(string guidDomain) {
            return base.Channel.TWS_DeleteDisabledUsers(guidDomain);
        }
        
        public TWS_Database.CGroup[] TWS_GetGroupsByDomain(string guidDomain) {
            return base.Channel.TWS_GetGroupsByDomain(guidDomain);
        }
        
        public TWS_Database.CGroup TWS_SaveGroup(TWS_Database.CGroup group) {
            return base.Channel.TWS_SaveGroup(group);
        }
        
        public int TWS_DeleteGroups(string[] guidsGroups) {
            return base.Channel.TWS_DeleteGroups(guidsGroups);
        }
        
        public string[] TWS_GetUsersGuidsByGroup(string guidGroup) {
            return base.Channel.TWS_GetUsersGuidsByGroup(guidGroup);
        }
        
        public string[] TWS_GetGroupsGuidsByUser(string guidUser) {
            return base.Channel.TWS_GetGroupsGuidsByUser(guidUser);
        }
        
        public int TWS_AddUsersToGroup(string[] guidsUsers, string guidGroup) {
            return base.Channel.TWS_AddUsersToGroup(guidsUsers, guidGroup);
        }
        
        public int TWS_RemoveUsersFromGroup(string[] guidsUsers, string guidGroup) {
            return base.Channel.TWS_RemoveUsersFromGroup(guidsUsers, guidGroup);
        }
        
        public TWS_Database.CDirectory[] TWS_GetUserImportsByDomain(string guidDomain) {
            return base.Channel.TWS_GetUserImportsByDomain(guidDomain);
        }
        
        public TWS_Database.CDirectory[] TWS_GetDirectoriesByDomain(string guidDomain) {
            return base.Channel.TWS_GetDirectoriesByDomain(guidDomain);
        }
        
        public TWS_Database.CDirectory TWS_SaveDirectory(TWS_Database.CDirectory directory) {
            return base.Channel.TWS_SaveDirectory(directory);
        }
        
        public int TWS_DeleteDirectories(string[] guidsDirectories) {
            return base.Channel.TWS_DeleteDirectories(guidsDirectories);
        }
        
        public TWS_Database.CMiniData[] TWS_GetAuthorizedMiniDataBySomething(TWS_Constants.EGuidType guidWhatType, string guidWhat, TWS_Constants.EGuidType[] guidWhoTypes, string guidDomain) {
            return base.Channel.TWS_GetAuthorizedMiniDataBySomething(guidWhatType, guidWhat, guidWhoTypes, guidDomain);
        }
        
        public int TWS_AddAuthorizations(TWS_Database.CAuthorization[] authorizations) {
            return base.Channel.TWS_AddAuthorizations(authorizations);
        }
        
        public int TWS_RemoveAuthorizations(string[] guidsWho, string guidWhat, TWS_Constants.EGuidType guidWhatType) {
            return base.Channel.TWS_RemoveAuthorizations(guidsWho, guidWhat, guidWhatType);
        }
        
        public int TWS_DeleteAuthorizations(string[] guidsAuthorizations) {
            return base.Channel.TWS_DeleteAuthorizations(guidsAuthorizations);
        }
        
        public TWS_Database.CPbxLink[] TWS_GetPbxLinksByDomain(string guidDomain) {
            return base.Channel.TWS_GetPbxLinksByDomain(guidDomain);
        }
        
        public TWS_Database.CPbxLink[] TWS_GetPbxLinksByProtocol(string guidDomain, TWS_Constants.EProtocol protocol) {
            return base.Channel.TWS_GetPbxLinksByProtocol(guidDomain, protocol);
        }
        
        public TWS_Database.CPbxLink TWS_SavePbxLink(TWS_Database.CPbxLink pbxLink) {
            return base.Channel.TWS_SavePbxLink(pbxLink);
        }
        
        public int TWS_DeletePbxLinks(string[] guidsPbxLinks) {
            return base.Channel.TWS_DeletePbxLinks(guidsPbxLinks);
        }
        
        public TWS_Database.CDialingPlan TWS_GetDialingPlanByDomain(string guidDomain) {
            return base.Channel.TWS_GetDialingPlanByDomain(guidDomain);
        }
        
        public TWS_Database.CDialingPlan TWS_SaveDialingPlan(TWS_Database.CDialingPlan dialingPlan) {
            return base.Channel.TWS_SaveDialingPlan(dialingPlan);
        }
        
        public int TWS_DeleteDialingPlans(string[] guidsDialingPlans) {
            return base.Channel.TWS_DeleteDialingPlans(guidsDialingPlans);
        }
        
        public int TWS_ImportDialingPlanRules(string guidDomain, TWS_Constants.EDialingPlanRuleType type, string content) {
            return base.Channel.TWS_ImportDialingPlanRules(guidDomain, type, content);
        }
        
        public int TWS_ExportDialingPlanRules(string guidDomain, TWS_Constants.EDialingPlanRuleType type) {
            return base.Channel.TWS_ExportDialingPlanRules(guidDomain, type);
        }
        
        public TWS_Database.CBotsGroup TWS_GetBotsGroupByApplicationShortName(string applicationShortName, string guidDomain) {
            return base.Channel.TWS_GetBotsGroupByApplicationShortName(applicationShortName, guidDomain);
        }
        
        public TWS_Database.CBotsGroup TWS_SaveBotsGroup(TWS_Database.CBotsGroup botsGroup) {
            return base.Channel.TWS_SaveBotsGroup(botsGroup);
        }
        
        public int TWS_DeleteBotsGroups(string[] guidsBotsGroups) {
            return base.Channel.TWS_DeleteBotsGroups(guidsBotsGroups);
        }
        
        public TWS_Database.CCallbackGroup[] TWS_GetCallbackGroupsByDomain(string guidDomain) {
            return base.Channel.TWS_GetCallbackGroupsByDomain(guidDomain);
        }
        
        public TWS_Database.CCallbackGroup TWS_SaveCallbackGroup(TWS_Database.CCallbackGroup callbackGroup) {
            return base.Channel.TWS_SaveCallbackGroup(callbackGroup);
        }
        
        public int TWS_DeleteCallbackGroups(string[] guidsCallbackGroups) {
            return base.Channel.TWS_DeleteCallbackGroups(guidsCallbackGroups);
        }
        
        public TWS_Database.CCollaborationServer[] TWS_GetCollaborationServersByDomain(string guidDomain) {
            return base.Channel.TWS_GetCollaborationServersByDomain(guidDomain);
        }
        
        public TWS_Database.CCollaborationServer TWS_SaveCollaborationServer(TWS_Database.CCollaborationServer collaborationServer) {
            return base.Channel.TWS_SaveCollaborationServer(collaborationServer);
        }
        
        public int TWS_DeleteCollaborationServers(string[] guidsCollaborationServers) {
            return base.Channel.TWS_DeleteCollaborationServers(guidsCollaborationServers);
        }
        
        public TWS_Database.CIntercomGroup[] TWS_GetIntercomGroupsByDomain(string guidDomain) {
            return base.Channel.TWS_GetIntercomGroupsByDomain(guidDomain);
        }
        
        public TWS_Database.CIntercomGroup TWS_SaveIntercomGroup(TWS_Database.CIntercomGroup intercomGroup) {
            return base.Channel.TWS_SaveIntercomGroup(intercomGroup);
        }
        
        public int TWS_DeleteIntercomGroups(string[] guidsIntercomGroups) {
            return base.Channel.TWS_DeleteIntercomGroups(guidsIntercomGroups);
        }
        
        public TWS_Database.CMailServer[] TWS_GetMailServersByDomain(string guidDomain) {
            return base.Channel.TWS_GetMailServersByDomain(guidDomain);
        }
        
        public TWS_Database.CMailServer TWS_SaveMailServer(TWS_Database.CMailServer mailServer) {
            return base.Channel.TWS_SaveMailServer(mailServer);
        }
        
        public int TWS_DeleteMailServers(string[] guidsMailServers) {
            return base.Channel.TWS_DeleteMailServers(guidsMailServers);
        }
        
        public TWS_Database.CPhoneQueue[] TWS_GetPhoneQueuesByDomain(string guidDomain) {
            return base.Channel.TWS_GetPhoneQueuesByDomain(guidDomain);
        }
        
        public TWS_Database.CPhoneQueue TWS_SavePhoneQueue(TWS_Database.CPhoneQueue phoneQueue) {
            return base.Channel.TWS_SavePhoneQueue(phoneQueue);
        }
        
        public int TWS_DeletePhoneQueues(string[] guidsPhoneQueues) {
            return base.Channel.TWS_DeletePhoneQueues(guidsPhoneQueues);
        }
        
        public TWS_Database.CScript[] TWS_GetScriptsByDomain(string guidDomain) {
            return base.Channel.TWS_GetScriptsByDomain(guidDomain);
        }
        
        public TWS_Database.CScript TWS_SaveScript(TWS_Database.CScript script) {
            return base.Channel.TWS_SaveScript(script);
        }
        
        public int TWS_DeleteScripts(string[] guidsScripts) {
            return base.Channel.TWS_DeleteScripts(guidsScripts);
        }
        
        public TWS_Database.CSmsProvider[] TWS_GetSmsProvidersByDomain(string guidDomain) {
            return base.Channel.TWS_GetSmsProvidersByDomain(guidDomain);
        }
        
        public TWS_Database.CSmsProvider TWS_SaveSmsProvider(TWS_Database.CSmsProvider smsProvider) {
            return base.Channel.TWS_SaveSmsProvider(smsProvider);
        }
        
        public int TWS_DeleteSmsProviders(string[] guidsSmsProviders) {
            return base.Channel.TWS_DeleteSmsProviders(guidsSmsProviders);
        }
        
        public TWS_Database.CTelenorLink[] TWS_GetTelenorLinksByDomain(string guidDomain) {
            return base.Channel.TWS_GetTelenorLinksByDomain(guidDomain);
        }
        
        public TWS_Database.CTelenorLink TWS_SaveTelenorLink(TWS_Database.CTelenorLink telenorLink) {
            return base.Channel.TWS_SaveTelenorLink(telenorLink);
        }
        
        public int TWS_DeleteTelenorLinks(string[] guidsTelenorLinks) {
            return base.Channel.TWS_DeleteTelenorLinks(guidsTelenorLinks);
        }
        
        public TWS_Database.CDirectoryServerA5000[] TWS_GetDirectoryServersA5000ByDomain(string guidDomain) {
            return base.Channel.TWS_GetDirectoryServersA5000ByDomain(guidDomain);
        }
        
        public TWS_Database.CDirectoryServerA5000 TWS_SaveDirectoryServerA5000(TWS_Database.CDirectoryServerA5000 directoryServerA5000) {
            return base.Channel.TWS_SaveDirectoryServerA5000(directoryServerA5000);
        }
        
        public int TWS_DeleteDirectoryServersA5000(string[] guidsDirectoryServersA5000) {
            return base.Channel.TWS_DeleteDirectoryServersA5000(guidsDirectoryServersA5000);
        }
        
        public TWS_Database.CDirectoryServerIntelligate[] TWS_GetDirectoryServersIntelligateByDomain(string guidDomain) {
            return base.Channel.TWS_GetDirectoryServersIntelligateByDomain(guidDomain);
        }
        
        public TWS_Database.CDirectoryServerIntelligate TWS_SaveDirectoryServerIntelligate(TWS_Database.CDirectoryServerIntelligate directoryServerIntelligate) {
            return base.Channel.TWS_SaveDirectoryServerIntelligate(directoryServerIntelligate);
        }
        
        public int TWS_DeleteDirectoryServersIntelligate(string[] guidsDirectoryServersIntelligate) {
            return base.Channel.TWS_DeleteDirectoryServersIntelligate(guidsDirectoryServersIntelligate);
        }
        
        public TWS_Database.CRccConnection[] TWS_GetRccConnectionsByDomain(string guidDomain) {
            return base.Channel.TWS_GetRccConnectionsByDomain(guidDomain);
        }
        
        public TWS_Database.CRccConnection TWS_SaveRccConnection(TWS_Database.CRccConnection rccConnection) {
            return base.Channel.TWS_SaveRccConnection(rccConnection);
        }
    }
}
