namespace TWS_ToolkitWebSvc_V4 {
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TWS_ToolkitWebSvc_V4.IToolkitWebSvc")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IToolkitWebSvc {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_MakeCallByDefaultDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_MakeCallByDefaultDeviceResponse")]
        int TWS_MakeCallByDefaultDevice(string tokenGuid, string szTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_MakeCallbackByDefaultDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_MakeCallbackByDefaultDeviceResponse")]
        int TWS_MakeCallbackByDefaultDevice(string tokenGuid, string szNum1, string szNum2);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_QueryDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_QueryDeviceResponse")]
        int TWS_QueryDevice(string tokenGuid, string userGuid, short f);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_QueryDeviceForwardInfo", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_QueryDeviceForwardInfoResponse")]
        TWS_Database.CForwardInfo TWS_QueryDeviceForwardInfo(string tokenGuid, string userGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_QueryDeviceForwardInfoByDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_QueryDeviceForwardInfoByDeviceResponse")]
        TWS_Database.CForwardInfo TWS_QueryDeviceForwardInfoByDevice(string tokenGuid, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_SetForwardOn", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_SetForwardOnResponse")]
        int TWS_SetForwardOn(string tokenGuid, string userGuid, string szTo, short intType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_SetForwardOnByDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_SetForwardOnByDeviceResponse")]
        int TWS_SetForwardOnByDevice(string tokenGuid, string szDevice, string szTo, short intType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_SetForwardOff", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_SetForwardOffResponse")]
        int TWS_SetForwardOff(string tokenGuid, string userGuid, short intType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_SetForwardOffByDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_SetForwardOffByDeviceResponse")]
        int TWS_SetForwardOffByDevice(string tokenGuid, string szDevice, short intType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_SetAllForwards", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_SetAllForwardsResponse")]
        TWS_Database.CForwardInfo TWS_SetAllForwards(string tokenGuid, string userGuid, TWS_Database.CForwardInfo fwdToDelete, TWS_Database.CForwardInfo fwdToSet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_ForwardUpdate", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_ForwardUpdateResponse")]
        int TWS_ForwardUpdate(string tokenGuid, string userGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_SetMessageLight", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_SetMessageLightResponse")]
        int TWS_SetMessageLight(string tokenGuid, string userGuid, bool bState);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_SnapshotDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_SnapshotDeviceResponse")]
        int TWS_SnapshotDevice(string tokenGuid, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_ReconnectCall", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_ReconnectCallResponse")]
        int TWS_ReconnectCall(string tokenGuid, string szCall, string szDevice, string szHeldCall, string szHeldDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_ReconnectCallActive", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_ReconnectCallActiveResponse")]
        int TWS_ReconnectCallActive(string tokenGuid, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_ReconnectCallActiveByDefaultDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_ReconnectCallActiveByDefaultDeviceResponse")]
        int TWS_ReconnectCallActiveByDefaultDevice(string tokenGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_RetrieveCall", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_RetrieveCallResponse")]
        int TWS_RetrieveCall(string tokenGuid, string szCall, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_RetrieveCallHeld", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_RetrieveCallHeldResponse")]
        int TWS_RetrieveCallHeld(string tokenGuid, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_RetrieveCallHeldByDefaultDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_RetrieveCallHeldByDefaultDeviceResponse")]
        int TWS_RetrieveCallHeldByDefaultDevice(string tokenGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_SingleStepTrans", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_SingleStepTransResponse")]
        int TWS_SingleStepTrans(string tokenGuid, string szCall, string szDevice, string szTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_SingleStepTransActive", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_SingleStepTransActiveResponse")]
        int TWS_SingleStepTransActive(string tokenGuid, string szDevice, string szTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_SingleStepTransActiveByDefaultDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_SingleStepTransActiveByDefaultDeviceRespons" +
            "e")]
        int TWS_SingleStepTransActiveByDefaultDevice(string tokenGuid, string szTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_TransferCall", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_TransferCallResponse")]
        int TWS_TransferCall(string tokenGuid, string szCall, string szDevice, string szHeldCall, string szHeldDev);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_TransferCallTransActive", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_TransferCallTransActiveResponse")]
        int TWS_TransferCallTransActive(string tokenGuid, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_TransferCallActiveByDefaultDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_TransferCallActiveByDefaultDeviceResponse")]
        int TWS_TransferCallActiveByDefaultDevice(string tokenGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_QueryAgentState", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_QueryAgentStateResponse")]
        int TWS_QueryAgentState(string tokenGuid, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_QueryAgentStateByDefaultDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_QueryAgentStateByDefaultDeviceResponse")]
        int TWS_QueryAgentStateByDefaultDevice(string tokenGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_GetMyDeviceSetList", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_GetMyDeviceSetListResponse")]
        CGenericDeviceSet[] TWS_GetMyDeviceSetList(string tokenGuid, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_SetMyActiveDeviceSet", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_SetMyActiveDeviceSetResponse")]
        int TWS_SetMyActiveDeviceSet(string tokenGuid, string szDevice, string szId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_SetMyActiveDeviceSetByName", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_SetMyActiveDeviceSetByNameResponse")]
        int TWS_SetMyActiveDeviceSetByName(string tokenGuid, string szDevice, string szName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_GetProvidersState", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_GetProvidersStateResponse")]
        TWS_Database.CProviderInfos[] TWS_GetProvidersState(string domainGuid, TWS_Constants.EProtocol protocol);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_GetDevicesState", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_GetDevicesStateResponse")]
        TWS_Database.CDeviceInfos[] TWS_GetDevicesState(string domainGuid, TWS_Constants.EProtocol protocol, string firstNumber, string lastNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_SendMessageEvent", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_SendMessageEventResponse")]
        void TWS_SendMessageEvent(string tokenGuid, string _userGuid, string _class, string _application, string _xmlEvent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_OpenMakeCallByDefaultDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_OpenMakeCallByDefaultDeviceResponse")]
        int TWS_OpenMakeCallByDefaultDevice(string tokenGuid, string szTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_OpenMakeCall", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_OpenMakeCallResponse")]
        int TWS_OpenMakeCall(string tokenGuid, string szDevice, string szTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_Make2CallTransferInGroup", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_Make2CallTransferInGroupResponse")]
        int TWS_Make2CallTransferInGroup(string DomainName, string GroupName, string FirstCall, string SecondCall);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_ConnectToEventService", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_ConnectToEventServiceResponse")]
        string TWS_ConnectToEventService(string tokenGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_DisconnectFromEventService", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_DisconnectFromEventServiceResponse")]
        int TWS_DisconnectFromEventService(string idEventGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_GetGenericEventClass", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_GetGenericEventClassResponse")]
        CGenericEvent TWS_GetGenericEventClass();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_GetCGenericConnectionTest", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_GetCGenericConnectionTestResponse")]
        CGenericConnection TWS_GetCGenericConnectionTest();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_GetErrorMsg", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_GetErrorMsgResponse")]
        string TWS_GetErrorMsg(int error);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_IsMyDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_IsMyDeviceResponse")]
        bool TWS_IsMyDevice(string tokenGuid, string Device);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_Resolve", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_ResolveResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CGenericUser))]
        TWS_Database.CContact TWS_Resolve(string tokenGuid, string number);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/Resolve", ReplyAction="http://tempuri.org/IToolkitWebSvc/ResolveResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CGenericUser))]
        TWS_Database.CContact Resolve(string tokenGuid, string number);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_NormalizeNumber", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_NormalizeNumberResponse")]
        string TWS_NormalizeNumber(string tokenGuid, string szTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_NormalizeSMSNumber", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_NormalizeSMSNumberResponse")]
        string TWS_NormalizeSMSNumber(string tokenGuid, string szTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_ResolveNumber", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_ResolveNumberResponse")]
        string TWS_ResolveNumber(string tokenGuid, string szTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_ResolveNumberByUserGuid", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_ResolveNumberByUserGuidResponse")]
        string TWS_ResolveNumberByUserGuid(string tokenGuid, string userGuid, string szTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_StartSysLog", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_StartSysLogResponse")]
        void TWS_StartSysLog(string domainGuid, string protocol, string Ip);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_StopSysLog", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_StopSysLogResponse")]
        void TWS_StopSysLog(string domainGuid, string protocol);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_StartPduTrace", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_StartPduTraceResponse")]
        void TWS_StartPduTrace(string domainGuid, string protocol, string device);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_StopPduTrace", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_StopPduTraceResponse")]
        void TWS_StopPduTrace(string domainGuid, string protocol);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_StartRawPduTrace", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_StartRawPduTraceResponse")]
        void TWS_StartRawPduTrace();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_StopRawPduTrace", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_StopRawPduTraceResponse")]
        void TWS_StopRawPduTrace();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_QueryCCosByDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_QueryCCosByDeviceResponse")]
        CGenericCCo[] TWS_QueryCCosByDevice(string tokenGuid, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_GetDevicevmNumber", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_GetDevicevmNumberResponse")]
        string TWS_GetDevicevmNumber(string tokenGuid, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_SendUdpMessage", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_SendUdpMessageResponse")]
        bool TWS_SendUdpMessage(string tokenGuid, string szDevice, string szSender, string szMessage, string szApp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_WebStartMonitor", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_WebStartMonitorResponse")]
        int TWS_WebStartMonitor(string tokenGuid, string szApp, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_WebStopMonitor", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_WebStopMonitorResponse")]
        int TWS_WebStopMonitor(string tokenGuid, string szApp, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_StopMonitor", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_StopMonitorResponse")]
        bool TWS_StopMonitor(string tokenGuid, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_WebResetDeviceMonitor", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_WebResetDeviceMonitorResponse")]
        int TWS_WebResetDeviceMonitor(string tokenGuid, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_WebRegisterVirtualSip", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_WebRegisterVirtualSipResponse")]
        int TWS_WebRegisterVirtualSip(string tokenGuid, string szApp, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_WebUnRegisterVirtualSip", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_WebUnRegisterVirtualSipResponse")]
        int TWS_WebUnRegisterVirtualSip(string tokenGuid, string szApp, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_ActionSendDTMFActiveCall", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_ActionSendDTMFActiveCallResponse")]
        int TWS_ActionSendDTMFActiveCall(string tokenGuid, string szDevice, string szDTMF);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_AcceptOfferingCall", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_AcceptOfferingCallResponse")]
        int TWS_AcceptOfferingCall(string tokenGuid, string szCall, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_AlternateCall", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_AlternateCallResponse")]
        int TWS_AlternateCall(string tokenGuid, string szActiveCall, string szActiveDev, string szHeldCall, string szHeldDev);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_AlternateCallActive", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_AlternateCallActiveResponse")]
        int TWS_AlternateCallActive(string tokenGuid, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_AlternateCallActiveByDefaultDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_AlternateCallActiveByDefaultDeviceRespons" +
            "e")]
        int TWS_AlternateCallActiveByDefaultDevice(string tokenGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_GetBisNumber", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_GetBisNumberResponse")]
        string TWS_GetBisNumber(string tokenGuid, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_Bis", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_BisResponse")]
        int TWS_Bis(string tokenGuid, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_BisByDefaultDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_BisByDefaultDeviceResponse")]
        int TWS_BisByDefaultDevice(string tokenGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_AnswerCall", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_AnswerCallResponse")]
        int TWS_AnswerCall(string tokenGuid, string szCall, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_AnswerCallQueued", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_AnswerCallQueuedResponse")]
        int TWS_AnswerCallQueued(string tokenGuid, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_AnswerCallQueuedByDefaultDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_AnswerCallQueuedByDefaultDeviceResponse")]
        int TWS_AnswerCallQueuedByDefaultDevice(string tokenGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_AutoAnswerCallFrom", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_AutoAnswerCallFromResponse")]
        int TWS_AutoAnswerCallFrom(string tokenGuid, string szDevice, string szFrom);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_AutoAnswerCallFromByDefaultDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_AutoAnswerCallFromByDefaultDeviceResponse")]
        int TWS_AutoAnswerCallFromByDefaultDevice(string tokenGuid, string szFrom);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_CallbackConnection", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_CallbackConnectionResponse")]
        int TWS_CallbackConnection(string tokenGuid, string szCall, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_CallbackConnectionActive", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_CallbackConnectionActiveResponse")]
        int TWS_CallbackConnectionActive(string tokenGuid, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_ClearConnection", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_ClearConnectionResponse")]
        int TWS_ClearConnection(string tokenGuid, string szCall, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_ClearConnectionActive", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_ClearConnectionActiveResponse")]
        int TWS_ClearConnectionActive(string tokenGuid, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_ClearActiveCallByDefaultDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_ClearActiveCallByDefaultDeviceResponse")]
        int TWS_ClearActiveCallByDefaultDevice(string tokenGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_ClearConnectionActiveByDefaultDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_ClearConnectionActiveByDefaultDeviceResponse")]
        int TWS_ClearConnectionActiveByDefaultDevice(string tokenGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_ConferenceCall", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_ConferenceCallResponse")]
        int TWS_ConferenceCall(string tokenGuid, string szActiveCall, string szActiveDev, string szHeldCall, string szHeldDev);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_ConferenceCallActive", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_ConferenceCallActiveResponse")]
        int TWS_ConferenceCallActive(string tokenGuid, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_ConferenceCallActiveByDefaultDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_ConferenceCallActiveByDefaultDeviceResponse")]
        int TWS_ConferenceCallActiveByDefaultDevice(string tokenGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_ConsultationCall", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_ConsultationCallResponse")]
        int TWS_ConsultationCall(string tokenGuid, string szCall, string szDevice, string szTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_ConsultationCallActive", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_ConsultationCallActiveResponse")]
        int TWS_ConsultationCallActive(string tokenGuid, string szDevice, string szTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_ConsultationCallActiveByDefaultDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_ConsultationCallActiveByDefaultDeviceRespo" +
            "nse")]
        int TWS_ConsultationCallActiveByDefaultDevice(string tokenGuid, string szTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_DivertCall", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_DivertCallResponse")]
        int TWS_DivertCall(string tokenGuid, string szCall, string szDevice, string szTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_DivertCallFromQueue", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_DivertCallFromQueueResponse")]
        int TWS_DivertCallFromQueue(string tokenGuid, string szCall, string szDevice, string szTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_DivertCallActive", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_DivertCallActiveResponse")]
        int TWS_DivertCallActive(string tokenGuid, string szDevice, string szTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_DivertCallQueued", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_DivertCallQueuedResponse")]
        int TWS_DivertCallQueued(string tokenGuid, string szDevice, string szTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_DivertCallQueuedByDefaultDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_DivertCallQueuedByDefaultDeviceResponse")]
        int TWS_DivertCallQueuedByDefaultDevice(string tokenGuid, string szTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_DivertQueueCall", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_DivertQueueCallResponse")]
        int TWS_DivertQueueCall(string tokenGuid, string szCall, string szDevice, string szTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_HoldCall", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_HoldCallResponse")]
        int TWS_HoldCall(string tokenGuid, string szCall, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_HoldCallActive", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_HoldCallActiveResponse")]
        int TWS_HoldCallActive(string tokenGuid, string szDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_HoldCallActiveByDefaultDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_HoldCallActiveByDefaultDeviceResponse")]
        int TWS_HoldCallActiveByDefaultDevice(string tokenGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_InterceptCall", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_InterceptCallResponse")]
        int TWS_InterceptCall(string tokenGuid, string szDevice, string szTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_InterceptCallByDefaultDevice", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_InterceptCallByDefaultDeviceResponse")]
        int TWS_InterceptCallByDefaultDevice(string tokenGuid, string szTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IToolkitWebSvc/TWS_MakeCall", ReplyAction="http://tempuri.org/IToolkitWebSvc/TWS_MakeCallResponse")]
        int TWS_MakeCall(string tokenGuid, string szDevice, string szTo);
    }
}
