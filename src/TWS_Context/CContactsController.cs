using System;
using System.Collections.Generic;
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

        /// <summary>
        /// A new directory of that server type with its default settings: the server's usual port, and for the
        /// LDAP servers the usual attributes of the contacts' fields
        /// </summary>
        public CDirectory GetDiretoryTemplate(EDirectoryServerType serverType)
        {
            var ports = new Dictionary<EDirectoryServerType, int>
            {
                { EDirectoryServerType.DirectoryServerType_LDAP, 389 },
                { EDirectoryServerType.DirectoryServerType_LDAP_ActiveDirectory, 389 },
                { EDirectoryServerType.DirectoryServerType_SQLServer, 1433 },
                { EDirectoryServerType.DirectoryServerType_Exchange_2010, 443 },
                { EDirectoryServerType.DirectoryServerType_GoogleApps, 443 },
                { EDirectoryServerType.DirectoryServerType_Zimbra, 443 },
                { EDirectoryServerType.DirectoryServerType_CardDav, 443 }
            };
            var template = new CDirectory { ServerType = serverType, Type = EDirectoryType.DirectoryType_Public, FieldsMapping = new List<CMiniParameter>() };
            int port;
            template.Port = ports.TryGetValue(serverType, out port) ? port : 0;
            if (port == 389)
            {
                template.FieldsMapping.Add(new CMiniParameter { Name = "ContactLastName", Value = "sn" });
                template.FieldsMapping.Add(new CMiniParameter { Name = "ContactFirstName", Value = "givenname" });
                template.FieldsMapping.Add(new CMiniParameter { Name = "ProfessionalPhone", Value = "telephonenumber" });
                template.FieldsMapping.Add(new CMiniParameter { Name = "GsmPhone", Value = "mobile" });
                template.FieldsMapping.Add(new CMiniParameter { Name = "Mail1", Value = "mail" });
            }
            return template;
        }
    }
}
