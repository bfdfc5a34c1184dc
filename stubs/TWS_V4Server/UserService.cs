// Stand-in for the TWS V4 server's user service (see Program.cs): the operation the V3 services call.
using System.Linq;
using System.ServiceModel;
using TWS_Constants;
using TWS_Context;
using TWS_Database;

namespace TWS_V4Server
{
    [ServiceContract(Name = "IUserService")]
    public interface IUserService
    {
        [OperationContract] CUserProfile TWS_GetMyProfile(string guidToken);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class CUserService : IUserService
    {
        /// <summary>
        /// The token's user, null for an unknown token
        /// </summary>
        internal static CContact UserOf(string guidToken)
        {
            var guidUser = CContext.Controllers.Tokens.GetUserGuidByToken(guidToken, true);
            return CContext.Database.Queryable<CContact>().FirstOrDefault(c => guidUser != null && c.Guid == guidUser);
        }

        /// <summary>
        /// The token's user, the phone queues and the applications it is authorized to, and for each of those
        /// applications its parameters with the user's values (its own, else its domain's, else the default); null for an unknown token
        /// </summary>
        public CUserProfile TWS_GetMyProfile(string guidToken)
        {
            var user = UserOf(guidToken);
            if (user == null)
            {
                return null;
            }
            var authorizations = CContext.Controllers.Authorizations;
            authorizations.ClearAuthorizationsCache();
            var queues = authorizations.GetAuthorizedSomethingsGuidsByUser(user.Guid, EGuidType.PhoneQueue);
            var applications = authorizations.GetAuthorizedSomethingsGuidsByUser(user.Guid, EGuidType.Application);
            var targeted = CContext.Database.Queryable<CTargetedParameter>().ToList();
            var profile = new CUserProfile
            {
                User = user,
                PhoneQueues = CContext.Database.Queryable<CPhoneQueue>().Where(q => queues.Contains(q.Guid)).ToArray(),
                AuthorizedApplications = CContext.Database.Queryable<CApplication>().Where(a => applications.Contains(a.Guid)).ToArray()
            };
            profile.MiniParameters = profile.AuthorizedApplications.Select(a => new CApplicationParameters
            {
                Application = a,
                MiniParameters = CContext.Database.Queryable<CParameter>().Where(p => p.ApplicationGuid == a.Guid).Select(p => new CMiniParameter
                {
                    Name = p.Name,
                    Value = (targeted.FirstOrDefault(t => t.ParameterGuid == p.Guid && t.GuidWhoType == EGuidType.Contact && t.GuidWho == user.Guid)
                        ?? targeted.FirstOrDefault(t => t.ParameterGuid == p.Guid && t.GuidWhoType == EGuidType.Domain && t.GuidWho == user.DomainGuid)
                        ?? new CTargetedParameter { Value = p.DefaultValue }).Value
                }).ToArray()
            }).ToArray();
            return profile;
        }
    }
}
