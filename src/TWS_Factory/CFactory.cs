using System;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using TWS_Context;

namespace TWS_Factory
{
    /// <summary>
    /// Creates and connects the TWS context once, from the settings of the program (Web.config or app.config)
    /// </summary>
    public static class CFactory
    {
        #region Members

        private static readonly object _lock = new object();

        #endregion

        #region Methods

        public static void Init()
        {
            lock (_lock)
            {
                // Checked inside the lock, so a caller that waited returns once the first one has
                // initialized the context.
                if (CContext.Database != null)
                {
                    return;
                }
                // This throws when the configuration has no TWS connection string.
                CContext.Init(ConfigurationManager.ConnectionStrings["TWS"].ConnectionString);
            }
        }

        /// <summary>
        /// Closes the clients of the V4 server that a web service made, aborting one that cannot close
        /// </summary>
        public static void Release(params ICommunicationObject[] clients)
        {
            // Null entries are skipped, so a caller can pass clients it never created.
            foreach (var client in clients.Where(c => c != null))
            {
                try
                {
                    client.Close();
                }
                catch (Exception)
                {
                    // Close throws on a faulted channel. Abort tears the channel down instead, so
                    // the remaining clients are still released.
                    client.Abort();
                }
            }
        }

        #endregion
    }
}
