namespace TWS_AdminWebSvc_V4 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://telvirex.fr", ConfigurationName="TWS_AdminWebSvc_V4.IAdminService")]
    public interface IAdminService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_DeleteRccConnections", ReplyAction="http://telvirex.fr/IAdminService/TWS_DeleteRccConnectionsResponse")]
        int TWS_DeleteRccConnections(string[] guidsRccConnections);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetEmailConfigurationByApplicationShortName", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetEmailConfigurationByApplicationShortNameResponse")]
        TWS_Database.CEmailConfiguration TWS_GetEmailConfigurationByApplicationShortName(string applicationShortName, string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SaveEmailConfiguration", ReplyAction="http://telvirex.fr/IAdminService/TWS_SaveEmailConfigurationResponse")]
        TWS_Database.CEmailConfiguration TWS_SaveEmailConfiguration(TWS_Database.CEmailConfiguration emailConfiguration);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_DeleteEmailConfigurations", ReplyAction="http://telvirex.fr/IAdminService/TWS_DeleteEmailConfigurationsResponse")]
        int TWS_DeleteEmailConfigurations(string[] guidsEmailConfigurations);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetParametersByApplication", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetParametersByApplicationResponse")]
        TWS_Database.CParameter[] TWS_GetParametersByApplication(string applicationShortName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SaveParameter", ReplyAction="http://telvirex.fr/IAdminService/TWS_SaveParameterResponse")]
        TWS_Database.CParameter TWS_SaveParameter(TWS_Database.CParameter parameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetTargetedParametersByParameter", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetTargetedParametersByParameterResponse")]
        TWS_Database.CTargetedParameter[] TWS_GetTargetedParametersByParameter(string guidParameter, string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SaveTargetedParameter", ReplyAction="http://telvirex.fr/IAdminService/TWS_SaveTargetedParameterResponse")]
        TWS_Database.CTargetedParameter TWS_SaveTargetedParameter(TWS_Database.CTargetedParameter targetedParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_DeleteTargetedParameters", ReplyAction="http://telvirex.fr/IAdminService/TWS_DeleteTargetedParametersResponse")]
        int TWS_DeleteTargetedParameters(string[] guidsTargetedParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetServicesStatus", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetServicesStatusResponse")]
        TWS_Database.CTwsService[] TWS_GetServicesStatus();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_StartService", ReplyAction="http://telvirex.fr/IAdminService/TWS_StartServiceResponse")]
        int TWS_StartService(string serviceName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_StopService", ReplyAction="http://telvirex.fr/IAdminService/TWS_StopServiceResponse")]
        int TWS_StopService(string serviceName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SetLocalAdminUser", ReplyAction="http://telvirex.fr/IAdminService/TWS_SetLocalAdminUserResponse")]
        void TWS_SetLocalAdminUser(string username, string domain, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_RemotingTest", ReplyAction="http://telvirex.fr/IAdminService/TWS_RemotingTestResponse")]
        int TWS_RemotingTest();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetLicencesStatus", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetLicencesStatusResponse")]
        TWS_Database.CLicenceInfos[] TWS_GetLicencesStatus();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetDongleIdent", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetDongleIdentResponse")]
        string TWS_GetDongleIdent();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SaveLicenceFile", ReplyAction="http://telvirex.fr/IAdminService/TWS_SaveLicenceFileResponse")]
        int TWS_SaveLicenceFile(string content);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_KeepSessionAlive", ReplyAction="http://telvirex.fr/IAdminService/TWS_KeepSessionAliveResponse")]
        int TWS_KeepSessionAlive();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetDefaultObject", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetDefaultObjectResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CApplication))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.EDirectoryUpdateStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.EUserImportSynchroType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.EDirectoryType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.EPbxType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.EDialingPlanRuleDirection))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.EDialingPlanRuleType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.ECallbackNumberType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.EServerType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.EScriptStartEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.EScriptType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CUserInfos))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CContact[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CApplication[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CCompany[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CDomain[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CToken))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CContact))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CPersonalInfos))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CPresenceInfo[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CPresenceInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CIntercomGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CGroup[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CDirectoryInfos))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CDialingPlanRule[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CDialingPlanRule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CBotsGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CCallbackGroup[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CDialingPlan))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CScript[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CScript))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CSmsProvider[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CSmsProvider))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CTelenorLink[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CTelenorLink))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CPhoneQueue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CCallbackGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CCallbackGroupRule[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CCallbackGroupRule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.EMediaTransport))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CContactInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CCollaborationServer[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CContactInfo[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.EGuidType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.EDtmfMethod))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CExternalUserInfos[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CExternalUserInfos))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CDirectoryServerA5000[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CDirectoryServerA5000))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CMergedInfos))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CDirectoryServerIntelligate[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CDirectoryServerIntelligate))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CRccConnection[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CDirectory[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CDirectory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CSyncResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CAuthorization[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CAuthorization))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CPbxLink[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CPbxLink))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CCollaborationServer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CIntercomGroup[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CTargetedParameter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CMailServer[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CMailServer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CPhoneQueue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CRccConnection))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.ServiceProcess.ServiceControllerStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.EGuidType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.ESipTransport))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.EVideoCodec[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.EVideoCodec))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.EContactInfoType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.EDirectoryServerType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CAdminUser))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.EUserType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CEmailConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.ETwsVariant))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CParameter[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CParameter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CTargetedParameter[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CTwsService[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CTwsService))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.EMediaProtocol))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CLicenceInfos[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CLicenceInfos))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CQuickConfigResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.EPresenceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CCompany))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CDomain))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.EProtocol))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.ECodec[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.ECodec))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Constants.EDeviceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CDevice[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CDevice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CSipConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CResult<TWS_Database.CDevice>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CMiniData[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CMiniData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TWS_Database.CAdminUser[]))]
        object TWS_GetDefaultObject(string typeName, string parameter, string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_InitDefaultData", ReplyAction="http://telvirex.fr/IAdminService/TWS_InitDefaultDataResponse")]
        int TWS_InitDefaultData(TWS_Constants.ETwsVariant variant);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetConfigPath", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetConfigPathResponse")]
        string TWS_GetConfigPath();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetVersion", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetVersionResponse")]
        string TWS_GetVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetAdminMenu", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetAdminMenuResponse")]
        string TWS_GetAdminMenu();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_RunQuickConfig", ReplyAction="http://telvirex.fr/IAdminService/TWS_RunQuickConfigResponse")]
        TWS_Database.CQuickConfigResult TWS_RunQuickConfig(string companyName, string domainName, string pbxType, string pbxIpAddress, int dialingPlanInternalLength, string dialingPlanLocalCountryPrefix, string dialingPlanExternalPrefix, string dialingPlanInternationalPrefix, string username, string encryptedPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetHiddenItems", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetHiddenItemsResponse")]
        string[] TWS_GetHiddenItems(string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetDevicesByDomain", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetDevicesByDomainResponse")]
        TWS_Database.CDevice[] TWS_GetDevicesByDomain(string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SaveDevice", ReplyAction="http://telvirex.fr/IAdminService/TWS_SaveDeviceResponse")]
        TWS_Database.CResult<TWS_Database.CDevice> TWS_SaveDevice(TWS_Database.CDevice device);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetMiniData", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetMiniDataResponse")]
        TWS_Database.CMiniData[] TWS_GetMiniData(TWS_Constants.EGuidType type, string[] guids);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetMiniDataByDomain", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetMiniDataByDomainResponse")]
        TWS_Database.CMiniData[] TWS_GetMiniDataByDomain(TWS_Constants.EGuidType[] guidTypes, string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetDeviceUse", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetDeviceUseResponse")]
        TWS_Database.CMiniData[] TWS_GetDeviceUse(string deviceNumber, string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetAllAdminUsers", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetAllAdminUsersResponse")]
        TWS_Database.CAdminUser[] TWS_GetAllAdminUsers();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_CheckAdminUser", ReplyAction="http://telvirex.fr/IAdminService/TWS_CheckAdminUserResponse")]
        TWS_Database.CAdminUser TWS_CheckAdminUser(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SaveAdminUser", ReplyAction="http://telvirex.fr/IAdminService/TWS_SaveAdminUserResponse")]
        TWS_Database.CAdminUser TWS_SaveAdminUser(TWS_Database.CAdminUser adminUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_DeleteAdminUsers", ReplyAction="http://telvirex.fr/IAdminService/TWS_DeleteAdminUsersResponse")]
        int TWS_DeleteAdminUsers(string[] guidsAdminUsers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetAllApplications", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetAllApplicationsResponse")]
        TWS_Database.CApplication[] TWS_GetAllApplications();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetApplicationByShortName", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetApplicationByShortNameResponse")]
        TWS_Database.CApplication TWS_GetApplicationByShortName(string shortName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SaveApplication", ReplyAction="http://telvirex.fr/IAdminService/TWS_SaveApplicationResponse")]
        TWS_Database.CApplication TWS_SaveApplication(TWS_Database.CApplication application);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_DeleteApplications", ReplyAction="http://telvirex.fr/IAdminService/TWS_DeleteApplicationsResponse")]
        int TWS_DeleteApplications(string[] guidsApplications);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetAllCompanies", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetAllCompaniesResponse")]
        TWS_Database.CCompany[] TWS_GetAllCompanies();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SaveCompany", ReplyAction="http://telvirex.fr/IAdminService/TWS_SaveCompanyResponse")]
        TWS_Database.CCompany TWS_SaveCompany(TWS_Database.CCompany company);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_DeleteCompanies", ReplyAction="http://telvirex.fr/IAdminService/TWS_DeleteCompaniesResponse")]
        int TWS_DeleteCompanies(string[] guidsCompanies);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetCompanyByGuid", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetCompanyByGuidResponse")]
        TWS_Database.CCompany TWS_GetCompanyByGuid(string guidCompany);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetDomainsByCompany", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetDomainsByCompanyResponse")]
        TWS_Database.CDomain[] TWS_GetDomainsByCompany(string guidCompany);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_CreateDomain", ReplyAction="http://telvirex.fr/IAdminService/TWS_CreateDomainResponse")]
        TWS_Database.CDomain TWS_CreateDomain(TWS_Database.CDomain domain, int dialingPlanInternalLength, string dialingPlanLocalCountryPrefix, string dialingPlanExternalPrefix, string dialingPlanInternationalPrefix);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SaveDomain", ReplyAction="http://telvirex.fr/IAdminService/TWS_SaveDomainResponse")]
        TWS_Database.CDomain TWS_SaveDomain(TWS_Database.CDomain domain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_DeleteDomains", ReplyAction="http://telvirex.fr/IAdminService/TWS_DeleteDomainsResponse")]
        int TWS_DeleteDomains(string[] guidsDomains);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetTokenByUser", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetTokenByUserResponse")]
        TWS_Database.CToken TWS_GetTokenByUser(string guidUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetUserByDeviceNumber", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetUserByDeviceNumberResponse")]
        TWS_Database.CContact TWS_GetUserByDeviceNumber(string deviceNumber, string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetUserByUserName", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetUserByUserNameResponse")]
        TWS_Database.CContact TWS_GetUserByUserName(string userName, string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetUsersByDomain", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetUsersByDomainResponse")]
        TWS_Database.CContact[] TWS_GetUsersByDomain(string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetUsersForAdmin", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetUsersForAdminResponse")]
        TWS_Database.CSearchResult TWS_GetUsersForAdmin(string domainGuid, int page, int count, string search);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SaveUser", ReplyAction="http://telvirex.fr/IAdminService/TWS_SaveUserResponse")]
        TWS_Database.CContact TWS_SaveUser(TWS_Database.CContact user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_DeleteUsers", ReplyAction="http://telvirex.fr/IAdminService/TWS_DeleteUsersResponse")]
        int TWS_DeleteUsers(string[] guidsUsers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_DeleteDisabledUsers", ReplyAction="http://telvirex.fr/IAdminService/TWS_DeleteDisabledUsersResponse")]
        int TWS_DeleteDisabledUsers(string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetGroupsByDomain", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetGroupsByDomainResponse")]
        TWS_Database.CGroup[] TWS_GetGroupsByDomain(string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SaveGroup", ReplyAction="http://telvirex.fr/IAdminService/TWS_SaveGroupResponse")]
        TWS_Database.CGroup TWS_SaveGroup(TWS_Database.CGroup group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_DeleteGroups", ReplyAction="http://telvirex.fr/IAdminService/TWS_DeleteGroupsResponse")]
        int TWS_DeleteGroups(string[] guidsGroups);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetUsersGuidsByGroup", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetUsersGuidsByGroupResponse")]
        string[] TWS_GetUsersGuidsByGroup(string guidGroup);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetGroupsGuidsByUser", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetGroupsGuidsByUserResponse")]
        string[] TWS_GetGroupsGuidsByUser(string guidUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_AddUsersToGroup", ReplyAction="http://telvirex.fr/IAdminService/TWS_AddUsersToGroupResponse")]
        int TWS_AddUsersToGroup(string[] guidsUsers, string guidGroup);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_RemoveUsersFromGroup", ReplyAction="http://telvirex.fr/IAdminService/TWS_RemoveUsersFromGroupResponse")]
        int TWS_RemoveUsersFromGroup(string[] guidsUsers, string guidGroup);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetUserImportsByDomain", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetUserImportsByDomainResponse")]
        TWS_Database.CDirectory[] TWS_GetUserImportsByDomain(string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetDirectoriesByDomain", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetDirectoriesByDomainResponse")]
        TWS_Database.CDirectory[] TWS_GetDirectoriesByDomain(string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SaveDirectory", ReplyAction="http://telvirex.fr/IAdminService/TWS_SaveDirectoryResponse")]
        TWS_Database.CDirectory TWS_SaveDirectory(TWS_Database.CDirectory directory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_DeleteDirectories", ReplyAction="http://telvirex.fr/IAdminService/TWS_DeleteDirectoriesResponse")]
        int TWS_DeleteDirectories(string[] guidsDirectories);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetAuthorizedMiniDataBySomething", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetAuthorizedMiniDataBySomethingResponse")]
        TWS_Database.CMiniData[] TWS_GetAuthorizedMiniDataBySomething(TWS_Constants.EGuidType guidWhatType, string guidWhat, TWS_Constants.EGuidType[] guidWhoTypes, string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_AddAuthorizations", ReplyAction="http://telvirex.fr/IAdminService/TWS_AddAuthorizationsResponse")]
        int TWS_AddAuthorizations(TWS_Database.CAuthorization[] authorizations);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_RemoveAuthorizations", ReplyAction="http://telvirex.fr/IAdminService/TWS_RemoveAuthorizationsResponse")]
        int TWS_RemoveAuthorizations(string[] guidsWho, string guidWhat, TWS_Constants.EGuidType guidWhatType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_DeleteAuthorizations", ReplyAction="http://telvirex.fr/IAdminService/TWS_DeleteAuthorizationsResponse")]
        int TWS_DeleteAuthorizations(string[] guidsAuthorizations);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetPbxLinksByDomain", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetPbxLinksByDomainResponse")]
        TWS_Database.CPbxLink[] TWS_GetPbxLinksByDomain(string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetPbxLinksByProtocol", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetPbxLinksByProtocolResponse")]
        TWS_Database.CPbxLink[] TWS_GetPbxLinksByProtocol(string guidDomain, TWS_Constants.EProtocol protocol);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SavePbxLink", ReplyAction="http://telvirex.fr/IAdminService/TWS_SavePbxLinkResponse")]
        TWS_Database.CPbxLink TWS_SavePbxLink(TWS_Database.CPbxLink pbxLink);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_DeletePbxLinks", ReplyAction="http://telvirex.fr/IAdminService/TWS_DeletePbxLinksResponse")]
        int TWS_DeletePbxLinks(string[] guidsPbxLinks);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetDialingPlanByDomain", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetDialingPlanByDomainResponse")]
        TWS_Database.CDialingPlan TWS_GetDialingPlanByDomain(string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SaveDialingPlan", ReplyAction="http://telvirex.fr/IAdminService/TWS_SaveDialingPlanResponse")]
        TWS_Database.CDialingPlan TWS_SaveDialingPlan(TWS_Database.CDialingPlan dialingPlan);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_DeleteDialingPlans", ReplyAction="http://telvirex.fr/IAdminService/TWS_DeleteDialingPlansResponse")]
        int TWS_DeleteDialingPlans(string[] guidsDialingPlans);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_ImportDialingPlanRules", ReplyAction="http://telvirex.fr/IAdminService/TWS_ImportDialingPlanRulesResponse")]
        int TWS_ImportDialingPlanRules(string guidDomain, TWS_Constants.EDialingPlanRuleType type, string content);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_ExportDialingPlanRules", ReplyAction="http://telvirex.fr/IAdminService/TWS_ExportDialingPlanRulesResponse")]
        int TWS_ExportDialingPlanRules(string guidDomain, TWS_Constants.EDialingPlanRuleType type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetBotsGroupByApplicationShortName", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetBotsGroupByApplicationShortNameResponse")]
        TWS_Database.CBotsGroup TWS_GetBotsGroupByApplicationShortName(string applicationShortName, string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SaveBotsGroup", ReplyAction="http://telvirex.fr/IAdminService/TWS_SaveBotsGroupResponse")]
        TWS_Database.CBotsGroup TWS_SaveBotsGroup(TWS_Database.CBotsGroup botsGroup);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_DeleteBotsGroups", ReplyAction="http://telvirex.fr/IAdminService/TWS_DeleteBotsGroupsResponse")]
        int TWS_DeleteBotsGroups(string[] guidsBotsGroups);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetCallbackGroupsByDomain", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetCallbackGroupsByDomainResponse")]
        TWS_Database.CCallbackGroup[] TWS_GetCallbackGroupsByDomain(string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SaveCallbackGroup", ReplyAction="http://telvirex.fr/IAdminService/TWS_SaveCallbackGroupResponse")]
        TWS_Database.CCallbackGroup TWS_SaveCallbackGroup(TWS_Database.CCallbackGroup callbackGroup);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_DeleteCallbackGroups", ReplyAction="http://telvirex.fr/IAdminService/TWS_DeleteCallbackGroupsResponse")]
        int TWS_DeleteCallbackGroups(string[] guidsCallbackGroups);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetCollaborationServersByDomain", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetCollaborationServersByDomainResponse")]
        TWS_Database.CCollaborationServer[] TWS_GetCollaborationServersByDomain(string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SaveCollaborationServer", ReplyAction="http://telvirex.fr/IAdminService/TWS_SaveCollaborationServerResponse")]
        TWS_Database.CCollaborationServer TWS_SaveCollaborationServer(TWS_Database.CCollaborationServer collaborationServer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_DeleteCollaborationServers", ReplyAction="http://telvirex.fr/IAdminService/TWS_DeleteCollaborationServersResponse")]
        int TWS_DeleteCollaborationServers(string[] guidsCollaborationServers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetIntercomGroupsByDomain", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetIntercomGroupsByDomainResponse")]
        TWS_Database.CIntercomGroup[] TWS_GetIntercomGroupsByDomain(string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SaveIntercomGroup", ReplyAction="http://telvirex.fr/IAdminService/TWS_SaveIntercomGroupResponse")]
        TWS_Database.CIntercomGroup TWS_SaveIntercomGroup(TWS_Database.CIntercomGroup intercomGroup);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_DeleteIntercomGroups", ReplyAction="http://telvirex.fr/IAdminService/TWS_DeleteIntercomGroupsResponse")]
        int TWS_DeleteIntercomGroups(string[] guidsIntercomGroups);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetMailServersByDomain", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetMailServersByDomainResponse")]
        TWS_Database.CMailServer[] TWS_GetMailServersByDomain(string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SaveMailServer", ReplyAction="http://telvirex.fr/IAdminService/TWS_SaveMailServerResponse")]
        TWS_Database.CMailServer TWS_SaveMailServer(TWS_Database.CMailServer mailServer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_DeleteMailServers", ReplyAction="http://telvirex.fr/IAdminService/TWS_DeleteMailServersResponse")]
        int TWS_DeleteMailServers(string[] guidsMailServers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetPhoneQueuesByDomain", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetPhoneQueuesByDomainResponse")]
        TWS_Database.CPhoneQueue[] TWS_GetPhoneQueuesByDomain(string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SavePhoneQueue", ReplyAction="http://telvirex.fr/IAdminService/TWS_SavePhoneQueueResponse")]
        TWS_Database.CPhoneQueue TWS_SavePhoneQueue(TWS_Database.CPhoneQueue phoneQueue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_DeletePhoneQueues", ReplyAction="http://telvirex.fr/IAdminService/TWS_DeletePhoneQueuesResponse")]
        int TWS_DeletePhoneQueues(string[] guidsPhoneQueues);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetScriptsByDomain", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetScriptsByDomainResponse")]
        TWS_Database.CScript[] TWS_GetScriptsByDomain(string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SaveScript", ReplyAction="http://telvirex.fr/IAdminService/TWS_SaveScriptResponse")]
        TWS_Database.CScript TWS_SaveScript(TWS_Database.CScript script);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_DeleteScripts", ReplyAction="http://telvirex.fr/IAdminService/TWS_DeleteScriptsResponse")]
        int TWS_DeleteScripts(string[] guidsScripts);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetSmsProvidersByDomain", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetSmsProvidersByDomainResponse")]
        TWS_Database.CSmsProvider[] TWS_GetSmsProvidersByDomain(string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SaveSmsProvider", ReplyAction="http://telvirex.fr/IAdminService/TWS_SaveSmsProviderResponse")]
        TWS_Database.CSmsProvider TWS_SaveSmsProvider(TWS_Database.CSmsProvider smsProvider);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_DeleteSmsProviders", ReplyAction="http://telvirex.fr/IAdminService/TWS_DeleteSmsProvidersResponse")]
        int TWS_DeleteSmsProviders(string[] guidsSmsProviders);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetTelenorLinksByDomain", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetTelenorLinksByDomainResponse")]
        TWS_Database.CTelenorLink[] TWS_GetTelenorLinksByDomain(string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SaveTelenorLink", ReplyAction="http://telvirex.fr/IAdminService/TWS_SaveTelenorLinkResponse")]
        TWS_Database.CTelenorLink TWS_SaveTelenorLink(TWS_Database.CTelenorLink telenorLink);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_DeleteTelenorLinks", ReplyAction="http://telvirex.fr/IAdminService/TWS_DeleteTelenorLinksResponse")]
        int TWS_DeleteTelenorLinks(string[] guidsTelenorLinks);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetDirectoryServersA5000ByDomain", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetDirectoryServersA5000ByDomainResponse")]
        TWS_Database.CDirectoryServerA5000[] TWS_GetDirectoryServersA5000ByDomain(string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SaveDirectoryServerA5000", ReplyAction="http://telvirex.fr/IAdminService/TWS_SaveDirectoryServerA5000Response")]
        TWS_Database.CDirectoryServerA5000 TWS_SaveDirectoryServerA5000(TWS_Database.CDirectoryServerA5000 directoryServerA5000);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_DeleteDirectoryServersA5000", ReplyAction="http://telvirex.fr/IAdminService/TWS_DeleteDirectoryServersA5000Response")]
        int TWS_DeleteDirectoryServersA5000(string[] guidsDirectoryServersA5000);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetDirectoryServersIntelligateByDomain", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetDirectoryServersIntelligateByDomainResponse")]
        TWS_Database.CDirectoryServerIntelligate[] TWS_GetDirectoryServersIntelligateByDomain(string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SaveDirectoryServerIntelligate", ReplyAction="http://telvirex.fr/IAdminService/TWS_SaveDirectoryServerIntelligateResponse")]
        TWS_Database.CDirectoryServerIntelligate TWS_SaveDirectoryServerIntelligate(TWS_Database.CDirectoryServerIntelligate directoryServerIntelligate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_DeleteDirectoryServersIntelligate", ReplyAction="http://telvirex.fr/IAdminService/TWS_DeleteDirectoryServersIntelligateResponse")]
        int TWS_DeleteDirectoryServersIntelligate(string[] guidsDirectoryServersIntelligate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_GetRccConnectionsByDomain", ReplyAction="http://telvirex.fr/IAdminService/TWS_GetRccConnectionsByDomainResponse")]
        TWS_Database.CRccConnection[] TWS_GetRccConnectionsByDomain(string guidDomain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://telvirex.fr/IAdminService/TWS_SaveRccConnection", ReplyAction="http://telvirex.fr/IAdminService/TWS_SaveRccConnectionResponse")]
        TWS_Database.CRccConnection TWS_SaveRccConnection(TWS_Database.CRccConnection rccConnection);
    }
}
