/*
 * Lists the guid, display name and EGuidType of a domain's objects, and finds an application's
 * guid from its short name. Each type asked for makes its own CDatabase.Queryable call, which
 * reads every stored object of that class, so the domain filters run in memory.
 * CAuthorizationsController.GetAuthorizedMiniDataBySomething narrows this list to the authorized
 * guids.
 */
using System.Collections.Generic;
using System.Linq;
using TWS_Constants;
using TWS_Database;

namespace TWS_Context
{
    /// <summary>
    /// Administration data
    /// </summary>
    public class CAdminController
    {
        #region Methods

        /// <summary>
        /// Guid, name and type of the domain's objects of those types (the applications are every domain's)
        /// </summary>
        public CMiniData[] GetMiniDataByDomain(EGuidType[] guidTypes, string guidDomain)
        {
            var database = CContext.Database;
            var miniData = new List<CMiniData>();
            // Distinct stops a type asked for twice from listing its objects twice; a type with no
            // case here, such as Domain, adds nothing.
            foreach (var type in guidTypes.Distinct())
            {
                switch (type)
                {
                    case EGuidType.Contact:
                        // Only contacts with a non-empty Username are listed. The name is first
                        // and last name joined by a space and trimmed, so Firstname null and
                        // Lastname "B" gives "B".
                        miniData.AddRange(database.Queryable<CContact>().Where(c => c.DomainGuid == guidDomain && !string.IsNullOrEmpty(c.Username)).Select(c => Mini(c.Guid, (c.Firstname + " " + c.Lastname).Trim(), type)));
                        break;
                    case EGuidType.Group:
                        miniData.AddRange(database.Queryable<CGroup>().Where(g => g.DomainGuid == guidDomain).Select(g => Mini(g.Guid, g.Name, type)));
                        break;
                    case EGuidType.Application:
                        // Applications carry no DomainGuid, so every stored one is listed whatever
                        // guidDomain is.
                        miniData.AddRange(database.Queryable<CApplication>().Select(a => Mini(a.Guid, a.Name, type)));
                        break;
                    case EGuidType.Directory:
                        miniData.AddRange(database.Queryable<CDirectory>().Where(d => d.DomainGuid == guidDomain).Select(d => Mini(d.Guid, d.Name, type)));
                        break;
                    case EGuidType.Device:
                        // A device is named by its Number.
                        miniData.AddRange(database.Queryable<CDevice>().Where(d => d.DomainGuid == guidDomain).Select(d => Mini(d.Guid, d.Number, type)));
                        break;
                    case EGuidType.IntercomGroup:
                        miniData.AddRange(database.Queryable<CIntercomGroup>().Where(g => g.DomainGuid == guidDomain).Select(g => Mini(g.Guid, g.Name, type)));
                        break;
                    case EGuidType.PhoneQueue:
                        miniData.AddRange(database.Queryable<CPhoneQueue>().Where(q => q.DomainGuid == guidDomain).Select(q => Mini(q.Guid, q.Name, type)));
                        break;
                }
            }
            return miniData.ToArray();
        }

        /// <summary>
        /// The guid of the application of that short name in the database, else the TWS application's fixed guid
        /// </summary>
        public string GetApplicationGuid(string shortName)
        {
            // FirstOrDefault gives null when no stored application has that short name, which lets
            // ?? fall back to the fixed table; a short name known to neither gives null.
            return CContext.Database.Queryable<CApplication>().Where(a => a.ShortName == shortName).Select(a => a.Guid).FirstOrDefault()
                ?? CTwsApplicationsGuids.Get(shortName);
        }

        private static CMiniData Mini(string guid, string name, EGuidType type)
        {
            return new CMiniData { Guid = guid, Name = name, Type = type };
        }

        #endregion
    }
}
