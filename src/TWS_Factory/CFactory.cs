using System;
using System.Configuration;
using System.IO;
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
                var configPath = ConfigurationManager.AppSettings["ConfigPath"] ?? "Config";
                if (!Path.IsPathRooted(configPath))
                {
                    configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, configPath);
                }
                CContext.Init(ConfigurationManager.ConnectionStrings["TWS"].ConnectionString, Path.GetFullPath(configPath));
            }
        }

        #endregion
    }
}
