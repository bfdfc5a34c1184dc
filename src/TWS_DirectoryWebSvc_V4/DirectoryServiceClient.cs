namespace TWS_DirectoryWebSvc_V4 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DirectoryServiceClient : System.ServiceModel.ClientBase<IDirectoryService>, IDirectoryService {
        
        public DirectoryServiceClient() {
        }
        
        public DirectoryServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DirectoryServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DirectoryServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DirectoryServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public TWS_Database.CResult TWS_SyncDirectory(string guidDirectory) {
            return base.Channel.TWS_SyncDirectory(guidDirectory);
        }
        
        public TWS_Database.CSyncResult[] TWS_GetSyncsResults() {
            return base.Channel.TWS_GetSyncsResults();
        }
        
        public TWS_Database.CResult TWS_IndexDirectory(string guidDirectory) {
            return base.Channel.TWS_IndexDirectory(guidDirectory);
        }
        
        public TWS_Database.CResult TWS_IndexContact(string guidContact) {
            return base.Channel.TWS_IndexContact(guidContact);
        }
    }
}
