using System.Configuration;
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
                if (CContext.Database != null)
                {
                    return;
                }
                CContext.Init(ConfigurationManager.ConnectionStrings["TWS"].ConnectionString);
            }
        }

        #endregion
    }
}
