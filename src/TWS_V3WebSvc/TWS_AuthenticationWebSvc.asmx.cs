/*
 * Issues a session token over SOAP. TWS_GetMyToken works out the user name, falling back to the
 * already authenticated request identity. It then asks the token controller for a token and
 * returns only the token's two identifiers. The constructor initializes CFactory and prepares a
 * user service client with enlarged message limits, and Dispose hands the clients to
 * CFactory.Release.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using TWS_Context;
using TWS_Database;
using TWS_Factory;
using TWS_Logger;

namespace TWS_V3WebSvc
{
    [WebService(Namespace = "http://www.telvirex.fr/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class TWS_AuthenticationWebSvc : WebService
    {
        private TWS_UserWebSvc.UserServiceClient _userClient;
        private TWS_UserWebSvc.UserServiceClient _userClientAuth;

        public TWS_AuthenticationWebSvc()
        {
            // Factory initialization sits outside the try, so a failure here escapes the
            // constructor instead of being logged.
            CFactory.Init();
            try
            {
                // Every size and reader quota is raised to Int32.MaxValue so large messages are
                // not rejected by the binding's default limits. A failure anywhere in this block
                // is only logged and leaves _userClient null.
                var basicHttpBinding = new System.ServiceModel.BasicHttpBinding();
                basicHttpBinding.MaxBufferSize = Int32.MaxValue;
                basicHttpBinding.MaxReceivedMessageSize = Int32.MaxValue;
                basicHttpBinding.MaxBufferPoolSize = Int32.MaxValue;
                basicHttpBinding.ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas();
                basicHttpBinding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
                basicHttpBinding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
                basicHttpBinding.ReaderQuotas.MaxDepth = Int32.MaxValue;
                basicHttpBinding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
                basicHttpBinding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;

                var address = new System.ServiceModel.EndpointAddress("http://localhost:8000/tws/tws_userwebsvc/tws_userwebsvc.svc");
                _userClient = new TWS_UserWebSvc.UserServiceClient(basicHttpBinding, address);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CFactory.Release(_userClient, _userClientAuth);
            }
            base.Dispose(disposing);
        }

        [WebMethod]
        public MiniToken TWS_GetMyToken(string username, string password)
        {
            try
            {
                var isAuthenticated = false;
                // The request identity replaces the name only when the caller is signed in and
                // sent a blank username. A non-blank username always takes the credential path
                // with isAuthenticated false.
                if (HttpContext.Current != null && HttpContext.Current.User != null &&  HttpContext.Current.User.Identity != null && HttpContext.Current.User.Identity.IsAuthenticated && string.IsNullOrWhiteSpace(username))
                {
                    username = HttpContext.Current.User.Identity.Name;
                    isAuthenticated = true;
                }

                var token = CContext.Controllers.Tokens.GetMyToken(username, password, isAuthenticated);
                // Only the token and user identifiers are exposed. Any exception, including one
                // from a null token, is logged and turns into a null reply.
                return new MiniToken { Guid = token.Guid, UserGuid =  token.UserGuid };
            }
            catch (Exception e)
            {
                CLogger.Error(e);
                return null;
            }
        }
    }
}
