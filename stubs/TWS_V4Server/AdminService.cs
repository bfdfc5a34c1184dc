// Stand-in for the TWS V4 server's admin service (see Program.cs): the operations the V3 services call.
using System.Linq;
using System.ServiceModel;
using TWS_Context;
using TWS_Database;

namespace TWS_V4Server
{
    [ServiceContract(Namespace = "http://telvirex.fr", Name = "IAdminService")]
    public interface IAdminService
    {
        [OperationContract]
        CAdminUser[] TWS_GetAllAdminUsers();

        [OperationContract]
        CAdminUser TWS_CheckAdminUser(string username, string password);

        [OperationContract]
        CAdminUser TWS_SaveAdminUser(CAdminUser adminUser);

        [OperationContract]
        int TWS_DeleteAdminUsers(string[] guidsAdminUsers);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class CAdminService : IAdminService
    {
        #region Admin users

        public CAdminUser[] TWS_GetAllAdminUsers()
        {
            return CContext.Database.Queryable<CAdminUser>().ToArray();
        }

        public CAdminUser TWS_CheckAdminUser(string username, string password)
        {
            return CContext.Database.Queryable<CAdminUser>().FirstOrDefault(u => u.Username == username && u.Password == password);
        }

        public CAdminUser TWS_SaveAdminUser(CAdminUser adminUser)
        {
            return CContext.Database.Save(adminUser).Result;
        }

        public int TWS_DeleteAdminUsers(string[] guidsAdminUsers)
        {
            return CContext.Database.Delete<CAdminUser>(guidsAdminUsers);
        }

        #endregion
    }
}
