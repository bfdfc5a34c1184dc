/*
 * Builds preset instances of administration objects from a class name, so the admin interface can
 * start a new record with default values. Get resolves the name to a type in the V3 namespace and
 * creates it. It then applies per-type defaults: for devices it reads the domain's PBX link to
 * pick a protocol, and for directory connectors and collaboration servers it delegates to two
 * private builders keyed by the parameter string. Directory connectors come either from templates
 * built by hand in the builder or from templates fetched from the contacts controller and
 * converted to the V3 type. Any exception raised in Get is logged and turned into a null result.
 */
using System;
using System.Linq;
using TWS_Constants;
using TWS_Context;
using TWS_Database;
using TWS_Logger;
using TWS_Stats;

namespace TWS_V3WebSvc
{
    using V3;

    /// <summary>
    /// Renvoi d'objets à partir de leurs noms, pour l'interface d'administration
    /// </summary>
    class CAdminDefaultObjects
    {
        /// <summary>
        /// Renvoi d'objets à partir de leurs noms
        /// </summary>
        /// <param name="typeName">nom de l'objets par reflexion</param>
        /// <param name="parameter">le type obligatoire de l'objet souhaité, utilisé par certains types</param>
        /// <param name="guidDomain">le domaine d'appartenance (on prend le type du pbx unique du domaine)</param>
        /// <returns>le résultat de la reflexxion</returns>
        public static Object Get(string typeName, String parameter, String guidDomain)
        {
            // Declared outside the try so the catch can set it to null and a single return serves
            // both the success and failure paths.
            Object o;
            try
            {
                // Logs the three inputs before any work, so the call is traced even when type
                // resolution or a later step throws.
                CLogger.Info("typeName="+typeName+", parameter="+parameter+", guidDomain="+guidDomain);
                //create an instance object associated with that class
                Type objWholeType = Type.GetType("V3." + typeName);
                // Needs a public parameterless constructor; without one CreateInstance throws and
                // Get returns null.
                Object instObj = Activator.CreateInstance(objWholeType);

                // A type name with no case here still returns the bare instance with its
                // constructor values. The match is exact and case-sensitive, the same spelling
                // that resolved the type.
                switch (typeName)
                {
                    case "CUser":
                        (instObj as CUser).Enabled = true;
                        break;
                    // A device starts with the general defaults below, using eRtpTws as its
                    // protocol; the domain lookup that follows can replace only the protocol,
                    // never the other values.
                    case "CDevice":
                        (instObj as CDevice).Cco = (int)EBooleanType.BooleanType_True;
                        (instObj as CDevice).Protocole = EProtocol.eRtpTws;
                        (instObj as CDevice).MediaProtocole = EMediaProtocol.eRTP;
                        (instObj as CDevice).ProxyPort = 5060;
                        (instObj as CDevice).UseH264 = true;
                        (instObj as CDevice).ExpireInterval = 120;
                        (instObj as CDevice).IsMonitoredByServer = true;

                        // The database is queried only in this case, so every other type name is
                        // served without touching the data layer.
                        IQueryable<CPbxLink> query = CContext.Database.Queryable<CPbxLink>();
                        // Only the first PBX link whose DomainGuid equals guidDomain is consulted;
                        // further links of the same domain have no effect on the default.
                        var pbx = (from p in query
                                   where p.DomainGuid == guidDomain
                                   select p).FirstOrDefault();
                        // With no link for the domain, the device keeps eRtpTws.
                        if (pbx != null)
                        {
                            // Example: a link of type PbxType_SIP_IpBX gives eRtpSignaling,
                            // PbxType_ASCOTEL or PbxType_DIRECT_RTP gives eRtpDirect, and any
                            // other PBX type matches no case and leaves eRtpTws.
                            switch (pbx.PbxType)
                            {
                                case EPbxType.PbxType_SIP_IpBX:
                                    (instObj as CDevice).Protocole = EProtocol.eRtpSignaling;
                                    break;
                                // These two labels share one branch, so both PBX types yield the
                                // same protocol.
                                case EPbxType.PbxType_ASCOTEL:
                                case EPbxType.PbxType_DIRECT_RTP:
                                    (instObj as CDevice).Protocole = EProtocol.eRtpDirect;
                                    break;
                            }
                        }
                        break;
                    case "CPbxLinkVtiXml":
                        (instObj as CPbxLinkVtiXml).Ip = "0.0.0.0";
                        (instObj as CPbxLinkVtiXml).SiteGrappe = "0.0";
                        (instObj as CPbxLinkVtiXml).Port = 3199;
                        (instObj as CPbxLinkVtiXml).PbxType = EPbxType.PbxType_SIP_IpBX;
                        (instObj as CPbxLinkVtiXml).Capacity = 500;
                        (instObj as CPbxLinkVtiXml).Audit = 5000;
                        break;
                    case "CPbxLinkCsta":
                        (instObj as CPbxLinkCsta).Ip = "0.0.0.0";
                        (instObj as CPbxLinkCsta).Port = 3211;
                        (instObj as CPbxLinkCsta).PbxType = EPbxType.PbxType_SIP_IpBX;
                        (instObj as CPbxLinkCsta).Capacity = 500;
                        (instObj as CPbxLinkCsta).Audit = 5000;
                        break;
                    // Only this link type defaults to PbxType_ASCOTEL; the other three default to
                    // PbxType_SIP_IpBX.
                    case "CPbxLinkAscotel":
                        (instObj as CPbxLinkAscotel).Ip = "0.0.0.0";
                        (instObj as CPbxLinkAscotel).Port = 1074;
                        (instObj as CPbxLinkAscotel).PbxType = EPbxType.PbxType_ASCOTEL;
                        (instObj as CPbxLinkAscotel).Capacity = 500;
                        (instObj as CPbxLinkAscotel).Audit = 5000;
                        break;
                    case "CPbxLinkSip":
                        (instObj as CPbxLinkSip).Ip = "0.0.0.0";
                        (instObj as CPbxLinkSip).PbxType = EPbxType.PbxType_SIP_IpBX;
                        (instObj as CPbxLinkSip).Port = 5060;
                        (instObj as CPbxLinkSip).Capacity = 500;
                        (instObj as CPbxLinkSip).Audit = 5000;
                        break;
                    // Both directory server types get only an IP default; every other property
                    // keeps its constructor value.
                    case "CDirectoryServerIntelligate":
                        (instObj as CDirectoryServerIntelligate).Ip = "0.0.0.0";
                        break;
                    case "CDirectoryServerA5000":
                        (instObj as CDirectoryServerA5000).Ip = "0.0.0.0";
                        break;
                    // Each of these three types gets a single default: the SMS provider a port,
                    // the bots group the eCodecG711a codec, and the intercom group the name
                    // Intercom.
                    case "CSmsProvider":
                        (instObj as CSmsProvider).Port = 2775;
                        break;
                    case "CBotsGroup":
                        (instObj as CBotsGroup).Codec = ECodec.eCodecG711a;
                        break;
                    case "CIntercomGroup":
                        (instObj as CIntercomGroup).Name = "Intercom";
                        break;
                    // The created instance is replaced by the builder's result. That result is
                    // null when parameter matches no known key, so Get returns null for such input
                    // without logging an error.
                    case "CDirectoryConnector":
                        instObj = getDefaultDirectoryConnector(parameter);
                        break;
                    // Unlike the connector builder, the collaboration builder always returns an
                    // object, so an unknown parameter yields a CCollaborationServer with no
                    // defaults applied.
                    case "CCollaborationServer":
                        instObj = getDefaultCollaborationServer(parameter);
                        break;
                }
                o = instObj;
            }
            catch (Exception e)
            {
                // Any failure is logged and reported to the caller as null rather than rethrown,
                // whether it is an unknown type name or an error in the device's database lookup.
                CLogger.Error(e);
                o = null;
            }
            return o;
        }

        /// <summary>
        /// Renvoi un connecteur de répertoire avec les paramètres par défaut
        /// </summary>
        /// <param name="parameter">Le type de répertoire (via l'objet CDirectoryServer)</param>
        /// <returns>L'objet généré</returns>
        private static CDirectoryConnector getDefaultDirectoryConnector(String parameter)
        {
            // Used only by the template-based keys, to turn a controller template into the V3
            // connector type.
            CDataConverter converter = new CDataConverter();            
            // This field map is shared by reference between connectorExchange and
            // connectorExchangePrivate, so a change to one connector's ContactField shows on the
            // other within the same call.
            CContactsField CField = new CContactsField();
            CField.Guid = "id";
            CField.ContactLastName = "sn";
            CField.ContactFirstName = "givenname";
            CField.Company = "o";
            CField.AssistantPhone = "secretaryphone";
            CField.StandardPhone = "organizationmainphone";
            CField.ProfessionalPhone = "telephoneNumber";
            CField.GsmPhone = "mobile";
            CField.PersonalPhone = "homePhone";
            CField.Mail1 = "email1originaldisplayname";
            CField.Mail2 = "email2originaldisplayname";
            CField.Url = "href";            
            CField.PrivateDisplay0 = "Private0";
            CField.PrivateDisplay1 = "Private1";
            CField.PrivateDisplay2 = "Private2";
            CField.PrivateDisplay3 = "Private3";
            CField.PrivateDisplay4 = "Private4";
            CField.PrivateDisplay5 = "Private5";
            CField.PrivateDisplay6 = "Private6";
            CField.PrivateDisplay7 = "Private7";
            CField.PrivateDisplay8 = "Private8";
            CField.PrivateDisplay9 = "Private9";

            // Every template is created fresh on each call, so a caller that edits the returned
            // connector cannot alter the defaults handed out by later calls.
            CDirectoryConnector connectorExchange = new CDirectoryConnector();
            connectorExchange.ConnectionString = "http://server/public/";
            connectorExchange.ContactField = CField;

            CDirectoryConnector connectorExchangePrivate = new CDirectoryConnector();
            connectorExchangePrivate.ConnectionString = "http://server/exchange/";
            connectorExchangePrivate.ContactField = CField;

            // Each template from here on gets its own CContactsField. Every hand-built field map,
            // including the shared one above, fills PrivateDisplay0 to PrivateDisplay9 with
            // Private0 to Private9. The remaining entries name the source fields for that
            // directory kind.
            CDirectoryConnector connectorAscotel = new CDirectoryConnector();
            // Like connectorUC500 and connectorMediatrix, this template maps no name, phone or
            // mail fields, only the ten private displays.
            connectorAscotel.Port = 1116;
            connectorAscotel.ContactField = new CContactsField();            
            connectorAscotel.ContactField.PrivateDisplay0 = "Private0";
            connectorAscotel.ContactField.PrivateDisplay1 = "Private1";
            connectorAscotel.ContactField.PrivateDisplay2 = "Private2";
            connectorAscotel.ContactField.PrivateDisplay3 = "Private3";
            connectorAscotel.ContactField.PrivateDisplay4 = "Private4";
            connectorAscotel.ContactField.PrivateDisplay5 = "Private5";
            connectorAscotel.ContactField.PrivateDisplay6 = "Private6";
            connectorAscotel.ContactField.PrivateDisplay7 = "Private7";
            connectorAscotel.ContactField.PrivateDisplay8 = "Private8";
            connectorAscotel.ContactField.PrivateDisplay9 = "Private9";

            CDirectoryConnector connectorLotus = new CDirectoryConnector();
            connectorLotus.Port = 63148;
            connectorLotus.ContactField = new CContactsField();
            connectorLotus.ContactField.ContactLastName = "LastName";
            connectorLotus.ContactField.ContactFirstName = "FirstName";
            connectorLotus.ContactField.Company = "CompanyName";
            connectorLotus.ContactField.ProfessionalPhone = "OfficePhoneNumber";
            connectorLotus.ContactField.PersonalPhone = "PhoneNumber";
            connectorLotus.ContactField.GsmPhone = "CellPhoneNumber";
            connectorLotus.ContactField.Mail1 = "MailAddress";
            connectorLotus.ContactField.PrivateDisplay0 = "Private0";
            connectorLotus.ContactField.PrivateDisplay1 = "Private1";
            connectorLotus.ContactField.PrivateDisplay2 = "Private2";
            connectorLotus.ContactField.PrivateDisplay3 = "Private3";
            connectorLotus.ContactField.PrivateDisplay4 = "Private4";
            connectorLotus.ContactField.PrivateDisplay5 = "Private5";
            connectorLotus.ContactField.PrivateDisplay6 = "Private6";
            connectorLotus.ContactField.PrivateDisplay7 = "Private7";
            connectorLotus.ContactField.PrivateDisplay8 = "Private8";
            connectorLotus.ContactField.PrivateDisplay9 = "Private9";


            // No LDAP_ key selects this template, because those keys use the controller template.
            // It is reached only through LOTUS_TWS and LOTUS_SAMPLE, while LOTUS_PRIVATE returns
            // connectorLotus.
            CDirectoryConnector connectorLDAP = new CDirectoryConnector();
            connectorLDAP.Port = 389;
            connectorLDAP.ContactField = new CContactsField();
            connectorLDAP.ContactField.Guid = "uid";
            connectorLDAP.ContactField.ContactLastName = "sn";
            connectorLDAP.ContactField.ContactFirstName = "givenname";
            connectorLDAP.ContactField.Company = "companyname";
            connectorLDAP.ContactField.StandardPhone = "facsimiletelephonenumber";
            connectorLDAP.ContactField.ProfessionalPhone = "telephonenumber";
            connectorLDAP.ContactField.GsmPhone = "mobile";
            connectorLDAP.ContactField.Mail1 = "mail";
            connectorLDAP.ContactField.PrivateDisplay0 = "Private0";
            connectorLDAP.ContactField.PrivateDisplay1 = "Private1";
            connectorLDAP.ContactField.PrivateDisplay2 = "Private2";
            connectorLDAP.ContactField.PrivateDisplay3 = "Private3";
            connectorLDAP.ContactField.PrivateDisplay4 = "Private4";
            connectorLDAP.ContactField.PrivateDisplay5 = "Private5";
            connectorLDAP.ContactField.PrivateDisplay6 = "Private6";
            connectorLDAP.ContactField.PrivateDisplay7 = "Private7";
            connectorLDAP.ContactField.PrivateDisplay8 = "Private8";
            connectorLDAP.ContactField.PrivateDisplay9 = "Private9";


            // Only this template sets Host; the others carry a ConnectionString, a Port, or
            // neither.
            CDirectoryConnector connectorSalesForce = new CDirectoryConnector();
            connectorSalesForce.Host = "https://www.salesforce.com/services/Soap/u/17.0";
            connectorSalesForce.ContactField = new CContactsField();
            connectorSalesForce.ContactField.Guid = "Id";
            connectorSalesForce.ContactField.ContactLastName = "LastName";
            connectorSalesForce.ContactField.ContactFirstName = "FirstName";
            connectorSalesForce.ContactField.Company = "Account.Name";
            connectorSalesForce.ContactField.AssistantPhone = "AssistantPhone";
            connectorSalesForce.ContactField.StandardPhone = "";
            connectorSalesForce.ContactField.ProfessionalPhone = "Phone";
            connectorSalesForce.ContactField.GsmPhone = "MobilePhone";
            connectorSalesForce.ContactField.Mail1 = "Email";
            connectorSalesForce.ContactField.PrivateDisplay0 = "Private0";
            connectorSalesForce.ContactField.PrivateDisplay1 = "Private1";
            connectorSalesForce.ContactField.PrivateDisplay2 = "Private2";
            connectorSalesForce.ContactField.PrivateDisplay3 = "Private3";
            connectorSalesForce.ContactField.PrivateDisplay4 = "Private4";
            connectorSalesForce.ContactField.PrivateDisplay5 = "Private5";
            connectorSalesForce.ContactField.PrivateDisplay6 = "Private6";
            connectorSalesForce.ContactField.PrivateDisplay7 = "Private7";
            connectorSalesForce.ContactField.PrivateDisplay8 = "Private8";
            connectorSalesForce.ContactField.PrivateDisplay9 = "Private9";

            CDirectoryConnector connectorUC500 = new CDirectoryConnector();
            // The %HOST% token stays as literal text in the connection string; nothing in this
            // method substitutes it.
            connectorUC500.ConnectionString = "https://%HOST%/level/15/exec/-/show/running-config/CR";
            connectorUC500.ContactField = new CContactsField();
            connectorUC500.ContactField.PrivateDisplay0 = "Private0";
            connectorUC500.ContactField.PrivateDisplay1 = "Private1";
            connectorUC500.ContactField.PrivateDisplay2 = "Private2";
            connectorUC500.ContactField.PrivateDisplay3 = "Private3";
            connectorUC500.ContactField.PrivateDisplay4 = "Private4";
            connectorUC500.ContactField.PrivateDisplay5 = "Private5";
            connectorUC500.ContactField.PrivateDisplay6 = "Private6";
            connectorUC500.ContactField.PrivateDisplay7 = "Private7";
            connectorUC500.ContactField.PrivateDisplay8 = "Private8";
            connectorUC500.ContactField.PrivateDisplay9 = "Private9";

            CDirectoryConnector connectorMediatrix = new CDirectoryConnector();
            connectorMediatrix.ConnectionString = "/cgi/com/addrbook?Method=GetDirectory&format=xml";
            connectorMediatrix.ContactField = new CContactsField();
            // This is the only hand-built template with IsAllContacts set to true.
            connectorMediatrix.IsAllContacts = true;
            connectorMediatrix.ContactField.PrivateDisplay0 = "Private0";
            connectorMediatrix.ContactField.PrivateDisplay1 = "Private1";
            connectorMediatrix.ContactField.PrivateDisplay2 = "Private2";
            connectorMediatrix.ContactField.PrivateDisplay3 = "Private3";
            connectorMediatrix.ContactField.PrivateDisplay4 = "Private4";
            connectorMediatrix.ContactField.PrivateDisplay5 = "Private5";
            connectorMediatrix.ContactField.PrivateDisplay6 = "Private6";
            connectorMediatrix.ContactField.PrivateDisplay7 = "Private7";
            connectorMediatrix.ContactField.PrivateDisplay8 = "Private8";
            connectorMediatrix.ContactField.PrivateDisplay9 = "Private9";

            // This template and the two connectorMxOneMp variants set no connection string, host
            // or port, only the field map.
            CDirectoryConnector connectorMxOneCmg = new CDirectoryConnector();
            connectorMxOneCmg.ContactField = new CContactsField();
            connectorMxOneCmg.ContactField.Guid = "CMGId";
            connectorMxOneCmg.ContactField.ContactLastName = "LastName";
            connectorMxOneCmg.ContactField.ContactFirstName = "FirstName";
            connectorMxOneCmg.ContactField.ProfessionalPhone = "Telno";
            connectorMxOneCmg.ContactField.GsmPhone = "Cordless";
            connectorMxOneCmg.ContactField.PersonalPhone = "Icp1";
            connectorMxOneCmg.ContactField.Company = "OrgName";
            connectorMxOneCmg.ContactField.PrivateDisplay0 = "Private0";
            connectorMxOneCmg.ContactField.PrivateDisplay1 = "Private1";
            connectorMxOneCmg.ContactField.PrivateDisplay2 = "Private2";
            connectorMxOneCmg.ContactField.PrivateDisplay3 = "Private3";
            connectorMxOneCmg.ContactField.PrivateDisplay4 = "Private4";
            connectorMxOneCmg.ContactField.PrivateDisplay5 = "Private5";
            connectorMxOneCmg.ContactField.PrivateDisplay6 = "Private6";
            connectorMxOneCmg.ContactField.PrivateDisplay7 = "Private7";
            connectorMxOneCmg.ContactField.PrivateDisplay8 = "Private8";
            connectorMxOneCmg.ContactField.PrivateDisplay9 = "Private9";

            CDirectoryConnector connectorMxOneMp = new CDirectoryConnector();
            connectorMxOneMp.ContactField = new CContactsField();
            connectorMxOneMp.ContactField.Guid = "Id";
            connectorMxOneMp.ContactField.ContactLastName = "LastName";
            connectorMxOneMp.ContactField.ContactFirstName = "FirstName";
            connectorMxOneMp.ContactField.ProfessionalPhone = "Office";
            connectorMxOneMp.ContactField.GsmPhone = "Mobile";
            connectorMxOneMp.ContactField.PersonalPhone = "Home";
            connectorMxOneMp.ContactField.Company = "Company";
            connectorMxOneMp.ContactField.Mail1 = "Email";

            connectorMxOneMp.ContactField.PrivateDisplay0 = "Private0";
            connectorMxOneMp.ContactField.PrivateDisplay1 = "Private1";
            connectorMxOneMp.ContactField.PrivateDisplay2 = "Private2";
            connectorMxOneMp.ContactField.PrivateDisplay3 = "Private3";
            connectorMxOneMp.ContactField.PrivateDisplay4 = "Private4";
            connectorMxOneMp.ContactField.PrivateDisplay5 = "Private5";
            connectorMxOneMp.ContactField.PrivateDisplay6 = "Private6";
            connectorMxOneMp.ContactField.PrivateDisplay7 = "Private7";
            connectorMxOneMp.ContactField.PrivateDisplay8 = "Private8";
            connectorMxOneMp.ContactField.PrivateDisplay9 = "Private9";

            // Returned only for MXONEMP_PRIVATE. It maps fewer fields than connectorMxOneMp and
            // additionally sets User to owner.
            CDirectoryConnector connectorMxOneMpPrivate = new CDirectoryConnector();
            connectorMxOneMpPrivate.ContactField = new CContactsField();
            connectorMxOneMpPrivate.ContactField.Guid = "Id";
            connectorMxOneMpPrivate.ContactField.ContactLastName = "LastName";
            connectorMxOneMpPrivate.ContactField.ProfessionalPhone = "Office";
            connectorMxOneMpPrivate.ContactField.PrivateDisplay0 = "Private0";
            connectorMxOneMpPrivate.ContactField.PrivateDisplay1 = "Private1";
            connectorMxOneMpPrivate.ContactField.PrivateDisplay2 = "Private2";
            connectorMxOneMpPrivate.ContactField.PrivateDisplay3 = "Private3";
            connectorMxOneMpPrivate.ContactField.PrivateDisplay4 = "Private4";
            connectorMxOneMpPrivate.ContactField.PrivateDisplay5 = "Private5";
            connectorMxOneMpPrivate.ContactField.PrivateDisplay6 = "Private6";
            connectorMxOneMpPrivate.ContactField.PrivateDisplay7 = "Private7";
            connectorMxOneMpPrivate.ContactField.PrivateDisplay8 = "Private8";
            connectorMxOneMpPrivate.ContactField.PrivateDisplay9 = "Private9";
            connectorMxOneMpPrivate.ContactField.User = "owner";

            // Stays null when parameter is null or matches no key, since a switch on a null string
            // takes no case. Get then returns null.
            CDirectoryConnector connector = null;
            switch (parameter)
            {
                // Keys follow a NAME_TWS, NAME_PRIVATE, NAME_SAMPLE pattern. For hand-built kinds
                // the suffix usually selects the same template; the exceptions are
                // EXCHANGE_PRIVATE, the LOTUS_ keys and MXONEMP_PRIVATE.
                case "EXCHANGE_TWS":
                    connector = connectorExchange;
                    break;
                case "EXCHANGE_PRIVATE":
                    connector = connectorExchangePrivate;
                    break;
                case "EXCHANGE_SAMPLE":
                    connector = connectorExchange; 
                    break;
                case "EXCHANGE2010_TWS":
                case "EXCHANGE2010_PRIVATE":
                case "EXCHANGE2010_SAMPLE":
                    // These keys take the controller's template for the server type, converted to
                    // the V3 class, and then set DirectoryType from the suffix. The _PRIVATE key
                    // gives DirectoryType_Private and the other two give DirectoryType_Exchange.
                    // Other template-based keys keep whatever DirectoryType the converted template
                    // carries.
                    connector = converter.FromV4ToV3<CDirectoryConnector>(CContext.Controllers.Contacts.GetDirectoryTemplate(EDirectoryServerType.DirectoryServerType_Exchange_2010));
                    if (parameter == "EXCHANGE2010_PRIVATE")
                    {
                        connector.DirectoryType = EDirectoryType.DirectoryType_Private;
                    }
                    else
                    {
                        connector.DirectoryType = EDirectoryType.DirectoryType_Exchange;
                    }                  
                    break;
                case "LDAP_TWS":
                case "LDAP_PRIVATE":
                case "LDAP_SAMPLE":
                    // From here on, a template-based group ignores the suffix: all three of its
                    // keys return the same converted template, unchanged except for the flag set
                    // after the switch.
                    connector = converter.FromV4ToV3<CDirectoryConnector>(CContext.Controllers.Contacts.GetDirectoryTemplate(EDirectoryServerType.DirectoryServerType_LDAP));
                    break;
                case "ODBC_TWS":
                case "ODBC_PRIVATE":
                case "ODBC_SAMPLE":
                    connector = converter.FromV4ToV3<CDirectoryConnector>(CContext.Controllers.Contacts.GetDirectoryTemplate(EDirectoryServerType.DirectoryServerType_ODBC));
                    break;
                case "SQL_TWS":
                case "SQL_PRIVATE":
                case "SQL_SAMPLE":
                    connector = converter.FromV4ToV3<CDirectoryConnector>(CContext.Controllers.Contacts.GetDirectoryTemplate(EDirectoryServerType.DirectoryServerType_SQLServer));
                    break;
                case "ASCOTEL_TWS":
                    connector = connectorAscotel;
                    break;
                case "ASCOTEL_PRIVATE":
                    connector = connectorAscotel;
                    break;
                case "ASCOTEL_SAMPLE":
                    connector = connectorAscotel;
                    break;
                case "LOTUS_TWS":
                    connector = connectorLDAP;
                    break;
                case "LOTUS_PRIVATE":
                    connector = connectorLotus;
                    break;
                case "LOTUS_SAMPLE":
                    connector = connectorLDAP;
                    break;
                case "A5000_INT_TWS":
                case "A5000_INT_PRIVATE":
                case "A5000_INT_SAMPLE":
                    connector = converter.FromV4ToV3<CDirectoryConnector>(CContext.Controllers.Contacts.GetDirectoryTemplate(EDirectoryServerType.DirectoryServerType_Intelligate_Internal));
                    break;
                case "A5000_EXT_TWS":
                case "A5000_EXT_PRIVATE":
                case "A5000_EXT_SAMPLE":
                    connector = converter.FromV4ToV3<CDirectoryConnector>(CContext.Controllers.Contacts.GetDirectoryTemplate(EDirectoryServerType.DirectoryServerType_Intelligate_External));
                    break;
                 case "AD_TWS":
                case "AD_PRIVATE":
                case "AD_SAMPLE":
                    connector = converter.FromV4ToV3<CDirectoryConnector>(CContext.Controllers.Contacts.GetDirectoryTemplate(EDirectoryServerType.DirectoryServerType_LDAP_ActiveDirectory));
                    break;
                case "SALESFORCE_TWS":
                    connector = connectorSalesForce;
                    break;
                case "SALESFORCE_PRIVATE":
                    connector = connectorSalesForce;
                    break;
                case "SALESFORCE_SAMPLE":
                    connector = connectorSalesForce;
                    break;
                case "UC500_TWS":
                    connector = connectorUC500;
                    break;
                case "UC500_PRIVATE":
                    connector = connectorUC500;
                    break;
                case "UC500_SAMPLE":
                    connector = connectorUC500;
                    break;
                
                case "MDE_TWS":
                    connector = connectorMediatrix;
                    break;
                case "MDE_PRIVATE":
                    connector = connectorMediatrix;
                    break;
                case "MDE_SAMPLE":
                    connector = connectorMediatrix;
                    break;
                
                case "MXONECMG_TWS":
                    connector = connectorMxOneCmg;
                    break;
                case "MXONECMG_PRIVATE":
                    connector = connectorMxOneCmg;
                    break;
                case "MXONECMG_SAMPLE":
                    connector = connectorMxOneCmg;
                    break;
                case "MXONEMP_TWS":
                    connector = connectorMxOneMp;
                    break;
                case "MXONEMP_PRIVATE":
                    connector = connectorMxOneMpPrivate; 
                    break;
                case "MXONEMP_SAMPLE":
                    connector = connectorMxOneMp;
                    break;
                case "GOOGLEAPPS_TWS":
                case "GOOGLEAPPS_PRIVATE":
                case "GOOGLEAPPS_SAMPLE":
                    connector = converter.FromV4ToV3<CDirectoryConnector>(CContext.Controllers.Contacts.GetDirectoryTemplate(EDirectoryServerType.DirectoryServerType_GoogleApps));
                    break;
                case "ZIMBRA_TWS":
                case "ZIMBRA_PRIVATE":
                case "ZIMBRA_SAMPLE":
                    connector = converter.FromV4ToV3<CDirectoryConnector>(CContext.Controllers.Contacts.GetDirectoryTemplate(EDirectoryServerType.DirectoryServerType_Zimbra));
                    break;
                case "OUTLOOK_TWS":
                case "OUTLOOK_PRIVATE":
                case "OUTLOOK_SAMPLE":
                    connector = converter.FromV4ToV3<CDirectoryConnector>(CContext.Controllers.Contacts.GetDirectoryTemplate(EDirectoryServerType.DirectoryServerType_Outlook));
                    break;
                case "CARDDAV_TWS":
                case "CARDDAV_PRIVATE":
                case "CARDDAV_SAMPLE":
                    connector = converter.FromV4ToV3<CDirectoryConnector>(CContext.Controllers.Contacts.GetDirectoryTemplate(EDirectoryServerType.DirectoryServerType_CardDav));
                    break;
            }
            // Applies to every returned connector that has a field map, hand-built or converted,
            // and sets AssociatedDirectoryGuid to the text "True". Because the two first templates
            // share CField, for them the flag lands on that shared map.
            if (connector!=null && connector.ContactField!=null)
            { 
                connector.ContactField.AssociatedDirectoryGuid = "True";
            }
            return connector;
        }

        /// <summary>
        /// Renvoi un serveur de collaboration avec les paramètres par défaut
        /// </summary>
        /// <param name="parameter">Le type de serveur de collaboration (via l'objet CCollaborationServer)</param>
        /// <returns>L'objet généré</returns>
        private static object getDefaultCollaborationServer(String parameter)
        {
            // Created before any matching, so a null or unknown parameter returns a
            // CCollaborationServer holding only its constructor values.
            Object o = new CCollaborationServer();
            // Enum ToString gives the member name, so parameter must spell it exactly, for example
            // ServerType_Exchange2010. Each branch sets ServerName, ServerType and MsDomain
            // together, and only this first branch sets a non-empty MsDomain.
            if (parameter == EServerType.ServerType_Exchange2007.ToString())
            {
                (o as CCollaborationServer).ServerName = "http://ExchangeServer/exchange/";
                (o as CCollaborationServer).ServerType = EServerType.ServerType_Exchange2007;
                (o as CCollaborationServer).MsDomain = "domain.local";
            }
            else if (parameter == EServerType.ServerType_Exchange2010.ToString())
            {
                (o as CCollaborationServer).ServerName = "https://ExchangeServer/ews/Exchange.asmx";
                (o as CCollaborationServer).ServerType = EServerType.ServerType_Exchange2010;
                (o as CCollaborationServer).MsDomain = string.Empty;
            }
            else if (parameter == EServerType.ServerType_GalliumV2.ToString())
            {
                (o as CCollaborationServer).ServerName = string.Empty;
                (o as CCollaborationServer).ServerType = EServerType.ServerType_GalliumV2;
                (o as CCollaborationServer).MsDomain = string.Empty;
            }
            else if (parameter == EServerType.ServerType_SalesForce.ToString())
            {
                (o as CCollaborationServer).ServerName = "https://www.salesforce.com/services/Soap/u/17.0";
                (o as CCollaborationServer).ServerType = EServerType.ServerType_SalesForce;
                (o as CCollaborationServer).MsDomain = string.Empty;
            }
            else if (parameter == EServerType.ServerType_Zimbra.ToString())
            {
                (o as CCollaborationServer).ServerName = "https://zimbraserver/home";
                (o as CCollaborationServer).ServerType = EServerType.ServerType_Zimbra;
                (o as CCollaborationServer).MsDomain = string.Empty;
            }
            return o;
        }
    }
}
