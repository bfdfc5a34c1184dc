// Stand-in for the TWS V4 server's admin service (see Program.cs): the operations the V3 services call,
// doing their work on the TWS database.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using TWS_Context;
using TWS_Database;

namespace TWS_V4Server
{
    [ServiceContract(Namespace = "http://telvirex.fr", Name = "IAdminService")]
    public interface IAdminService
    {
        [OperationContract] CAdminUser[] TWS_GetAllAdminUsers();
        [OperationContract] CAdminUser TWS_CheckAdminUser(string username, string password);
        [OperationContract] CAdminUser TWS_SaveAdminUser(CAdminUser adminUser);
        [OperationContract] int TWS_DeleteAdminUsers(string[] guidsAdminUsers);

        [OperationContract] CCompany[] TWS_GetAllCompanies();
        [OperationContract] CCompany TWS_SaveCompany(CCompany company);
        [OperationContract] int TWS_DeleteCompanies(string[] guidsCompanies);
        [OperationContract] CDomain[] TWS_GetDomainsByCompany(string guidCompany);
        [OperationContract] CDomain TWS_CreateDomain(CDomain domain, int dialingPlanInternalLength, string dialingPlanLocalCountryPrefix, string dialingPlanExternalPrefix, string dialingPlanInternationalPrefix);
        [OperationContract] CDomain TWS_SaveDomain(CDomain domain);
        [OperationContract] int TWS_DeleteDomains(string[] guidsDomains);
        [OperationContract] CApplication[] TWS_GetAllApplications();
        [OperationContract] CApplication TWS_GetApplicationByShortName(string shortName);
        [OperationContract] CApplication TWS_SaveApplication(CApplication application);
        [OperationContract] int TWS_DeleteApplications(string[] guidsApplications);

        [OperationContract] CContact TWS_GetUserByUserName(string userName, string guidDomain);
        [OperationContract] CContact[] TWS_GetUsersByDomain(string guidDomain);
        [OperationContract] CSearchResult TWS_GetUsersForAdmin(string domainGuid, int page, int count, string search);
        [OperationContract] CContact TWS_SaveUser(CContact user);
        [OperationContract] int TWS_DeleteUsers(string[] guidsUsers);
        [OperationContract] int TWS_DeleteDisabledUsers(string guidDomain);
        [OperationContract] CGroup[] TWS_GetGroupsByDomain(string guidDomain);
        [OperationContract] CGroup TWS_SaveGroup(CGroup group);
        [OperationContract] int TWS_DeleteGroups(string[] guidsGroups);
        [OperationContract] string[] TWS_GetUsersGuidsByGroup(string guidGroup);
        [OperationContract] string[] TWS_GetGroupsGuidsByUser(string guidUser);
        [OperationContract] int TWS_AddUsersToGroup(string[] guidsUsers, string guidGroup);
        [OperationContract] int TWS_RemoveUsersFromGroup(string[] guidsUsers, string guidGroup);
        [OperationContract] CDevice[] TWS_GetDevicesByDomain(string guidDomain);
        [OperationContract] CResult<CDevice> TWS_SaveDevice(CDevice device);

        [OperationContract] CDialingPlan TWS_GetDialingPlanByDomain(string guidDomain);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class CAdminService : IAdminService
    {
        #region Helpers

        private static T Save<T>(T obj)
        {
            return CContext.Database.Save(obj).Result;
        }

        private static T[] ByDomain<T>(string guidDomain)
        {
            var domain = typeof(T).GetProperty("DomainGuid");
            return CContext.Database.Queryable<T>().Where(o => (string)domain.GetValue(o, null) == guidDomain).ToArray();
        }

        private static int Delete<T>(string[] guids)
        {
            return CContext.Database.Delete<T>(guids);
        }

        private static bool Matches(string value, string search)
        {
            return value != null && value.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        #endregion

        #region Admin users

        public CAdminUser[] TWS_GetAllAdminUsers()
        {
            return CContext.Database.Queryable<CAdminUser>().ToArray();
        }

        public CAdminUser TWS_CheckAdminUser(string username, string password)
        {
            return CContext.Database.Queryable<CAdminUser>().FirstOrDefault(u => u.Username == username && u.Password == password);
        }

        public CAdminUser TWS_SaveAdminUser(CAdminUser adminUser)
        {
            return Save(adminUser);
        }

        public int TWS_DeleteAdminUsers(string[] guidsAdminUsers)
        {
            return Delete<CAdminUser>(guidsAdminUsers);
        }

        #endregion

        #region Companies, domains, applications

        public CCompany[] TWS_GetAllCompanies()
        {
            return CContext.Database.Queryable<CCompany>().ToArray();
        }

        public CCompany TWS_SaveCompany(CCompany company)
        {
            return Save(company);
        }

        public int TWS_DeleteCompanies(string[] guidsCompanies)
        {
            return Delete<CCompany>(guidsCompanies);
        }

        public CDomain[] TWS_GetDomainsByCompany(string guidCompany)
        {
            return CContext.Database.Queryable<CDomain>().Where(d => d.CompanyGuid == guidCompany).ToArray();
        }

        /// <summary>
        /// Saves the domain and makes its dialing plan from the four dialing plan values
        /// </summary>
        public CDomain TWS_CreateDomain(CDomain domain, int dialingPlanInternalLength, string dialingPlanLocalCountryPrefix, string dialingPlanExternalPrefix, string dialingPlanInternationalPrefix)
        {
            domain = Save(domain);
            Save(new CDialingPlan
            {
                DomainGuid = domain.Guid,
                InternalLength = dialingPlanInternalLength,
                LocalCountryPrefix = dialingPlanLocalCountryPrefix,
                ExternalPrefix = dialingPlanExternalPrefix,
                InternationalPrefix = dialingPlanInternationalPrefix,
                DialingPlanRules = new List<CDialingPlanRule>()
            });
            return domain;
        }

        public CDomain TWS_SaveDomain(CDomain domain)
        {
            return Save(domain);
        }

        public int TWS_DeleteDomains(string[] guidsDomains)
        {
            return Delete<CDomain>(guidsDomains);
        }

        public CApplication[] TWS_GetAllApplications()
        {
            return CContext.Database.Queryable<CApplication>().ToArray();
        }

        public CApplication TWS_GetApplicationByShortName(string shortName)
        {
            return CContext.Database.Queryable<CApplication>().FirstOrDefault(a => a.ShortName == shortName);
        }

        public CApplication TWS_SaveApplication(CApplication application)
        {
            return Save(application);
        }

        public int TWS_DeleteApplications(string[] guidsApplications)
        {
            return Delete<CApplication>(guidsApplications);
        }

        #endregion

        #region Users, groups, devices

        private static IQueryable<CContact> Users()
        {
            return CContext.Database.Queryable<CContact>().Where(c => !string.IsNullOrEmpty(c.Username));
        }

        public CContact TWS_GetUserByUserName(string userName, string guidDomain)
        {
            return Users().FirstOrDefault(u => u.Username == userName && (string.IsNullOrEmpty(guidDomain) || u.DomainGuid == guidDomain));
        }

        public CContact[] TWS_GetUsersByDomain(string guidDomain)
        {
            return Users().Where(u => u.DomainGuid == guidDomain).ToArray();
        }

        /// <summary>
        /// The page (from 0) of count users of the domain whose names or username hold the search
        /// </summary>
        public CSearchResult TWS_GetUsersForAdmin(string domainGuid, int page, int count, string search)
        {
            var found = Users()
                .Where(u => u.DomainGuid == domainGuid && (string.IsNullOrEmpty(search) || Matches(u.Firstname, search) || Matches(u.Lastname, search) || Matches(u.Username, search)))
                .OrderBy(u => u.Lastname).ThenBy(u => u.Firstname)
                .ToList();
            return new CSearchResult { Count = found.Count, Results = found.Skip(page * count).Take(count).ToArray() };
        }

        /// <summary>
        /// Saves the user and its devices, which take the user's domain when they have none;
        /// a user saved without groups keeps those it had
        /// </summary>
        public CContact TWS_SaveUser(CContact user)
        {
            user.GroupsGuids = user.GroupsGuids ?? Users().Where(u => u.Guid == user.Guid).Select(u => u.GroupsGuids).FirstOrDefault();
            foreach (var device in user.Devices ?? new List<CDevice>())
            {
                device.DomainGuid = device.DomainGuid ?? user.DomainGuid;
                Save(device);
            }
            return Save(user);
        }

        /// <summary>
        /// Deletes the users and their devices
        /// </summary>
        public int TWS_DeleteUsers(string[] guidsUsers)
        {
            var devices = Users().Where(u => guidsUsers.Contains(u.Guid)).SelectMany(u => u.Devices ?? new List<CDevice>()).Select(d => d.Guid);
            Delete<CDevice>(devices.ToArray());
            return Delete<CContact>(guidsUsers);
        }

        public int TWS_DeleteDisabledUsers(string guidDomain)
        {
            return TWS_DeleteUsers(Users().Where(u => u.DomainGuid == guidDomain && !u.Enabled).Select(u => u.Guid).ToArray());
        }

        public CGroup[] TWS_GetGroupsByDomain(string guidDomain)
        {
            return ByDomain<CGroup>(guidDomain);
        }

        public CGroup TWS_SaveGroup(CGroup group)
        {
            return Save(group);
        }

        /// <summary>
        /// Deletes the groups, and their users leave them
        /// </summary>
        public int TWS_DeleteGroups(string[] guidsGroups)
        {
            foreach (var guidGroup in guidsGroups)
            {
                TWS_RemoveUsersFromGroup(TWS_GetUsersGuidsByGroup(guidGroup), guidGroup);
            }
            return Delete<CGroup>(guidsGroups);
        }

        public string[] TWS_GetUsersGuidsByGroup(string guidGroup)
        {
            return Users().Where(u => u.GroupsGuids != null && u.GroupsGuids.Contains(guidGroup)).Select(u => u.Guid).ToArray();
        }

        public string[] TWS_GetGroupsGuidsByUser(string guidUser)
        {
            return Users().Where(u => u.Guid == guidUser).Select(u => (u.GroupsGuids ?? new List<string>()).ToArray()).FirstOrDefault();
        }

        public int TWS_AddUsersToGroup(string[] guidsUsers, string guidGroup)
        {
            return ChangeGroup(guidsUsers, groups => { if (!groups.Contains(guidGroup)) groups.Add(guidGroup); });
        }

        public int TWS_RemoveUsersFromGroup(string[] guidsUsers, string guidGroup)
        {
            return ChangeGroup(guidsUsers, groups => groups.Remove(guidGroup));
        }

        private static int ChangeGroup(string[] guidsUsers, Action<List<string>> change)
        {
            var users = Users().Where(u => guidsUsers.Contains(u.Guid)).ToList();
            foreach (var user in users)
            {
                user.GroupsGuids = user.GroupsGuids ?? new List<string>();
                change(user.GroupsGuids);
                Save(user);
            }
            return users.Count;
        }

        public CDevice[] TWS_GetDevicesByDomain(string guidDomain)
        {
            return ByDomain<CDevice>(guidDomain);
        }

        /// <summary>
        /// Saves the device, and its copy in the user that holds it
        /// </summary>
        public CResult<CDevice> TWS_SaveDevice(CDevice device)
        {
            device = Save(device);
            foreach (var user in Users().Where(u => u.Devices != null && u.Devices.Any(d => d.Guid == device.Guid)).ToList())
            {
                user.Devices = user.Devices.Select(d => d.Guid == device.Guid ? device : d).ToList();
                Save(user);
            }
            return new CResult<CDevice>(device);
        }

        #endregion

        #region Dialing plans

        public CDialingPlan TWS_GetDialingPlanByDomain(string guidDomain)
        {
            return ByDomain<CDialingPlan>(guidDomain).FirstOrDefault();
        }

        #endregion
    }
}
