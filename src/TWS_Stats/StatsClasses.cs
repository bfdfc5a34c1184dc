/*
 * Plain result holders filled by the row-mapping delegates in CStatsManager. Each property only
 * reads and writes its backing field, with no checks. Counts and durations come from SQL count(*)
 * and sum(duration) and are narrowed from 64-bit values to int before they are stored here.
 */
namespace TWS_Stats
{
    // A user that has calls
    public class CUsers
    {
        #region Members

        /// <summary>
        /// The user guid as the calls table stores it, not lower-cased, even when the query
        /// filtered on lower-cased guids.
        /// </summary>
        private string _userGuid;
        /// <summary>
        /// Null when the table holds no name for the user; otherwise the greatest name among that
        /// user's rows.
        /// </summary>
        private string _userName;

        #endregion

        #region Properties

        public string UserGuid
        {
            get { return _userGuid; }
            set { _userGuid = value; }
        }

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        #endregion
    }

    // The calls of a group (a day, a month, an hour, a user, a contact): their count and total duration
    public class CStatsData
    {
        #region Members

        /// <summary>
        /// The group value as text: a yyyy-MM-dd day, a yyyy-MM month, a two-digit hour, or a user
        /// or contact guid. It is null for calls whose grouped column is null.
        /// </summary>
        private string _key;
        private int _callsCount;
        /// <summary>
        /// The sum of the duration column over the group's calls, in whatever unit the table
        /// stores.
        /// </summary>
        private int _totalDuration;

        #endregion

        #region Properties

        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        public int CallsCount
        {
            get { return _callsCount; }
            set { _callsCount = value; }
        }

        public int TotalDuration
        {
            get { return _totalDuration; }
            set { _totalDuration = value; }
        }

        #endregion
    }

    // A user's calls with a contact
    public class CStatsContact
    {
        #region Members

        /// <summary>
        /// Null for calls stored without a contact; SQL grouping gathers all of them into one row.
        /// </summary>
        private string _contactGuid;
        private string _contactName;
        private int _callsCount;
        private int _totalDuration;

        #endregion

        #region Properties

        public string ContactGuid
        {
            get { return _contactGuid; }
            set { _contactGuid = value; }
        }

        public string ContactName
        {
            get { return _contactName; }
            set { _contactName = value; }
        }

        public int CallsCount
        {
            get { return _callsCount; }
            set { _callsCount = value; }
        }

        public int TotalDuration
        {
            get { return _totalDuration; }
            set { _totalDuration = value; }
        }

        #endregion
    }

    // The calls of a user
    public class CUsersData
    {
        #region Members

        private string _userGuid;
        private string _userName;
        private int _callsCount;
        private int _totalDuration;

        #endregion

        #region Properties

        public string UserGuid
        {
            get { return _userGuid; }
            set { _userGuid = value; }
        }

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        public int CallsCount
        {
            get { return _callsCount; }
            set { _callsCount = value; }
        }

        public int TotalDuration
        {
            get { return _totalDuration; }
            set { _totalDuration = value; }
        }

        #endregion
    }
}
