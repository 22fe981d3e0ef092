/*
 * One user action log entry: integer ID, separate date and time, log type, user account and action
 * details.
 */
using System;

namespace EvsaRio.WelbetorLogs
{
    public interface IUserAction
    {
        Int32 LogID { get; set; }
        DateTime LogDate { get; set; }
        TimeSpan LogTime { get; set; }
        String LogType { get; set; }
        String UserAccount { get; set; }
        String ActionDetails { get; set; }
    }
}
