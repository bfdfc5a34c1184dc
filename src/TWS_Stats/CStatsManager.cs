/*
 * Runs totalling queries over the calls table in PostgreSQL through Npgsql and turns each row into
 * a small result object. getStats and getStatsByUsers first build a WHERE clause with Where. Where
 * puts every caller value into a shared parameters dictionary and only fixed column names into the
 * SQL text. Read then opens its own connection, binds those parameters, runs the query and copies
 * the rows out through the caller's mapping delegate. The only state kept between calls is the
 * connection string set by the constructor.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Npgsql;

namespace TWS_Stats
{
    /// <summary>
    /// Call statistics, read from the calls table of the TWS database
    /// </summary>
    public class CStatsManager
    {
        #region Members

        // the groups the statistics total the calls by, and their SQL key
        private static readonly Dictionary<string, string> _groupBy = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "day", "to_char(start_time, 'YYYY-MM-DD')" },
            { "month", "to_char(start_time, 'YYYY-MM')" },
            { "hour", "to_char(start_time, 'HH24')" },
            { "user", "user_guid" },
            { "contact", "contact_guid" }
        };

        /// <summary>
        /// Read uses this for every query, and each query opens and disposes its own connection, so
        /// the instance holds no open connection between calls.
        /// </summary>
        private readonly string _connectionString;

        #endregion

        #region Constructors

        public CStatsManager(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <param name="tokenGuid">the token of the client asking</param>
        /// <param name="path">the site's Database folder</param>
        public CStatsManager(string tokenGuid, string connectionString, string path)
            : this(connectionString)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// The users that have calls
        /// </summary>
        public CUsers[] ReadMyUsers(string connectionString)
        {
            // Groups on the guid alone, so a user whose name differs across rows still gives one
            // row. That row is named by max(user_name), the greatest name recorded, and the rows
            // come sorted by that name.
            return Read("SELECT user_guid, max(user_name) FROM calls GROUP BY user_guid ORDER BY 2", new Dictionary<string, object>(),
                r => new CUsers { UserGuid = r.GetString(0), UserName = r.IsDBNull(1) ? null : r.GetString(1) });
        }

        public CStatsData[] getStats(string timeStart, string timeEnd, string usersGuid, string groupGuid, int callType, int userType, string contactGuid, string groupBy)
        {
            // Passes empty domain and user guids, which Where drops, so neither of those filters
            // applies.
            return getStats(timeStart, timeEnd, usersGuid, groupGuid, callType, userType, contactGuid, groupBy, string.Empty, string.Empty);
        }

        /// <summary>
        /// The calls from the day timeStart to the day timeEnd (day/month/year, both included) of the users
        /// (';'-separated guids), the group, the call type, the contact's user type, the contact, the domain and the user
        /// (each filter only when given: an empty guid, a type 0), totalled by the groupBy (day, month, hour, user, contact)
        /// </summary>
        public CStatsData[] getStats(string timeStart, string timeEnd, string usersGuid, string groupGuid, int callType, int userType, string contactGuid, string groupBy, string domainGuid, string userGuid)
        {
            string key;
            // The null check comes first because TryGetValue throws on a null key. The lookup
            // ignores case, so "Day" and "day" both select the day key.
            if (groupBy == null || !_groupBy.TryGetValue(groupBy, out key))
            {
                throw new ArgumentException("TWS Stats : unknown groupBy " + groupBy);
            }
            var parameters = new Dictionary<string, object>();
            var where = Where(timeStart, timeEnd, usersGuid, groupGuid, callType, userType, contactGuid, domainGuid, userGuid, parameters);
            // Only the key from the fixed group table and the Where clause enter the SQL text.
            // GROUP BY 1 and ORDER BY 1 refer to the key column. Day and month keys are
            // zero-padded text such as yyyy-MM, so text order is also time order, and hour keys
            // run from 00 to 23.
            return Read("SELECT " + key + ", count(*), sum(duration) FROM calls WHERE " + where + " GROUP BY 1 ORDER BY 1", parameters,
                r => new CStatsData { Key = r.IsDBNull(0) ? null : r.GetString(0), CallsCount = (int)r.GetInt64(1), TotalDuration = (int)r.GetInt64(2) });
        }

        /// <summary>
        /// The calls of getStats, totalled by user
        /// </summary>
        public CUsersData[] getStatsByUsers(string timeStart, string timeEnd, string usersGuid, string groupGuid, int callType, int userType, string contactGuid, string groupBy)
        {
            var parameters = new Dictionary<string, object>();
            // Calls Where without the domain and user filters. groupBy plays no part here: rows
            // are always grouped by user guid and sorted by name.
            var where = Where(timeStart, timeEnd, usersGuid, groupGuid, callType, userType, contactGuid, string.Empty, string.Empty, parameters);
            return Read("SELECT user_guid, max(user_name), count(*), sum(duration) FROM calls WHERE " + where + " GROUP BY 1 ORDER BY 2", parameters,
                r => new CUsersData { UserGuid = r.GetString(0), UserName = r.IsDBNull(1) ? null : r.GetString(1), CallsCount = (int)r.GetInt64(2), TotalDuration = (int)r.GetInt64(3) });
        }

        /// <summary>
        /// A user's calls, totalled by contact
        /// </summary>
        public CStatsContact[] getStatsContacts(string userGuid)
        {
            // The user guid is bound as @user and compared exactly, whereas Where compares the
            // users list in lower case.
            return Read("SELECT contact_guid, max(contact_name), count(*), sum(duration) FROM calls WHERE user_guid = @user GROUP BY 1 ORDER BY 2",
                new Dictionary<string, object> { { "user", userGuid } },
                r => new CStatsContact { ContactGuid = r.IsDBNull(0) ? null : r.GetString(0), ContactName = r.IsDBNull(1) ? null : r.GetString(1), CallsCount = (int)r.GetInt64(2), TotalDuration = (int)r.GetInt64(3) });
        }

        private static string Where(string timeStart, string timeEnd, string usersGuid, string groupGuid, int callType, int userType, string contactGuid, string domainGuid, string userGuid, Dictionary<string, object> parameters)
        {
            // Accepts day/month/year, optionally with hours and minutes or with seconds, using one
            // or two digits. Parsing uses the invariant culture, and any other shape or a null
            // string makes ParseExact throw.
            var formats = new[] { "d/M/yyyy", "d/M/yyyy H:mm", "d/M/yyyy H:mm:ss" };
            parameters["start"] = DateTime.ParseExact(timeStart, formats, CultureInfo.InvariantCulture, DateTimeStyles.None).Date;
            // Only the date part counts, and the end moves to midnight of the next day so the last
            // day is fully included. For example, a timeEnd of day d at 14:30 gives an end of day
            // d+1 at 00:00, matched with start_time < @end.
            parameters["end"] = DateTime.ParseExact(timeEnd, formats, CultureInfo.InvariantCulture, DateTimeStyles.None).Date.AddDays(1);
            var where = "start_time >= @start AND start_time < @end";
            // Splits on ';', drops empty pieces, then trims and lower-cases each guid, so "A1;
            // b2;" gives [a1, b2]. The column is lower-cased too, so the match ignores case.
            var users = (usersGuid ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(u => u.Trim().ToLower()).ToArray();
            if (users.Length > 0)
            {
                parameters["users"] = users;
                where += " AND lower(user_guid) = ANY(@users)";
            }
            // Each key serves as both a column name and a parameter name, so keys must stay fixed
            // identifiers. Only the values come from the caller.
            var filters = new Dictionary<string, object> { { "group_guid", groupGuid }, { "contact_guid", contactGuid }, { "domain_guid", domainGuid }, { "user_guid", userGuid } };
            // Zero means no filter, so a call type or user type numbered 0 can never be selected.
            if (callType != 0)
            {
                filters["call_type"] = callType;
            }
            if (userType != 0)
            {
                filters["user_type"] = userType;
            }
            // Skips null and empty-string values, so an empty guid disables its filter. Numbers
            // reach this point only when non-zero.
            foreach (var filter in filters.Where(f => f.Value != null && !string.Empty.Equals(f.Value)))
            {
                parameters[filter.Key] = filter.Value;
                where += " AND " + filter.Key + " = @" + filter.Key;
            }
            // The clause always starts with the date range, so it is never empty. With only a
            // contact guid it reads: start_time >= @start AND start_time < @end AND contact_guid =
            // @contact_guid.
            return where;
        }

        /// <summary>
        /// The using blocks close the reader, command and connection even when the query or the
        /// mapping delegate throws. Rows are copied into the list first, so the returned array no
        /// longer depends on the reader.
        /// </summary>
        private T[] Read<T>(string sql, Dictionary<string, object> parameters, Func<NpgsqlDataReader, T> read)
        {
            var result = new List<T>();
            using (var connection = new NpgsqlConnection(_connectionString))
            {
                connection.Open();
                using (var command = new NpgsqlCommand(sql, connection))
                {
                    foreach (var parameter in parameters)
                    {
                        command.Parameters.AddWithValue(parameter.Key, parameter.Value);
                    }
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            result.Add(read(reader));
                        }
                    }
                }
            }
            // No rows gives an empty array, not null.
            return result.ToArray();
        }

        #endregion
    }
}
