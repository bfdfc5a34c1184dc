using System.Collections.Generic;
using System.Linq;

namespace TWS_Constants
{
    /// <summary>
    /// Guids of the TWS applications, by short name
    /// </summary>
    public static class CTwsApplicationsGuids
    {
        #region Members

        private static readonly Dictionary<string, string> _guids = new Dictionary<string, string>
        {
            { "TWS-RUL", "7c1d2b54-2f0e-4b8e-9a51-3e2f0c6a1d01" },
            { "TWS-CNF", "7c1d2b54-2f0e-4b8e-9a51-3e2f0c6a1d02" },
            { "TWS-CNV", "7c1d2b54-2f0e-4b8e-9a51-3e2f0c6a1d03" }
        };

        #endregion

        #region Methods

        /// <summary>
        /// Guid of an application from its short name, null when unknown
        /// </summary>
        public static string Get(string shortName)
        {
            string guid;
            return shortName != null && _guids.TryGetValue(shortName, out guid) ? guid : null;
        }

        /// <summary>
        /// Short name of an application from its guid, null when unknown
        /// </summary>
        public static string Parse(string guid)
        {
            return _guids.Where(g => guid != null && g.Value == guid.ToLower()).Select(g => g.Key).FirstOrDefault();
        }

        /// <summary>
        /// Short names of the known applications
        /// </summary>
        public static IEnumerable<string> ShortNames
        {
            get { return _guids.Keys; }
        }

        #endregion
    }
}
