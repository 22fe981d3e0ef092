/*
 * Records one flag on an SMS by MobileSmsID, with creation date and time split, an integer
 * LoggerID and a string UserID.
 */
using System;

namespace EvsaRio.Welbetor.VePhone
{
    public interface ISmsFlag
    {
        Int32 SmsFlagID { get; set; }
        Int32 MobileSmsID { get; set; }
        DateTime CreateDate { get; set; }
        TimeSpan CreateTime { get; set; }
        Int32 FlagID { get; set; }
        Int32 LoggerID { get; set; }
        String UserID { get; set; }
    }
}
