/*
 * Answers contact and directory searches for older clients. The two autocomplete methods run a
 * people search through the contacts controller. convertSearchResultsFromV4ToV3 then flattens the
 * result into a V3 list in which each person's header entry is followed by that person's phone
 * entries. Directory listing queries the database directly, and single-contact lookup converts the
 * first match with CDataConverter. Exceptions in the public methods are logged and turned into
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using TWS_Constants;
using TWS_Context;
using TWS_Database;
using TWS_Factory;
using TWS_Logger;

namespace TWS_V3WebSvc
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class TWS_DirectorySearchWebSvc : WebService
    {
        private CDataConverter _dataConverter;

        public TWS_DirectorySearchWebSvc()
        {
            // Constructor failures are not caught, unlike failures in the public methods.
            CFactory.Init();

            _dataConverter = new CDataConverter();
        }

        #region PRIVATE METHODS

        private V3.CMiniContact[] convertSearchResultsFromV4ToV3(CSearchResult searchResults_V4, bool onlyTwsUsers)
        {
            var lstContacts = new List<V3.CMiniContact>();
            // A null Results list still yields one entry carrying only ResultCount, so a
            // count-only search returns a one-element array rather than an empty one.
            if (searchResults_V4.Results == null)
            {
                var miniResult = new V3.CMiniContact() { ResultCount = searchResults_V4.Count };
                lstContacts.Add(miniResult);
            }
            else
            {
                foreach (var contact in searchResults_V4.Results)
                {

                    // Contacts without any phone produce no rows at all, even in onlyTwsUsers mode
                    // where only devices supply the number.
                    if (contact.Phones != null && contact.Phones.Count > 0)
                    {
                        // The header carries the person's identity and the joined directory names,
                        // or an empty string when either level of that data is missing. Its
                        // PhoneType starts as Unknown.
                        var headerMiniContact = new V3.CMiniContact()
                        {
                            IsHeader = true,
                            Guid = contact.PersonGuid,
                            Firstname = contact.Firstname,
                            Lastname = contact.Lastname,
                            CompanyName = contact.Company,
                            PhoneType = EDirectoryPhoneType.Unknown,
                            DirectoryName = contact.MergedInfos == null || contact.MergedInfos.DirectoriesNames == null ? string.Empty : string.Join(", ", contact.MergedInfos.DirectoriesNames),
                            UserGuid = contact.Guid
                        };
                        lstContacts.Add(headerMiniContact);

                        // In onlyTwsUsers mode no phone rows are emitted. The header takes the
                        // first device number as a Work phone, and keeps Unknown with no number
                        // when the contact has no device.
                        if (onlyTwsUsers)
                        {
                            if (contact.Devices != null && contact.Devices.Count > 0)
                            {
                                headerMiniContact.PhoneType = EDirectoryPhoneType.Work;
                                headerMiniContact.Phone = contact.Devices[0].Number;
                            }
                        }
                        else
                        {
                            foreach (var phone in contact.Phones)
                            {
                                // Blank phone values are dropped without producing a row.
                                if (string.IsNullOrWhiteSpace(phone.Value)) continue;
                                var miniContact = new V3.CMiniContact()
                                {
                                    IsHeader = false,
                                    Phone = phone.Value
                                };
                                // Prefixes are tested in order with a case-sensitive match, and
                                // anything unmatched, including a null key, counts as Work. For
                                // example, a key home2 becomes Personnal, while Home1 falls
                                // through to Work.
                                if (phone.Key != null && phone.Key.StartsWith("work"))
                                    miniContact.PhoneType = EDirectoryPhoneType.Work;
                                else if (phone.Key != null && phone.Key.StartsWith("home"))
                                    miniContact.PhoneType = EDirectoryPhoneType.Personnal;
                                else if (phone.Key != null && phone.Key.StartsWith("mobile"))
                                    miniContact.PhoneType = EDirectoryPhoneType.Mobile;
                                else if (phone.Key != null && phone.Key.StartsWith("standard"))
                                    miniContact.PhoneType = EDirectoryPhoneType.Company;
                                else if (phone.Key != null && phone.Key.StartsWith("assistant"))
                                    miniContact.PhoneType = EDirectoryPhoneType.Assistant;
                                else
                                    miniContact.PhoneType = EDirectoryPhoneType.Work;

                                lstContacts.Add(miniContact);
                            }
                        }
                    }
                }
            }

            return lstContacts.ToArray();
        }

        #endregion

        #region PUBLIC METHODS

        [WebMethod]
        public V3.CMiniContact[] TWS_GetContactsAutoComplete(string guidTokenOrGuidCompany, string search, bool onlyTwsUsers)
        {
            try
            {
                // The third search argument is passed as null here, as it is in the admin variant.
                var searchResults_V4 = CContext.Controllers.Contacts.SearchPeople(guidTokenOrGuidCompany, search, null, onlyTwsUsers);
                var miniContactsV3 = convertSearchResultsFromV4ToV3(searchResults_V4, onlyTwsUsers);
                return miniContactsV3;
            }
            catch (Exception e)
            {
                CLogger.Error(e);
                return null;
            }
        }

        [WebMethod]
        public V3.CMiniContact[] TWS_GetContactsAutoCompleteForAdmin(string guidDomain, string search, bool onlyTwsUsers)
        {
            try
            {
                // Uses the same flattening as the token-based search, but the search is scoped by
                // domain through the admin search.
                var search_V4 = CContext.Controllers.Contacts.SearchPeopleForAdmin(guidDomain, search, null, onlyTwsUsers);
                return convertSearchResultsFromV4ToV3(search_V4, onlyTwsUsers);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
                return null;
            }
        }

        /// <summary>
        /// Retrieves the list of Directory minify according to the "guidDomain"
        /// </summary>
        /// <param name="guidDomain"></param>
        /// <returns>The list of Directory minify</returns>
        [WebMethod]
        public V3.CMiniDirectory[] TWS_GetMiniDirectories(string guidDomain)
        {
            try
            {
                // Only directories whose DomainGuid equals guidDomain are kept. A domain with no
                // directories yields an empty array, not null.
                var lstMiniDir = CContext.Database.Queryable<CDirectory>()
                    .Where(d => d.DomainGuid == guidDomain)
                    .Select(d => new V3.CMiniDirectory
                    {
                        DirectoryName = d.Name,
                        Guid = d.Guid,
                        DirectoryServerType = d.ServerType,
                        DirectoryType = d.Type
                    }).ToArray();
                return lstMiniDir;
            }

            catch (Exception e)
            {
                CLogger.Error(e);
                return null;
            }
        }


        [WebMethod(Description = "get contact by guid")]
        public V3.CContact TWS_GetContactByGuid(string userGuid, string contactGuid)
        {
            try
            {
                // Only one guid is requested, and the first returned contact is converted. A null
                // or empty result gives null, the same reply as an error.
                var contacts = CContext.Controllers.Contacts.GetPeopleForAdmin(userGuid, new[] { contactGuid });
                if (contacts != null && contacts.Length > 0)
                {
                    var contactV3 = _dataConverter.FromV4ToV3<V3.CContact>(contacts[0]);
                    return contactV3;
                }
                return null;
            }
            catch (Exception e)
            {
                CLogger.Error(e);
                return null;
            }
        }



        #endregion


    }
}
