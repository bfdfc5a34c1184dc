#region U S I N G
using System;
using TWS_Constants;
#endregion

namespace V3
{
    public class CRule : CDatabaseEmbedded
    {
        #region M e m b e r s
        private string _guid;
        private int _priority;
        private ERuleType _ruleType;
        private CRuleContacts[] _includeContactsList;
        private CRuleContacts[] _excludeContactsList;
        #endregion

        #region P r o p e r t i e s
        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public int Priority
        {
            get { return _priority; }
            set { _priority = value; }
        }

        public ERuleType RuleType
        {
            get { return _ruleType; }
            set { _ruleType = value; }
        }

        public CRuleContacts[] IncludeContactsList
        {
            get { return _includeContactsList; }
            set { _includeContactsList = value; }
        }

        public CRuleContacts[] ExcludeContactsList
        {
            get { return _excludeContactsList; }
            set { _excludeContactsList = value; }
        }
        #endregion

        #region M e t h o d s
        public bool IsApplicable(string userGuid, DateTime dt, string numberOfUser, string numberOfUser2, ENumMapNumberType userNumberType, EDirectoryPhoneType contactPhoneType, ECallDirectionType callDirection, bool resolveConflict)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
