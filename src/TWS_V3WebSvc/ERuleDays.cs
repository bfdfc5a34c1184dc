/*
 * Each weekday has its own bit, so several days can be OR-combined into one value.
 */
namespace TWS_V3WebSvc
{
    public enum ERuleDays
    {
        /// <summary>
        /// For example, mon | wed gives 0x5, and mon through sun together give 0x7F.
        /// </summary>
        mon		= 0x00000001,
        tue     = 0x00000002,
        wed     = 0x00000004,
        thur    = 0x00000008,
        fri     = 0x00000010,
        sat     = 0x00000020,
        sun     = 0x00000040
    }
}
