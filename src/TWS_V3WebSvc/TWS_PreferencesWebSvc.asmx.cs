/*
 * Provides a user's profile and contact lists in the V3 shape. The profile comes from the remote
 * user service through _userClient, and the contact lists come from the local ContactsLists
 * controller. Both pass through CDataConverter, and exceptions in either method are logged and
 * returned as null.
 */
using System;
using System.Linq;
using System.Web.Services;
using TWS_Context;
using TWS_Factory;
using TWS_Logger;

namespace TWS_V3WebSvc
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class TWS_PreferencesWebSvc : WebService
    {
        private TWS_UserWebSvc.UserServiceClient _userClient;
        private CDataConverter _dataConverter;
        public TWS_PreferencesWebSvc()
        {
            CFactory.Init();

            // The client and the converter are built inside one try. A failure logs the exception
            // and may leave either field null, which the methods below then meet as a caught
            // exception.
            try
            {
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
                // Lifts the serializer's object-graph limit on each operation so large profiles
                // deserialize. A missing behavior is only logged.
                foreach (var op in _userClient.Endpoint.Contract.Operations)
                {
                    var dataContractBehavior =
                        op.Behaviors.Find<System.ServiceModel.Description.DataContractSerializerOperationBehavior>();
                    if (dataContractBehavior != null)
                        dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                    else
                        CLogger.Error("Behavior 'DataContractSerializerOperationBehavior' is null in TWS_PreferencesWebSvc.asmx");
                }
                _dataConverter = new CDataConverter();
            }
            catch (Exception e)
            {
                CLogger.Error(e);
            }
        }

        /// <summary>
        /// Releases the user client through CFactory only when disposing is true, then lets the
        /// base class finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CFactory.Release(_userClient);
            }
            base.Dispose(disposing);
        }

        [WebMethod]
        public V3.CUserProfile TWS_GetUserProfileByToken(string guidToken)
        {
            try
            {
                // The token is forwarded to the remote profile call, and the V4 profile it returns
                // is converted to V3.
                var userProfileV4 = _userClient.TWS_GetMyProfile(guidToken);
                var userProfileV3 = _dataConverter.FromV4ToV3<V3.CUserProfile>(userProfileV4);
                return userProfileV3;
            }
            catch (Exception e)
            {
                CLogger.Error(e);
                return null;
            }
        }

        [WebMethod]
        public V3.CContactsList[] TWS_GetContactsListsNameByUser(string guidToken)
        {
            try
            {
                // The controller's lists are copied to an array before conversion. A null result
                // fails here and is returned as null.
                var contactsListsV4 = CContext.Controllers.ContactsLists.Get(guidToken);
                var contactsListsV3 = _dataConverter.FromV4ToV3<V3.CContactsList>(contactsListsV4.ToArray());
                return contactsListsV3;
            }

            catch (Exception e)
            {
                CLogger.Error(e);
                return null;
            }
        }
    }
}
