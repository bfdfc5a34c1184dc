/*
 * Seeds five calls for two freshly generated users straight into the calls table through Npgsql,
 * then checks the SOAP statistics service against totals worked out by hand from those rows. xUnit
 * builds a new instance for every test, so each test gets its own pair of user GUIDs and its own
 * five rows. Every statistics query is limited to those two users, so rows from other tests never
 * count. Stats fixes all TWS_GetStats arguments except range, call type, contact and grouping, and
 * Totals flattens a result into key:count:duration strings so whole results compare as arrays.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using Npgsql;
using TWS_Stats;
using Xunit;

namespace TWS_V3WebSvc.Tests
{
    // B8: call statistics, over SOAP, on calls put in the calls table
    public class StatsTests
    {
        private readonly CSoapClient _stats = new CSoapClient("TWS_Stats", "http://tempuri.org/");
        /// <summary>
        /// Random GUIDs keep these users apart from any other rows already in the table.
        /// </summary>
        private readonly string _ann = Guid.NewGuid().ToString();
        private readonly string _bob = Guid.NewGuid().ToString();

        public StatsTests()
        {
            using (var connection = new NpgsqlConnection("Host=127.0.0.1;Port=5432;Database=tws;Username=tws;Password=tws"))
            {
                connection.Open();
                // Inserts one call: the contact value fills both contact_guid and contact_name,
                // and user_type is always 2, yet the queries below pass userType 0 and still see
                // these rows.
                Action<string, string, string, int, string, int> call = (user, name, contact, type, start, duration) =>
                {
                    using (var command = new NpgsqlCommand("INSERT INTO calls (user_guid, user_name, contact_guid, contact_name, call_type, user_type, start_time, duration) " +
                        "VALUES (@user, @name, @contact, @contact, @type, 2, @start, @duration)", connection))
                    {
                        command.Parameters.AddWithValue("user", user);
                        command.Parameters.AddWithValue("name", name);
                        command.Parameters.AddWithValue("contact", contact);
                        command.Parameters.AddWithValue("type", type);
                        command.Parameters.AddWithValue("start", DateTime.Parse(start));
                        command.Parameters.AddWithValue("duration", duration);
                        command.ExecuteNonQuery();
                    }
                };
                // The rows span three consecutive days. Ann has two calls on the first day and one
                // at 23:59 on the second; Bob has a zero-length call on the second day and one at
                // exactly midnight opening the third. Ann's c2 call is type 2, Bob's c1 call type
                // 3, the rest type 1.
                call(_ann, "Ann", "c1", 1, "2026-01-05 10:00", 60);
                call(_ann, "Ann", "c2", 2, "2026-01-05 14:00", 30);
                call(_ann, "Ann", "c1", 1, "2026-01-06 23:59", 120);
                call(_bob, "Bob", "c1", 3, "2026-01-06 11:00", 0);
                call(_bob, "Bob", "c2", 1, "2026-01-07 00:00", 45);
            }
        }

        /// <summary>
        /// Range strings are day-first, as the expected keys show; usersGuid joins both users with
        /// ';', and token, group, domain and user GUIDs go empty.
        /// </summary>
        private CStatsData[] Stats(string start, string end, int callType, string contact, string groupBy)
        {
            // Call takes the operation name followed by alternating parameter names and values.
            return _stats.Call<CStatsData[]>("TWS_GetStats", "tokenGuid", "", "timeStart", start, "timeEnd", end, "usersGuid", _ann + ";" + _bob, "groupGuid", "",
                "callType", callType, "userType", 0, "contactGuid", contact, "groupBy", groupBy, "domainGuid", "", "userGuid", "");
        }

        /// <summary>
        /// Order is kept, so assertions also check the order the service returns rows in.
        /// </summary>
        private static string[] Totals(CStatsData[] stats)
        {
            return stats.Select(s => s.Key + ":" + s.CallsCount + ":" + s.TotalDuration).ToArray();
        }

        [Fact]
        public void TheCallsOfTwoUsersAreTotalledAndWrittenToAServedFile()
        {
            var users = _stats.Call<CUsers[]>("TWS_GetUsers");
            Assert.Contains(users, u => u.UserGuid == _ann && u.UserName == "Ann");
            Assert.Contains(users, u => u.UserGuid == _bob && u.UserName == "Bob");
            // First day: 60+30 = 90 over two calls; second day: Ann's 120 plus Bob's 0 gives 2
            // calls and 120. Bob's midnight call falls on the third day and is left out.
            Assert.Equal(new[] { "2026-01-05:2:90", "2026-01-06:2:120" }, Totals(Stats("5/1/2026", "6/1/2026", 0, "", "day")));
            // Ann has 60+30+120 = 210 over 3 calls, Bob only his 0-second call. The keys are
            // random GUIDs, so the expected list is sorted to match the service's ordering by key.
            Assert.Equal(new[] { _ann + ":3:210", _bob + ":1:0" }.OrderBy(k => k), Totals(Stats("5/1/2026", "6/1/2026", 0, "", "user")));
            // No range here: Ann's c1 calls give 60+120 = 180 and her c2 call 30; Bob's rows do
            // not count.
            Assert.Equal(new[] { "c1:2:180", "c2:1:30" }, _stats.Call<CStatsContact[]>("TWS_GetContactsStats", "userGuid", _ann).Select(c => c.ContactGuid + ":" + c.CallsCount + ":" + c.TotalDuration));
            // A range ending on the first day keeps only that day's two calls, 90 seconds.
            Assert.Equal(new[] { "2026-01-05:2:90" }, Totals(_stats.Call<CStatsData[]>("getUsersStatsV4", "userGuid", _ann, "timeStart", "1/1/2026", "timeEnd", "5/1/2026",
                "callType", 0, "userType", 0, "contactGuid", "", "groupBy", "day")));
            // Both sample operations answer an empty token with empty arrays.
            Assert.Empty(_stats.Call<CStatsData[]>("getStatSample", "tokenGuid", "", "callType", 0, "userType", 0, "contactGuid", "", "groupBy", "month"));
            Assert.Empty(_stats.Call<CUsersData[]>("getUsersStatSample", "tokenGuid", "", "callType", 0, "userType", 0, "contactGuid", "", "groupBy", "month"));

            var name = "stats-" + Guid.NewGuid().ToString("N") + ".csv";
            var url = _stats.Call<string>("TWS_GetStatsInFile", "fileName", name, "content", "day;calls\n2026-01-05;2");
            // Only the path from Database/ onward is kept and joined to CSoapClient.Site, so the
            // file is fetched from the test's site address whatever host the returned URL names.
            var address = new Uri(CSoapClient.Site + url.Substring(url.IndexOf("/Database/") + 1));
            Assert.Equal("day;calls\n2026-01-05;2", new StreamReader(WebRequest.Create(address).GetResponse().GetResponseStream()).ReadToEnd());
            Assert.Equal(0, _stats.Call<int>("TWS_DeleteFile", "fileName", name));
            // A deleted file must answer 404; a WebException with no HTTP response yields 0 and
            // fails the comparison.
            Assert.Equal(HttpStatusCode.NotFound, Assert.Throws<WebException>(() => WebRequest.Create(address).GetResponse()).Response is HttpWebResponse r ? r.StatusCode : 0);

            // A name starting with ../ is still written inside Database: the returned URL ends
            // with the plain name, so the same address serves the new content.
            Assert.EndsWith("/Database/" + name, _stats.Call<string>("TWS_GetStatsInFile", "fileName", "../" + name, "content", "kept in Database"));
            using (var reader = new StreamReader(WebRequest.Create(address).GetResponse().GetResponseStream()))
            {
                Assert.Equal("kept in Database", reader.ReadToEnd());
            }
            // Deleting with the same ../ name also returns 0 and removes that file.
            Assert.Equal(0, _stats.Call<int>("TWS_DeleteFile", "fileName", "../" + name));
            using (var missing = (HttpWebResponse)Assert.Throws<WebException>(() => WebRequest.Create(address).GetResponse()).Response)
            {
                Assert.Equal(HttpStatusCode.NotFound, missing.StatusCode);
            }
        }

        [Fact]
        public void TheDateRangeIncludesItsFirstAndLastDays()
        {
            // A one-day range still counts Ann's 23:59 call, so the end day is included whole.
            Assert.Equal(new[] { "2026-01-06:2:120" }, Totals(Stats("6/1/2026", "6/1/2026", 0, "", "day")));
            // Extending to the third day adds Bob's midnight call, 1 call of 45.
            Assert.Equal(new[] { "2026-01-06:2:120", "2026-01-07:1:45" }, Totals(Stats("6/1/2026", "7/1/2026", 0, "", "day")));
        }

        [Fact]
        public void CallsAreGroupedByEachGroupByAndFilteredByTypeAndContact()
        {
            // All five calls fall in one month: 60+30+120+0+45 = 255.
            Assert.Equal(new[] { "2026-01:5:255" }, Totals(Stats("1/1/2026", "31/1/2026", 0, "", "month")));
            // Keys are two-digit start hours, one call each, sorted ascending so midnight comes
            // first.
            Assert.Equal(new[] { "00:1:45", "10:1:60", "11:1:0", "14:1:30", "23:1:120" }, Totals(Stats("1/1/2026", "31/1/2026", 0, "", "hour")));
            Assert.Equal(new[] { "c1:3:180", "c2:2:75" }, Totals(Stats("1/1/2026", "31/1/2026", 0, "", "contact")));
            // Type 1 drops Bob's type 3 c1 call (0 s) and Ann's type 2 c2 call (30 s): c1 keeps
            // 60+120, c2 keeps Bob's 45.
            Assert.Equal(new[] { "c1:2:180", "c2:1:45" }, Totals(Stats("1/1/2026", "31/1/2026", 1, "", "contact")));
            // Contact c2 leaves Ann's 30 and Bob's 45, 75 over two calls.
            Assert.Equal(new[] { "2026-01:2:75" }, Totals(Stats("1/1/2026", "31/1/2026", 0, "c2", "month")));
            // An unsupported grouping such as week yields null rather than an empty array.
            Assert.Null(Stats("1/1/2026", "31/1/2026", 0, "", "week"));
        }
    }
}
