/*
 * Serves the configuration location, and files read as text from under CContext.ConfigPath. Every
 * method except TWS_GetAlerterContent logs exceptions and returns null.
 */
using System;
using System.IO;
using System.Web.Services;
using TWS_Context;
using TWS_Logger;

namespace TWS_V3WebSvc
{
    /// <summary>
    /// Web service pour récupérer la configuration des clients
    /// </summary>
    [WebService(Namespace = "http://telvirex.fr/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class TWS_ConfigurationWebSvc : WebService
    {
        [WebMethod]
        public string TWS_GetConfigPath()
        {
            try
            {
                return CContext.ConfigPath;
            }

            catch (Exception e)
            {
                CLogger.Error(e, true);
                return null;
            }
        }

        [WebMethod]
        public string TWS_GetAdminMenu()
        {
            try
            {
                // Joins ConfigPath and the file name with the platform separator. A missing or
                // unreadable file is logged and yields null.
                var path = CContext.ConfigPath + Path.DirectorySeparatorChar + "AdminMenu.xml";
                return File.ReadAllText(path);
            }
            catch (Exception e)
            {
                CLogger.Error(e, true);
                return null;
            }
        }

        [WebMethod]
        public string TWS_GetVersion()
        {
            try
            {
                var path = CContext.ConfigPath + Path.DirectorySeparatorChar + "version.xml";
                return File.ReadAllText(path);
            }
            catch (Exception e)
            {
                CLogger.Error(e, true);
                return null;
            }
        }

        [WebMethod]
        public string TWS_GetAlerterContent(string xmlFile)
        {
            // Path.GetFileName keeps only the last segment of xmlFile, so a value such as
            // sub/alert.xml reads alert.xml inside the TWS_Alerter folder. Errors are not caught
            // here and reach the caller.
            var path = CContext.ConfigPath + Path.DirectorySeparatorChar + "TWS_Alerter" + Path.DirectorySeparatorChar + Path.GetFileName(xmlFile);
            return File.ReadAllText(path);
        }


    }
}
