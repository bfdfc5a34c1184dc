#pragma warning disable 1591

namespace TWS_DirectoryWebSvc_V4 {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TWS_DirectoryWebSvc_V4.IDirectoryService")]
    public interface IDirectoryService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDirectoryService/TWS_SyncDirectory", ReplyAction="http://tempuri.org/IDirectoryService/TWS_SyncDirectoryResponse")]
        TWS_Database.CResult TWS_SyncDirectory(string guidDirectory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDirectoryService/TWS_GetSyncsResults", ReplyAction="http://tempuri.org/IDirectoryService/TWS_GetSyncsResultsResponse")]
        TWS_Database.CSyncResult[] TWS_GetSyncsResults();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDirectoryService/TWS_IndexDirectory", ReplyAction="http://tempuri.org/IDirectoryService/TWS_IndexDirectoryResponse")]
        TWS_Database.CResult TWS_IndexDirectory(string guidDirectory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDirectoryService/TWS_IndexContact", ReplyAction="http://tempuri.org/IDirectoryService/TWS_IndexContactResponse")]
        TWS_Database.CResult TWS_IndexContact(string guidContact);
    }
}

#pragma warning restore 1591
