/*
 * Groups one user's data (the user, phone queues, authorized applications and parameter sets) as
 * plain settable properties with no validation, so each property is null until it is assigned.
 */
using System.Web;

namespace V3
{
	/// <summary>
	/// Description résumée de CUserProfile
	/// </summary>
	public class CUserProfile
	{
		private CUser _user;
		private CPhoneQueue[] _phoneQueues;
		private CApplication[] _authorizedApplications;
		private CApplicationParameters[] _miniParameters;

		public CUser User { get { return(_user); } set { _user = value; } }
		public CPhoneQueue[] PhoneQueues { get { return(_phoneQueues); } set { _phoneQueues = value; } }
		public CApplication[] AuthorizedApplications { get { return(_authorizedApplications); } set { _authorizedApplications = value; } }
		public CApplicationParameters[] MiniParameters { get { return(_miniParameters); } set { _miniParameters = value; } }

		public CUserProfile()
		{
		}
	}
}
