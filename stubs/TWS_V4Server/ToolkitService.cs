// Stand-in for the TWS V4 server's toolkit service (see Program.cs). The TWS server drives PBXs and phones,
// which can't be had here: this stand-in lets the calls run and answers from what the database holds
// (tokens, users' devices, PBX links), without driving anything.
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using TWS_Constants;
using TWS_Context;
using TWS_Database;

namespace TWS_V4Server
{
    [ServiceContract(Name = "IToolkitWebSvc")]
    public interface IToolkitWebSvc
    {
        [OperationContract] int TWS_WebStartMonitor(string tokenGuid, string szApp, string szDevice);
        [OperationContract] int TWS_MakeCall(string tokenGuid, string szDevice, string szTo);
        [OperationContract] int TWS_MakeCallByDefaultDevice(string tokenGuid, string szTo);
        [OperationContract] CProviderInfos[] TWS_GetProvidersState(string domainGuid, EProtocol protocol);
        [OperationContract] CDeviceInfos[] TWS_GetDevicesState(string domainGuid, EProtocol protocol, string firstNumber, string lastNumber);
        [OperationContract] void TWS_StartSysLog(string domainGuid, string protocol, string Ip);
        [OperationContract] void TWS_StopSysLog(string domainGuid, string protocol);
        [OperationContract] void TWS_StartPduTrace(string domainGuid, string protocol, string device);
        [OperationContract] void TWS_StopPduTrace(string domainGuid, string protocol);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class CToolkitService : IToolkitWebSvc
    {
        #region Helpers

        /// <summary>
        /// The numbers of the devices of the token's user, null for an unknown token
        /// </summary>
        private static List<string> DevicesOf(string tokenGuid)
        {
            var user = CUserService.UserOf(tokenGuid);
            return user == null ? null : (user.Devices ?? new List<CDevice>()).Select(d => d.Number).ToList();
        }

        /// <summary>
        /// 0 when the device is the token's user's, -1 for an unknown token, -2 for another device
        /// </summary>
        private static int Check(string tokenGuid, string device)
        {
            var devices = DevicesOf(tokenGuid);
            return devices == null ? -1 : devices.Contains(device) ? 0 : -2;
        }

        private static bool Between(string number, string first, string last)
        {
            long n, f, l;
            if (long.TryParse(number, out n) && long.TryParse(first, out f) && long.TryParse(last, out l))
            {
                return n >= f && n <= l;
            }
            return string.CompareOrdinal(number, first) >= 0 && string.CompareOrdinal(number, last) <= 0;
        }

        /// <summary>
        /// Traces are accepted for a domain that has a PBX link of the protocol, refused (a fault) otherwise
        /// </summary>
        private static void Trace(string domainGuid, string protocol)
        {
            if (!CContext.Database.Queryable<CPbxLink>().Any(p => p.DomainGuid == domainGuid && p.Protocol.ToString() == protocol))
            {
                throw new FaultException("TWS Toolkit : the domain has no PBX link of the protocol " + protocol);
            }
        }

        #endregion

        #region Calls

        public int TWS_WebStartMonitor(string tokenGuid, string szApp, string szDevice)
        {
            return Check(tokenGuid, szDevice);
        }

        public int TWS_MakeCall(string tokenGuid, string szDevice, string szTo)
        {
            return Check(tokenGuid, szDevice);
        }

        /// <summary>
        /// The default device is the user's first one
        /// </summary>
        public int TWS_MakeCallByDefaultDevice(string tokenGuid, string szTo)
        {
            var devices = DevicesOf(tokenGuid);
            return devices == null ? -1 : devices.Count == 0 ? -2 : 0;
        }

        #endregion

        #region Monitoring and traces

        public CProviderInfos[] TWS_GetProvidersState(string domainGuid, EProtocol protocol)
        {
            return CContext.Database.Queryable<CPbxLink>().Where(p => p.DomainGuid == domainGuid && p.Protocol == protocol)
                .Select(p => new CProviderInfos { Guid = p.Guid, Name = p.Name, Ip = p.Ip }).ToArray();
        }

        public CDeviceInfos[] TWS_GetDevicesState(string domainGuid, EProtocol protocol, string firstNumber, string lastNumber)
        {
            return CContext.Database.Queryable<CDevice>().Where(d => d.DomainGuid == domainGuid && d.Protocole == protocol && Between(d.Number, firstNumber, lastNumber))
                .OrderBy(d => d.Number).Select(d => new CDeviceInfos { Guid = d.Guid, Number = d.Number, Protocol = d.Protocole }).ToArray();
        }

        public void TWS_StartSysLog(string domainGuid, string protocol, string Ip) { Trace(domainGuid, protocol); }
        public void TWS_StopSysLog(string domainGuid, string protocol) { Trace(domainGuid, protocol); }
        public void TWS_StartPduTrace(string domainGuid, string protocol, string device) { Trace(domainGuid, protocol); }
        public void TWS_StopPduTrace(string domainGuid, string protocol) { Trace(domainGuid, protocol); }

        #endregion
    }
}
