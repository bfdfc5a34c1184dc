using System.Linq;
using TWS_Constants;
using TWS_Database;

namespace TWS_Context
{
    /// <summary>
    /// Dialing plans of the domains: each rule of a plan, of a type (call, SMS) and a direction, replaces the prefix
    /// of the numbers that start with it
    /// </summary>
    public class CDialingPlanController
    {
        #region Methods

        /// <summary>
        /// The number, its prefix replaced by the first rule of the domain's plan, of that type and direction,
        /// whose prefix it starts with; unchanged when no rule applies
        /// </summary>
        public string NormalizeNumber(string guidDomain, string number, EDialingPlanRuleType type, EDialingPlanRuleDirection direction, bool resolve)
        {
            var plan = CContext.Database.Queryable<CDialingPlan>().FirstOrDefault(dp => dp.DomainGuid == guidDomain);
            var rule = plan == null || plan.DialingPlanRules == null || number == null ? null
                : plan.DialingPlanRules.FirstOrDefault(r => r.Type == type && r.Direction == direction && r.Prefix != null && number.StartsWith(r.Prefix));
            return rule == null ? number : (rule.Replacement ?? string.Empty) + number.Substring(rule.Prefix.Length);
        }

        public CResult<CDialingPlan> Save(CDialingPlan dialingPlan)
        {
            return CContext.Database.Save(dialingPlan);
        }

        #endregion
    }
}
