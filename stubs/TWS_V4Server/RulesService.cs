// Stand-in for the TWS V4 server's rules service (see Program.cs): the admin rules operations the V3 services
// call, for the administrator's token only.
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using TWS_Constants;
using TWS_Context;
using TWS_Database;

namespace TWS_V4Server
{
    [ServiceContract(Name = "IRulesService")]
    public interface IRulesService
    {
        [OperationContract] CResult<CRule[]> TWS_SaveAdminRule(string applicationShortName, string guidToken, CRule rule, CMiniData[] whosGuid);
        [OperationContract] CResult<CRule[]> TWS_GetAdminRules(string applicationShortName, string guidToken, string guidDomain);
        [OperationContract] CResult<CRule[]> TWS_SetAdminActivationState(string applicationShortName, string guidToken, string guidDomain, string guidRule, ERuleActivationState state);
        [OperationContract] CResult<CRule[]> TWS_DeleteAdminRule(string applicationShortName, string guidToken, string guidDomain, string guidRule);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class CRulesService : IRulesService
    {
        #region Helpers

        private static bool IsAdmin(string guidToken)
        {
            return guidToken == CContext.Controllers.Tokens.ADMIN_TOKEN;
        }

        private static CResult<CRule[]> Refused()
        {
            return new CResult<CRule[]> { Ok = false, ErrorMessage = "TWS Rules : not the administrator's token, or no such admin rule" };
        }

        private static List<CRule> AdminRules(string applicationShortName, string guidDomain)
        {
            var application = CContext.Controllers.Admin.GetApplicationGuid(applicationShortName);
            return CContext.Database.Queryable<CRule>().Where(r => r.RuleType == ERuleType.Admin && r.DomainGuid == guidDomain && r.ApplicationGuid == application).ToList();
        }

        /// <summary>
        /// The domain of a user, a group or a domain
        /// </summary>
        private static string DomainOf(CMiniData who)
        {
            switch (who.Type)
            {
                case EGuidType.Contact: return CContext.Database.Queryable<CContact>().Where(c => c.Guid == who.Guid).Select(c => c.DomainGuid).FirstOrDefault();
                case EGuidType.Group: return CContext.Database.Queryable<CGroup>().Where(g => g.Guid == who.Guid).Select(g => g.DomainGuid).FirstOrDefault();
                default: return who.Guid;
            }
        }

        #endregion

        #region Admin rules

        /// <summary>
        /// Saves the admin rule of the application for the whos, in their domain
        /// </summary>
        public CResult<CRule[]> TWS_SaveAdminRule(string applicationShortName, string guidToken, CRule rule, CMiniData[] whosGuid)
        {
            if (!IsAdmin(guidToken))
            {
                return Refused();
            }
            whosGuid = whosGuid ?? new CMiniData[0];
            rule.RuleType = ERuleType.Admin;
            rule.ApplicationGuid = CContext.Controllers.Admin.GetApplicationGuid(applicationShortName);
            rule.WhosGuids = whosGuid.Select(w => w.Guid).ToList();
            rule.DomainGuid = rule.DomainGuid ?? whosGuid.Select(DomainOf).FirstOrDefault(d => d != null);
            return new CResult<CRule[]>(new[] { CContext.Database.Save(rule).Result });
        }

        public CResult<CRule[]> TWS_GetAdminRules(string applicationShortName, string guidToken, string guidDomain)
        {
            return IsAdmin(guidToken) ? new CResult<CRule[]>(AdminRules(applicationShortName, guidDomain).OrderBy(r => r.Priority).ToArray()) : Refused();
        }

        public CResult<CRule[]> TWS_SetAdminActivationState(string applicationShortName, string guidToken, string guidDomain, string guidRule, ERuleActivationState state)
        {
            var rule = IsAdmin(guidToken) ? AdminRules(applicationShortName, guidDomain).FirstOrDefault(r => r.Guid == guidRule) : null;
            if (rule == null)
            {
                return Refused();
            }
            rule.ActivationState = state;
            return new CResult<CRule[]>(new[] { CContext.Database.Save(rule).Result });
        }

        public CResult<CRule[]> TWS_DeleteAdminRule(string applicationShortName, string guidToken, string guidDomain, string guidRule)
        {
            if (!IsAdmin(guidToken) || !AdminRules(applicationShortName, guidDomain).Any(r => r.Guid == guidRule))
            {
                return Refused();
            }
            CContext.Database.Delete<CRule>(new[] { guidRule });
            return new CResult<CRule[]>(new CRule[0]);
        }

        #endregion
    }
}
