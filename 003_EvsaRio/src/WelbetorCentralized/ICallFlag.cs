/*
 * Records one flag on a call by CallID, with FlagID, logger, string user ID and creation date and
 * time kept separately.
 */
using System;

namespace EvsaRio.WelbetorCentralized
{
    public interface ICallFlag
    {
        Int32 CallFlagID { get; set; }
        Int32 CallID { get; set; }
        DateTime CreateDate { get; set; }
        TimeSpan CreateTime { get; set; }
        Int32 FlagID { get; set; }
        Int32 LoggerID { get; set; }
        String UserID { get; set; }
    }
}
