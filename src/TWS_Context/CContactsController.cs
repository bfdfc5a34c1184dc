using System;
using System.Collections.Generic;
using System.Linq;
using TWS_Constants;
using TWS_Database;

namespace TWS_Context
{
    /// <summary>
    /// People of the directories: users and contacts
    /// </summary>
    public class CContactsController
    {
        /// <summary>
        /// Most people a search lists; past it, a search answers only their count
        /// </summary>
        public const int MaxResults = 50;

        /// <summary>
        /// The people of the company of the token's user, or of the company, that match the search
        /// </summary>
        public CSearchResult SearchPeople(string guidTokenOrGuidCompany, string search, string[] guidsDirectories, bool onlyTwsUsers)
        {
            // The argument is used as a company guid unless it is a token that is known and still
            // valid. An expired token falls through and is then compared as a company guid.
            var guidCompany = guidTokenOrGuidCompany;
            var guidUser = CContext.Controllers.Tokens.GetUserGuidByToken(guidTokenOrGuidCompany, true);
            if (guidUser != null)
            {
                // A user without a contact or a domain leaves guidCompany null here.
                var guidDomain = CContext.Database.Queryable<CContact>().Where(c => c.Guid == guidUser).Select(c => c.DomainGuid).FirstOrDefault();
                guidCompany = CContext.Database.Queryable<CDomain>().Where(d => d.Guid == guidDomain).Select(d => d.CompanyGuid).FirstOrDefault();
            }
            // Read into a list once, so the scope test does not query the database again for each
            // contact.
            var domains = CContext.Database.Queryable<CDomain>().Where(d => d.CompanyGuid == guidCompany).Select(d => d.Guid).ToList();
            return Search(c => domains.Contains(c.DomainGuid), search, guidsDirectories, onlyTwsUsers);
        }

        /// <summary>
        /// The people of the domain that match the search
        /// </summary>
        public CSearchResult SearchPeopleForAdmin(string guidDomain, string search, string[] guidsDirectories, bool onlyTwsUsers)
        {
            return Search(c => c.DomainGuid == guidDomain, search, guidsDirectories, onlyTwsUsers);
        }

        public CContact[] GetPeopleForAdmin(string guidUser, string[] guidsPeople)
        {
            return People(c => guidsPeople.Contains(c.Guid)).ToArray();
        }

        public CContact GetPersonForAdmin(string guidDomain, string guidPerson)
        {
            // A null or empty domain looks for the person in every domain.
            return People(c => c.Guid == guidPerson && (string.IsNullOrEmpty(guidDomain) || c.DomainGuid == guidDomain)).FirstOrDefault();
        }

        /// <summary>
        /// The people in the scope (of the directories, of TWS users only when asked) whose names, company or phone
        /// numbers hold the search; only their count when there are more than MaxResults
        /// </summary>
        private static CSearchResult Search(Func<CContact, bool> scope, string search, string[] guidsDirectories, bool onlyTwsUsers)
        {
            // A null guidsDirectories means any directory, and an empty search matches everyone.
            // Otherwise contacts without DirectoryInfos are left out. This Where runs on what
            // People yields, so the device numbers it added are searched too.
            var found = People(c => scope(c)
                    && (!onlyTwsUsers || !string.IsNullOrEmpty(c.Username))
                    && (guidsDirectories == null || (c.DirectoryInfos != null && guidsDirectories.Contains(c.DirectoryInfos.DirectoryGuid))))
                .Where(c => string.IsNullOrEmpty(search) || new[] { c.Firstname, c.Lastname, c.Company }.Concat(c.Phones.Select(p => p.Value))
                    .Any(v => v != null && v.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0))
                .ToArray();
            // Count is always the full count. For example, 50 found gives Count 50 with the array,
            // and 51 found gives Count 51 with Results null.
            return new CSearchResult { Count = found.Length, Results = found.Length > MaxResults ? null : found };
        }

        /// <summary>
        /// The people, as a search gives them: the person's guid (a user's own), its directory's name,
        /// and its devices' numbers among its work phones
        /// </summary>
        private static IEnumerable<CContact> People(Func<CContact, bool> filter)
        {
            // The names of all directories are read once per call, not once per contact.
            var directories = CContext.Database.Queryable<CDirectory>().ToDictionary(d => d.Guid, d => d.Name);
            foreach (var contact in CContext.Database.Queryable<CContact>().Where(filter))
            {
                // A contact without its own person guid stands as its own person.
                contact.PersonGuid = contact.PersonGuid ?? contact.Guid;
                // Phones is rebuilt as the stored phones followed by one work entry per device
                // number. Null lists count as empty.
                contact.Phones = (contact.Phones ?? new List<CContactInfo>())
                    .Concat((contact.Devices ?? new List<CDevice>()).Select(d => new CContactInfo { Type = EContactInfoType.EMAIL_PHONE, Key = "work", Value = d.Number }))
                    .ToList();
                string directory;
                // MergedInfos is set only when the directory guid is in the directory table.
                // Otherwise it is left as loaded.
                if (contact.DirectoryInfos != null && contact.DirectoryInfos.DirectoryGuid != null && directories.TryGetValue(contact.DirectoryInfos.DirectoryGuid, out directory))
                {
                    contact.MergedInfos = new CMergedInfos { DirectoriesNames = new List<string> { directory } };
                }
                yield return contact;
            }
        }

        /// <summary>
        /// A new directory of that server type with its default settings: the server's usual port, and for the
        /// LDAP servers the usual attributes of the contacts' fields
        /// </summary>
        public CDirectory GetDirectoryTemplate(EDirectoryServerType serverType)
        {
            // Server types missing from this table get port 0.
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
            // Port 389 is what marks the two LDAP types. Giving either a different port would drop
            // these mappings.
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
