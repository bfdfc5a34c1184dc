using System.Collections.Generic;
using System.Linq;
using TWS_Database;

namespace TWS_Context
{
    /// <summary>
    /// Contacts lists of the users
    /// </summary>
    public class CContactsListsController
    {
        #region Methods

        /// <summary>
        /// The contacts lists of the token's user
        /// </summary>
        public List<CContactsList> Get(string guidToken)
        {
            var guidUser = CContext.Controllers.Tokens.GetUserGuidByToken(guidToken, true);
            return CContext.Database.Queryable<CContactsList>().Where(cl => guidUser != null && cl.OwnerGuid == guidUser).ToList();
        }

        /// <summary>
        /// The people of one of the token's user's contacts lists
        /// </summary>
        public List<CContact> GetPeopleByContactsList(string guidToken, string guidContactsList)
        {
            var list = Get(guidToken).FirstOrDefault(cl => cl.Guid == guidContactsList);
            var people = list == null || list.PeopleGuids == null ? new List<string>() : list.PeopleGuids;
            return CContext.Database.Queryable<CContact>().Where(c => people.Contains(c.Guid)).ToList();
        }

        #endregion
    }
}
