using System;

namespace TWS_V3WebSvc
{
    /// <summary>
    /// Thrown when the admin user of the session is not authenticated, or has no access to what it asks
    /// </summary>
    public class CAdminAuthenticationException : Exception
    {
        /// <summary>
        /// Carries only a message; this type has no constructor taking an inner exception.
        /// </summary>
        public CAdminAuthenticationException(string message)
            : base(message)
        {
        }
    }
}
