/*
 * Holds one mobile email record: owner, channel and phone number, date with a separate time,
 * direction, subject, message, contact, device, a flag ID and remarks.
 */
using System;

namespace EvsaRio.Welbetor.VePhone
{
    public class MobileEmail: IMobileEmail
    {
        public int MobileEmailID { get; set; }
        public string MobileOwner { get; set; }
        public int ChanID { get; set; }
        public string PhoneNumber { get; set; }
        public DateTime EmailDate { get; set; }
        /// <summary>
        /// EmailDate and EmailTime are separate values, and nothing here combines them.
        /// </summary>
        public TimeSpan EmailTime { get; set; }
        public string Direction { get; set; }
        public string Message { get; set; }
        public string Subject { get; set; }
        public string ContactName { get; set; }
        public string DeviceID { get; set; }
        public int FlagID { get; set; }
        public string Remarks { get; set; }

    }
}
