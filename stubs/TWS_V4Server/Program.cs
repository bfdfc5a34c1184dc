// Stand-in for the TWS V4 server, which is not part of this project and can't be had here.
// It hosts, on localhost:8000 and at the addresses the V3 services' clients use, the V4 services
// (admin, rules, directory, toolkit, user) with only the operations the V3 services call,
// doing their work on the TWS database through the project's own CContext.Database.
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading;
using TWS_Factory;

namespace TWS_V4Server
{
    public static class Program
    {
        public static void Main()
        {
            ThreadPool.SetMinThreads(32, 32);
            CFactory.Init();
            var hosts = new[]
            {
                Host(typeof(CAdminService), typeof(IAdminService), "tws/tws_adminwebsvc/tws_adminwebsvc.svc"),
                Host(typeof(CUserService), typeof(IUserService), "tws/tws_userwebsvc/tws_userwebsvc.svc"),
                Host(typeof(CRulesService), typeof(IRulesService), "tws/TWS_RulesWebSvc/TWS_RulesWebSvc.asmx"),
                Host(typeof(CDirectoryService), typeof(IDirectoryService), "tws/tws_directorywebsvc/tws_directorywebsvc.svc"),
                Host(typeof(CToolkitService), typeof(IToolkitWebSvc), "tws/tws_toolkitwebsvc/tws_toolkitwebsvc.svc")
            };
            Console.WriteLine("TWS V4 server stand-in listening on http://localhost:8000/tws/");
            Thread.Sleep(Timeout.Infinite);
        }

        private static ServiceHost Host(Type service, Type contract, string path)
        {
            var binding = new BasicHttpBinding
            {
                MaxBufferSize = int.MaxValue,
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferPoolSize = int.MaxValue,
                ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max
            };
            var host = new ServiceHost(service);
            var endpoint = host.AddServiceEndpoint(contract, binding, new Uri("http://localhost:8000/" + path));
            foreach (var operation in endpoint.Contract.Operations)
            {
                operation.Behaviors.Add(new CLockedFormatter());
            }
            host.Open();
            return host;
        }
    }

    /// <summary>
    /// Mono's WCF fills each operation's cache of serializers without a lock, and fails when first calls of one
    /// operation come at once: this formatter lets one call at a time read its request or write its reply.
    /// </summary>
    internal class CLockedFormatter : IOperationBehavior, IDispatchMessageFormatter
    {
        private IDispatchMessageFormatter _formatter;

        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
            _formatter = dispatchOperation.Formatter;
            dispatchOperation.Formatter = this;
        }

        public void DeserializeRequest(Message message, object[] parameters)
        {
            lock (this)
            {
                _formatter.DeserializeRequest(message, parameters);
            }
        }

        public Message SerializeReply(MessageVersion messageVersion, object[] parameters, object result)
        {
            lock (this)
            {
                // the reply's body is written here, inside the lock, rather than when it is sent
                return _formatter.SerializeReply(messageVersion, parameters, result).CreateBufferedCopy(int.MaxValue).CreateMessage();
            }
        }

        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        {
        }

        public void Validate(OperationDescription operationDescription)
        {
        }
    }
}
