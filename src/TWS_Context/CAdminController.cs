using System;
using TWS_Constants;
using TWS_Database;

namespace TWS_Context
{
    /// <summary>
    /// Administration data
    /// </summary>
    public class CAdminController
    {
        public CMiniData[] GetMiniDataByDomain(EGuidType[] guidTypes, string guidDomain)
        {
            throw new NotImplementedException();
        }
    }
}
