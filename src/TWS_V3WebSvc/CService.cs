/*
 * Pairs a Windows service name with its ServiceControllerStatus as a plain mutable holder, for
 * example to list the TWS services and show their states.
 */
using System.ServiceProcess;

namespace TWS_V3WebSvc
{
	/// <summary>
	/// A TWS Windows service and its status
	/// </summary>
	public class CService
	{
		private string _serviceName;
		private ServiceControllerStatus _status;

		public string ServiceName { get { return(_serviceName); } set { _serviceName = value; } }
		public ServiceControllerStatus Status { get { return(_status); } set { _status = value; } }

		/// <summary>
		/// Leaves the name null and the status at the enum's default value until the properties are
		/// set.
		/// </summary>
		public CService()
		{
		}

		public CService(string serviceName, ServiceControllerStatus status)
		{
			_serviceName = serviceName;
			_status = status;
		}
	}
}
