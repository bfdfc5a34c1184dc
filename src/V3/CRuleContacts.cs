/*
 * Wraps one CDatabaseRulesContacts record for a rule filter contact. Nine properties read and
 * write the record's fields directly, while UserGuid and DomainGuid live only in this wrapper's
 * own fields. The parameterless constructor starts from a fresh record and leaves its values to
 * the caller. The seven-argument constructor fills a record for a contact described only by a
 * phone number and owner name. DBRulesContact exposes the record those properties work on.
 */
#region U S I N G
using System;
using System.Linq;
using TWS_Constants;
using TWS_Context;
#endregion

namespace V3
{
    public class CRuleContacts
    {
        #region M e m b e r s
        private object _contactsObject;
        /// <summary>
        /// Created by both constructors, so the pass-through properties can be used straight after
        /// construction, and no code here reassigns it afterwards.
        /// </summary>
        private CDatabaseRulesContacts _dbRulesContact;

        private int _id = -1;
        /// <summary>
        /// Starts empty and is not part of the record, so code that converts only the record does
        /// not carry this value or the domain GUID below.
        /// </summary>
        private string _userGuid = string.Empty;
        private string _domainGuid = string.Empty;
        #endregion

        #region P r o p e r t i e s

        // Database element of CRuleContacts
        public int ID
        {
            get { return _dbRulesContact.Id; }
            set { _dbRulesContact.Id = value; }
        }

        // Phone type
        public EDirectoryPhoneType ContactPhoneType
        {
            get { return _dbRulesContact.ContactPhoneType; }
            set { _dbRulesContact.ContactPhoneType = value; }
        }

        // GUID of the Rule
        public string RuleGuid
        {
            get { return _dbRulesContact.RuleGuid; }
            set { _dbRulesContact.RuleGuid = value; }
        }

        // UserGuid
        public string UserGuid
        {
            get { return _userGuid; }
            set { _userGuid = value; }
        }

        // DomainGuid
        public string DomainGuid
        {
            get { return _domainGuid; }
            set { _domainGuid = value; }
        }

        // GUID of the CuipherList,UserList or DirectoryList
        public string ContactGuid
        {
            get { return _dbRulesContact.RuleContactGuid; }
            set { _dbRulesContact.RuleContactGuid = value; }
        }

        // Filter Type.
        public ERuleFilterType FilterType
        {
            get { return _dbRulesContact.FilterType; }
            set { _dbRulesContact.FilterType = value; }
        }

        // Type of the contact :
        // - Contact from the linear or directory list
        // - Contact from the directory list
        // - No Contact : Object is made of phone number and ownername
        public ERuleContactType ContactType
        {
            get { return _dbRulesContact.ContactType; }
            set { _dbRulesContact.ContactType = value; }
        }

        // RuleSearch type
        public ERuleSearchType SearchType
        {
            get { return _dbRulesContact.SearchType; }
            set { _dbRulesContact.SearchType = value; }
        }

        // Ph number of the rule
        public string PhoneNumber
        {
            get { return _dbRulesContact.PhoneNumber; }
            set { _dbRulesContact.PhoneNumber = value; }
        }

        // Owner Name
        public string PhoneOwnerName
        {
            get { return _dbRulesContact.PhoneOwnerName; }
            set { _dbRulesContact.PhoneOwnerName = value; }
        }

        // DBRule
        public CDatabaseRulesContacts DBRulesContact
        {
            // Getter only, with no setter. The record is chosen by the constructor and cannot be
            // swapped from outside.
            get { return _dbRulesContact; }
        }
        #endregion

        #region C o n s t r u c t o r s / D e s t r u c t o r s
        public CRuleContacts()
        {
            _dbRulesContact = new CDatabaseRulesContacts();
        }

        /// <summary>
        /// Builds a contact that refers to no list entry, so ContactGuid is set to the empty
        /// string. ID and RuleGuid are not touched and keep whatever a new record starts with until
        /// the caller sets them.
        /// </summary>
        public CRuleContacts(string domainGuid, string userGuid, string phoneNumber, string phoneOwnerName, EDirectoryPhoneType contactPhoneType, ERuleFilterType filterType, ERuleSearchType searchType)
        {
            _dbRulesContact = new CDatabaseRulesContacts();

            _dbRulesContact.SearchType = searchType;
            _domainGuid = domainGuid;
            _userGuid = userGuid;
            _dbRulesContact.ContactPhoneType = contactPhoneType;
            // ContactType is always PhoneNumber here, whatever the other arguments are, since the
            // contact is described by the number and owner name below.
            _dbRulesContact.ContactType = ERuleContactType.PhoneNumber;
            _dbRulesContact.FilterType = filterType;
            _dbRulesContact.RuleContactGuid = string.Empty;
            _contactsObject = null;
            _dbRulesContact.PhoneNumber = phoneNumber;
            _dbRulesContact.PhoneOwnerName = phoneOwnerName;
        }
        #endregion
    }
}
