/*
 * Records one flag on a call: logger and call IDs, the user ID as a string, a creation date with a
 * separate time, and the flag ID.
 */
using System;

namespace EvsaRio.WelbetorCentralized
{
    public class CallFlag : ICallFlag
    {
        public int CallFlagID { get; set; }
        public int LoggerID { get; set; }
        public int CallID { get; set; }
        public string UserID { get; set; }
        public DateTime CreateDate { get; set; }
        public TimeSpan CreateTime { get; set; }
        public int FlagID { get; set; }
    }
}
