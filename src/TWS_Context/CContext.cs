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
        private static string _configPath;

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

        public static string ConfigPath
        {
            get { return _configPath; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Connects the context to the database of the connection string
        /// </summary>
        public static void Init(string connectionString, string configPath)
        {
            _configPath = configPath;
            _controllers = new CControllers();
            _database = new CDatabase(connectionString);
        }

        #endregion
    }
}
