using System;
using TWS_Constants;
using TWS_Database;

namespace TWS_Context
{
    /// <summary>
    /// Authorizations given to someone (a user, a group...) on something (an application, a directory...)
    /// </summary>
    public class CAuthorizationsController
    {
        public string[] GetAuthorizedSomethingsGuidsByUser(string guidUser, EGuidType guidSomethingsType)
        {
            throw new NotImplementedException();
        }

        public CMiniData[] GetAuthorizedMiniDataBySomething(EGuidType guidWhatType, string guidWhat, EGuidType[] guidWhoTypes, string guidDomain)
        {
            throw new NotImplementedException();
        }

        public CResult RemoveAuthorizations(string[] guidsWho, string guidWhat, EGuidType guidWhatType)
        {
            throw new NotImplementedException();
        }

        public void ClearAuthorizationsCache()
        {
            throw new NotImplementedException();
        }
    }
}
