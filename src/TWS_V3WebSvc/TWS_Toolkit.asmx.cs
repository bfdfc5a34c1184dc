/*
 * Exposes SOAP telephony toolkit operations by forwarding each call to one WCF toolkit client
 * built in the constructor. Every method wraps its call in a try/catch, logs any exception and
 * returns a fixed value instead: -100 for the monitor and call methods, null for the state
 * queries, and -10 for the trace methods, which otherwise return 0. Dispose passes the client to
 * CFactory.Release.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.ServiceModel;
using TWS_Factory;
using TWS_Logger;
using TWS_Database;
using TWS_Constants;
using Protocol = TWS_Constants.EProtocol;

namespace TWS_V3WebSvc
{
	/// <summary>
	/// Description résumée de TWS_Toolkit
	/// </summary>
	[WebService(Namespace = "http://www.telvirex.fr")]
	[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
	[ToolboxItem(false)]
	public class TWS_Toolkit : WebService
	{
	    /// <summary>
	    /// Stays null if the constructor's try block fails; every method then throws inside its own
	    /// try and returns its failure value.
	    /// </summary>
	    private TWS_ToolkitWebSvc_V4.ToolkitWebSvcClient _toolkitClient;

        public TWS_Toolkit()
		{
            // Init runs outside the try, so its exceptions stop the instance from being created,
            // while binding and client errors are only logged.
            CFactory.Init();

		    try
		    {
                var httpBinding = new BasicHttpBinding();
                // Same unlimited size limits as the generic service's binding; under buffered
                // transfer, MaxBufferSize must equal MaxReceivedMessageSize.
                httpBinding.MaxBufferSize = int.MaxValue;
                httpBinding.MaxReceivedMessageSize = Int32.MaxValue;
                httpBinding.MaxBufferPoolSize = Int32.MaxValue;
                httpBinding.ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas
                {
                    MaxArrayLength = int.MaxValue,
                    MaxBytesPerRead = int.MaxValue,
                    MaxDepth = int.MaxValue,
                    MaxNameTableCharCount = int.MaxValue,
                    MaxStringContentLength = int.MaxValue,
                };

                var endpointToolkit = new EndpointAddress("http://localhost:8000/tws/tws_toolkitwebsvc/tws_toolkitwebsvc.svc");
                _toolkitClient = new TWS_ToolkitWebSvc_V4.ToolkitWebSvcClient(httpBinding, endpointToolkit);
		    }
		    catch (Exception excpt)
		    {
		        CLogger.Error(excpt);
		    }
		}

        [WebMethod]
        public int TWS_WebStartMonitor(string tokenGuid, string szApp, string szDevice)
        {
            try
            {
                // The toolkit service's result is returned unchanged; -100 is this layer's own
                // failure value.
                return(_toolkitClient.TWS_WebStartMonitor(tokenGuid, szApp, szDevice));
            }
            catch (Exception excpt)
            {
                CLogger.Error(excpt);
                return(-100);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The client is released only on explicit disposal, not on the finalizer path.
                CFactory.Release(_toolkitClient);
            }
            base.Dispose(disposing);
        }

        [WebMethod]
        public int TWS_MakeCall(string tokenGuid, string szDevice, string szTo)
        {
            try
            {
                return(_toolkitClient.TWS_MakeCall(tokenGuid, szDevice, szTo));
            }
            catch (Exception excpt)
            {
                CLogger.Error(excpt);
                return(-100);
            }
        }

        [WebMethod]
        public int TWS_MakeCallByDefaultDevice(string tokenGuid, string szTo)
        {
            try
            {
                // Same as TWS_MakeCall except that no device argument is sent.
                return(_toolkitClient.TWS_MakeCallByDefaultDevice(tokenGuid, szTo));
            }
            catch (Exception excpt)
            {
                CLogger.Error(excpt);
                return(-100);
            }
        }

        [WebMethod(Description="Return provider state")]
        public CProviderInfos[] TWS_GetProvidersState( string domainGuid, Protocol protocol )
        {
            try
            {
                // The protocol is passed here as the enum, while the trace methods take it as a
                // plain string.
                var res = _toolkitClient.TWS_GetProvidersState(domainGuid, protocol);
                return(res);
            }
            catch ( Exception excpt )
            {
                CLogger.Error(excpt);
                // Returns null, not an empty array, to signal failure.
                return(null);
            }
        }

        [WebMethod(Description = "Return provider state")]
        public CDeviceInfos[] TWS_GetDevicesState(string domainGuid, Protocol protocol, string firstNumber, string lastNumber)
        {
            try
            {
                var res = _toolkitClient.TWS_GetDevicesState(domainGuid, protocol, firstNumber, lastNumber);
                return (res);
            }
            catch (Exception excpt)
            {
                CLogger.Error(excpt);
                return (null);
            }
        }

        [WebMethod(Description="Start syslog trace service")]
        public int TWS_StartSysLog( string domainGuid, string protocol, string Ip )
        {
            try
            {
                // The toolkit call returns nothing here, so 0 means only that no exception
                // occurred.
                _toolkitClient.TWS_StartSysLog(domainGuid, protocol,Ip);
                return(0);
            }
            catch ( Exception excpt )
            {
                CLogger.Error(excpt);
                return(-10);
            }
        }

        [WebMethod(Description="Stop syslog trace service")]
        public int TWS_StopSysLog( string domainGuid, string protocol )
        {
            try
            {
                _toolkitClient.TWS_StopSysLog(domainGuid, protocol);
                return(0);
            }
            catch ( Exception excpt )
            {
                CLogger.Error(excpt);
                return(-10);
            }
        }

        [WebMethod(Description="Start pdu trace service")]
        public int TWS_StartPduTrace( string domainGuid, string protocol, string device )
        {
            try
            {
                // Same 0 / -10 rule as the syslog methods.
                _toolkitClient.TWS_StartPduTrace(domainGuid,protocol,device);
                return(0);
            }
            catch ( Exception excpt )
            {
                CLogger.Error(excpt);
                return(-10);
            }
        }

        [WebMethod(Description = "Stop pdu trace service")]
        public int TWS_StopPduTrace(string domainGuid, string protocol)
        {
            try
            {
                _toolkitClient.TWS_StopPduTrace(domainGuid, protocol);
                return (0);
            }
            catch (Exception excpt)
            {
                CLogger.Error(excpt);
                return (-10);
            }
        }

    }
}
