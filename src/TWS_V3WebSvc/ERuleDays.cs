using System.Runtime.Serialization.Json;
using System.Web;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using System.ServiceProcess;
using System.Security.Principal;
using System.IdentityModel.Claims;
using TWS_Database;
using TWS_Logger;
using TWS_Stats;
using TWS_Constants;
using TWS_Context;
using TWS_Factory;
using System.ServiceModel;

namespace TWS_V3WebSvc
{
    public enum ERuleDays
    {
        mon		= 0x00000001,
        tue     = 0x00000002,
        wed     = 0x00000004,
        thur    = 0x00000008,
        fri     = 0x00000010,
        sat     = 0x00000020,
        sun     = 0x00000040
    }
}
