using System;
using System.Collections.Generic;
using TWS_Database;

namespace TWS_Context
{
    /// <summary>
    /// Contacts lists of the users
    /// </summary>
    public class CContactsListsController
    {
        public List<CContactsList> Get(string guidToken)
        {
            throw new NotImplementedException();
        }

        public List<CContact> GetPeopleByContactsList(string guidToken, string guidContactsList)
        {
            throw new NotImplementedException();
        }
    }
}
