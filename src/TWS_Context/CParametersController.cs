/*
 * Reads and writes parameter values at two levels: a CParameter's DefaultValue for the whole
 * installation and a CTargetedParameter's Value for one domain. Parameters are found by name and
 * by the application guid that the fixed CTwsApplicationsGuids table gives for a short name, not
 * by CAdminController's database lookup. Each lookup is a fresh CDatabase.Queryable read, so a
 * value saved by one call is seen by the next.
 */
using System.Linq;
using TWS_Constants;
using TWS_Database;

namespace TWS_Context
{
    /// <summary>
    /// Parameters of the installation (a parameter's default value), of the domains and of the users or groups
    /// (its targeted values), each parameter belonging to an application or to none
    /// </summary>
    public class CParametersController
    {
        #region Methods

        public string GetValue(string name, string defaultValue)
        {
            var parameter = Find(name, null);
            // With no application named, Find takes the first parameter of that name in any
            // application; a null DefaultValue falls back to the given default.
            return parameter != null && parameter.DefaultValue != null ? parameter.DefaultValue : defaultValue;
        }

        /// <summary>
        /// The domain's value of a parameter, else the parameter's default value, else the given default
        /// </summary>
        public string GetValue(string name, string defaultValue, string guidDomain, string applicationShortName)
        {
            var parameter = Find(name, applicationShortName);
            if (parameter == null)
            {
                return defaultValue;
            }
            // Only a target whose who type is Domain and whose GuidWho is this domain counts here.
            var targeted = FindForDomain(parameter.Guid, guidDomain);
            if (targeted != null)
            {
                // A domain target wins even when its Value is null, so null is answered and not
                // the default.
                return targeted.Value;
            }
            return parameter.DefaultValue ?? defaultValue;
        }

        public void SetValueForInstall(string name, string value)
        {
            SetValueForInstall(name, value, null);
        }

        public void SetValueForInstall(string name, string value, string applicationShortName)
        {
            // An unknown short name gives a null application guid, so it matches, or creates, a
            // parameter of no application.
            var parameter = Find(name, applicationShortName) ?? New(name, applicationShortName);
            parameter.DefaultValue = value;
            CContext.Database.Save(parameter);
        }

        public void SetValueForDomain(string name, string guidDomain, string value, string applicationShortName)
        {
            // A new parameter is saved first because Save gives it the Guid that the target must
            // point to; its DefaultValue stays null.
            var parameter = Find(name, applicationShortName) ?? CContext.Database.Save(New(name, applicationShortName)).Result;
            // DomainGuid and GuidWho both hold the domain's guid, which is the shape that
            // FindForDomain and GetTargetedParametersByParameter look for.
            var targeted = FindForDomain(parameter.Guid, guidDomain) ?? new CTargetedParameter
            {
                ParameterGuid = parameter.Guid,
                DomainGuid = guidDomain,
                GuidWho = guidDomain,
                GuidWhoType = EGuidType.Domain
            };
            targeted.Value = value;
            CContext.Database.Save(targeted);
        }

        public CParameter[] GetByApplication(string applicationShortName)
        {
            var guidApplication = CTwsApplicationsGuids.Get(applicationShortName);
            // A null or unknown short name gives null, which lists the parameters of no
            // application.
            return CContext.Database.Queryable<CParameter>().Where(p => p.ApplicationGuid == guidApplication).ToArray();
        }

        public CTargetedParameter[] GetTargetedParametersByParameter(string guidParameter, string guidDomain)
        {
            // Unlike FindForDomain, this keeps every who type recorded under the domain, not only
            // Domain targets.
            return CContext.Database.Queryable<CTargetedParameter>().Where(tp => tp.ParameterGuid == guidParameter && tp.DomainGuid == guidDomain).ToArray();
        }

        /// <summary>
        /// The parameter of that name in the application; with no application, the first of that name
        /// </summary>
        private static CParameter Find(string name, string applicationShortName)
        {
            var guidApplication = CTwsApplicationsGuids.Get(applicationShortName);
            return CContext.Database.Queryable<CParameter>().FirstOrDefault(p => p.Name == name && (applicationShortName == null || p.ApplicationGuid == guidApplication));
        }

        private static CTargetedParameter FindForDomain(string guidParameter, string guidDomain)
        {
            return CContext.Database.Queryable<CTargetedParameter>()
                .FirstOrDefault(tp => tp.ParameterGuid == guidParameter && tp.GuidWhoType == EGuidType.Domain && tp.GuidWho == guidDomain);
        }

        private static CParameter New(string name, string applicationShortName)
        {
            return new CParameter { Name = name, ApplicationGuid = CTwsApplicationsGuids.Get(applicationShortName) };
        }

        #endregion
    }
}
