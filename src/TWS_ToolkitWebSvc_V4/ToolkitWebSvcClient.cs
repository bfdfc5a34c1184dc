namespace TWS_ToolkitWebSvc_V4 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ToolkitWebSvcClient : System.ServiceModel.ClientBase<IToolkitWebSvc> {
        
        public ToolkitWebSvcClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public int TWS_WebStartMonitor(string tokenGuid, string szApp, string szDevice) {
            return base.Channel.TWS_WebStartMonitor(tokenGuid, szApp, szDevice);
        }
        
        public int TWS_MakeCall(string tokenGuid, string szDevice, string szTo) {
            return base.Channel.TWS_MakeCall(tokenGuid, szDevice, szTo);
        }
        
        public int TWS_MakeCallByDefaultDevice(string tokenGuid, string szTo) {
            return base.Channel.TWS_MakeCallByDefaultDevice(tokenGuid, szTo);
        }
        
        public TWS_Database.CProviderInfos[] TWS_GetProvidersState(string domainGuid, TWS_Constants.EProtocol protocol) {
            return base.Channel.TWS_GetProvidersState(domainGuid, protocol);
        }
        
        public TWS_Database.CDeviceInfos[] TWS_GetDevicesState(string domainGuid, TWS_Constants.EProtocol protocol, string firstNumber, string lastNumber) {
            return base.Channel.TWS_GetDevicesState(domainGuid, protocol, firstNumber, lastNumber);
        }
        
        public void TWS_StartSysLog(string domainGuid, string protocol, string Ip) {
            base.Channel.TWS_StartSysLog(domainGuid, protocol, Ip);
        }
        
        public void TWS_StopSysLog(string domainGuid, string protocol) {
            base.Channel.TWS_StopSysLog(domainGuid, protocol);
        }
        
        public void TWS_StartPduTrace(string domainGuid, string protocol, string device) {
            base.Channel.TWS_StartPduTrace(domainGuid, protocol, device);
        }
        
        public void TWS_StopPduTrace(string domainGuid, string protocol) {
            base.Channel.TWS_StopPduTrace(domainGuid, protocol);
        }
    }
}
