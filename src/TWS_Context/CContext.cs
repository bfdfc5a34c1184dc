using System;
using System.Configuration;
using System.IO;

namespace TWS_Context
{
    /// <summary>
    /// Context of the TWS services: the database, the controllers and the configuration folder
    /// </summary>
    public static class CContext
    {
        #region Members

        private static CDatabase _database;
        private static CControllers _controllers;

        #endregion

        #region Properties

        public static CDatabase Database
        {
            get { return _database; }
        }

        public static CControllers Controllers
        {
            get { return _controllers; }
        }

        /// <summary>
        /// The configuration folder that the setting ConfigPath names, relative to the program's folder
        /// </summary>
        public static string ConfigPath
        {
            get { return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["ConfigPath"] ?? "Config")); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Connects the context to the database of the connection string
        /// </summary>
        public static void Init(string connectionString)
        {
            _controllers = new CControllers();
            _database = new CDatabase(connectionString);
        }

        #endregion
    }
}
