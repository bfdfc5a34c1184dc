#region U S I N G
using System;
using TWS_Constants;
#endregion

namespace V3
{
    public partial class CRules
    {
        #region M e t h o d s
        public EError Get(string appShortName, string userGuid, bool useCache)
        {
            throw new NotImplementedException();
        }

        public EError GetPresenceRules(string appShortName, string userGuid, int instant)
        {
            throw new NotImplementedException();
        }

        public EError RuleRemove(string ruleGuid, bool force, bool skipVerification)
        {
            throw new NotImplementedException();
        }

        public EError RuleAdminRemove(string ruleGuid, bool force, bool skipVerification)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
