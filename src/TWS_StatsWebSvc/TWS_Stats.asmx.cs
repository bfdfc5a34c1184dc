/*
 * Serves call statistics through ASMX web methods. Each method builds a CStatsManager, either from
 * the connection string alone or with a token and the physical path of the Database folder. It
 * then passes the caller's filters through and returns the manager's arrays unchanged. Two further
 * methods write caller-supplied text into that same Database folder as a UTF-8 file with a byte
 * order mark, and delete such files. Every method catches all exceptions, logs them through
 * CLogger and returns null (or -10 for the delete), so SOAP clients see an empty result rather
 * than a fault.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using TWS_Logger;
using TWS_Stats;
using TWS_Factory;

namespace TWS_StatsWebSvc
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class TWS_Stats : System.Web.Services.WebService
    {
        /// <summary>
        /// Read from the "TWS" entry of the configuration's connection strings each time an
        /// instance is created, and ASMX creates an instance per request. If that entry is missing,
        /// the indexer yields null and reading ConnectionString throws during construction, before
        /// any method's try block runs.
        /// </summary>
        public string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["TWS"].ConnectionString;

        [WebMethod]
        public CUsers[] TWS_GetUsers()
        {
            try
            {
                // The same connection string goes to both the manager's constructor and
                // ReadMyUsers. A null return means an exception was logged, not that there are no
                // users.
                CStatsManager sm = new CStatsManager(connectionString);
                CUsers[] myUsersV3 = sm.ReadMyUsers(connectionString);
                return myUsersV3;
            }
            catch (Exception e)
            {
                CLogger.Error(e, true);
                return null;
            }
        }

        /// <summary>
        /// Passes every filter through to getStats as received. The token and the Database folder
        /// path go to the manager's constructor, so how an invalid token or an empty filter is
        /// treated is decided inside the manager, not here.
        /// </summary>
        [WebMethod]
        public CStatsData[] TWS_GetStats(string tokenGuid, string timeStart, string timeEnd, string usersGuid, string groupGuid, int callType, int userType, string contactGuid, string groupBy, String domainGuid, String userGuid)
        {
            try
            {
                CLogger.Info("start");
                // Server.MapPath resolves the relative name "Database" against the current
                // request's virtual directory into a physical directory. The two file methods
                // below use the same folder name.
                String path = Server.MapPath("Database");

                CStatsManager sm = new CStatsManager(tokenGuid, connectionString, path);
                var statsArray = sm.getStats(timeStart, timeEnd, usersGuid, groupGuid, callType, userType, contactGuid, groupBy, domainGuid, userGuid);

                CLogger.Info("end");
                return statsArray;
            }
            catch (Exception e)
            {
                CLogger.Error(e, true);
                return null;
            }
        }

        /// <summary>
        /// Writes content into the Database folder under the given name, replacing any file already
        /// there, and returns a URL pointing at it. It returns null if anything throws, for example
        /// when content is null (content.Length fails) or the folder does not exist.
        /// </summary>
        [WebMethod]
        public String TWS_GetStatsInFile(String fileName, String content)
        {
            try
            {
                string serverPath = Server.MapPath("Database");
                // Keeps only the last path segment, so a name such as "..\x\report.html" becomes
                // "report.html" and the file is created directly inside the Database folder.
                fileName = Path.GetFileName(fileName);
                String appPath = HttpContext.Current.Request.ApplicationPath;
                // Add BOM Byte Order Mark to retain UTF8
                Byte[] bom = new UTF8Encoding(true).GetPreamble();
                // The second argument of File.Create is only the stream's buffer size, not a
                // length limit. For non-ASCII text the byte count exceeds content.Length, and the
                // whole text is still written.
                using (FileStream fs = File.Create(Path.Combine(serverPath, fileName), content.Length + bom.Length))
                {
                    // GetBytes never emits the preamble, even on an encoding created with true,
                    // which is why the BOM bytes are prepended by hand. For content "abc", the 3
                    // BOM bytes plus 3 text bytes give a 6-byte file.
                    Byte[] htmlInfo = new UTF8Encoding(true).GetBytes(content);

                    // Merge Byte Order Mark with byte data
                    List<byte> buffer = new List<byte>();
                    buffer.AddRange(bom);
                    buffer.AddRange(htmlInfo);

                    // Write Bytes
                    fs.Write(buffer.ToArray(), 0, buffer.Count);

                }
                // The URL is built by plain concatenation of a fixed host part, the application's
                // virtual path, the folder name and the cleaned file name. It is not checked
                // against the file actually created.
                String file = "http://[-ServerName-]/" + appPath + "/Database/" + fileName;
                CLogger.Info("url = " + file);
                return file;
            }
            catch (Exception e)
            {
                CLogger.Error(e);
                return null;
            }
        }

        /// <summary>
        /// Returns 0 after File.Delete, which also completes without error when no such file
        /// exists. Returns -10 when the call throws, for example for a file that is in use or a
        /// null name. Only the last segment of fileName is used, as in TWS_GetStatsInFile.
        /// </summary>
        [WebMethod]
        public int TWS_DeleteFile(string fileName)
        {
            try
            {
                string serverPath = Server.MapPath("Database");
                File.Delete(Path.Combine(serverPath, Path.GetFileName(fileName)));
                return 0;
            }
            catch (Exception e)
            {
                CLogger.Error(e, true);
                return -10;
            }
        }

        [WebMethod]
        public CStatsContact[] TWS_GetContactsStats(string userGuid)
        {
            try
            {
                // Uses only the connection string, with no token or folder path, and passes the
                // user identifier straight to getStatsContacts.
                CStatsManager sm = new CStatsManager(connectionString);
                return sm.getStatsContacts(userGuid);
            }
            catch (Exception e)
            {
                CLogger.Error(e, true);
                return null;
            }
        }

        /// <summary>
        /// Single-user form of TWS_GetStats. The same userGuid fills both the users list and the
        /// user argument, while the token, group and domain are passed as empty strings.
        /// </summary>
        [WebMethod]
        public CStatsData[] getUsersStatsV4(string userGuid, string timeStart, string timeEnd, int callType, int userType,
            string contactGuid, string groupBy)
        {
            try
            {
                String path = Server.MapPath("Database");

                CStatsManager sm = new CStatsManager(string.Empty, connectionString, path);
                return sm.getStats(timeStart, timeEnd, userGuid, string.Empty, callType, userType, contactGuid, groupBy, string.Empty, userGuid);
                }
            catch (Exception e)
            {
                CLogger.Error(e, true);
                return null;
            }
        }

        [WebMethod]
        public CStatsData[] getStatSample(string tokenGuid, string timeStart, string timeEnd, string usersGuid,
            string groupGuid, int callType, int userType, string contactGuid, string groupBy)
        {
            try
            {
                String path = Server.MapPath("Database");

                // Only the token, callType, userType, contactGuid and groupBy reach the manager
                // from the caller. The time range and the user list come from the literals in the
                // call, and the users literal shows the semicolon-separated format that getStats
                // accepts for several users. This call uses the eight-argument form of getStats,
                // without domain and user.
                CStatsManager sm = new CStatsManager(tokenGuid, connectionString, path);
                return sm.getStats("1/1/2007", "31/12/2007",
                    "e96e1b5a-6eaa-48e1-95e4-704e7950b6df;2F8080D7-9406-45dc-93A3-0B9904554242;D5BCD418-6878-49d8-8B02-28798F90AE69", 
                    string.Empty, callType, userType, contactGuid, groupBy);

                
            }
            catch (Exception e)
            {
                CLogger.Error(e, true);
                return null;
            }
        }


        [WebMethod]
        public CUsersData[] getUsersStatSample(string tokenGuid, string timeStart, string timeEnd, string usersGuid,
            string groupGuid, int callType, int userType, string contactGuid, string groupBy)
        {
            try
            {
                String path = Server.MapPath("Database");
                CStatsManager sm = new CStatsManager(tokenGuid, connectionString, path);
                
                // Uses the same fixed range and user list as getStatSample, but calls
                // getStatsByUsers, which returns CUsersData records instead of CStatsData.
                return sm.getStatsByUsers("1/1/2007", "31/12/2007",
                    "e96e1b5a-6eaa-48e1-95e4-704e7950b6df;2F8080D7-9406-45dc-93A3-0B9904554242;D5BCD418-6878-49d8-8B02-28798F90AE69", 
                    string.Empty, callType, userType, contactGuid, groupBy);

            }
            catch (Exception e)
            {
                CLogger.Error(e, true);
                return null;
            }
        }
       
    }
}
