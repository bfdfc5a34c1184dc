#region U S I N G
using System;
using System.Collections.Generic;
using System.Linq;
using TWS_Constants;
using TWS_Context;
using TWS_Database;
using TWS_Logger;
using TWS_Stats;
using System.Web;
#endregion                  

namespace V3
{
    public partial class CRules : List<CRule>
    {
        #region M e m b e r s
        /// <summary>
        /// Only the constructors that take a user set this. The default constructor leaves it null
        /// and loads nothing.
        /// </summary>
        private string _userGuid;
        private EUserType _userType; 
        /// <summary>
        /// The constructors reset this after loading, so it marks when the rules were read.
        /// </summary>
        private DateTime _lastUpdateDate = DateTime.Now;
        #endregion

        #region P r o p e r t i e s
        public CRule[] Rules
        {
            // This returns a copy, so changing the array leaves the list as it is.
            get { return this.ToArray(); }
        }

        public int CountStd
        {
            get
            {
                // The bounds are exclusive in all four counts, so priorities 0, 1000, 2000, 3000
                // and 4000 fall in none of them.
                return FindAll(delegate(CRule r) { return r.Priority > 2000 && r.Priority < 3000; }).Count;
            }
        }

        public int CountAdminMax
        {
            get
            {
                return FindAll(delegate(CRule r) { return r.Priority > 0 && r.Priority < 1000; }).Count;
            }
        }

        public int CountAdminMin
        {
            get
            {
                return FindAll(delegate(CRule r) { return r.Priority > 3000 && r.Priority < 4000; }).Count;
            }
        }

        public int CountModel
        {
            get
            {
                return FindAll(delegate(CRule r) { return r.Priority > 1000 && r.Priority < 2000; }).Count;
            }
        }

        public DateTime LastUpdate
        {
            get { return _lastUpdateDate; }
        }
        #endregion

        #region S t a t i c   P r o p e r t i e s
        #endregion

        #region S t a t i c   M e t h o d s
        #endregion

        #region C o n s t r u c t o r s / D e s t r u c t o r s
        public CRules() { }

        public CRules(string userGuid)
        {
            _userGuid = userGuid;
            // The load's error is dropped, so for an unknown user the list stays empty.
            Get("TWS-RUL", _userGuid);
            _lastUpdateDate = System.DateTime.Now;
        }

        public CRules(string appShortName, string userGuid)
        {
            _userGuid = userGuid;
            Get(appShortName, _userGuid);
            _lastUpdateDate = System.DateTime.Now;
        }
        #endregion

        #region M e t h o d s

        /// <summary>
        /// Unknown as the call direction means no rule's direction setting can refuse the call.
        /// </summary>
        public CRule FindTheRule(DateTime dt, string numberOfUser, string numberOfUser2, ENumMapNumberType userNumberType, EDirectoryPhoneType contactPhoneType, bool resolveConflict)
        {
            return FindTheRule(dt, numberOfUser, numberOfUser2, userNumberType, contactPhoneType, ECallDirectionType.Unknown, resolveConflict);
        }

        /// <summary>
        /// Returns the first applicable rule in list order, which is ascending Priority after Get.
        /// Returns null when none applies, including for an empty list.
        /// </summary>
        public CRule FindTheRule(DateTime dt, string numberOfUser, string numberOfUser2, ENumMapNumberType userNumberType, EDirectoryPhoneType contactPhoneType, ECallDirectionType callDirection, bool resolveConflict)
        {
            CRule returnedRule = null;
            for (int j = 0; j < this.Count; j++)
            {
                returnedRule = this[j];

                if (returnedRule.IsApplicable(string.Empty, dt, numberOfUser, numberOfUser2, userNumberType, contactPhoneType, callDirection, resolveConflict))
                {
                    break;
                }
                else
                {
                    // Cleared so that a loop ending without a match returns null rather than the
                    // last rule tried.
                    returnedRule = null;
                }
            }
            return returnedRule;
        }

        public CRule FindTheRule(string userGuid, DateTime dt, string numberOfUser, string numberOfUser2, ENumMapNumberType userNumberType, EDirectoryPhoneType contactPhoneType, ECallDirectionType callDirection, bool resolveConflict)
        {
            CRule returnedRule = null;
            for (int j = 0; j < this.Count; j++)
            {
                returnedRule = this[j];

                if (returnedRule.IsApplicable(userGuid, dt, numberOfUser, numberOfUser2, userNumberType, contactPhoneType, callDirection, resolveConflict))
                {
                    break;
                }
                else
                {
                    returnedRule = null;
                }
            }
            return returnedRule;
        }

        public EError Get(string appShortName, string userGuid)
        {
            return Get(appShortName, userGuid, false);
        }

        public EError GetPresenceRules(string appShortName, string userGuid, EPresenceType presence, object presenceEnumObject)
        {
            // Converts the presence and its state to the instant number compared with
            // CRule.Instant.
            return GetPresenceRules(appShortName, userGuid, CRuleRangeDate.GetInstantInt(presence, presenceEnumObject));
        }
        #endregion

        #region M e t h o d s

        /// <summary>
        /// Retrieve a rule by its GUID
        /// </summary>
        /// <param name="guid">GUID of the rule to retrieve</param>
        /// <returns>Reference of the rule when it exists. Otherwise null</returns>
        private CRule GetRuleByGuid(string guid)
        {
            // Returns the first match, so with duplicate Guids the later rules are never found.
            return Find(delegate(CRule r) { return r.Guid == guid; });
        }

        #region Web Methods

        /// <summary>
        /// Remove the rule from the rules (only for dynamic user, not for admin).
        /// utility function
        /// </summary>
        /// <param name="ruleGuid">Guid of the rule</param>
        /// <returns>Error code.</returns>
        public EError RuleRemove(string ruleGuid)
        {
            // Not forced, so an admin rule gets Error_NotAllowed and stays.
            return RuleRemove(ruleGuid, false, false);
        }

        ///<summary>
        /// Remove the rule from the rules for admin user
        /// utility function
        /// </summary>
        ///<param name="ruleGuid">Guid of the rule</param>
        /// <returns>Error code.</returns>
        public EError RuleAdminRemove(string ruleGuid)
        {
            return RuleAdminRemove(ruleGuid, false, false);
        }
        #endregion
        /// <summary>
        /// Retrieve the index in the application of a rule from its GUID
        /// </summary>
        /// <param name="ruleGuid">Guid of the rule</param>
        /// <returns>Index of the rule, otherwise -1 if no found.</returns>
        private int GetIndex(string ruleGuid)
        {
            return this.FindIndex(delegate(CRule r) { return r.Guid == ruleGuid; });
        }

        /// <summary>
        /// Retrieve the index in the application of a rule from a priority
        /// </summary>
        /// <param name="ruleType">Type of the rule</param>
        /// <param name="priority">Priority of the rule</param>
        /// <returns>Index of the rule, otherwise -1 if no found.</returns>
        private int GetIndex(ERuleType ruleType, int priority)
        {
            // Matches the first rule of that type with exactly that priority.
            return this.FindIndex(delegate(CRule r) { return r.RuleType == ruleType && r.Priority == priority; });
        }
        #endregion
    }
}
