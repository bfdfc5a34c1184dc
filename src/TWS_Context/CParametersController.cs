using System;
using TWS_Database;

namespace TWS_Context
{
    /// <summary>
    /// Parameters of the installation, of the domains and of the applications
    /// </summary>
    public class CParametersController
    {
        public string GetValue(string name, string defaultValue)
        {
            throw new NotImplementedException();
        }

        public string GetValue(string name, string defaultValue, string guidDomain, string applicationShortName)
        {
            throw new NotImplementedException();
        }

        public void SetValueForInstall(string name, string value)
        {
            throw new NotImplementedException();
        }

        public void SetValueForInstall(string name, string value, string applicationShortName)
        {
            throw new NotImplementedException();
        }

        public void SetValueForDomain(string name, string guidDomain, string value, string applicationShortName)
        {
            throw new NotImplementedException();
        }

        public CParameter[] GetByApplication(string applicationShortName)
        {
            throw new NotImplementedException();
        }

        public CTargetedParameter[] GetTargetedParametersByParameter(string guidParameter, string guidDomain)
        {
            throw new NotImplementedException();
        }
    }
}
