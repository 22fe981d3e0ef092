/*
 * Records one remark on an SMS: logger and SMS IDs, the user ID as a string, a creation date with
 * a separate time, and the remark text.
 */
using System;

namespace EvsaRio.Welbetor.VePhone
{
    public class SmsRemarks: ISmsRemarks
    {
        public int SmsRemarksID { get; set; }
        public int LoggerID { get; set; }
        public int MobileSmsID { get; set; }
        public string UserID { get; set; }
        public DateTime CreateDate { get; set; }
        public TimeSpan CreateTime { get; set; }
        public string Remarks { get; set; }
    }
}
