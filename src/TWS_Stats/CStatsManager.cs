using System;

namespace TWS_Stats
{
    /// <summary>
    /// Call statistics, read from the calls table of the TWS database
    /// </summary>
    public class CStatsManager
    {
        public CStatsManager(string connectionString)
        {
            throw new NotImplementedException();
        }

        public CStatsManager(string tokenGuid, string connectionString, string path)
        {
            throw new NotImplementedException();
        }

        public CUsers[] ReadMyUsers(string connectionString)
        {
            throw new NotImplementedException();
        }

        public CStatsData[] getStats(string timeStart, string timeEnd, string usersGuid, string groupGuid, int callType, int userType, string contactGuid, string groupBy, string domainGuid, string userGuid)
        {
            throw new NotImplementedException();
        }

        public CStatsData[] getStats(string timeStart, string timeEnd, string usersGuid, string groupGuid, int callType, int userType, string contactGuid, string groupBy)
        {
            throw new NotImplementedException();
        }

        public CUsersData[] getStatsByUsers(string timeStart, string timeEnd, string usersGuid, string groupGuid, int callType, int userType, string contactGuid, string groupBy)
        {
            throw new NotImplementedException();
        }

        public CStatsContact[] getStatsContacts(string userGuid)
        {
            throw new NotImplementedException();
        }
    }

    public class CUsers { }

    public class CStatsData { }

    public class CStatsContact { }

    public class CUsersData { }
}
