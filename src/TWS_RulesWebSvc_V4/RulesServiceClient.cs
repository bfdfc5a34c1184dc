namespace TWS_RulesWebSvc_V4 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RulesServiceClient : System.ServiceModel.ClientBase<IRulesService>, IRulesService {
        
        public RulesServiceClient() {
        }
        
        public RulesServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RulesServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RulesServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RulesServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public TWS_Database.CResult<TWS_Database.CRule[]> TWS_SaveAdminRule(string applicationShortName, string guidToken, TWS_Database.CRule rule, TWS_Database.CMiniData[] whosGuid) {
            return base.Channel.TWS_SaveAdminRule(applicationShortName, guidToken, rule, whosGuid);
        }
        
        public TWS_Database.CResult<TWS_Database.CRule[]> TWS_GetAdminRules(string applicationShortName, string guidToken, string guidDomain) {
            return base.Channel.TWS_GetAdminRules(applicationShortName, guidToken, guidDomain);
        }
        
        public TWS_Database.CResult<TWS_Database.CRule[]> TWS_SetAdminActivationState(string applicationShortName, string guidToken, string guidDomain, string guidRule, TWS_Constants.ERuleActivationState state) {
            return base.Channel.TWS_SetAdminActivationState(applicationShortName, guidToken, guidDomain, guidRule, state);
        }
        
        public TWS_Database.CResult<TWS_Database.CRule[]> TWS_DeleteAdminRules(string applicationShortName, string guidToken, string guidDomain) {
            return base.Channel.TWS_DeleteAdminRules(applicationShortName, guidToken, guidDomain);
        }
        
        public TWS_Database.CResult<TWS_Database.CRule[]> TWS_DeleteAdminRule(string applicationShortName, string guidToken, string guidDomain, string guidRule) {
            return base.Channel.TWS_DeleteAdminRule(applicationShortName, guidToken, guidDomain, guidRule);
        }
        
        public TWS_Database.CResult<TWS_Database.CProfile> TWS_GetUserRules(string applicationShortName, string guidProfile, string guidToken) {
            return base.Channel.TWS_GetUserRules(applicationShortName, guidProfile, guidToken);
        }
        
        public TWS_Database.CResult<TWS_Database.CRule[]> TWS_GetModelRules(string guidToken, string domainGuid) {
            return base.Channel.TWS_GetModelRules(guidToken, domainGuid);
        }
        
        public TWS_Database.CResult<TWS_Database.CProfile> TWS_SaveRule(string applicationShortName, string guidProfile, string guidToken, TWS_Database.CRule rule) {
            return base.Channel.TWS_SaveRule(applicationShortName, guidProfile, guidToken, rule);
        }
        
        public TWS_Database.CResult<TWS_Database.CProfile> TWS_SetActivationState(string applicationShortName, string guidProfile, string guidToken, string guidRule, TWS_Constants.ERuleActivationState state) {
            return base.Channel.TWS_SetActivationState(applicationShortName, guidProfile, guidToken, guidRule, state);
        }
        
        public TWS_Database.CResult<TWS_Database.CProfile> TWS_DeleteRules(string applicationShortName, string guidProfile, string guidToken) {
            return base.Channel.TWS_DeleteRules(applicationShortName, guidProfile, guidToken);
        }
        
        public TWS_Database.CResult<TWS_Database.CProfile> TWS_DeleteRule(string applicationShortName, string guidProfile, string guidToken, string guidRule) {
            return base.Channel.TWS_DeleteRule(applicationShortName, guidProfile, guidToken, guidRule);
        }
        
        public TWS_Database.CResult TWS_VerifyUserPBXForwards(string guidToken) {
            return base.Channel.TWS_VerifyUserPBXForwards(guidToken);
        }
        
        public TWS_Database.CResult<TWS_Database.CProfile[]> TWS_GetProfiles(string guidToken) {
            return base.Channel.TWS_GetProfiles(guidToken);
        }
        
        public TWS_Database.CResult<TWS_Database.CProfile> TWS_SetActiveProfile(string guidToken, string guidProfile) {
            return base.Channel.TWS_SetActiveProfile(guidToken, guidProfile);
        }
        
        public TWS_Database.CResult<TWS_Database.CProfile> TWS_SetOutNumberInProfile(string guidToken, string guidProfile, string outNumber) {
            return base.Channel.TWS_SetOutNumberInProfile(guidToken, guidProfile, outNumber);
        }
        
        public TWS_Database.CResult<TWS_Database.CProfile> TWS_SaveProfile(string guidToken, TWS_Database.CProfile profile) {
            return base.Channel.TWS_SaveProfile(guidToken, profile);
        }
        
        public TWS_Database.CResult TWS_DeleteProfile(string guidToken, string guidProfile) {
            return base.Channel.TWS_DeleteProfile(guidToken, guidProfile);
        }
        
        public TWS_Database.CMiniData[] TWS_SearchForRulesFilter(string guidToken, TWS_Constants.EGuidType guidType, string search) {
            return base.Channel.TWS_SearchForRulesFilter(guidToken, guidType, search);
        }
    }
}
