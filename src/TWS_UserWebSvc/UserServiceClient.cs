namespace TWS_UserWebSvc
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class UserServiceClient : System.ServiceModel.ClientBase<IUserService>
    {
        public UserServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public TWS_Database.CUserProfile TWS_GetMyProfile(string guidToken) {
            return base.Channel.TWS_GetMyProfile(guidToken);
        }
    }
}
