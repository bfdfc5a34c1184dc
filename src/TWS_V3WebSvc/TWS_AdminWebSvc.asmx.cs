/*
 * Serves a SOAP admin API shaped around the V3 contract types by relaying each call to a V4 admin
 * service or to the in-process database and controllers. Almost every web method runs the same
 * pipeline: check rights against values in the ASP.NET session, convert the V3 argument to its V4
 * type with CDataConverter, call the AdminServiceClient proxy or query CContext, then convert the
 * result back to V3. TWS_CheckAdminUser writes the session keys that the checkAuthentication
 * overloads read, so a client logs in through it before calling anything that checks the session.
 * Exceptions are logged and never reach the caller; instead each method returns a sentinel: null
 * for objects and arrays, and -10, -1 or 0 for integer results depending on the method. The proxy
 * and converter are built in the constructor and released in Dispose, and the session keys are the
 * only state shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using TWS_Database;
using TWS_Constants;
using TWS_Context;
using TWS_Logger;
using TWS_AdminWebSvc_V4;
using System.ServiceModel;
using TWS_Factory;

namespace TWS_V3WebSvc
{
	/// <summary>
	/// ASMX web service class; ASP.NET creates an instance for each request, so the constructor's
	/// client setup and Dispose bracket every web method call, and no field value survives from one
	/// request to the next.
	/// </summary>
	[WebService(Namespace = "http://telvirex.fr/")]
	[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
	public class TWS_AdminWebSvc : WebService
	{
		/// <summary>
		/// WCF proxy to the V4 admin service. It stays null when setup in the constructor throws,
		/// and every later call through it then raises a NullReferenceException that the method's
		/// own catch turns into its error return.
		/// </summary>
		private AdminServiceClient _adminClient;
		/// <summary>
		/// Converts between V3 contract objects and V4 entities in both directions. It is created
		/// last inside the constructor's try block, so any earlier setup failure also leaves it
		/// null.
		/// </summary>
		private CDataConverter _dataConverter;

		public TWS_AdminWebSvc()
		{
			// Runs outside the try block, so a failure here leaves the constructor and is not
			// logged by this class; Dispose pairs it with CFactory.Release on the client.
			CFactory.Init();

			try
			{
				// Every size limit is raised to Int32.MaxValue so that large V4 replies, such as
				// every user of a domain, are not rejected by the binding's default quotas; in
				// buffered mode WCF requires MaxBufferSize to equal MaxReceivedMessageSize, which
				// is why both are set.
				BasicHttpBinding binding = new BasicHttpBinding();
				binding.MaxBufferSize = Int32.MaxValue;
				binding.MaxReceivedMessageSize = Int32.MaxValue;
				binding.MaxBufferPoolSize = Int32.MaxValue;
				// A new quotas object replaces the defaults before each reader limit is maxed, so
				// that deep object graphs, long arrays and long strings all deserialize.
				binding.ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas();
				binding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
				binding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
				binding.ReaderQuotas.MaxDepth = Int32.MaxValue;
				binding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
				binding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
				// The service address is fixed in code rather than read from configuration, so
				// pointing at another V4 host means changing this line.
				EndpointAddress endpoint = new EndpointAddress("http://localhost:8000/tws/tws_adminwebsvc/tws_adminwebsvc.svc");
				_adminClient = new AdminServiceClient(binding, endpoint);

				// The serializer also caps the number of objects per message independently of the
				// byte quotas above, so every operation of the contract gets MaxItemsInObjectGraph
				// raised; an operation lacking the behavior is only logged and the loop carries on
				// with the next one.
				foreach (System.ServiceModel.Description.OperationDescription op in this._adminClient.Endpoint.Contract.Operations)
				{
					System.ServiceModel.Description.DataContractSerializerOperationBehavior dataContractBehavior =
					op.Behaviors.Find<System.ServiceModel.Description.DataContractSerializerOperationBehavior>();
					if (dataContractBehavior != null)
					{
						dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
					}
					else
					{
						CLogger.Error("Behavior 'DataContractSerializerOperationBehavior' is null in TWS_AdminWebSvc.asmx");
					}
				}
				_dataConverter = new CDataConverter();
			}
			catch (Exception ex)
			{
				// Setup failures are swallowed here, so the instance still answers requests and
				// each method then fails into its own error value.
				CLogger.Error(ex);
			}
		}

		/// <summary>
		/// Releases the proxy through CFactory only on the disposing path; the base WebService
		/// cleanup runs in both paths.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				CFactory.Release(_adminClient);
			}
			base.Dispose(disposing);
		}

		#region Security

		/// <summary>
		/// Passes the domain guid straight to the V4 service and returns its string array, or null
		/// when the call throws.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public string[] TWS_GetHiddenItems(string guidDomain)
		{
			try
			{
				return _adminClient.TWS_GetHiddenItems(guidDomain);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		#endregion

		#region Defaults Objects

		/// <summary>
		/// Builds the object locally through CAdminDefaultObjects rather than through the proxy, so
		/// it does not depend on the constructor's client setup; null on any exception.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public object TWS_GetDefaultObject(string typeName, string parameter, string guidDomain)
		{
			try
			{
				return CAdminDefaultObjects.Get(typeName, parameter, guidDomain);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		#endregion

		#region Defaults Data

		/// <summary>
		/// Super-user only. The variant string must match the compared literal exactly, so any
		/// other value, including null or a difference in letter case, selects the other
		/// ETwsVariant member. Both an authentication failure and a service error yield -1.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_InitDefaultData(string variant)
		{
			try
			{
				checkAuthentication(true);
				return _adminClient.TWS_InitDefaultData(variant == "Aastra" ? ETwsVariant.Aastra : ETwsVariant.Neotone);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -1;
			}
		}

		#endregion

		#region Session

		/// <summary>
		/// Because EnableSession loads the session for this request, a successful call renews the
		/// session's sliding timeout. It returns 0 when the login flag is set; the bare catch maps
		/// the authentication exception to -1 without logging it, unlike the other methods.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_KeepSessionAlive()
		{
			try
			{
				checkAuthentication();
				return 0;
			}
			catch
			{
				return -1;
			}
		}

		/// <summary>
		/// Checks login only, not domain rights: it passes when AdminUserAuthentication holds true.
		/// A missing key (new or expired session) or false (after a failed login) throws
		/// CAdminAuthenticationException, which the caller's catch converts into its error return.
		/// </summary>
		private void checkAuthentication()
		{
			// Locking on the type object serializes every session check and write across all
			// instances of this service in the process.
			lock (typeof(TWS_AdminWebSvc))
			{
				bool result = (Session["AdminUserAuthentication"] != null && (bool)Session["AdminUserAuthentication"]);
				if (!result)
				{
					throw new CAdminAuthenticationException("TWS Admin : Authentication : Admin user not authenticate - " + Session["AdminUserAuthentication"]);
				}
			}
		}

		/// <summary>
		/// Passes for a super user, or when the guid appears in the session's domain list or
		/// company list. Example: companies ["c1"] and domains ["d1","d2"] allow "c1", "d1" and
		/// "d2", but a call with "d3" throws.
		/// </summary>
		private void checkAuthentication(string guidDomainOrGuidCompany)
		{
			lock (typeof(TWS_AdminWebSvc))
			{
				// A missing key counts as not super user, so an unauthenticated session can pass
				// only through the lists below, and those are empty for it.
				bool isSuperUser = (Session["AdminUserIsSuperUser"] != null && (bool)Session["AdminUserIsSuperUser"]);
				// Missing lists become empty arrays so that Array.IndexOf never sees null; a
				// session that never logged in therefore always fails this check.
				string[] guidsDomains = (Session["AdminUserDomains"] == null ? new string[] { } : (string[])Session["AdminUserDomains"]);
				string[] guidsCompanies = (Session["AdminUserCompanies"] == null ? new string[] { } : (string[])Session["AdminUserCompanies"]);
				// One guid is searched in both lists because callers pass a domain guid or a
				// company guid here. Array.IndexOf on strings uses exact, case-sensitive equality,
				// so "D1" does not match "d1", and a null guid matches nothing.
				if (!isSuperUser && Array.IndexOf(guidsDomains, guidDomainOrGuidCompany) < 0 && Array.IndexOf(guidsCompanies, guidDomainOrGuidCompany) < 0)
				{
					throw new CAdminAuthenticationException("TWS Admin : Authentication : Admin user does not have access to this domain or this company : " + guidDomainOrGuidCompany);
				}
			}
		}

		/// <summary>
		/// Passes only when the session's AdminUserIsSuperUser flag is true; used by the
		/// admin-user, company, application, default-data and parameter-default operations.
		/// </summary>
		private void checkAuthentication(bool onlySuperUser)
		{
			lock (typeof(TWS_AdminWebSvc))
			{
				bool isSuperUser = (Session["AdminUserIsSuperUser"] != null && (bool)Session["AdminUserIsSuperUser"]);
				if (!isSuperUser)
				{
					throw new CAdminAuthenticationException("TWS Admin : Authentication : Admin user is not a super user");
				}
			}
		}

		/// <summary>
		/// Writes the session keys that the checkAuthentication overloads and the AdminUserIsM7450
		/// readers depend on; the only shown caller is TWS_CheckAdminUser, which passes the V4
		/// login result, null included.
		/// </summary>
		private void setAuthentication(CAdminUser adminUser)
		{
			lock (typeof(TWS_AdminWebSvc))
			{
				// le timeout de session webservice
				Session.Timeout = 60;
				// A failed login clears the authenticated flag, the super-user flag and both
				// lists, so an earlier successful login in the same session no longer passes any
				// check.
				if (adminUser == null)
				{
					Session["AdminUserAuthentication"] = false;
					Session["AdminUserIsSuperUser"] = false;
					Session["AdminUserDomains"] = null;
					Session["AdminUserCompanies"] = null;
				}
				else
				{
					Session["AdminUserAuthentication"] = true;
					Session["AdminUserIsSuperUser"] = adminUser.IsSuperUser;
					// The flag compares the lower-cased username, so any letter casing of that
					// name sets it; a null username yields false.
					Session["AdminUserIsM7450"] = (adminUser.Username != null && adminUser.Username.ToLower() == "m7450");
					string[] guidsDomains = new string[] { };
					string[] guidsCompanies = new string[] { };
					// Super users keep empty lists because checkAuthentication(string) lets them
					// through before the lists are consulted. Other users get their companies,
					// plus every domain whose CompanyGuid is among them. Example: companies ["c1"]
					// with domains d1 and d2 in c1 gives domains ["d1","d2"].
					if (!adminUser.IsSuperUser)
					{
						guidsCompanies = adminUser.CompaniesGuids.ToArray();
						// The domain list is computed once at login, so a domain added to one of
						// the user's companies afterwards is refused in this session until the
						// user logs in again.
						guidsDomains = CContext.Database.Queryable<CDomain>().Where(d => guidsCompanies.Contains(d.CompanyGuid)).Select(d => d.Guid).ToArray();
					}
					Session["AdminUserCompanies"] = guidsCompanies;
					Session["AdminUserDomains"] = guidsDomains;
				}
			}
		}

		/// <summary>
		/// Returns null when no HTTP context exists instead of touching Session; callers read a
		/// null as false.
		/// </summary>
		private object getSessionValue(string variableName)
		{
			if (HttpContext.Current != null)
			{
				return Session[variableName];
			}
			return null;
		}

		#endregion

		#region AdminUsers

		/// <summary>
		/// Super-user only. The companies arrive as a separate SOAP argument and are attached to
		/// the user before conversion, so they reach the V4 entity. The same V4 save is used for
		/// create and update, and the reply is converted back so the caller receives the saved
		/// state rather than its input.
		/// </summary>
		[WebMethod(Description = "Create an admin user for TWS Admin", EnableSession = true)]
		public V3.CAdminUser TWS_CreateAdminUser(V3.CAdminUser adminUser, V3.CCompany[] companies)
		{
			try
			{
				checkAuthentication(true);
				adminUser.CompaniesList = companies;
				CAdminUser adminUser_V4 = _dataConverter.FromV3ToV4<CAdminUser>(adminUser);
				adminUser_V4 = this._adminClient.TWS_SaveAdminUser(adminUser_V4);
				adminUser = _dataConverter.FromV4ToV3<V3.CAdminUser>(adminUser_V4);
				return adminUser;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Shares TWS_CreateAdminUser's save path. That method catches its own errors and returns
		/// null, so this outer check and catch only decide the outcome of the authentication step.
		/// </summary>
		[WebMethod(Description = "Update an admin user for TWS Admin", EnableSession = true)]
		public V3.CAdminUser TWS_UpdateAdminUser(V3.CAdminUser adminUser, V3.CCompany[] companies)
		{
			try
			{
				checkAuthentication(true);
				return TWS_CreateAdminUser(adminUser, companies);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Wraps the single guid in an array for the batch delete; the service's integer result
		/// passes through unchanged, and any exception gives -10.
		/// </summary>
		[WebMethod(Description = "Delete an admin user", EnableSession = true)]
		public int TWS_DeleteAdminUser(string guidAdminUser)
		{
			try
			{
				checkAuthentication(true);
				return this._adminClient.TWS_DeleteAdminUsers(new string[] { guidAdminUser });
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Login entry point, so no session check precedes it. The session is rewritten from the V4
		/// reply even when that reply is null, which logs the session out; if the V4 call itself
		/// throws, the session is left as it was and null is returned.
		/// </summary>
		[WebMethod(Description = "Get an admin user by username and password", EnableSession = true)]
		public V3.CAdminUser TWS_CheckAdminUser(string username, string password)
		{
			try
			{
				CAdminUser adminUser_V4 = this._adminClient.TWS_CheckAdminUser(username, password);
				setAuthentication(adminUser_V4);
				V3.CAdminUser adminUser = _dataConverter.FromV4ToV3<V3.CAdminUser>(adminUser_V4);
				return adminUser;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Super-user only; lists every admin user from the V4 service and converts the array.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CAdminUser[] TWS_GetAllAdminUsers()
		{
			try
			{
				checkAuthentication(true);
				CAdminUser[] adminUsers_V4 = this._adminClient.TWS_GetAllAdminUsers();
				V3.CAdminUser[] adminUsers = _dataConverter.FromV4ToV3<V3.CAdminUser>(adminUsers_V4);
				return adminUsers;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		#endregion

		#region Users

		/// <summary>
		/// Needs a logged-in admin but no domain right. Devices arrive as a separate argument and
		/// are attached before conversion, and the session flag read below is passed to the
		/// converter, defaulting to false when the key or the HTTP context is missing.
		/// </summary>
		[WebMethod(Description = "Create user", EnableSession = true)]
		public V3.CUser TWS_CreateUser(V3.CUser user, V3.CDevice[] devices)
		{
			try
			{
				this.checkAuthentication();
				user.DevicesList = devices;
				object fromSession = this.getSessionValue("AdminUserIsM7450");
				bool isM7450 = (fromSession != null) && (bool)fromSession;
				CContact user_V4 = this._dataConverter.FromV3ToV4<CContact>(user, isM7450);
				// Guarantees a DirectoryInfos object so that the fallback below can write the
				// directory guid into it.
				if (user_V4.DirectoryInfos == null)
				{
					user_V4.DirectoryInfos = new CDirectoryInfos();
				}
				// When no directory is set but the user has a domain, the first directory of that
				// domain whose ServerType equals the compared EImportType member is chosen. Both
				// enums are cast to int because they are different types. If none exists,
				// FirstOrDefault yields null and the guid stays empty.
				if (string.IsNullOrWhiteSpace(user_V4.DirectoryInfos.DirectoryGuid) && !string.IsNullOrWhiteSpace(user_V4.DomainGuid))
				{
					user_V4.DirectoryInfos.DirectoryGuid = CContext.Database.Queryable<CDirectory>()
						.Where(d => d.DomainGuid == user_V4.DomainGuid && (int)d.ServerType == (int)EImportType.Neotone)
						.Select(d => d.Guid)
						.FirstOrDefault();
				}
				// The saved V4 contact, not the input, is converted back, so values set by the
				// service appear in the reply.
				user_V4 = this._adminClient.TWS_SaveUser(user_V4);
				user = this._dataConverter.FromV4ToV3<V3.CUser>(user_V4);
				return user;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Domain-scoped: the caller needs rights on guidDomain before the V4 service lists the
		/// users.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CUser[] TWS_GetAllUsersByDomain(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CContact[] users_V4 = this._adminClient.TWS_GetUsersByDomain(guidDomain);
				V3.CUser[] users = this._dataConverter.FromV4ToV3<V3.CUser>(users_V4);
				return users;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Reads the contact straight from the database by guid and requires login only, not a
		/// right on the user's domain; the converter receives null when no contact matches.
		/// </summary>
		[WebMethod(Description = "Get user from guid", EnableSession = true)]
		public V3.CUser TWS_GetUser(string guidUser)
		{
			try
			{
				checkAuthentication();
				CContact user_V4 = CContext.Database.Queryable<CContact>().FirstOrDefault(c => c.Guid == guidUser);
				V3.CUser user = this._dataConverter.FromV4ToV3<V3.CUser>(user_V4);
				return user;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Page, count and search text are forwarded unchanged; only the Results part of the V4
		/// search result is converted, and nothing else it carries reaches the caller.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CUser[] TWS_GetUsersForAdmin(string guidDomain, int page, int count, string search)
		{
			try
			{
				checkAuthentication(guidDomain);
				CSearchResult users_V4 = this._adminClient.TWS_GetUsersForAdmin(guidDomain, page, count, search);
				V3.CUser[] users = this._dataConverter.FromV4ToV3<V3.CUser>(users_V4.Results);
				return users;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Uses the same save path as TWS_CreateUser, so the user guid carried by the object
		/// decides what gets stored.
		/// </summary>
		[WebMethod(Description = "Update user", EnableSession = true)]
		public V3.CUser TWS_UpdateUser(V3.CUser user, V3.CDevice[] devices)
		{
			try
			{
				this.checkAuthentication();
				return this.TWS_CreateUser(user, devices);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Wraps the guid for the batch delete; login is the only check, with -10 on any exception.
		/// </summary>
		[WebMethod(Description = "Delete a user", EnableSession = true)]
		public int TWS_DeleteUser(string guidUser)
		{
			try
			{
				checkAuthentication();
				return this._adminClient.TWS_DeleteUsers(new string[] { guidUser });
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Forwards the whole array in one V4 call; an authentication failure or service error
		/// returns -10.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeleteUsers(string[] guidsUsers)
		{
			try
			{
				checkAuthentication();
				return this._adminClient.TWS_DeleteUsers(guidsUsers);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Domain-scoped; the V4 service decides which users of the domain are removed and returns
		/// the integer it reports.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeleteDisabledUsers(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				return this._adminClient.TWS_DeleteDisabledUsers(guidDomain);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Requires login only, even though a domain guid is passed on to the V4 lookup.
		/// </summary>
		[WebMethod(Description = "Get user from its username", EnableSession = true)]
		public V3.CUser TWS_GetUserByUsername(string username, string guidDomain)
		{
			try
			{
				checkAuthentication();
				CContact user_V4 = this._adminClient.TWS_GetUserByUserName(username, guidDomain);
				V3.CUser user = this._dataConverter.FromV4ToV3<V3.CUser>(user_V4);
				return user;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		[WebMethod(EnableSession = true)]
		public V3.CUser TWS_GetUserByGsmPhone(string gsmPhone, string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				return null;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		[WebMethod(Description = "Get the users list from a username", EnableSession = true)]
		public V3.CUser[] TWS_GetUserListByUsername(string username)
		{
			try
			{
				checkAuthentication();
				return null;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		[WebMethod(Description = "Get user from its device number ans its domain (domain is optional)", EnableSession = true)]
		public V3.CUser[] TWS_GetUsersByDeviceNumber(string deviceNumber, string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				return null;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		#endregion

		#region Groups

		/// <summary>
		/// Requires login only; converts the group, saves it through the V4 service and returns the
		/// saved state converted back, or null on failure.
		/// </summary>
		[WebMethod(Description = "Create group", EnableSession = true)]
		public V3.CGroup TWS_CreateGroup(V3.CGroup group)
		{
			try
			{
				this.checkAuthentication();
				CGroup group_V4 = this._dataConverter.FromV3ToV4<CGroup>(group);
				group_V4 = this._adminClient.TWS_SaveGroup(group_V4);
				group = this._dataConverter.FromV4ToV3<V3.CGroup>(group_V4);
				return group;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Reads the group directly from the database by guid after a login check; no domain right
		/// is checked.
		/// </summary>
		[WebMethod(Description = "Get group from guid", EnableSession = true)]
		public V3.CGroup TWS_GetGroup(string guidGroup)
		{
			try
			{
				this.checkAuthentication();
				CGroup group_V4 = CContext.Database.Queryable<CGroup>().FirstOrDefault(g => g.Guid == guidGroup);
				V3.CGroup group = this._dataConverter.FromV4ToV3<V3.CGroup>(group_V4);
				return group;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Domain-scoped listing through the V4 service.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CGroup[] TWS_GetGroupsByDomain(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CGroup[] groups_V4 = this._adminClient.TWS_GetGroupsByDomain(guidDomain);
				V3.CGroup[] groups = this._dataConverter.FromV4ToV3<V3.CGroup>(groups_V4);
				return groups;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Same save path as TWS_CreateGroup; the outer catch only matters when the authentication
		/// check throws.
		/// </summary>
		[WebMethod(Description = "Create or update group", EnableSession = true)]
		public V3.CGroup TWS_UpdateGroup(V3.CGroup group)
		{
			try
			{
				this.checkAuthentication();
				return TWS_CreateGroup(group);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Single-guid form of the batch group delete, with -10 on error.
		/// </summary>
		[WebMethod(Description = "Delete a group", EnableSession = true)]
		public int TWS_DeleteGroup(string guidGroup)
		{
			try
			{
				this.checkAuthentication();
				return this._adminClient.TWS_DeleteGroups(new string[] { guidGroup });
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Forwards all guids in one V4 call; -10 on authentication failure or service error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeleteGroups(string[] guidsGroups)
		{
			try
			{
				this.checkAuthentication();
				return this._adminClient.TWS_DeleteGroups(guidsGroups);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Returns the guids of the group's members as given by the V4 service; null on error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public string[] TWS_GetUsersGuidsByGroup(string guidGroup)
		{
			try
			{
				this.checkAuthentication();
				return this._adminClient.TWS_GetUsersGuidsByGroup(guidGroup);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Returns the guids of the groups the user belongs to; null on error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public string[] TWS_GetGroupsGuidsByUser(string guidUser)
		{
			try
			{
				this.checkAuthentication();
				return this._adminClient.TWS_GetGroupsGuidsByUser(guidUser);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Adds every listed user to one group in a single V4 call; -10 on error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_AddUsersToGroup(string[] guidsUsers, string guidGroup)
		{
			try
			{
				this.checkAuthentication();
				return this._adminClient.TWS_AddUsersToGroup(guidsUsers, guidGroup);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Removes every listed user from one group in a single V4 call; -10 on error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_RemoveUsersFromGroup(string[] guidsUsers, string guidGroup)
		{
			try
			{
				this.checkAuthentication();
				return this._adminClient.TWS_RemoveUsersFromGroup(guidsUsers, guidGroup);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		#endregion

		#region Devices

		/// <summary>
		/// Only assigns an identity: a blank or whitespace guid is replaced with a new one and the
		/// same object is returned, with no conversion or service call.
		/// </summary>
		[WebMethod(Description = "Create device", EnableSession = true)]
		public V3.CDevice TWS_CreateDevice(V3.CDevice device)
		{
			try
			{
				this.checkAuthentication();
				if (string.IsNullOrWhiteSpace(device.Guid))
				{
					// Guid.ToString() gives the hyphenated 36-character form; ToLower keeps the
					// case consistent with the other generated guids.
					device.Guid = System.Guid.NewGuid().ToString().ToLower();
				}
				return device;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Produces deviceCount entries built from firstDevice, each with its own new guid and a
		/// number counted up from firstDevice.Number. A count of zero or less gives an empty array.
		/// A non-numeric Number makes int.Parse throw, which returns null, but only when the count
		/// is positive.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CDevice[] TWS_CreateOrUpdateMultipleDevices(V3.CDevice firstDevice, int deviceCount)
		{
			try
			{
				this.checkAuthentication();
				List<V3.CDevice> devicesList = new List<V3.CDevice>();
				for (int i = 0; i < deviceCount; i++)
				{
					V3.CDevice device = CUtilsRulesV3toV4.CopyObject<V3.CDevice, V3.CDevice>(firstDevice);
					// The guid taken over from firstDevice is replaced, so no two returned devices
					// share an identity.
					device.Guid = System.Guid.NewGuid().ToString().ToLower();
					// Numbers are parsed as integers, so "200" with a count of 3 gives
					// "200","201","202", and leading zeros are lost: "0200" also starts at "200".
					device.Number = (int.Parse(firstDevice.Number) + i).ToString();
					devicesList.Add(device);
				}
				return devicesList.ToArray();
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Converts with the same session flag as TWS_CreateUser. The V4 save returns a CResult
		/// wrapper, and only its Result is converted back to V3.
		/// </summary>
		[WebMethod(Description = "Update device", EnableSession = true)]
		public V3.CDevice TWS_UpdateDevice(V3.CDevice device)
		{
			try
			{
				this.checkAuthentication();
				object fromSession = this.getSessionValue("AdminUserIsM7450");
				bool isM7450 = (fromSession != null) && (bool)fromSession;
				CDevice device_V4 = this._dataConverter.FromV3ToV4<CDevice>(device, isM7450);
				CResult<CDevice> result = this._adminClient.TWS_SaveDevice(device_V4);
				V3.CDevice updatedDevice = _dataConverter.FromV4ToV3<V3.CDevice>(result.Result);
				return updatedDevice;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		[WebMethod(Description = "Get device from its number and its domain", EnableSession = true)]
		public V3.CDevice TWS_GetDeviceByNumber(string deviceNumber, string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				V3.CDevice device = new V3.CDevice();
				device.Number = deviceNumber;
				device.Domain = new V3.CDomain();
				device.Domain.Guid = guidDomain;
				return device;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Domain-scoped listing of devices through the V4 service.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CDevice[] TWS_GetDevicesByDomain(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CDevice[] devices_V4 = this._adminClient.TWS_GetDevicesByDomain(guidDomain);
				V3.CDevice[] devices = this._dataConverter.FromV4ToV3<V3.CDevice>(devices_V4);
				return devices;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		#endregion

		#region Companies

		/// <summary>
		/// Super-user only; saves the converted company through the V4 service and returns the
		/// saved state.
		/// </summary>
		[WebMethod(Description = "Create company", EnableSession = true)]
		public V3.CCompany TWS_CreateCompany(V3.CCompany company)
		{
			try
			{
				checkAuthentication(true);
				CCompany company_V4 = this._dataConverter.FromV3ToV4<CCompany>(company);
				company_V4 = this._adminClient.TWS_SaveCompany(company_V4);
				company = this._dataConverter.FromV4ToV3<V3.CCompany>(company_V4);
				return company;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Same super-user save path as TWS_CreateCompany.
		/// </summary>
		[WebMethod(Description = "Update company", EnableSession = true)]
		public V3.CCompany TWS_UpdateCompany(V3.CCompany company)
		{
			try
			{
				checkAuthentication(true);
				return this.TWS_CreateCompany(company);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Super-user only; reads the company directly from the database by guid.
		/// </summary>
		[WebMethod(Description = "Get company from guid", EnableSession = true)]
		public V3.CCompany TWS_GetCompany(string guidCompany)
		{
			try
			{
				checkAuthentication(true);
				CCompany company_V4 = CContext.Database.Queryable<CCompany>().FirstOrDefault(c => c.Guid == guidCompany);
				V3.CCompany company = this._dataConverter.FromV4ToV3<V3.CCompany>(company_V4);
				return company;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Super-user only; lists every company through the V4 service.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CCompany[] TWS_GetAllCompanies()
		{
			try
			{
				checkAuthentication(true);
				CCompany[] companies_V4 = this._adminClient.TWS_GetAllCompanies();
				V3.CCompany[] companies = this._dataConverter.FromV4ToV3<V3.CCompany>(companies_V4);
				return companies;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Super-user only; deletes one company through the batch operation and returns its
		/// integer, or -10 on error.
		/// </summary>
		[WebMethod(Description = "Delete company", EnableSession = true)]
		public int TWS_DeleteCompany(string guidCompany)
		{
			try
			{
				checkAuthentication(true);
				int result = this._adminClient.TWS_DeleteCompanies(new string[] { guidCompany });
                return result;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Super-user only; forwards the whole guid array in one call.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeleteCompanies(string[] guidsCompanies)
		{
			try
			{
				checkAuthentication(true);
				int result = this._adminClient.TWS_DeleteCompanies(guidsCompanies);
                return result;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

        #endregion

		#region Domains

		/// <summary>
		/// Needs login only. Unlike TWS_UpdateDomain it calls the V4 CreateDomain operation, which
		/// receives the four dialing-plan values next to the converted domain.
		/// </summary>
		[WebMethod(Description = "Create domain", EnableSession = true)]
		public V3.CDomain TWS_CreateDomain(V3.CDomain domain, int dialingPlanInternalLength, string dialingPlanLocalCountryPrefix, string dialingPlanExternalPrefix, string dialingPlanInternationalPrefix)
		{
			try
			{
				checkAuthentication();
				CDomain domain_V4 = this._dataConverter.FromV3ToV4<CDomain>(domain);
				domain_V4 = this._adminClient.TWS_CreateDomain(domain_V4, dialingPlanInternalLength, dialingPlanLocalCountryPrefix, dialingPlanExternalPrefix, dialingPlanInternationalPrefix);
				domain = this._dataConverter.FromV4ToV3<V3.CDomain>(domain_V4);
				return domain;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Saves through SaveDomain with no dialing-plan values, so it changes the domain record
		/// only.
		/// </summary>
		[WebMethod(Description = "Update domain", EnableSession = true)]
		public V3.CDomain TWS_UpdateDomain(V3.CDomain domain)
		{
			try
			{
				checkAuthentication();
				CDomain domain_V4 = this._dataConverter.FromV3ToV4<CDomain>(domain);
				domain_V4 = this._adminClient.TWS_SaveDomain(domain_V4);
				domain = this._dataConverter.FromV4ToV3<V3.CDomain>(domain_V4);
				return domain;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Domain-scoped; reads the domain directly from the database after the rights check.
		/// </summary>
		[WebMethod(Description = "Get domain from guid", EnableSession = true)]
		public V3.CDomain TWS_GetDomain(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CDomain domain_V4 = CContext.Database.Queryable<CDomain>().FirstOrDefault(d => d.Guid == guidDomain);
				V3.CDomain domain = this._dataConverter.FromV4ToV3<V3.CDomain>(domain_V4);
				return domain;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// The company guid goes through the same check as a domain guid, so it passes when it is
		/// in the session's company list or when the user is a super user.
		/// </summary>
		[WebMethod(Description = "Get company's domains", EnableSession = true)]
		public V3.CDomain[] TWS_GetDomainsByCompany(string guidCompany)
		{
			try
			{
				checkAuthentication(guidCompany);
				CDomain[] domains_V4 = this._adminClient.TWS_GetDomainsByCompany(guidCompany);
				V3.CDomain[] domains = this._dataConverter.FromV4ToV3<V3.CDomain>(domains_V4);
				return domains;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Returns 0 when authentication or the delete throws, unlike most deletes here, which
		/// return -10.
		/// </summary>
		[WebMethod(Description = "Delete domain", EnableSession = true)]
		public int TWS_DeleteDomain(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				int result = this._adminClient.TWS_DeleteDomains(new string[] { guidDomain });
                return result;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return 0;
			}
		}

		/// <summary>
		/// Every guid is checked before anything is deleted, so one unauthorized domain aborts the
		/// whole batch. An empty array runs no check and forwards the empty array; a null array
		/// throws in the loop and returns 0.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeleteDomains(string[] guidsDomains)
		{
			try
			{
				foreach (string guidDomain in guidsDomains)
				{
					checkAuthentication(guidDomain);
				}
				int result = this._adminClient.TWS_DeleteDomains(guidsDomains);
                return result;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return 0;
			}
		}

		#endregion

		#region Applications

		/// <summary>
		/// Super-user only; saves the converted application and returns the saved state converted
		/// back.
		/// </summary>
		[WebMethod(Description = "Create an application", EnableSession = true)]
		public V3.CApplication TWS_CreateApplication(V3.CApplication application)
		{
			try
			{
				checkAuthentication(true);
				CApplication application_V4 = this._dataConverter.FromV3ToV4<CApplication>(application);
				application_V4 = this._adminClient.TWS_SaveApplication(application_V4);
				application = this._dataConverter.FromV4ToV3<V3.CApplication>(application_V4);
				return application;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Needs login only; reads the application directly from the database by guid.
		/// </summary>
		[WebMethod(Description = "Get an application", EnableSession = true)]
		public V3.CApplication TWS_GetApplication(string guidApplication)
		{
			try
			{
				checkAuthentication();
				CApplication application_V4 = CContext.Database.Queryable<CApplication>().FirstOrDefault(a => a.Guid == guidApplication);
				V3.CApplication application = this._dataConverter.FromV4ToV3<V3.CApplication>(application_V4);
				return application;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Lists applications through the V4 service and converts them; null on error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CApplication[] TWS_GetAllApplications()
		{
			try
			{
				CApplication[] applications_V4 = this._adminClient.TWS_GetAllApplications();
				V3.CApplication[] applications = this._dataConverter.FromV4ToV3<V3.CApplication>(applications_V4);
				return applications;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Same super-user save path as TWS_CreateApplication.
		/// </summary>
		[WebMethod(Description = "Update an application", EnableSession = true)]
		public V3.CApplication TWS_UpdateApplication(V3.CApplication application)
		{
			try
			{
				checkAuthentication(true);
				return this.TWS_CreateApplication(application);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Super-user only; returns 0 when an exception occurs.
		/// </summary>
		[WebMethod(Description = "Delete an application", EnableSession = true)]
		public int TWS_DeleteApplication(string guidApplication)
		{
			try
			{
				checkAuthentication(true);
				return this._adminClient.TWS_DeleteApplications(new string[] { guidApplication });
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return 0;
			}
		}

		/// <summary>
		/// Needs login only; the short-name lookup is done by the V4 service.
		/// </summary>
		[WebMethod(Description = "Get an application by its short name", EnableSession = true)]
		public V3.CApplication TWS_GetApplicationByShortName(string shortName)
		{
			try
			{
				checkAuthentication();
				CApplication application_V4 = this._adminClient.TWS_GetApplicationByShortName(shortName);
				V3.CApplication application = this._dataConverter.FromV4ToV3<V3.CApplication>(application_V4);
				return application;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		#endregion

		#region PbxLinkVtiXml

		/// <summary>
		/// Finds the first link whose Ip string equals the argument exactly and returns its domain
		/// guid, or null when none matches or the query throws.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public string TWS_GetDomainByPbxIp(string pbxIp)
		{
			try
			{
				return CContext.Database.Queryable<CPbxLink>()
					.Where(pbx => pbx.Ip == pbxIp)
					.Select(pbx => pbx.DomainGuid)
					.FirstOrDefault();
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// All link flavours are stored as the single V4 CPbxLink type, so PbxType and Protocol are
		/// forced after conversion and override whatever the converter produced, marking the record
		/// as a VTI link.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CPbxLinkVtiXml TWS_CreatePbxLinkVtiXml(V3.CPbxLinkVtiXml pbxLinkVtiXml)
		{
			try
			{
				checkAuthentication();
				CPbxLink pbxLink_V4 = this._dataConverter.FromV3ToV4<CPbxLink>(pbxLinkVtiXml);
				pbxLink_V4.PbxType = EPbxType.Type3;
				pbxLink_V4.Protocol = EProtocol.VTI;
				pbxLink_V4 = this._adminClient.TWS_SavePbxLink(pbxLink_V4);
				pbxLinkVtiXml = this._dataConverter.FromV4ToV3<V3.CPbxLinkVtiXml>(pbxLink_V4);
				return pbxLinkVtiXml;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Loads any link by guid regardless of its protocol and converts it into the VtiXml shape.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CPbxLinkVtiXml TWS_GetPbxLinkVtiXml(string guidPbxLinkVtiXml)
		{
			try
			{
				checkAuthentication();
				CPbxLink pbxLink_V4 = CContext.Database.Queryable<CPbxLink>().FirstOrDefault(pbx => pbx.Guid == guidPbxLinkVtiXml);
				V3.CPbxLinkVtiXml pbxLink = this._dataConverter.FromV4ToV3<V3.CPbxLinkVtiXml>(pbxLink_V4);
				return pbxLink;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Same save path as TWS_CreatePbxLinkVtiXml, so the type and protocol are forced again on
		/// update.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CPbxLinkVtiXml TWS_UpdatePbxLinkVtiXml(V3.CPbxLinkVtiXml pbxLinkVtiXml)
		{
			try
			{
				checkAuthentication();
				return this.TWS_CreatePbxLinkVtiXml(pbxLinkVtiXml);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Deletes through the shared link batch delete, which serves every link flavour; -10 on
		/// error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeletePbxLinkVtiXml(string guidPbxLinkVtiXml)
		{
			try
			{
				checkAuthentication();
				return this._adminClient.TWS_DeletePbxLinks(new string[] { guidPbxLinkVtiXml });
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Domain-scoped; returns the domain's links whose protocol is VTI.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CPbxLinkVtiXml[] TWS_GetAllPbxLinksVtiXmlByDomain(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CPbxLink[] pbxLinks_V4 = this._adminClient.TWS_GetPbxLinksByProtocol(guidDomain, EProtocol.VTI);
				V3.CPbxLinkVtiXml[] pbxLinks = this._dataConverter.FromV4ToV3<V3.CPbxLinkVtiXml>(pbxLinks_V4);
				return pbxLinks;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
        }

        #endregion

        #region PbxLinkVtiXmlMedia

        /// <summary>
        /// Forces the same PbxType and VTI protocol as the VtiXml create, so both flavours are
        /// stored identically and differ only in the V3 shape returned.
        /// </summary>
        [WebMethod(EnableSession = true)]
		public V3.CPbxLinkVtiXmlMedia TWS_CreatePbxLinkVtiXmlMedia(V3.CPbxLinkVtiXmlMedia pbxLinkVtiXmlMedia)
		{
			try
			{
				checkAuthentication();
				CPbxLink pbxLink_V4 = this._dataConverter.FromV3ToV4<CPbxLink>(pbxLinkVtiXmlMedia);
				pbxLink_V4.PbxType = EPbxType.Type3;
				pbxLink_V4.Protocol = EProtocol.VTI;
				pbxLink_V4 = this._adminClient.TWS_SavePbxLink(pbxLink_V4);
				pbxLinkVtiXmlMedia = this._dataConverter.FromV4ToV3<V3.CPbxLinkVtiXmlMedia>(pbxLink_V4);
				return pbxLinkVtiXmlMedia;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Loads any link by guid regardless of protocol and converts it into the VtiXmlMedia
		/// shape.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CPbxLinkVtiXmlMedia TWS_GetPbxLinkVtiXmlMedia(string guidPbxLinkVtiXmlMedia)
		{
			try
			{
				checkAuthentication();
				CPbxLink pbxLink_V4 = CContext.Database.Queryable<CPbxLink>().FirstOrDefault(pbx => pbx.Guid == guidPbxLinkVtiXmlMedia);
				V3.CPbxLinkVtiXmlMedia pbxLink = this._dataConverter.FromV4ToV3<V3.CPbxLinkVtiXmlMedia>(pbxLink_V4);
				return pbxLink;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Same save path as TWS_CreatePbxLinkVtiXmlMedia.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CPbxLinkVtiXmlMedia TWS_UpdatePbxLinkVtiXmlMedia(V3.CPbxLinkVtiXmlMedia pbxLinkVtiXmlMedia)
		{
			try
			{
				checkAuthentication();
				return this.TWS_CreatePbxLinkVtiXmlMedia(pbxLinkVtiXmlMedia);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Uses the shared link batch delete; -10 on error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeletePbxLinkVtiXmlMedia(string guidPbxLinkVtiXmlMedia)
		{
			try
			{
				checkAuthentication();
				return this._adminClient.TWS_DeletePbxLinks(new string[] { guidPbxLinkVtiXmlMedia });
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

        /// <summary>
        /// Queries the same VTI protocol as the VtiXml list, so both methods return the same set of
        /// links, each in its own V3 shape.
        /// </summary>
        [WebMethod(EnableSession = true)]
		public V3.CPbxLinkVtiXmlMedia[] TWS_GetAllPbxLinksVtiXmlMediaByDomain(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CPbxLink[] pbxLinks_V4 = this._adminClient.TWS_GetPbxLinksByProtocol(guidDomain, EProtocol.VTI);
				V3.CPbxLinkVtiXmlMedia[] pbxLinks = this._dataConverter.FromV4ToV3<V3.CPbxLinkVtiXmlMedia>(pbxLinks_V4);
				return pbxLinks;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

        #endregion

        #region PbxLinkCsta

		/// <summary>
		/// Only the protocol is forced to CSTA here; PbxType keeps whatever the converter set.
		/// </summary>
		[WebMethod(EnableSession = true)]
        public V3.CPbxLinkCsta TWS_CreatePbxLinkCsta(V3.CPbxLinkCsta PbxLinkCsta)
        {
			try
			{
				checkAuthentication();
				CPbxLink PbxLink_V4 = this._dataConverter.FromV3ToV4<CPbxLink>(PbxLinkCsta);
				PbxLink_V4.Protocol = EProtocol.CSTA;
				PbxLink_V4 = this._adminClient.TWS_SavePbxLink(PbxLink_V4);
				PbxLinkCsta = this._dataConverter.FromV4ToV3<V3.CPbxLinkCsta>(PbxLink_V4);
				return PbxLinkCsta;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Loads any link by guid and converts it into the CSTA shape without checking its
		/// protocol.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CPbxLinkCsta TWS_GetPbxLinkCsta(string guidPbxLinkCsta)
		{
			try
			{
				checkAuthentication();
				CPbxLink PbxLink_V4 = CContext.Database.Queryable<CPbxLink>().FirstOrDefault(pbx => pbx.Guid == guidPbxLinkCsta);
				V3.CPbxLinkCsta PbxLinkCsta = this._dataConverter.FromV4ToV3<V3.CPbxLinkCsta>(PbxLink_V4);
				return PbxLinkCsta;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Same save path as TWS_CreatePbxLinkCsta, so the protocol is forced again.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CPbxLinkCsta TWS_UpdatePbxLinkCsta(V3.CPbxLinkCsta PbxLinkCsta)
		{
			try
			{
				checkAuthentication();
				return this.TWS_CreatePbxLinkCsta(PbxLinkCsta);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Shared link batch delete; -10 on error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeletePbxLinkCsta(string guidPbxLinkCsta)
		{
			try
			{
				checkAuthentication();
				return this._adminClient.TWS_DeletePbxLinks(new string[] { guidPbxLinkCsta });
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Domain-scoped; returns the domain's links filtered on the CSTA protocol.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CPbxLinkCsta[] TWS_GetAllPbxLinksCstaByDomain(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CPbxLink[] pbxLinks_V4 = this._adminClient.TWS_GetPbxLinksByProtocol(guidDomain, EProtocol.CSTA);
				V3.CPbxLinkCsta[] pbxLinks = this._dataConverter.FromV4ToV3<V3.CPbxLinkCsta>(pbxLinks_V4);
				return pbxLinks;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		#endregion

		#region PbxLinkSip

		/// <summary>
		/// Only the protocol is forced, to SipV3; PbxType comes from the converter.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CPbxLinkSip TWS_CreatePbxLinkSip(V3.CPbxLinkSip pbxLinkSip)
		{
			try
			{
				checkAuthentication();
				CPbxLink PbxLink_V4 = this._dataConverter.FromV3ToV4<CPbxLink>(pbxLinkSip);
				PbxLink_V4.Protocol = EProtocol.SipV3;
				PbxLink_V4 = this._adminClient.TWS_SavePbxLink(PbxLink_V4);
				pbxLinkSip = this._dataConverter.FromV4ToV3<V3.CPbxLinkSip>(PbxLink_V4);
				return pbxLinkSip;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Loads any link by guid and converts it into the SIP shape.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CPbxLinkSip TWS_GetPbxLinkSip(string guidPbxLinkSip)
		{
			try
			{
				checkAuthentication();
				CPbxLink PbxLink_V4 = CContext.Database.Queryable<CPbxLink>().FirstOrDefault(pbx => pbx.Guid == guidPbxLinkSip);
				V3.CPbxLinkSip pbxLinkSip = this._dataConverter.FromV4ToV3<V3.CPbxLinkSip>(PbxLink_V4);
				return pbxLinkSip;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Same save path as TWS_CreatePbxLinkSip.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CPbxLinkSip TWS_UpdatePbxLinkSip(V3.CPbxLinkSip pbxLinkSip)
		{
			try
			{
				checkAuthentication();
				return this.TWS_CreatePbxLinkSip(pbxLinkSip);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Shared link batch delete; -10 on error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeletePbxLinkSip(string guidPbxLinkSip)
		{
			try
			{
				checkAuthentication();
				return this._adminClient.TWS_DeletePbxLinks(new string[] { guidPbxLinkSip });
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Domain-scoped; filters the domain's links on SipV3.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CPbxLinkSip[] TWS_GetPbxLinksSipByDomain(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CPbxLink[] pbxLinks_V4 = this._adminClient.TWS_GetPbxLinksByProtocol(guidDomain, EProtocol.SipV3);
				V3.CPbxLinkSip[] pbxLinks = this._dataConverter.FromV4ToV3<V3.CPbxLinkSip>(pbxLinks_V4);
				return pbxLinks;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		#endregion

		#region PbxLinkAscotel

		/// <summary>
		/// Forces PbxType Type7 and the protocol enum member set below, overriding the converter's
		/// values.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CPbxLinkAscotel TWS_CreatePbxLinkAscotel(V3.CPbxLinkAscotel pbxLinkAscotel)
		{
			try
			{
				checkAuthentication();
				CPbxLink pbxLink_V4 = this._dataConverter.FromV3ToV4<CPbxLink>(pbxLinkAscotel);
				pbxLink_V4.PbxType = EPbxType.Type7;
				pbxLink_V4.Protocol = EProtocol.Atcom;
				pbxLink_V4 = this._adminClient.TWS_SavePbxLink(pbxLink_V4);
				V3.CPbxLinkAscotel pbxLink = this._dataConverter.FromV4ToV3<V3.CPbxLinkAscotel>(pbxLink_V4);
				return pbxLink;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Loads any link by guid and converts it into this flavour's shape.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CPbxLinkAscotel TWS_GetPbxLinkAscotel(string guidPbxLinkAscotel)
		{
			try
			{
				checkAuthentication();
				CPbxLink PbxLink_V4 = CContext.Database.Queryable<CPbxLink>().FirstOrDefault(pbx => pbx.Guid == guidPbxLinkAscotel);
				V3.CPbxLinkAscotel PbxLinkAscotel = this._dataConverter.FromV4ToV3<V3.CPbxLinkAscotel>(PbxLink_V4);
				return PbxLinkAscotel;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Same save path as the create method above, so the type and protocol are forced again.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CPbxLinkAscotel TWS_UpdatePbxLinkAscotel(V3.CPbxLinkAscotel pbxLinkAscotel)
		{
			try
			{
				checkAuthentication();
				return this.TWS_CreatePbxLinkAscotel(pbxLinkAscotel);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Shared link batch delete; -10 on error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeletePbxLinkAscotel(string guidPbxLinkAscotel)
		{
			try
			{
				checkAuthentication();
				return this._adminClient.TWS_DeletePbxLinks(new string[] { guidPbxLinkAscotel });
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Domain-scoped; lists links filtered on the same protocol member the create forces.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CPbxLinkAscotel[] TWS_GetPbxLinksAscotelByDomain(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CPbxLink[] pbxLinks_V4 = this._adminClient.TWS_GetPbxLinksByProtocol(guidDomain, EProtocol.Atcom);
				V3.CPbxLinkAscotel[] pbxLinks = this._dataConverter.FromV4ToV3<V3.CPbxLinkAscotel>(pbxLinks_V4);
				return pbxLinks;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		#endregion

		#region PbxLinkTelenor

		/// <summary>
		/// This flavour lives in its own V4 entity type rather than in CPbxLink, so it is read from
		/// that type's table by guid.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CPbxLinkTelenor TWS_GetPbxLinkTelenor(string guidPbxLinkTelenor)
		{
			try
			{
				checkAuthentication();
				CTelenorLink telenorLink = CContext.Database.Queryable<CTelenorLink>().FirstOrDefault(tl => tl.Guid == guidPbxLinkTelenor);
				V3.CPbxLinkTelenor pbxLink = this._dataConverter.FromV4ToV3<V3.CPbxLinkTelenor>(telenorLink);
				return pbxLink;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Saves through its own V4 operation; no type or protocol is forced.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CPbxLinkTelenor TWS_CreatePbxLinkTelenor(V3.CPbxLinkTelenor PbxLinkTelenor)
		{
			try
			{
				checkAuthentication();
				CTelenorLink PbxLink_V4 = this._dataConverter.FromV3ToV4<CTelenorLink>(PbxLinkTelenor);
				PbxLink_V4 = this._adminClient.TWS_SaveTelenorLink(PbxLink_V4);
				PbxLinkTelenor = this._dataConverter.FromV4ToV3<V3.CPbxLinkTelenor>(PbxLink_V4);
				return PbxLinkTelenor;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Same save path as the create method above.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CPbxLinkTelenor TWS_UpdatePbxLinkTelenor(V3.CPbxLinkTelenor PbxLinkTelenor)
		{
			try
			{
				checkAuthentication();
				return this.TWS_CreatePbxLinkTelenor(PbxLinkTelenor);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Uses this flavour's own batch delete, not the shared link delete; -10 on error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeletePbxLinkTelenor(string guidPbxLinkTelenor)
		{
			try
			{
				checkAuthentication();
				return this._adminClient.TWS_DeleteTelenorLinks(new string[] { guidPbxLinkTelenor });
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Domain-scoped; lists the domain's records of this entity type through the V4 service.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CPbxLinkTelenor[] TWS_GetAllPbxLinksTelenorByDomain(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CTelenorLink[] pbxLinks_V4 = this._adminClient.TWS_GetTelenorLinksByDomain(guidDomain);
				V3.CPbxLinkTelenor[] pbxLinks = this._dataConverter.FromV4ToV3<V3.CPbxLinkTelenor>(pbxLinks_V4);
				return pbxLinks;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		#endregion

		#region IntelligateDirectoryServers

		/// <summary>
		/// Needs login only; converts the directory server, saves it through its own V4 operation
		/// and returns the saved state.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CDirectoryServerIntelligate TWS_CreateDirectoryServerIntelligate(V3.CDirectoryServerIntelligate directoryServerIntelligate)
		{
			try
			{
				checkAuthentication();
				CDirectoryServerIntelligate directoryServerIntelligate_V4 = this._dataConverter.FromV3ToV4<CDirectoryServerIntelligate>(directoryServerIntelligate);
				directoryServerIntelligate_V4 = this._adminClient.TWS_SaveDirectoryServerIntelligate(directoryServerIntelligate_V4);
				directoryServerIntelligate = this._dataConverter.FromV4ToV3<V3.CDirectoryServerIntelligate>(directoryServerIntelligate_V4);
				return directoryServerIntelligate;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Reads the directory server straight from the database by guid.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CDirectoryServerIntelligate TWS_GetDirectoryServerIntelligate(string guidDirectoryServerIntelligate)
		{
			try
			{
				checkAuthentication();
				CDirectoryServerIntelligate directoryServerIntelligate_V4 = CContext.Database.Queryable<CDirectoryServerIntelligate>().FirstOrDefault(dsi => dsi.Guid == guidDirectoryServerIntelligate);
				V3.CDirectoryServerIntelligate directoryServerIntelligate = this._dataConverter.FromV4ToV3<V3.CDirectoryServerIntelligate>(directoryServerIntelligate_V4);
				return directoryServerIntelligate;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Same save path as the create method above.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CDirectoryServerIntelligate TWS_UpdateDirectoryServerIntelligate(V3.CDirectoryServerIntelligate directoryServerIntelligate)
		{
			try
			{
				checkAuthentication();
				return this.TWS_CreateDirectoryServerIntelligate(directoryServerIntelligate);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Single-guid form of this server type's batch delete; -10 on error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeleteDirectoryServerIntelligate(string guidDirectoryServerIntelligate)
		{
			try
			{
				checkAuthentication();
				return this._adminClient.TWS_DeleteDirectoryServersIntelligate(new string[] { guidDirectoryServerIntelligate });
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Domain-scoped listing through the V4 service.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CDirectoryServerIntelligate[] TWS_GetDirectoryServersIntelligateByDomain(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CDirectoryServerIntelligate[] directoryServersIntelligate_V4 = this._adminClient.TWS_GetDirectoryServersIntelligateByDomain(guidDomain);
				V3.CDirectoryServerIntelligate[] directoryServersIntelligate = this._dataConverter.FromV4ToV3<V3.CDirectoryServerIntelligate>(directoryServersIntelligate_V4);
				return directoryServersIntelligate;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		#endregion

		#region DirectoryServerA5000

		/// <summary>
		/// Needs login only; converts, saves through this server type's own V4 operation and
		/// converts back.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CDirectoryServerA5000 TWS_CreateDirectoryServerA5000(V3.CDirectoryServerA5000 directoryServerA5000)
		{
			try
			{
				checkAuthentication();
				CDirectoryServerA5000 directoryServerA5000_V4 = this._dataConverter.FromV3ToV4<CDirectoryServerA5000>(directoryServerA5000);
				directoryServerA5000_V4 = this._adminClient.TWS_SaveDirectoryServerA5000(directoryServerA5000_V4);
				directoryServerA5000 = this._dataConverter.FromV4ToV3<V3.CDirectoryServerA5000>(directoryServerA5000_V4);
				return directoryServerA5000;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Reads the directory server straight from the database by guid.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CDirectoryServerA5000 TWS_GetDirectoryServerA5000(string guidDirectoryServerA5000)
		{
			try
			{
				checkAuthentication();
				CDirectoryServerA5000 directoryServerA5000_V4 = CContext.Database.Queryable<CDirectoryServerA5000>().FirstOrDefault(ds => ds.Guid == guidDirectoryServerA5000);
				V3.CDirectoryServerA5000 directoryServerA5000 = this._dataConverter.FromV4ToV3<V3.CDirectoryServerA5000>(directoryServerA5000_V4);
				return directoryServerA5000;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Same save path as the create method above.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CDirectoryServerA5000 TWS_UpdateDirectoryServerA5000(V3.CDirectoryServerA5000 directoryServerA5000)
		{
			try
			{
				checkAuthentication();
				return this.TWS_CreateDirectoryServerA5000(directoryServerA5000);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Single-guid form of the batch delete; -10 on error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeleteDirectoryServerA5000(string guidDirectoryServerA5000)
		{
			try
			{
				checkAuthentication();
				return this._adminClient.TWS_DeleteDirectoryServersA5000(new string[] { guidDirectoryServerA5000 });
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Domain-scoped listing through the V4 service.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CDirectoryServerA5000[] TWS_GetDirectoryServersA5000ByDomain(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CDirectoryServerA5000[] directoryServersA5000_V4 = this._adminClient.TWS_GetDirectoryServersA5000ByDomain(guidDomain);
				V3.CDirectoryServerA5000[] directoryServersA5000 = this._dataConverter.FromV4ToV3<V3.CDirectoryServerA5000>(directoryServersA5000_V4);
				return directoryServersA5000;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		#endregion

		#region RCC - Call Recording Center

		/// <summary>
		/// Needs login only; saves the converted connection and returns the saved state, or null on
		/// failure.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CRccConnection TWS_CreateRccConnection(V3.CRccConnection rccConnection)
		{
			try
			{
				checkAuthentication();
				CRccConnection rccConnection_V4 = this._dataConverter.FromV3ToV4<CRccConnection>(rccConnection);
				rccConnection_V4 = this._adminClient.TWS_SaveRccConnection(rccConnection_V4);
				rccConnection = this._dataConverter.FromV4ToV3<V3.CRccConnection>(rccConnection_V4);
				return rccConnection;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Reads the connection straight from the database by guid.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CRccConnection TWS_GetRccConnection(string guidRccConnection)
		{
			try
			{
				checkAuthentication();
				CRccConnection rccConnection_V4 = CContext.Database.Queryable<CRccConnection>().FirstOrDefault(rcc => rcc.Guid == guidRccConnection);
				V3.CRccConnection rccConnection = this._dataConverter.FromV4ToV3<V3.CRccConnection>(rccConnection_V4);
				return rccConnection;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Same save path as TWS_CreateRccConnection.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CRccConnection TWS_UpdateRccConnection(V3.CRccConnection rccConnection)
		{
			try
			{
				checkAuthentication();
				return this.TWS_CreateRccConnection(rccConnection);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Single-guid form of the batch delete; -10 on error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeleteRccConnection(string guidRccConnection)
		{
			try
			{
				checkAuthentication();
				return this._adminClient.TWS_DeleteRccConnections(new string[] { guidRccConnection });
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Domain-scoped listing through the V4 service.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CRccConnection[] TWS_GetRccConnectionsByDomain(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CRccConnection[] rccConnections_V4 = this._adminClient.TWS_GetRccConnectionsByDomain(guidDomain);
				V3.CRccConnection[] rccConnections = this._dataConverter.FromV4ToV3<V3.CRccConnection>(rccConnections_V4);
				return rccConnections;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		#endregion

		#region Calls Groups

		/// <summary>
		/// Devices arrive as a separate SOAP argument and are attached to the group before
		/// conversion so that they are saved with it.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CIntercomGroup TWS_CreateIntercomGroup(V3.CIntercomGroup intercomGroup, V3.CDevice[] devices)
		{
			try
			{
				checkAuthentication();
				intercomGroup.Devices = devices;
				CIntercomGroup intercomGroup_V4 = this._dataConverter.FromV3ToV4<CIntercomGroup>(intercomGroup);
				intercomGroup_V4 = this._adminClient.TWS_SaveIntercomGroup(intercomGroup_V4);
				intercomGroup = this._dataConverter.FromV4ToV3<V3.CIntercomGroup>(intercomGroup_V4);
				return intercomGroup;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Reads the intercom group straight from the database by guid.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CIntercomGroup TWS_GetIntercomGroup(string guidIntercomGroup)
		{
			try
			{
				checkAuthentication();
				CIntercomGroup intercomGroup_V4 = CContext.Database.Queryable<CIntercomGroup>().FirstOrDefault(ig => ig.Guid == guidIntercomGroup);
				V3.CIntercomGroup intercomGroup = this._dataConverter.FromV4ToV3<V3.CIntercomGroup>(intercomGroup_V4);
				return intercomGroup;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Same save path as TWS_CreateIntercomGroup, devices included.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CIntercomGroup TWS_UpdateIntercomGroup(V3.CIntercomGroup intercomGroup, V3.CDevice[] devices)
		{
			try
			{
				checkAuthentication();
				return this.TWS_CreateIntercomGroup(intercomGroup, devices);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Single-guid form of the batch delete; -10 on error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeleteIntercomGroup(string guidIntercomGroup)
		{
			try
			{
				checkAuthentication();
				return this._adminClient.TWS_DeleteIntercomGroups(new string[] { guidIntercomGroup });
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Forwards the whole guid array in one V4 call.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeleteIntercomGroups(string[] guidsIntercomGroups)
		{
			try
			{
				checkAuthentication();
				return this._adminClient.TWS_DeleteIntercomGroups(guidsIntercomGroups);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Domain-scoped listing through the V4 service.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CIntercomGroup[] TWS_GetAllIntercomGroupsByDomain(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CIntercomGroup[] intercomGroups_V4 = this._adminClient.TWS_GetIntercomGroupsByDomain(guidDomain);
				V3.CIntercomGroup[] intercomGroups = this._dataConverter.FromV4ToV3<V3.CIntercomGroup>(intercomGroups_V4);
				return intercomGroups;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		#endregion

		#region DialingPlan

		/// <summary>
		/// The rules arrive as a separate argument and are attached to the plan before conversion,
		/// so the plan and its rules are saved together.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CDialingPlan TWS_CreateDialingPlan(V3.CDialingPlan dialingPlan, V3.CDialingPlanRule[] dialingPlanRules)
		{
			try
			{
				checkAuthentication();
				dialingPlan.DialingPlanRulesList = dialingPlanRules;
				CDialingPlan dialingPlan_V4 = this._dataConverter.FromV3ToV4<CDialingPlan>(dialingPlan);
				dialingPlan_V4 = this._adminClient.TWS_SaveDialingPlan(dialingPlan_V4);
				dialingPlan = this._dataConverter.FromV4ToV3<V3.CDialingPlan>(dialingPlan_V4);
				return dialingPlan;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Reads the plan straight from the database by guid; TWS_CreateDialingPlanRule also relies
		/// on this method.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CDialingPlan TWS_GetDialingPlan(string guidDialingPlan)
		{
			try
			{
				checkAuthentication();
				CDialingPlan dialingPlan_V4 = CContext.Database.Queryable<CDialingPlan>().FirstOrDefault(dp => dp.Guid == guidDialingPlan);
				V3.CDialingPlan dialingPlan = this._dataConverter.FromV4ToV3<V3.CDialingPlan>(dialingPlan_V4);
				return dialingPlan;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Same save path as TWS_CreateDialingPlan, rules included.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CDialingPlan TWS_UpdateDialingPlan(V3.CDialingPlan dialingPlan, V3.CDialingPlanRule[] dialingPlanRules)
		{
			try
			{
				checkAuthentication();
				return this.TWS_CreateDialingPlan(dialingPlan, dialingPlanRules);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Single-guid form of the batch delete; -10 on error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeleteDialingPlan(string guidDialingPlan)
		{
			try
			{
				checkAuthentication();
				return this._adminClient.TWS_DeleteDialingPlans(new string[] { guidDialingPlan });
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// A domain has one plan here: the V4 service returns a single plan, not an array.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CDialingPlan TWS_GetDialingPlanByDomain(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CDialingPlan dialingPlan_V4 = this._adminClient.TWS_GetDialingPlanByDomain(guidDomain);
				V3.CDialingPlan dialingPlan = this._dataConverter.FromV4ToV3<V3.CDialingPlan>(dialingPlan_V4);
				return dialingPlan;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Normalizes through the in-process dialing-plan controller rather than the V4 proxy; the
		/// number, type and direction are passed as given, and any exception returns null.
		/// </summary>
		[WebMethod(Description = "Normalize phone number", EnableSession = true)]
		public string TWS_NormalizeNumberByDomain(string guidDomain, string szTo, EDialingPlanRuleType type, EDialingPlanRuleDirection direction)
		{
			try
			{
				string normalized = CContext.Controllers.DialingPlan.NormalizeNumber(guidDomain, szTo, type, direction, false);
				return normalized;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		#endregion

		#region DialingPlanRule

		/// <summary>
		/// Adds or replaces one rule by loading its plan, editing the V3 rule list and saving the
		/// whole plan. Direction and type come from the arguments and override those carried by the
		/// rule.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CDialingPlanRule TWS_CreateDialingPlanRule(V3.CDialingPlanRule dialingPlanRule, string guidDialingPlan, EDialingPlanRuleDirection direction, EDialingPlanRuleType type)
		{
			try
			{
				checkAuthentication();
				dialingPlanRule.Direction = direction;
				dialingPlanRule.Type = type;
				// TWS_GetDialingPlan catches its own errors and returns null; a null plan then
				// throws on the next line, which this method's catch turns into null.
				V3.CDialingPlan dialingPlan = this.TWS_GetDialingPlan(guidDialingPlan);
				if (dialingPlan.DialingPlanRules == null)
				{
					dialingPlan.DialingPlanRules = new List<V3.CDialingPlanRule>();
				}
				// A blank guid means a new rule, which gets a fresh lower-case guid; otherwise any
				// rule already holding that guid is replaced.
				if (string.IsNullOrWhiteSpace(dialingPlanRule.Guid))
				{
					dialingPlanRule.Guid = System.Guid.NewGuid().ToString().ToLower();
				}
				else
				{
					// Only the first rule with that guid is removed, and the new copy is appended,
					// so an update moves the rule to the end: rules [A,B,C] with B updated become
					// [A,C,B].
					V3.CDialingPlanRule existingDialingPlanRule = dialingPlan.DialingPlanRules.Where(dp => dp.Guid == dialingPlanRule.Guid).FirstOrDefault();
					if (existingDialingPlanRule != null)
					{
						dialingPlan.DialingPlanRules.Remove(existingDialingPlanRule);
					}
				}
				dialingPlan.DialingPlanRules.Add(dialingPlanRule);
				// The whole plan is converted and saved; the method returns the input rule with
				// its guid, not data read back from the service.
				CDialingPlan dialingPlan_V4 = this._dataConverter.FromV3ToV4<CDialingPlan>(dialingPlan);
				this._adminClient.TWS_SaveDialingPlan(dialingPlan_V4);
				return dialingPlanRule;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Locates the plan that holds a rule with this guid and reapplies the rule through
		/// TWS_CreateDialingPlanRule, keeping the rule's own direction and type; null when no plan
		/// holds it.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CDialingPlanRule TWS_UpdateDialingPlanRule(V3.CDialingPlanRule dialingPlanRule)
		{
			try
			{
				checkAuthentication();
				CDialingPlan dialingPlan_V4 = CContext.Database.Queryable<CDialingPlan>().Where(dp => dp.DialingPlanRules.Any(dpr => dpr.Guid == dialingPlanRule.Guid)).FirstOrDefault();
				if (dialingPlan_V4 != null)
				{
					V3.CDialingPlanRule result = this.TWS_CreateDialingPlanRule(dialingPlanRule, dialingPlan_V4.Guid, dialingPlanRule.Direction, dialingPlanRule.Type);
					return result;
				}
				return null;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Removes the rule from its plan and saves the plan; 0 is returned both on success and
		/// when no plan or rule matches, and -10 only on an exception.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeleteDialingPlanRule(string guidDialingPlanRule)
		{
			try
			{
				checkAuthentication();
				CDialingPlan dialingPlan_V4 = CContext.Database.Queryable<CDialingPlan>().Where(dp => dp.DialingPlanRules.Any(dpr => dpr.Guid == guidDialingPlanRule)).FirstOrDefault();
				if (dialingPlan_V4 != null)
				{
					CDialingPlanRule dialingPlanRule = dialingPlan_V4.DialingPlanRules.Where(dpr => dpr.Guid == guidDialingPlanRule).FirstOrDefault();
					if (dialingPlanRule != null)
					{
						dialingPlan_V4.DialingPlanRules.Remove(dialingPlanRule);
						// Saved through the in-process dialing-plan controller rather than the V4
						// proxy used by the other rule methods.
						CContext.Controllers.DialingPlan.Save(dialingPlan_V4);
					}
				}
				return 0;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Reads its inputs from the raw HTTP request instead of SOAP arguments: guidDomain and
		/// type from the request parameters, and the CSV from the first uploaded file, so callers
		/// must send a multipart form post.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_ImportDialingPlanRules()
		{
			try
			{
				string guidDomain = HttpContext.Current.Request.Params["guidDomain"];
				// The domain right is checked before the type is parsed or the file is read, so an
				// unauthorized call returns -1 without touching the upload.
				checkAuthentication(guidDomain);
				// Enum.Parse accepts a member name in matching case or a numeric string; a missing
				// parameter throws and returns -1.
				EDialingPlanRuleType type = (EDialingPlanRuleType)Enum.Parse(typeof(EDialingPlanRuleType), HttpContext.Current.Request.Params["type"]);
				// The entire upload is read into one string; a request with no file makes Files[0]
				// throw and the method returns -1.
				string csvContent = new System.IO.StreamReader(HttpContext.Current.Request.Files[0].InputStream).ReadToEnd();
				int result = this._adminClient.TWS_ImportDialingPlanRules(guidDomain, type, csvContent);
				return result;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -1;
			}
		}

		#endregion

		#region Queues

		/// <summary>
		/// Needs login only; saves the converted queue and returns the saved state.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CPhoneQueue TWS_CreatePhoneQueue(V3.CPhoneQueue phoneQueue)
		{
			try
			{
				checkAuthentication();
				CPhoneQueue phoneQueue_V4 = this._dataConverter.FromV3ToV4<CPhoneQueue>(phoneQueue);
				phoneQueue_V4 = this._adminClient.TWS_SavePhoneQueue(phoneQueue_V4);
				phoneQueue = this._dataConverter.FromV4ToV3<V3.CPhoneQueue>(phoneQueue_V4);
				return phoneQueue;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Reads the queue straight from the database by guid.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CPhoneQueue TWS_GetPhoneQueue(string guidPhoneQueue)
		{
			try
			{
				checkAuthentication();
				CPhoneQueue phoneQueue_V4 = CContext.Database.Queryable<CPhoneQueue>().FirstOrDefault(pq => pq.Guid == guidPhoneQueue);
				V3.CPhoneQueue phoneQueue = this._dataConverter.FromV4ToV3<V3.CPhoneQueue>(phoneQueue_V4);
				return phoneQueue;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Same save path as TWS_CreatePhoneQueue.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CPhoneQueue TWS_UpdatePhoneQueue(V3.CPhoneQueue phoneQueue)
		{
			try
			{
				checkAuthentication();
				return this.TWS_CreatePhoneQueue(phoneQueue);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Single-guid form of the batch delete; -10 on error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeletePhoneQueue(string guidPhoneQueue)
		{
			try
			{
				checkAuthentication();
				return this._adminClient.TWS_DeletePhoneQueues(new string[] { guidPhoneQueue });
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Forwards the whole guid array in one V4 call.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeletePhoneQueues(string[] guidsPhoneQueues)
		{
			try
			{
				checkAuthentication();
				return this._adminClient.TWS_DeletePhoneQueues(guidsPhoneQueues);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Domain-scoped listing through the V4 service.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CPhoneQueue[] TWS_GetAllPhoneQueuesByDomain(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CPhoneQueue[] phoneQueues_V4 = this._adminClient.TWS_GetPhoneQueuesByDomain(guidDomain);
				V3.CPhoneQueue[] phoneQueues = this._dataConverter.FromV4ToV3<V3.CPhoneQueue>(phoneQueues_V4);
				return phoneQueues;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Maps the integer to a protocol: 0 gives VTI; 1, 2 and 3 all give CSTA; any other value
		/// keeps the VTI default set below.
		/// </summary>
		[WebMethod(Description = "Gets the phone queue by supervision type<br />(0 -> VTI ; 1 -> CSTA ; 2 -> MITAI ; 3 -> CISCO)", EnableSession = true)]
		public V3.CPhoneQueue[] TWS_GetPhoneQueuesByProtocol(string guidDomain, int protocol)
		{
			try
			{
				checkAuthentication(guidDomain);
				CPhoneQueue[] phoneQueues_V4;
				EProtocol protocolEnum = EProtocol.VTI;
				if (protocol == 0)
				{
					protocolEnum = EProtocol.VTI;
				}
				if (protocol == 1)
				{
					protocolEnum = EProtocol.CSTA;
				}
				if (protocol == 2)
				{
					protocolEnum = EProtocol.CSTA;
				}
				if (protocol == 3)
				{
					protocolEnum = EProtocol.CSTA;
				}
				// Filters in the database on the domain and on the protocol of each queue's
				// device.
				phoneQueues_V4 = CContext.Database.Queryable<CPhoneQueue>()
					.Where(pq => pq.DomainGuid == guidDomain && pq.Device.Protocole == protocolEnum)
					.ToArray();
				V3.CPhoneQueue[] phoneQueues = this._dataConverter.FromV4ToV3<V3.CPhoneQueue>(phoneQueues_V4);
				return phoneQueues;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		#endregion

		#region Script

		/// <summary>
		/// Loads every script of the domain from the V4 service and picks the first whose
		/// application guid matches the one CTwsApplicationsGuids gives for the short name; null
		/// goes to the converter when none matches.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CScript TWS_GetScriptByApplicationShortName(string applicationShortName, string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				// The Where runs in memory over the returned array, so CTwsApplicationsGuids.Get
				// is called once per script.
				CScript script_V4 = this._adminClient.TWS_GetScriptsByDomain(guidDomain)
					.Where(s => s.ApplicationGuid == TWS_Constants.CTwsApplicationsGuids.Get(applicationShortName))
					.FirstOrDefault();
				V3.CScript script = this._dataConverter.FromV4ToV3<V3.CScript>(script_V4);
				return script;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Needs login only; saves the converted script and returns the saved state.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CScript TWS_CreateScript(V3.CScript script)
		{
			try
			{
				checkAuthentication();
				CScript script_V4 = this._dataConverter.FromV3ToV4<CScript>(script);
				script_V4 = this._adminClient.TWS_SaveScript(script_V4);
				script = this._dataConverter.FromV4ToV3<V3.CScript>(script_V4);
				return script;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Reads the script straight from the database by guid.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CScript TWS_GetScript(string guidScript)
		{
			try
			{
				checkAuthentication();
				CScript script_V4 = CContext.Database.Queryable<CScript>().FirstOrDefault(s => s.Guid == guidScript);
				V3.CScript script = this._dataConverter.FromV4ToV3<V3.CScript>(script_V4);
				return script;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Same save path as TWS_CreateScript.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CScript TWS_UpdateScript(V3.CScript script)
		{
			try
			{
				checkAuthentication();
				return this.TWS_CreateScript(script);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Single-guid form of the batch delete; -10 on error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeleteScript(string guidScript)
		{
			try
			{
				checkAuthentication();
				return this._adminClient.TWS_DeleteScripts(new string[] { guidScript });
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Forwards the whole guid array in one V4 call.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeleteScripts(string[] guidsScripts)
		{
			try
			{
				checkAuthentication();
				return this._adminClient.TWS_DeleteScripts(guidsScripts);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Domain-scoped listing through the V4 service; TWS_GetScriptByApplicationShortName
		/// filters the same list.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CScript[] TWS_GetAllScriptsByDomain(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CScript[] scripts_V4 = this._adminClient.TWS_GetScriptsByDomain(guidDomain);
				V3.CScript[] scripts = this._dataConverter.FromV4ToV3<V3.CScript>(scripts_V4);
				return scripts;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		#endregion

		#region EmailConfigurations

		/// <summary>
		/// Domain-scoped; the V4 service resolves the short name and domain to a single
		/// configuration.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CEmailConfiguration TWS_GetEmailConfigurationByApplicationShortName(string applicationShortName, string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CEmailConfiguration emailConfiguration_V4 = this._adminClient.TWS_GetEmailConfigurationByApplicationShortName(applicationShortName, guidDomain);
				V3.CEmailConfiguration emailConfiguration = this._dataConverter.FromV4ToV3<V3.CEmailConfiguration>(emailConfiguration_V4);
				return emailConfiguration;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Needs login only; saves the converted configuration and returns the saved state.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CEmailConfiguration TWS_CreateEmailConfiguration(V3.CEmailConfiguration emailConfiguration)
		{
			try
			{
				checkAuthentication();
				CEmailConfiguration emailConfiguration_V4 = this._dataConverter.FromV3ToV4<CEmailConfiguration>(emailConfiguration);
				emailConfiguration_V4 = this._adminClient.TWS_SaveEmailConfiguration(emailConfiguration_V4);
				emailConfiguration = this._dataConverter.FromV4ToV3<V3.CEmailConfiguration>(emailConfiguration_V4);
				return emailConfiguration;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Reads the configuration straight from the database by guid.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CEmailConfiguration TWS_GetEmailConfiguration(string guidEmailConfiguration)
		{
			try
			{
				checkAuthentication();
				CEmailConfiguration emailConfiguration_V4 = CContext.Database.Queryable<CEmailConfiguration>().FirstOrDefault(ec => ec.Guid == guidEmailConfiguration);
				V3.CEmailConfiguration emailConfiguration = this._dataConverter.FromV4ToV3<V3.CEmailConfiguration>(emailConfiguration_V4);
				return emailConfiguration;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Same save path as TWS_CreateEmailConfiguration.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CEmailConfiguration TWS_UpdateEmailConfiguration(V3.CEmailConfiguration emailConfiguration)
		{
			try
			{
				checkAuthentication();
				return this.TWS_CreateEmailConfiguration(emailConfiguration);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Single-guid form of the batch delete; -10 on error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeleteEmailConfiguration(string guidEmailConfiguration)
		{
			try
			{
				checkAuthentication();
				return this._adminClient.TWS_DeleteEmailConfigurations(new string[] { guidEmailConfiguration });
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Lists the domain's configurations straight from the database rather than through the V4
		/// service.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CEmailConfiguration[] TWS_GetAllEmailConfigurationsByDomain(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CEmailConfiguration[] emailConfigurations_V4 = CContext.Database.Queryable<CEmailConfiguration>()
					.Where(ec => ec.DomainGuid == guidDomain)
					.ToArray();
				V3.CEmailConfiguration[] emailConfigurations = this._dataConverter.FromV4ToV3<V3.CEmailConfiguration>(emailConfigurations_V4);
				return emailConfigurations;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		#endregion

		#region BotsGroups

		/// <summary>
		/// Domain-scoped; the V4 service resolves the short name and domain to one bots group.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CBotsGroup TWS_GetBotsGroupByApplicationShortName(string applicationShortName, string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CBotsGroup botsGroup_V4 = this._adminClient.TWS_GetBotsGroupByApplicationShortName(applicationShortName, guidDomain);
				V3.CBotsGroup botsGroup = this._dataConverter.FromV4ToV3<V3.CBotsGroup>(botsGroup_V4);
				return botsGroup;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Devices arrive separately and are attached before conversion so that the group is saved
		/// with them.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CBotsGroup TWS_CreateBotsGroup(V3.CBotsGroup botsGroup, V3.CDevice[] devices)
		{
			try
			{
				checkAuthentication();
				botsGroup.DevicesList = devices;
				CBotsGroup botsGroup_V4 = this._dataConverter.FromV3ToV4<CBotsGroup>(botsGroup);
				botsGroup_V4 = this._adminClient.TWS_SaveBotsGroup(botsGroup_V4);
				botsGroup = this._dataConverter.FromV4ToV3<V3.CBotsGroup>(botsGroup_V4);
				return botsGroup;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Reads the bots group straight from the database by guid.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CBotsGroup TWS_GetBotsGroup(string guidBotsGroup)
		{
			try
			{
				checkAuthentication();
				CBotsGroup botsGroup_V4 = CContext.Database.Queryable<CBotsGroup>().FirstOrDefault(bg => bg.Guid == guidBotsGroup);
				V3.CBotsGroup botsGroup = this._dataConverter.FromV4ToV3<V3.CBotsGroup>(botsGroup_V4);
				return botsGroup;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Attaches the devices and then calls TWS_CreateBotsGroup, which attaches the same array
		/// again before saving.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CBotsGroup TWS_UpdateBotsGroup(V3.CBotsGroup botsGroup, V3.CDevice[] devices)
		{
			try
			{
				checkAuthentication();
				botsGroup.DevicesList = devices;
				return this.TWS_CreateBotsGroup(botsGroup, devices);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Single-guid form of the batch delete; -10 on error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeleteBotsGroup(string guidBotsGroup)
		{
			try
			{
				checkAuthentication();
				return this._adminClient.TWS_DeleteBotsGroups(new string[] { guidBotsGroup });
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Lists the domain's bots groups straight from the database.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CBotsGroup[] TWS_GetAllBotsGroupsByDomain(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CBotsGroup[] botsGroups_V4 = CContext.Database.Queryable<CBotsGroup>().Where(bg => bg.DomainGuid == guidDomain).ToArray();
				V3.CBotsGroup[] botsGroups = this._dataConverter.FromV4ToV3<V3.CBotsGroup>(botsGroups_V4);
				return botsGroups;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		#endregion

		#region Collaboration

		/// <summary>
		/// Domain-scoped; returns every collaboration server of the domain despite the singular
		/// name.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CCollaborationServer[] TWS_GetCollaborationServerByDomainGuid(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CCollaborationServer[] collaborationServer_V4 = this._adminClient.TWS_GetCollaborationServersByDomain(guidDomain);
				V3.CCollaborationServer[] collaborationServer = this._dataConverter.FromV4ToV3<V3.CCollaborationServer>(collaborationServer_V4);
				return collaborationServer;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Returns 0 once the V4 save completes; the saved object is not sent back, and any
		/// exception gives -10.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_CreateCollaborationServeur(V3.CCollaborationServer collaborationServeur)
		{
			try
			{
				checkAuthentication();
				CCollaborationServer collaborationServer_V4 = this._dataConverter.FromV3ToV4<CCollaborationServer>(collaborationServeur);
				collaborationServer_V4 = this._adminClient.TWS_SaveCollaborationServer(collaborationServer_V4);
				return 0;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Same save path and return codes as TWS_CreateCollaborationServeur.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_UpdateCollaborationServer(V3.CCollaborationServer collaborationServer)
		{
			try
			{
				checkAuthentication();
				return TWS_CreateCollaborationServeur(collaborationServer);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Returns 0 after the V4 delete call whatever count it reports; -10 only on an exception.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeleteCollaborationServer(string guidCollaborationServer)
		{
			try
			{
				checkAuthentication();
				this._adminClient.TWS_DeleteCollaborationServers(new string[] { guidCollaborationServer });
				return 0;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		#endregion

		#region Mail

		/// <summary>
		/// Domain-scoped; returns every mail server of the domain.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CMailServer[] TWS_GetMailServerByDomainGuid(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CMailServer[] mailServer_V4 = this._adminClient.TWS_GetMailServersByDomain(guidDomain);
				V3.CMailServer[] mailServer = this._dataConverter.FromV4ToV3<V3.CMailServer>(mailServer_V4);
				return mailServer;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Returns 0 once the V4 save completes and -10 on an exception; the caller receives no
		/// object.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_CreateMailServeur(V3.CMailServer mailServer)
		{
			try
			{
				checkAuthentication();
				CMailServer mailServer_V4 = this._dataConverter.FromV3ToV4<CMailServer>(mailServer);
				mailServer_V4 = this._adminClient.TWS_SaveMailServer(mailServer_V4);
				mailServer = this._dataConverter.FromV4ToV3<V3.CMailServer>(mailServer_V4);
				return 0;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Same save path and return codes as TWS_CreateMailServeur.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_UpdateMailServer(V3.CMailServer mailServer)
		{
			try
			{
				checkAuthentication();
				return TWS_CreateMailServeur(mailServer);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Returns 0 after the V4 delete call whatever it reports; -10 only on an exception.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeleteMailServer(string guidMailServer)
		{
			try
			{
				checkAuthentication();
				this._adminClient.TWS_DeleteMailServers(new string[] { guidMailServer });
				return 0;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		#endregion

		#region ImportUsers

		/// <summary>
		/// Import parameters are stored as V4 CDirectory records; the domain's records from
		/// TWS_GetUserImportsByDomain are converted into the import-parameter shape.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CImportUsersParameter[] TWS_GetImportUsersParameterByDomainGuid(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CDirectory[] directory_V4 = this._adminClient.TWS_GetUserImportsByDomain(guidDomain);
				V3.CImportUsersParameter[] DITParameter = this._dataConverter.FromV4ToV3<V3.CImportUsersParameter>(directory_V4);
				return DITParameter;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// The options arrive separately and are attached before conversion; the parameter is saved
		/// as a CDirectory and the method returns 0, or -10 on error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_CreateImportUsersParameter(V3.CImportUsersParameter importUsersParameter, V3.CImportUsersOptions[] importUsersOptions)
		{
			try
			{
				checkAuthentication();
				importUsersParameter.ImportUsersOptions = importUsersOptions;
				CDirectory directory_V4 = this._dataConverter.FromV3ToV4<CDirectory>(importUsersParameter);
				directory_V4 = this._adminClient.TWS_SaveDirectory(directory_V4);
				return 0;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Attaches the options and delegates to TWS_CreateImportUsersParameter, which attaches
		/// them again and saves.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_UpdateImportUsersParameter(V3.CImportUsersParameter importUsersParameter, V3.CImportUsersOptions[] importUsersOptions)
		{
			try
			{
				checkAuthentication();
				importUsersParameter.ImportUsersOptions = importUsersOptions;
				return TWS_CreateImportUsersParameter(importUsersParameter, importUsersOptions);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Deletes through the directory batch delete, since import parameters are directories;
		/// returns 0 unless an exception occurs.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeleteImportUsersParameter(string guidImportUsersParameter)
		{
			try
			{
				checkAuthentication();
				this._adminClient.TWS_DeleteDirectories(new string[] { guidImportUsersParameter });
				return 0;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		#endregion

		#region Import Users
		/// <summary>
		/// Lists the domain's directories through TWS_GetDirectoriesByDomain, a different V4
		/// operation from the import-parameter listing, and converts them into the connector shape.
		/// </summary>
		[WebMethod(Description = "Get all DirectoryConnector in the database", EnableSession = true)]
		public V3.CDirectoryConnector[] TWS_GetDirectoryConnectorByDomainGuid(string guidDomain)
		{
			try
			{
				this.checkAuthentication(guidDomain);
				CDirectory[] directories_V4 = this._adminClient.TWS_GetDirectoriesByDomain(guidDomain);
				V3.CDirectoryConnector[] directories_v3 = this._dataConverter.FromV4ToV3<V3.CDirectoryConnector>(directories_V4);
				return directories_v3;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex, true);
				return null;
			}
		}

		/// <summary>
		/// Reads one directory straight from the database by guid after a login check.
		/// </summary>
		[WebMethod(Description = "Get Directory by Guid", EnableSession = true)]
		public V3.CDirectory TWS_GetDirectoryByGuid(string guidDirectory)
		{
			try
			{
				this.checkAuthentication();
				CDirectory directory_V4 = CContext.Database.Queryable<CDirectory>().FirstOrDefault(d => d.Guid == guidDirectory);
				V3.CDirectory directory = this._dataConverter.FromV4ToV3<V3.CDirectory>(directory_V4);
				return directory;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Saves the connector as a V4 CDirectory and returns only the guid of the saved record, or
		/// null when conversion yields nothing or an exception occurs.
		/// </summary>
		[WebMethod(Description = "Create a Directory", EnableSession = true)]
		public string TWS_CreateDirectoryConnector(V3.CDirectoryConnector directoryConnector)
		{
			try
			{
				this.checkAuthentication();
				CDirectory directoryConnector_V4 = this._dataConverter.FromV3ToV4<CDirectory>(directoryConnector);
				directoryConnector_V4 = this._adminClient.TWS_SaveDirectory(directoryConnector_V4);
				directoryConnector = this._dataConverter.FromV4ToV3<V3.CDirectoryConnector>(directoryConnector_V4);
				if (directoryConnector == null)
				{
					return null;
				}
				else
				{
					return directoryConnector.Guid;
				}
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Same save path as TWS_CreateDirectoryConnector, returning the saved guid.
		/// </summary>
		[WebMethod(Description = "Update a Directory", EnableSession = true)]
		public string TWS_UpdateDirectoryConnector(V3.CDirectoryConnector directoryConnector)
		{
			try
			{
				checkAuthentication();
				return this.TWS_CreateDirectoryConnector(directoryConnector);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Passes through the integer reported by the directory batch delete; -10 on error.
		/// </summary>
		[WebMethod(Description = "Delete a Directory", EnableSession = true)]
		public int TWS_DeleteDirectoryConnector(string guidDirectoryConnector)
		{
			try
			{
				checkAuthentication();
				return this._adminClient.TWS_DeleteDirectories(new string[] { guidDirectoryConnector });
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Forwards the whole guid array in one V4 call.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeleteDirectories(string[] guidsDirectories)
		{
			try
			{
				checkAuthentication();
				return this._adminClient.TWS_DeleteDirectories(guidsDirectories);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		#endregion

		#region Callback

		/// <summary>
		/// Builds a new V4 group from only the name and domain, so the domain right can be checked
		/// against the argument before saving.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CCallbackGroup TWS_CreateCallbackGroup(string name, string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CCallbackGroup callbackGroup = new CCallbackGroup();
				callbackGroup.Name = name;
				callbackGroup.DomainGuid = guidDomain;
				callbackGroup = this._adminClient.TWS_SaveCallbackGroup(callbackGroup);
				V3.CCallbackGroup group = this._dataConverter.FromV4ToV3<V3.CCallbackGroup>(callbackGroup);
				return group;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Domain-scoped listing through the V4 service.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CCallbackGroup[] TWS_GetCallbackGroupsByDomain(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CCallbackGroup[] callbackGroups = this._adminClient.TWS_GetCallbackGroupsByDomain(guidDomain);
				V3.CCallbackGroup[] callbackGroups_v3 = this._dataConverter.FromV4ToV3<V3.CCallbackGroup>(callbackGroups);
				return callbackGroups_v3;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Rules and devices arrive as separate arrays and are attached before conversion; returns
		/// 0 after saving rather than the saved group, and -10 on error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_UpdateCallbackGroup(V3.CCallbackGroup callbackGroup, V3.CCallbackGroupRule[] callbackGroupRules, V3.CDevice[] devices)
		{
			try
			{
				checkAuthentication();
				callbackGroup.Rules = callbackGroupRules;
				callbackGroup.Devices = devices;
				CCallbackGroup callbackGroup_V4 = this._dataConverter.FromV3ToV4<CCallbackGroup>(callbackGroup);
				callbackGroup_V4 = this._adminClient.TWS_SaveCallbackGroup(callbackGroup_V4);
				return 0;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Single-guid form of the batch delete; -10 on error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeleteCallbackGroup(string guidCallbackGroup)
		{
			try
			{
				checkAuthentication();
				return this._adminClient.TWS_DeleteCallbackGroups(new string[] { guidCallbackGroup });
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		#endregion

		#region Parameters

		/// <summary>
		/// Reads through the in-process parameters controller with an empty-string default; the
		/// application guid goes through CTwsApplicationsGuids.Parse, and a parse failure returns
		/// null.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public string TWS_GetParameterValueByDomain(string guidDomain, string guidApplication, string name)
		{
			try
			{
				checkAuthentication(guidDomain);
				string value = CContext.Controllers.Parameters.GetValue(name, string.Empty, guidDomain, CTwsApplicationsGuids.Parse(guidApplication));
				return value;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Writes the value for the domain through the parameters controller and returns 0, or -10
		/// when the check, the parse or the write throws.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_SetParameterValueToDomain(string guidDomain, string guidApplication, string name, string value)
		{
			try
			{
				checkAuthentication(guidDomain);
				CContext.Controllers.Parameters.SetValueForDomain(name, guidDomain, value, CTwsApplicationsGuids.Parse(guidApplication));
				return 0;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Needs login only; lists every parameter of the parsed application from the in-process
		/// controller.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CParameter[] TWS_GetParametersByApplication(string guidApplication)
		{
			try
			{
				checkAuthentication();
				CParameter[] parameters_V4 = CContext.Controllers.Parameters.GetByApplication(CTwsApplicationsGuids.Parse(guidApplication));
				V3.CParameter[] parameters = this._dataConverter.FromV4ToV3<V3.CParameter>(parameters_V4);
				return parameters;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Domain-scoped; returns the targeted values of one parameter within the domain, converted
		/// to the mini V3 shape.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CMiniTargetedParameter[] TWS_GetTargetedParametersByParameter(string guidParameter, string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CTargetedParameter[] targetedParameters_V4 = CContext.Controllers.Parameters.GetTargetedParametersByParameter(guidParameter, guidDomain);
				V3.CMiniTargetedParameter[] parameters = this._dataConverter.FromV4ToV3<V3.CMiniTargetedParameter>(targetedParameters_V4);
				return parameters;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Super-user only. The parameter name is looked up from its guid because the controller
		/// sets install-level values by name.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_SetParameterDefaultValue(string guidParameter, string newDefaultValue)
		{
			try
			{
				checkAuthentication(true);
				string name = CContext.Database.Queryable<CParameter>()
					.Where(p => p.Guid == guidParameter)
					.Select(p => p.Name)
					.FirstOrDefault();
				CContext.Controllers.Parameters.SetValueForInstall(name, newDefaultValue, null);
				return 0;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Loads the targeted parameter by guid, sets its value and saves it straight to the
		/// database; a guid with no match leaves the variable null, the assignment throws and -10
		/// is returned.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_SetTargetedParameterValue(string guidTargetedParameter, string newValue)
		{
			try
			{
				checkAuthentication();
				CTargetedParameter targetedParameter_V4 = CContext.Database.Queryable<CTargetedParameter>()
					.FirstOrDefault(tp => tp.Guid == guidTargetedParameter);
				targetedParameter_V4.Value = newValue;
				CContext.Database.Save(targetedParameter_V4);
				return 0;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Builds a targeted parameter for a contact, group or domain and derives its DomainGuid
		/// from the target's type before saving straight to the database.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CMiniTargetedParameter TWS_CreateTargetedParameter(string guidParameter, EGuidType guidWhoType, string guidWho, string value)
		{
			try
			{
				checkAuthentication();
				CTargetedParameter parameter = new CTargetedParameter();
				parameter.ParameterGuid = guidParameter;
				parameter.GuidWho = guidWho;
				parameter.GuidWhoType = guidWhoType;
				parameter.Value = value;
				// Contact and Group look up the target's own DomainGuid, while Domain uses guidWho
				// itself; any other type leaves DomainGuid unset, and a contact or group that is
				// not found yields null.
				switch (guidWhoType)
				{
					case EGuidType.Contact:
						parameter.DomainGuid = CContext.Database.Queryable<CContact>().Where(u => u.Guid == guidWho).Select(u => u.DomainGuid).FirstOrDefault();
						break;
					case EGuidType.Group:
						parameter.DomainGuid = CContext.Database.Queryable<CGroup>().Where(g => g.Guid == guidWho).Select(g => g.DomainGuid).FirstOrDefault();
						break;
					case EGuidType.Domain:
						parameter.DomainGuid = guidWho;
						break;
				}
				// The database save returns a CResult wrapper, and only its Result is converted
				// for the reply.
				CResult<CTargetedParameter> createdParameter_V4 = CContext.Database.Save(parameter);
				V3.CMiniTargetedParameter createdParameter = this._dataConverter.FromV4ToV3<V3.CMiniTargetedParameter>(createdParameter_V4.Result);
				return createdParameter;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Single-guid form of the V4 batch delete; -10 on error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeleteTargetedParameter(string guidTargetedParameter)
		{
			try
			{
				checkAuthentication();
				return this._adminClient.TWS_DeleteTargetedParameters(new string[] { guidTargetedParameter });
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		#endregion

		#region Sms Provider

		/// <summary>
		/// Needs login only; saves the converted provider and returns the saved state.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CSmsProvider TWS_CreateSmsProvider(V3.CSmsProvider smsProvider)
		{
			try
			{
				checkAuthentication();
				CSmsProvider smsProvider_V4 = this._dataConverter.FromV3ToV4<CSmsProvider>(smsProvider);
				smsProvider_V4 = this._adminClient.TWS_SaveSmsProvider(smsProvider_V4);
				smsProvider = this._dataConverter.FromV4ToV3<V3.CSmsProvider>(smsProvider_V4);
				return smsProvider;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Reads the provider straight from the database by guid.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CSmsProvider TWS_GetSmsProvider(string guidSmsProvider)
		{
			try
			{
				checkAuthentication();
				CSmsProvider smsProvider_V4 = CContext.Database.Queryable<CSmsProvider>().FirstOrDefault(s => s.Guid == guidSmsProvider);
				V3.CSmsProvider smsProvider = this._dataConverter.FromV4ToV3<V3.CSmsProvider>(smsProvider_V4);
				return smsProvider;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Same save path as TWS_CreateSmsProvider.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CSmsProvider TWS_UpdateSmsProvider(V3.CSmsProvider smsProvider)
		{
			try
			{
				checkAuthentication();
				return this.TWS_CreateSmsProvider(smsProvider);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		/// <summary>
		/// Single-guid form of the batch delete; -10 on error.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public int TWS_DeleteSmsProvider(string guidSmsProvider)
		{
			try
			{
				checkAuthentication();
				return this._adminClient.TWS_DeleteSmsProviders(new string[] { guidSmsProvider });
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return -10;
			}
		}

		/// <summary>
		/// Domain-scoped listing through the V4 service.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public V3.CSmsProvider[] TWS_GetSmsProvidersByDomain(string guidDomain)
		{
			try
			{
				checkAuthentication(guidDomain);
				CSmsProvider[] smsProviders_V4 = this._adminClient.TWS_GetSmsProvidersByDomain(guidDomain);
				V3.CSmsProvider[] smsProviders = this._dataConverter.FromV4ToV3<V3.CSmsProvider>(smsProviders_V4);
				return smsProviders;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}

		#endregion

		#region Supervisions

		/// <summary>
		/// Turns the V4 licence list into a single DataTable named Licences inside a DataSet; a
		/// null list makes the loop throw and returns null.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public System.Data.DataSet TWS_GetLicencesStatus()
		{
			try
			{
				checkAuthentication();
				CLicenceInfos[] licencesInfos_V4 = this._adminClient.TWS_GetLicencesStatus();
				System.Data.DataTable licences_DT = new System.Data.DataTable();
				licences_DT.TableName = "Licences";
				licences_DT.Columns.Add("Application", typeof(string));
				licences_DT.Columns.Add("AvailableLicences", typeof(int));
				licences_DT.Columns.Add("UsedLicences", typeof(int));
				// Expression column computed by the DataTable from the other two: 10 available and
				// 4 used give 6 free, and the result is negative when usage exceeds availability.
				licences_DT.Columns.Add("FreeLicences", typeof(int), "AvailableLicences - UsedLicences");
				licences_DT.Columns.Add("ApplicationName", typeof(string));
				foreach (CLicenceInfos licencesInfos_row in licencesInfos_V4)
				{
					// Values go in column order, and null fills the FreeLicences position because
					// that column's value comes from its expression.
					licences_DT.Rows.Add(licencesInfos_row.Application, licencesInfos_row.AvailableLicences, licencesInfos_row.UsedLicences, null, licencesInfos_row.ApplicationName);
				}
				System.Data.DataSet ds = new System.Data.DataSet()
				{
					Tables = { 
						licences_DT 
					}
				};
				return ds;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				return null;
			}
		}
		#endregion

		#region ContactsLists

		/// <summary>
		/// Identifies the caller by token rather than by session: the token resolves to a user
		/// guid, and the list is returned only when that user owns it, otherwise the result is
		/// null.
		/// </summary>
		[WebMethod(Description = "Get ContactList by Guid", EnableSession = true)]
		public V3.CContactsList TWS_GetContactsListByGuid(string guidToken, string guidContactList)
		{
			try
			{
				string guidUser = CContext.Controllers.Tokens.GetUserGuidByToken(guidToken, true);
				V3.CContactsList result = null;
				CContactsList contactsList_V4 = CContext.Database.Queryable<CContactsList>().FirstOrDefault(cl => cl.Guid == guidContactList && cl.OwnerGuid == guidUser);
				if (contactsList_V4 != null)
				{
					// Members are fetched through the contacts-list controller with the same
					// token, then converted into personal contacts attached to the converted list.
					CContact[] contactList_V4 = CContext.Controllers.ContactsLists.GetPeopleByContactsList(guidToken, guidContactList).ToArray();
					result = this._dataConverter.FromV4ToV3<V3.CContactsList>(contactsList_V4);
					result.PersonalContacts = this._dataConverter.FromV4ToV3<V3.CPersonalContact>(contactList_V4);
				}
				return result;
			}
			catch (Exception ex)
			{
				CLogger.Error(ex, true);
				return null;
			}
		}

		#endregion
	}
}
