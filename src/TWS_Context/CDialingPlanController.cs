using System;
using TWS_Constants;
using TWS_Database;

namespace TWS_Context
{
    /// <summary>
    /// Dialing plans of the domains
    /// </summary>
    public class CDialingPlanController
    {
        public string NormalizeNumber(string guidDomain, string number, EDialingPlanRuleType type, EDialingPlanRuleDirection direction, bool resolve)
        {
            throw new NotImplementedException();
        }

        public CResult<CDialingPlan> Save(CDialingPlan dialingPlan)
        {
            throw new NotImplementedException();
        }
    }
}
