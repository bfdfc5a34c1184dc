/*
 * Holds a rule's contact filters as a list with a user and a domain GUID attached, and converts
 * between those contacts and database records. The array constructor copies the contacts in and
 * takes the user GUID from the first one. RuleContacts and DBList build new collections on every
 * read, DBList through ListCRuleContactToListDB. The two record converters copy the same nine
 * fields in each direction. Contact-level UserGuid and DomainGuid are not mapped, so contacts
 * rebuilt by ListDBToListCRuleContact have them empty.
 */
#region U S I N G
using System.Collections.Generic;
using System.Linq;
using TWS_Constants;
using TWS_Context;
#endregion

namespace V3
{
    public class CRuleFilterList : List<CRuleContacts>
    {
        #region M e m b e r s
        private string _userGuid = string.Empty;
        private string _domainGuid = string.Empty;
        #endregion

        #region P r o p e r t i e s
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

        // CRuleContacts[]
        public CRuleContacts[] RuleContacts
        {
            // A new array on each read, so changing the array or its order does not change this
            // list.
            get { return this.ToArray(); }
        }

        // List<CDatabaseRulesContacts> 
        public List<CDatabaseRulesContacts> DBList
        {
            // Each read converts every contact into a new record, so edits to the returned list or
            // its records do not reach the contacts held here.
            get { return ListCRuleContactToListDB(this); }
        }
        #endregion

        #region S t a t i c   P r o p e r t i e s
        #endregion

        #region S t a t i c   M e t h o d s
        #endregion

        #region C o n s t r u c t o r s / D e s t r u c t o r s
        /// <summary>
        /// Build the list from an array of CRuleContacts
        /// </summary>
        /// <param name="contactsList">Contacts of the rule</param>
        public CRuleFilterList(CRuleContacts[] contactsList)
        {           
            // A null array gives an empty list with an empty UserGuid instead of throwing.
            if (contactsList != null)
            {
                Clear();
                AddRange(contactsList);

                if (contactsList.Length > 0)
                {
                    // Only the first contact's UserGuid is taken. With contacts for users A then
                    // B, UserGuid becomes A. DomainGuid is never set here and stays empty.
                    _userGuid = contactsList[0].UserGuid;
                }
            }
            Init();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CRuleFilterList()
        {
            Init();
        }

        /// <summary>
        /// Init -> N/A
        /// </summary>
        private void Init()
        {
        }
        #endregion

        #region S t a t i c   M e t h o d s
        /// <summary>
        /// Conversion CRuleModelList To List<CDatabaseRulesContacts>
        /// </summary>
        /// <param name="ruleContactsList"></param>
        /// <returns></returns>
        public static List<CDatabaseRulesContacts> ListCRuleContactToListDB(List<CRuleContacts> ruleContactsList)
        {
            // ConvertAll returns a new list of the same length and order. A null element makes the
            // converter throw NullReferenceException when it reads ID.
            return ruleContactsList.ConvertAll<CDatabaseRulesContacts>(RuleContactsToDBRulesContacts);
        }
        /// <summary>
        /// Conversion List<CDatabaseRulesContacts> To List<CRuleContacts>
        /// </summary>
        /// <param name="dbruleContactsList"> List<CDatabaseRulesContacts></param>
        /// <returns> List<CRuleContacts></returns>
        public static List<CRuleContacts> ListDBToListCRuleContact(List<CDatabaseRulesContacts> dbruleContactsList)
        {
            // Each result is made through the parameterless CRuleContacts constructor, so its
            // UserGuid and DomainGuid stay empty whatever the records held.
            return dbruleContactsList.ConvertAll<CRuleContacts>(DBRulesContactsToRuleContacts);
        }

        /// <summary>
        /// CDatabaseRuleContacts to CRuleContacts
        /// </summary>
        /// <param name="dbRuleContact"></param>
        /// <returns></returns>
        private static CRuleContacts DBRulesContactsToRuleContacts(CDatabaseRulesContacts dbRuleContact)
        {
            // The object initializer runs after the constructor has created a fresh backing
            // record, so each assignment below writes into that new record.
            return new CRuleContacts
            {
                ID = dbRuleContact.Id,
                RuleGuid = dbRuleContact.RuleGuid,                
                ContactGuid = dbRuleContact.RuleContactGuid,
                ContactPhoneType = dbRuleContact.ContactPhoneType,
                ContactType = dbRuleContact.ContactType,
                FilterType = dbRuleContact.FilterType,
                SearchType = dbRuleContact.SearchType,
                PhoneNumber = dbRuleContact.PhoneNumber,
                PhoneOwnerName = dbRuleContact.PhoneOwnerName
            };
        }

        /// <summary>
        /// Mirror of DBRulesContactsToRuleContacts. It copies the same nine fields in the other
        /// direction into a new record; the contact's UserGuid and DomainGuid have no field to go
        /// to.
        /// </summary>
        private static CDatabaseRulesContacts RuleContactsToDBRulesContacts(CRuleContacts ruleContact)
        {
            return new CDatabaseRulesContacts
            {
                Id = ruleContact.ID,
                RuleGuid = ruleContact.RuleGuid,
                RuleContactGuid = ruleContact.ContactGuid,
                ContactPhoneType = ruleContact.ContactPhoneType,
                ContactType = ruleContact.ContactType,
                FilterType = ruleContact.FilterType,
                SearchType = ruleContact.SearchType,
                PhoneNumber = ruleContact.PhoneNumber,
                PhoneOwnerName = ruleContact.PhoneOwnerName
            };
        }
        #endregion

        #region M e t h o d s
        /// <summary>
        /// Determine if the contacts figures into the directory
        /// </summary>
        /// <param name="contacts">Contacts</param>
        /// <param name="ruleContactsFilteredList">List of filter for this rule</param>
        /// <returns>true if found, otherwise false.</returns>
        private bool IsTheContactInDirectory(CContact[] contacts, List<CRuleContacts> ruleContactsFilteredList)
        {
            // Only filters whose ContactType is Directory take part; filters of any other contact
            // type are ignored by this check.
            List<CRuleContacts> ruleFilterList = ruleContactsFilteredList.FindAll(delegate(CRuleContacts r) { return r.ContactType == ERuleContactType.Directory; });
            if (ruleFilterList != null && ruleFilterList.Count > 0)
            {
                // With at least one directory filter, a null contacts array throws here. With
                // none, the method returns false without touching contacts.
                foreach (CContact contact in contacts)
                {
                    // Returns on the first match. If a filter holds ContactGuid "D1" and the
                    // second contact's DirectoryGuid is "D1", the loop stops there with true.
                    // String equality here is ordinal and case-sensitive.
                    CRuleContacts ruleFilter = ruleFilterList.Find(delegate(CRuleContacts r) { return r.ContactGuid == contact.DirectoryGuid; });
                    if (ruleFilter != null)
                    {
                        return true;
                    }
                }
            }
            // Reached when there are no directory filters or when no contact's DirectoryGuid
            // equals any directory filter's ContactGuid.
            return false;
        }
        #endregion
    }
}
