#region U S I N G
using System;
using TWS_Constants;
#endregion

namespace V3
{
    public class CRuleRangeDate
    {
        #region S t a t i c   M e t h o d s
        public static int GetInstantInt(EPresenceType presence, object presenceEnumObject)
        {
            throw new NotImplementedException();
        }

        public static object[] GetInstantObjects(int instant)
        {
            throw new NotImplementedException();
        }

        public static int GetInstantIntByString(EPresenceType presence, string state)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
