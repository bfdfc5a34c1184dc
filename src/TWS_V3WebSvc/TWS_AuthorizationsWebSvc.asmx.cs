/*
 * Exposes authorization data to older clients in the V3 shape. Reads go to the database or to the
 * authorization and admin controllers in CContext, and their V4 results pass through the shared
 * CDataConverter to become V3 arrays. Additions are converted to V4 records and sent to the remote
 * admin service, while removals and cache clearing run through the local controller. Integer
 * methods return -10 after a caught and logged exception, and array methods return null.
 */
using System;
using System.Linq;
using System.Web.Services;
using TWS_AdminWebSvc_V4;
using TWS_Constants;
using TWS_Context;
using TWS_Database;
using TWS_Factory;
using TWS_Logger;

namespace TWS_V3WebSvc
{
    /// <summary>
    /// Web service récupération des autorisations
    /// </summary>
    [WebService(Namespace = "http://telvirex.fr/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class TWS_AuthorizationsWebSvc : WebService
    {
        private AdminServiceClient _adminClient;
        private CDataConverter _dataConverter;

        public TWS_AuthorizationsWebSvc()
        {
            // Unlike the other service constructors, this setup has no try block, so any failure
            // while building the client propagates out of the constructor.
            CFactory.Init();

            // Binding limits are raised to Int32.MaxValue so large authorization payloads fit
            // within one message.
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

            var address = new System.ServiceModel.EndpointAddress("http://localhost:8000/tws/tws_adminwebsvc/tws_adminwebsvc.svc");
            _adminClient = new AdminServiceClient(basicHttpBinding, address);
            // Each contract operation gets an unlimited object-graph size, because the binding
            // quotas do not govern how many objects the data contract serializer will read. An
            // operation lacking the behavior is logged and left at its default.
            foreach (var op in _adminClient.Endpoint.Contract.Operations)
            {
                var dataContractBehavior =
                    op.Behaviors.Find<System.ServiceModel.Description.DataContractSerializerOperationBehavior>();
                if (dataContractBehavior != null)
                    dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                else
                    CLogger.Error("Behavior 'DataContractSerializerOperationBehavior' is null in TWS_AuthorizationsWebSvc.asmx");
            }
            // Used by the read and add methods to translate between the V4 and V3 shapes.
            _dataConverter = new CDataConverter();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CFactory.Release(_adminClient);
            }
            base.Dispose(disposing);
        }

        #region PUBLIC METHODS

        [WebMethod(Description = "Get all authorizations")]
        public V3.CAuthorization[] TWS_GetAllAuthorizations()
        {

            try
            {
                // Loads every authorization row with no filter, so the reply grows with the whole
                // table.
                var listAuthorizations = CContext.Database.Queryable<CAuthorization>().ToArray();
                var authorizationsV3 = _dataConverter.FromV4ToV3<V3.CAuthorization>(listAuthorizations);
                return authorizationsV3;
            }
            catch (Exception e)
            {
                CLogger.Error(e, true);
                return null;
            }
        }

        [WebMethod(Description = "Clear authorizations cache")]
        public Int32 TWS_ClearAuthorizationsCache()
        {
            try
            {
                // Returns 0 once the controller has cleared its cache, and -10 if it threw.
                CContext.Controllers.Authorizations.ClearAuthorizationsCache();
                return 0;
            }
            catch (Exception e)
            {
                CLogger.Error(e, true);
                return -10;
            }
        }

        /// <summary>
        /// Get all authorizations given to user for a certain type of "somethings"
        /// </summary>
        /// <param name="guidUser"></param>
        /// <param name="guidSomethingsType"></param>
        /// <returns></returns>
        [WebMethod]
        public string[] TWS_GetAuthorizedSomethingsGuidsByUser(string guidUser, EGuidType guidSomethingsType)
        {
            try
            {
                // The controller's array is returned as is, so its null or empty results reach the
                // caller unchanged.
                var guids = CContext.Controllers.Authorizations.GetAuthorizedSomethingsGuidsByUser(guidUser, guidSomethingsType);
                return guids;
            }
            catch (Exception e)
            {
                CLogger.Error(e, true);
                return null;
            }
        }

        [WebMethod(Description = "DON'T USE THIS METHOD UNLESS YOU KNOW WHAT YOU ARE DOING.<br />(GuidType : 0 -> USER , 1 -> GROUP , 2 -> APPLICATION , 3 -> DIRECTORY , 4 -> DEVICE , 5 -> INTERCOMGROUP , 6 -> PHONEQUEUE)")]
        public Int32 TWS_AddAuthorizedSomeoneToSomething(string guidSomeone, EGuidType guidSomeoneType, string guidSomething, EGuidType guidSomethingType)
        {
            try
            {
                // The single guid is wrapped in a one-element array so this call shares the
                // conversion and remote add path of TWS_AddAuthorizedSomeonesToSomething.
                var authorizations = _dataConverter.FromAuthorizationsV3ToV4(new[] { guidSomeone }, guidSomeoneType, guidSomething, guidSomethingType);
                return _adminClient.TWS_AddAuthorizations(authorizations);
            }
            catch (Exception e)
            {
                CLogger.Error(e, true);
                return -10;
            }
        }

        [WebMethod]
        public Int32 TWS_AddAuthorizedSomeonesToSomething(string[] guidsSomeones, EGuidType guidSomeoneType, string guidSomething, EGuidType guidSomethingType)
        {
            try
            {
                // Every guid in guidsSomeones is paired with the one target and its type to build
                // the V4 records. The admin service's own result is returned unchanged.
                var authorizations = _dataConverter.FromAuthorizationsV3ToV4(guidsSomeones, guidSomeoneType, guidSomething, guidSomethingType);
                return _adminClient.TWS_AddAuthorizations(authorizations);
            }
            catch (Exception e)
            {
                CLogger.Error(e, true);
                return -10;
            }
        }

        [WebMethod]
        public Int32 TWS_RemoveAuthorizedSomeonesToSomething(string[] guidsSomeones, string guidSomething, EGuidType guidSomethingType)
        {
            try
            {
                // Removal runs through the local controller rather than the admin client, and its
                // Ok flag maps to 0 on success or -1 on failure.
                var result = CContext.Controllers.Authorizations.RemoveAuthorizations(guidsSomeones, guidSomething, guidSomethingType);
                return result.Ok ? 0 : -1;
            }
            catch (Exception e)
            {
                CLogger.Error(e, true);
                return -10;
            }
        }

        //Retrieves minified objects of the domain used to authorize someone to the corresponding object
        [WebMethod]
        public V3.CMiniAuthorization[] TWS_GetMiniAuthorizations(string guidDomain, EGuidType[] guidTypes, string guidApplication)
        {
            try
            {

                // Mini data is filtered by domain and by the requested guid types before
                // conversion to V3.
                var miniAuthorizations = CContext.Controllers.Admin.GetMiniDataByDomain(guidTypes, guidDomain);
                var miniAuthorizationsV3 = _dataConverter.FromV4ToV3<V3.CMiniAuthorization>(miniAuthorizations);
                return miniAuthorizationsV3;
            }
            catch (Exception e)
            {
                CLogger.Error(e, true);
                return null;
            }
        }

        [WebMethod]
        public V3.CMiniAuthorization[] TWS_GetMiniAuthorizationsWhoEffective(string guidDomain, EGuidType[] guidWhoTypes, string guidWhat, EGuidType guidWhatType)
        {
            try
            {
                // Finds who is authorized to the given target, limited to the requested who-types
                // and domain, and converts those entries to the V3 mini form.
                var whos = CContext.Controllers.Authorizations.GetAuthorizedMiniDataBySomething(guidWhatType, guidWhat, guidWhoTypes, guidDomain);

                var miniAuthorizationsV3 = _dataConverter.FromV4ToV3<V3.CMiniAuthorization>(whos);
                return miniAuthorizationsV3;
            }
            catch (Exception e)
            {
                CLogger.Error(e, true);
                return null;
            }
        }

        #endregion
    }
}
