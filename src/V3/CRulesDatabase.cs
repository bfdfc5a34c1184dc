#region U S I N G
using System.Collections.Generic;
using System.Linq;
using TWS_Constants;
using TWS_Context;
using TWS_V3WebSvc;
#endregion

namespace V3
{
    public partial class CRules
    {
        #region M e t h o d s
        /// <summary>
        /// Loads, in priority order, the rules of the application given to the user, to one of its groups or to its domain
        /// </summary>
        public EError Get(string appShortName, string userGuid, bool useCache)
        {
            var user = CContext.Database.Queryable<TWS_Database.CContact>().FirstOrDefault(c => c.Guid == userGuid);
            if (user == null)
            {
                // When the user is unknown, the list keeps whatever it held before.
                return EError.Error_NotFound;
            }
            // A rule applies when any of its WhosGuids is the user, one of its groups or its
            // domain.
            var whos = new List<string>(user.GroupsGuids ?? new List<string>()) { user.Guid, user.DomainGuid };
            var application = CContext.Controllers.Admin.GetApplicationGuid(appShortName);
            // FindTheRule relies on this ascending priority order.
            var rules = CContext.Database.Queryable<TWS_Database.CRule>()
                .Where(r => r.ApplicationGuid == application && r.WhosGuids != null && r.WhosGuids.Any(whos.Contains))
                .OrderBy(r => r.Priority)
                .ToArray();
            // Every user type other than Admin is kept as User.
            _userType = user.UserType == (int)EUserType.Admin ? EUserType.Admin : EUserType.User;
            // The list is cleared only once the query has succeeded.
            Clear();
            AddRange(new CDataConverter().FromV4ToV3<CRule>(rules));
            return EError.Error_None;
        }

        /// <summary>
        /// Loads the user's rules of the application (see Get) that are of that presence instant
        /// </summary>
        public EError GetPresenceRules(string appShortName, string userGuid, int instant)
        {
            var error = Get(appShortName, userGuid);
            // The filter runs even when Get failed, on whatever the list held then.
            RemoveAll(r => r.Instant != instant);
            return error;
        }

        /// <summary>
        /// Removes a user's rule, and an admin rule only when forced
        /// </summary>
        public EError RuleRemove(string ruleGuid, bool force, bool skipVerification)
        {
            var rule = GetRuleByGuid(ruleGuid);
            if (rule == null)
            {
                return EError.Error_NotFound;
            }
            // With force set, admin rules can be removed too.
            if (rule.RuleType == ERuleType.Admin && !force)
            {
                return EError.Error_NotAllowed;
            }
            // The rule is removed from the list and then deleted from the database by its Guid.
            Remove(rule);
            CContext.Database.Delete<TWS_Database.CRule>(new[] { ruleGuid });
            return EError.Error_None;
        }

        /// <summary>
        /// Removes an admin rule
        /// </summary>
        public EError RuleAdminRemove(string ruleGuid, bool force, bool skipVerification)
        {
            var index = GetIndex(ruleGuid);
            // A missing rule and a non-admin rule get different errors. An admin rule then goes
            // through the forced removal.
            if (index < 0 || this[index].RuleType != ERuleType.Admin)
            {
                return index < 0 ? EError.Error_NotFound : EError.Error_NotAllowed;
            }
            return RuleRemove(ruleGuid, true, skipVerification);
        }
        #endregion
    }
}
