/*
 * Holds one log entry: its ID, a date with a separate TimeSpan time, the log type, the user
 * account and the action details.
 */
using Dapper;
using System;

namespace EvsaRio.WelbetorLogs
{
    public class UserAction : IUserAction
    {
        public int LogID { get; set; }
        public DateTime LogDate { get; set; }
        public TimeSpan LogTime { get; set; }
        public string LogType { get; set; }
        public string UserAccount { get; set; }
        public string ActionDetails { get; set; }
    }
}
