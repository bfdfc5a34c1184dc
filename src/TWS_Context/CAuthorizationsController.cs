using System.Collections.Generic;
using System.Linq;
using TWS_Constants;
using TWS_Database;

namespace TWS_Context
{
    /// <summary>
    /// Authorizations given to someone (a user, a group, a domain) on something (an application, a directory...).
    /// The controller keeps the authorizations it reads from the database until its cache is cleared.
    /// </summary>
    public class CAuthorizationsController
    {
        #region Members

        private readonly object _lock = new object();
        private List<CAuthorization> _cache;

        #endregion

        #region Methods

        private List<CAuthorization> Authorizations()
        {
            lock (_lock)
            {
                return _cache ?? (_cache = CContext.Database.Queryable<CAuthorization>().ToList());
            }
        }

        public void ClearAuthorizationsCache()
        {
            lock (_lock)
            {
                _cache = null;
            }
        }

        /// <summary>
        /// The guids of the somethings of that type given to the user, to one of its groups or to its domain
        /// </summary>
        public string[] GetAuthorizedSomethingsGuidsByUser(string guidUser, EGuidType guidSomethingsType)
        {
            var user = CContext.Database.Queryable<CContact>().FirstOrDefault(c => c.Guid == guidUser);
            var whos = new List<string> { guidUser };
            if (user != null)
            {
                whos.AddRange(user.GroupsGuids ?? new List<string>());
                whos.Add(user.DomainGuid);
            }
            return Authorizations().Where(a => a.GuidWhatType == guidSomethingsType && whos.Contains(a.GuidWho)).Select(a => a.GuidWhat).Distinct().ToArray();
        }

        /// <summary>
        /// The mini data of the domain's someones, of those types, given the something
        /// </summary>
        public CMiniData[] GetAuthorizedMiniDataBySomething(EGuidType guidWhatType, string guidWhat, EGuidType[] guidWhoTypes, string guidDomain)
        {
            var whos = Authorizations().Where(a => a.GuidWhatType == guidWhatType && a.GuidWhat == guidWhat && guidWhoTypes.Contains(a.GuidWhoType)).Select(a => a.GuidWho).ToList();
            return CContext.Controllers.Admin.GetMiniDataByDomain(guidWhoTypes, guidDomain).Where(m => whos.Contains(m.Guid)).ToArray();
        }

        /// <summary>
        /// Removes what the someones were given of the something
        /// </summary>
        public CResult RemoveAuthorizations(string[] guidsWho, string guidWhat, EGuidType guidWhatType)
        {
            var guids = CContext.Database.Queryable<CAuthorization>()
                .Where(a => a.GuidWhat == guidWhat && a.GuidWhatType == guidWhatType && guidsWho.Contains(a.GuidWho))
                .Select(a => a.Guid).ToArray();
            CContext.Database.Delete<CAuthorization>(guids);
            ClearAuthorizationsCache();
            return new CResult();
        }

        #endregion
    }
}
