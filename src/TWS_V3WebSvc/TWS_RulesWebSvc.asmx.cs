/*
 * Keeps a V3-shaped rules interface running on top of the V4 rules service. Each instance opens a
 * RulesServiceClient to a fixed local endpoint, converts V3 arguments to V4 with CDataConverter,
 * calls the remote service with the administrator token, and converts the results back to V3.
 * Finding a rule's domain, the presence instant helpers and the mini-authorization queries are
 * answered locally through CContext and V3.CRuleRangeDate instead. The constructor sets the token,
 * client and converter that the web methods use, and Dispose hands the client back to CFactory.
 * Failures become null or negative codes after logging, except in TWS_RuleEnable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Xml;
using TWS_Constants;
using TWS_Context;
using TWS_Database;
using TWS_Factory;
using TWS_Logger;
using TWS_RulesWebSvc_V4;

namespace TWS_V3WebSvc
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class TWS_RulesWebSvc : WebService
    {
        /// <summary>
        /// Read once per instance, after CFactory.Init, from the context's token controller. It is
        /// sent as the second argument of every rules client call in this class.
        /// </summary>
        private String ADMIN_TOKEN;
        private CDataConverter _dataConverter;
        /// <summary>
        /// Created in the constructor and released in Dispose through CFactory. It is shared by
        /// every rule operation of one instance.
        /// </summary>
        private RulesServiceClient _rulesClient;

        public TWS_RulesWebSvc()
        {
            try
            {
                CFactory.Init();
                ADMIN_TOKEN = TWS_Context.CContext.Controllers.Tokens.ADMIN_TOKEN;
                var myBinding = new BasicHttpBinding();
                // All size and reader quotas are raised to Int32.MaxValue so that large rule lists
                // are not rejected by the binding's default limits, such as the 65,536-byte
                // default for a received message.
                myBinding.MaxBufferSize = Int32.MaxValue;
                myBinding.MaxReceivedMessageSize = Int32.MaxValue;
                myBinding.MaxBufferPoolSize = Int32.MaxValue;
                myBinding.ReaderQuotas = new XmlDictionaryReaderQuotas();
                myBinding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
                myBinding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
                myBinding.ReaderQuotas.MaxDepth = Int32.MaxValue;
                myBinding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
                myBinding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
                // The endpoint is a fixed address on the local host; neither the port nor the path
                // is read from configuration.
                var address = new EndpointAddress("http://localhost:8000/tws/TWS_RulesWebSvc/TWS_RulesWebSvc.asmx");
                _rulesClient = new RulesServiceClient(myBinding, address);
                _dataConverter = new CDataConverter();
            }
            catch (Exception e)
            {
                // Logs and rethrows, so a failed setup prevents the instance from being created
                // instead of leaving it with a null client or token.
                CLogger.Error(e);
                throw;
            }
        }

        /// <summary>
        /// Releases the client only on an explicit dispose, not on the finalizer path, and then
        /// lets WebService do its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CFactory.Release(_rulesClient);
            }
            base.Dispose(disposing);
        }

        private V3.CRules GetAdminRules(String domainGuid, Boolean useCache)
        {
            // Every rules client call in this class passes the same literal first argument. A null
            // response, or a response with a null Result, leaves rules null, and the converter
            // then receives null. Otherwise the V4 array is copied into a list before conversion.
            var result = _rulesClient.TWS_GetAdminRules("TWS-RUL", ADMIN_TOKEN, domainGuid);
            List<CRule> rules = null;
            if (result != null && result.Result != null)
            {
                rules = new List<CRule>();
                rules.AddRange(result.Result);
            }
            var retour = _dataConverter.FromV4ToV3<V3.CRules>(rules);
            return retour;
        }

        [WebMethod]
        public String TWS_RuleAdminCreate(V3.CRule rule, V3.CRuleContacts[] contactListInc, V3.CRuleContacts[] contactListExc,
            V3.CMiniAuthorization[] whosGuid)
        {
            try
            {
                // The V4 conversion takes the include and exclude contact lists from inside the
                // rule, so they are attached before converting. A null rule skips this step and
                // goes to the converter as null.
                if (rule != null)
                {
                    rule.IncludeContactsList = contactListInc;
                    rule.ExcludeContactsList = contactListExc;
                }
                CRule ruleV4 = _dataConverter.FromV3ToV4<CRule>(rule, false);
                CMiniData[] mini = _dataConverter.FromV3ToV4<CMiniData>(whosGuid);
                // Returns the service's ErrorMessage exactly as received. If the service returns
                // null, reading ErrorMessage throws, and the method logs and returns null.
                CResult<CRule[]> result = _rulesClient.TWS_SaveAdminRule("TWS-RUL", ADMIN_TOKEN, ruleV4, mini);
                return result.ErrorMessage;
            }
            catch (Exception e)
            {
                CLogger.Error(e);
                return null;
            }
        }

        [WebMethod]
        public String TWS_RuleAdminUpdate(V3.CRule rule, V3.CRuleContacts[] contactListInc, V3.CRuleContacts[] contactListExc,
            V3.CMiniAuthorization[] whosGuid)
        {
            try
            {
                // Create and update share one path: both go through the service's save call, and
                // no separate update operation exists on the client here.
                return TWS_RuleAdminCreate(rule, contactListInc, contactListExc, whosGuid);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
                return null;
            }
        }

        private String getDomainGuidByRuleGuid(String guidRule)
        {
            // Looks the rule up in the local database, not through the rules service. It yields
            // null when no rule has that identifier, and callers then send that null as the
            // domain.
            var retour = CContext.Database.Queryable<CRule>()
                .Where(r => r.Guid == guidRule)
                .Select(r => r.DomainGuid)
                .FirstOrDefault();
            return retour;
        }

        [WebMethod]
        public Int32 TWS_RuleDeleteAdminRuleByGuid(String ruleGuid, Boolean force, Boolean skipVerification)
        {
            try
            {
                String guidDomain = getDomainGuidByRuleGuid(ruleGuid);
                var result = _rulesClient.TWS_DeleteAdminRule("TWS-RUL", ADMIN_TOKEN, guidDomain, ruleGuid);
                // Returns 0 when the service reports success and -20 when it reports failure.
                // Returns -10 when anything throws, including the local domain lookup.
                return result.Ok ? 0 : -20;
            }
            catch (Exception e)
            {
                CLogger.Error(e);
                return -10;
            }
        }

        [WebMethod]
        public V3.CRules TWS_RuleGetAdminRules(String domainGuid)
        {
            try
            {
                // A null return here means an exception was logged. An empty or missing service
                // result instead reaches the converter as null.
                return GetAdminRules(domainGuid, false);
            }
            catch (Exception e)
            {
                CLogger.Error(e, true);
                return null;
            }
        }

        [WebMethod]
        public String[] TWS_RuleGetInstantObject(Int32 instant)
        {
            String[] instantObject = null;
            try
            {
                // Two entries, filled from the first two objects returned for the instant. Entries
                // whose object is null stay null, a null array leaves both entries null, and fewer
                // than two objects raises an index error that is caught, giving null.
                instantObject = new String[2];
                Object[] o = V3.CRuleRangeDate.GetInstantObjects(instant);
                if (o != null)
                {
                    if (o[0] != null)
                        instantObject[0] = o[0].ToString();
                    if (o[1] != null)
                        instantObject[1] = o[1].ToString();
                }
                return instantObject;
            }
            catch (Exception e)
            {
                CLogger.Error(e, true);
                return null;
            }
        }

        [WebMethod]
        public Int32 TWS_RuleGetInstant(String presenceType, String state)
        {
            try
            {
                // Matches presenceType against four enum names, ignoring case. For example,
                // "TeamWork" selects EPresenceType.teamWork. Any other value returns -251, and a
                // null presenceType throws inside ToUpper, which gives -23.
                if (presenceType.ToUpper() == EPresenceType.professional.ToString().ToUpper())
                    return V3.CRuleRangeDate.GetInstantIntByString(EPresenceType.professional, state);
                if (presenceType.ToUpper() == EPresenceType.teamWork.ToString().ToUpper())
                    return V3.CRuleRangeDate.GetInstantIntByString(EPresenceType.teamWork, state);
                if (presenceType.ToUpper() == EPresenceType.office.ToString().ToUpper())
                    return V3.CRuleRangeDate.GetInstantIntByString(EPresenceType.office, state);
                if (presenceType.ToUpper() == EPresenceType.other.ToString().ToUpper())
                    return V3.CRuleRangeDate.GetInstantIntByString(EPresenceType.other, state);
                return -251;
            }
            catch (Exception e)
            {
                CLogger.Error(e, true);
                return -23;
            }
        }

        [WebMethod]
        public Int32 TWS_RuleEnable(String ruleGuid, ERuleActivationState activationState)
        {
            // This method has no try block, so an exception from the lookup or from the service
            // reaches the SOAP caller as a fault. Success returns 0 and a reported failure returns
            // -20.
            String guidDomain = getDomainGuidByRuleGuid(ruleGuid);
            var result =_rulesClient.TWS_SetAdminActivationState("TWS-RUL", ADMIN_TOKEN,
                guidDomain, ruleGuid, activationState);
            if (!result.Ok)
                return -20;
            return 0;
        }

        [WebMethod]
        public V3.CMiniAuthorization[] TWS_GetMiniAuthorizations(String guidDomain, EGuidType[] guidTypes, String guidApplication)
        {
            try
            {
                // Reads the mini data for the domain and the requested types from the local admin
                // controller, then converts it to V3 records.
                var miniList = CContext.Controllers.Admin.GetMiniDataByDomain(guidTypes, guidDomain);
                var retour = _dataConverter.FromV4ToV3<V3.CMiniAuthorization>(miniList);
                return retour;
            }
            catch (Exception e)
            {
                CLogger.Error(e, true);
                return null;
            }
        }

        [WebMethod]
        public V3.CMiniAuthorization[] TWS_GetMiniAuthorizationsWhoEffective(String guidDomain, EGuidType[] guidWhoTypes, String guidWhat, EGuidType guidWhatType)
        {
            try
            {
                // Passes the target identifier and its type, the requested who types and the
                // domain to the authorizations controller, then converts the result to V3 records.
                // A null return means an exception was logged.
                var miniList = CContext.Controllers.Authorizations.GetAuthorizedMiniDataBySomething(guidWhatType, guidWhat, guidWhoTypes, guidDomain);
                var retour = _dataConverter.FromV4ToV3<V3.CMiniAuthorization>(miniList);
                return retour;
            }
            catch (Exception e)
            {
                CLogger.Error(e, true);
                return null;
            }
        }

    }
}
