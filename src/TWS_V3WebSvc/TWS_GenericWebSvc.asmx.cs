/*
 * Exposes SOAP web methods that forward directory, licence and admin requests to two WCF clients,
 * and manages local Windows services directly. The constructor builds one binding with unlimited
 * quotas and creates both clients on fixed local endpoints. Each web method calls a client inside
 * a try block and turns any exception into a logged fallback: an integer error code, a null, or a
 * single error record. Service start and stop skip the clients: they enumerate the machine's
 * services and act only while CImpersonate.ImpersonateValidUser succeeds, and TWS_SetValidUser
 * hands a username and password to that same class. Dispose hands both clients to
 * CFactory.Release.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Web;
using System.Web.Services;

using TWS_Factory;
using TWS_Logger;
using TWS_Database;
using Protocol = TWS_Constants.EProtocol;

namespace TWS_V3WebSvc
{
	/// <summary>
	/// Description résumée de TWS_GenericWebSvc_V3
	/// </summary>
	[WebService(Namespace = "http://www.telvirex.com/")]
	[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
	[ToolboxItem(false)]
	public class TWS_GenericWebSvc : WebService
	{
	    /// <summary>
	    /// If the constructor's try block fails, the unassigned clients stay null, and every method
	    /// that uses them throws inside its own try and returns its failure value.
	    /// </summary>
	    private TWS_AdminWebSvc_V4.AdminServiceClient _adminClient;
	    private TWS_DirectoryWebSvc_V4.DirectoryServiceClient _directoryClient;
	    /// <summary>
	    /// Converts the V4 sync reports into the V3 CInfosDetails array that callers receive.
	    /// </summary>
	    private CDataConverter _dataConverter;

		public TWS_GenericWebSvc()
		{
            // Init runs outside the try, so an exception from it stops the instance from being
            // created, while errors in building the clients are only logged.
            CFactory.Init();

		    try
		    {
                var httpBinding = new BasicHttpBinding();
                // Every size limit is raised to int.MaxValue so large payloads are not rejected by
                // the WCF defaults; under the default buffered transfer mode, MaxBufferSize must
                // equal MaxReceivedMessageSize or the binding is rejected.
                httpBinding.MaxBufferSize = int.MaxValue;
                httpBinding.MaxReceivedMessageSize = Int32.MaxValue;
                httpBinding.MaxBufferPoolSize = Int32.MaxValue;
                httpBinding.ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas {
                    MaxArrayLength = int.MaxValue,
                    MaxBytesPerRead = int.MaxValue,
                    MaxDepth = int.MaxValue,
                    MaxNameTableCharCount = int.MaxValue,
                    MaxStringContentLength = int.MaxValue,
                };

                var endpointAdmin = new EndpointAddress("http://localhost:8000/tws/tws_adminwebsvc/tws_adminwebsvc.svc");
                var endpointDirectory = new EndpointAddress("http://localhost:8000/tws/tws_directorywebsvc/tws_directorywebsvc.svc");

                _adminClient = new TWS_AdminWebSvc_V4.AdminServiceClient(httpBinding, endpointAdmin);
                _directoryClient = new TWS_DirectoryWebSvc_V4.DirectoryServiceClient(httpBinding, endpointDirectory);
		        _dataConverter = new CDataConverter();
		    }
		    catch (Exception excpt)
		    {
		        // Only logged, so whatever comes after the failing step stays null; if the admin
		        // client fails, the directory client and the converter are never created.
		        CLogger.Error(excpt);
		    }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The clients are released only on explicit disposal; the finalizer path
				// (disposing false) skips them.
				CFactory.Release(_adminClient, _directoryClient);
			}
			base.Dispose(disposing);
		}

        [WebMethod(Description = "TWS_Directory - Fill or update a directory content")]
        public int TWS_UpdateDirectoryContent(string directoryGuid)
        {
            try
            {
                _directoryClient.TWS_SyncDirectory(directoryGuid);
                return(0);
            }
            catch ( Exception excpt )
            {
                CLogger.Error(excpt);
                return (-1);
            }
        }

        [WebMethod(Description = "TWS_Directory - Import User list from external DB")]
        public int TWS_ImportUser(string importUserGuid)
        {
            try
            {
                _directoryClient.TWS_SyncDirectory(importUserGuid);
                return(0);
            }
            catch ( Exception excpt )
            {
                CLogger.Error(excpt);
                return (-1);
            }
        }

        [WebMethod]
        public CInfosDetails[] TWS_GetInfosDirectoryUpdating()
        {
            // On failure the caller gets a one-element array with StatusError and the fixed
            // message "Server not found", whatever the exception was, rather than null.
            try
            {
                var reportTab = _directoryClient.TWS_GetSyncsResults();
                var infoTab = _dataConverter.FromV4ToV3<CInfosDetails>( reportTab );
                return infoTab;
            }
            catch ( Exception excpt )
            {
                CLogger.Error(excpt);
                var listInfos = new List<CInfosDetails>();
                var infos = new CInfosDetails();

                infos.Status = TWS_Constants.EDirectoryUpdateStatus.StatusError;
                infos.ErrorMessage = "Server not found";
                listInfos.Add(infos);
                return(listInfos.ToArray());
            }
        }

        [WebMethod]
        public CInfosDetails[] TWS_GetInfosImportUsersUdating()
        {
            // Returns exactly the same sync results as the directory variant; no separate import
            // report is fetched.
            return (TWS_GetInfosDirectoryUpdating());
        }
	
		// Services Management
		[WebMethod(Description="TWS_Services - Get TWS Services status")]
		public CService[] TWS_GetServicesStatus()
		{
            try
            {
                var services = System.ServiceProcess.ServiceController.GetServices();
                
                var lstServices = new List<CService>();
			    foreach( var service in services )
			    {
                    // The case-sensitive prefix check tries ServiceName first and then
                    // DisplayName, and the name reported is the one that matched. A service whose
                    // display name alone starts with TWS4$ is therefore listed under its display
                    // name.
                    if (service.ServiceName.StartsWith("TWS4$"))
                        lstServices.Add(new CService(service.ServiceName, service.Status));
                    else if (service.DisplayName.StartsWith("TWS4$"))
                        lstServices.Add(new CService(service.DisplayName, service.Status));
                }

                return(lstServices.ToArray());
            }
            catch ( Exception excpt )
            {
                // Returns null, not an empty array, so callers must tell a failure apart from
                // finding no matching service.
                CLogger.Error(excpt, true);
                return(null);
            }
		}

		[WebMethod(Description="TWS_Services - Start a service")]
		public int TWS_StartService(CService service)
		{
            try
            {
			    var services = System.ServiceProcess.ServiceController.GetServices();
			    foreach( var sv in services )
			    {
                    // Matches against both ServiceName and DisplayName because
                    // TWS_GetServicesStatus may report either one; every matching service is
                    // handled, not just the first.
                    if (sv.ServiceName == service.ServiceName || sv.DisplayName == service.ServiceName)
                    {
                        // Because && short-circuits, impersonation is tried only for a Stopped
                        // service. A service in any other state, a failed impersonation, or no
                        // name match all still return 0.
                        if(
                            sv.Status == System.ServiceProcess.ServiceControllerStatus.Stopped && 
                            CImpersonate.ImpersonateValidUser()
                        )
                        {
                            try
                            {
                                sv.Start();
                                // Start does not wait for the Running state; Refresh only reloads
                                // this controller's cached status, and that status is not
                                // returned.
                                sv.Refresh();
                            }
                            finally
                            {
                                // The finally block undoes impersonation even when Start throws;
                                // the exception then reaches the outer catch and the method
                                // returns -10.
                                CImpersonate.UndoImpersonation();
                            }
                        }
                    }
			    }

                return(0);
            }
            catch ( Exception excpt )
            {
                CLogger.Error(excpt, true);
                return(-10);
            }
		}

		[WebMethod(Description="TWS_Services - Stop a service")]
		public int TWS_StopService(CService service)
		{
            try
            {
			    var services = System.ServiceProcess.ServiceController.GetServices();
			    foreach( var sv in services )
			    {
                    if (sv.ServiceName == service.ServiceName || sv.DisplayName == service.ServiceName)
                    {
                        // Same matching and impersonation rules as TWS_StartService, but only a
                        // Running service is acted on.
                        if(
                            sv.Status == System.ServiceProcess.ServiceControllerStatus.Running && 
                            CImpersonate.ImpersonateValidUser()
                        )
                        {
                            try
                            {
                                sv.Stop();
                                // Like Start, Stop returns without waiting for the service to
                                // reach the Stopped state.
                                sv.Refresh();
                            }
                            finally
                            {
                                CImpersonate.UndoImpersonation();
                            }
                        }
                    }
			    }

                return(0);
            }
            catch ( Exception excpt )
            {
                CLogger.Error(excpt, true);
                return(-10);
            }
		}

		[WebMethod(Description="TWS_Services - ")]
		public int TWS_SetValidUser(string username, string password)
		{
            try
            {
			    // Returns 0 unless SetValidUser throws, which gives -10.
			    CImpersonate.SetValidUser(username, password);
                return(0);
            }
            catch ( Exception excpt )
            {
                CLogger.Error(excpt, true);
                return(-10);
            }
		}

		// Licences
		[WebMethod]
		public int TWS_RemotingTest()
		{
            try
            {
                // Passes the admin service's own return value through. Any failure, including a
                // null client, gives -100 without logging.
                return(_adminClient.TWS_RemotingTest());
            }
            catch ( Exception )
            {
                return(-100);
            }
        }

		[WebMethod]
		public int TWS_GetFreeAudioChannelLicences()
		{
            try
            {
                int nLicences = 0;

                var licences = _adminClient.TWS_GetLicencesStatus();
                if( licences != null )
                {
                    foreach( var licence in licences )
                    {
                        // Takes FreeLicenced from the first entry whose Application is exactly
                        // "TWS-CNF". A null list or no match returns 0, the same as zero free
                        // licences. Example: entries TWS-CNV (5 free) and TWS-CNF (3 free) return
                        // 3.
                        if( licence.Application == "TWS-CNF" )
                        {
                            nLicences = licence.FreeLicenced;
                            break;
                        }
                    }
                }

                return(nLicences);
            }
            catch ( Exception excpt )
            {
                CLogger.Error(excpt, true);
                return(-10);
            }
        }

		[WebMethod]
		public int TWS_GetFreeVideoChannelLicences()
		{
            try
            {
                int nLicences = 0;

                var licences = _adminClient.TWS_GetLicencesStatus();
                if( licences != null )
                {
                    foreach( var licence in licences )
                    {
                        // Same scan as the audio count, keyed on "TWS-CNV".
                        if( licence.Application == "TWS-CNV" )
                        {
                            nLicences = licence.FreeLicenced;
                            break;
                        }
                    }
                }

                return(nLicences);
            }
            catch ( Exception excpt )
            {
                CLogger.Error(excpt, true);
                return(-10);
            }
        }

		[WebMethod]
		public string TWS_GetDongleIdent()
		{
            try
            {
                return(_adminClient.TWS_GetDongleIdent());
            }
            catch ( Exception excpt )
            {
                CLogger.Error(excpt, true);
                // Returns null on any failure.
                return(null);
            }
        }

		[WebMethod]
		public int TWS_UploadLicenceFile()
		{
            try
            {
                HttpFileCollection files = HttpContext.Current.Request.Files;

                // Only the first file posted with the current HTTP request is read, as text. Its
                // whole content goes to the admin service, and that service's result is returned
                // unchanged.
                if (files.Count > 0)
                {
                    var sr = new StreamReader(files[0].InputStream);
                    var toImport = sr.ReadToEnd();
                    sr.Close();

                    return(_adminClient.TWS_SaveLicenceFile(toImport));
                }

                return(-251); // File not found
            }
            catch ( Exception excpt )
            {
                CLogger.Error(excpt, true);
                return(-1);
            }
        }

		[WebMethod]
		public int TWS_ExportDialingPlanRules(string guidDomain, string type)
		{
			try
			{
				// Enum.Parse is case-sensitive here and also accepts a numeric string. A null or
				// unknown name throws, and the method then logs and returns -23.
				var ruleType = (TWS_Constants.EDialingPlanRuleType) Enum.Parse( typeof(TWS_Constants.EDialingPlanRuleType), type );
				var result = _adminClient.TWS_ExportDialingPlanRules(guidDomain, ruleType);

				return(result);
			}
			catch (Exception excpt)
			{
				CLogger.Error( excpt, true );
				return(-23);
			}
		}
	}
}
