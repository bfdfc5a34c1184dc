using System;
using TWS_Constants;
using TWS_Database;

namespace TWS_Context
{
    /// <summary>
    /// People of the directories: users and contacts
    /// </summary>
    public class CContactsController
    {
        public CSearchResult SearchPeople(string guidTokenOrGuidCompany, string search, string[] guidsDirectories, bool onlyTwsUsers)
        {
            throw new NotImplementedException();
        }

        public CSearchResult SearchPeopleForAdmin(string guidDomain, string search, string[] guidsDirectories, bool onlyTwsUsers)
        {
            throw new NotImplementedException();
        }

        public CContact[] GetPeopleForAdmin(string guidUser, string[] guidsPeople)
        {
            throw new NotImplementedException();
        }

        public CContact GetPersonForAdmin(string guidDomain, string guidPerson)
        {
            throw new NotImplementedException();
        }

        public CDirectory GetDiretoryTemplate(EDirectoryServerType serverType)
        {
            throw new NotImplementedException();
        }
    }
}
