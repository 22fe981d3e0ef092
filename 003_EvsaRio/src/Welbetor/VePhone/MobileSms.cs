/*
 * Holds one mobile SMS record: ID, channel, owner, phone number, date with a separate time,
 * direction, message, contact, device, Imei, SimSubscriberID, a flag ID and remarks.
 */
using System;


namespace EvsaRio.Welbetor.VePhone
{
    public class MobileSms : IMobileSms
    {
        public int MobileSmsID { get; set; }
        public int ChanID { get; set; }
        public string MobileOwner { get; set; }
        public string PhoneNumber { get; set; }
        public DateTime SmsDate { get; set; }
        public TimeSpan SmsTime { get; set; }
        public string Direction { get; set; }
        public string Message { get; set; }
        public string ContactName { get; set; }
        public string DeviceID { get; set; }
        public string Imei { get; set; }
        public string SimSubscriberID { get; set; }
        /// <summary>
        /// SmsFlag and SmsRemarks each carry a MobileSmsID field of the same type as this record's.
        /// </summary>
        public int FlagID { get; set; }
        public string Remarks { get; set; }
    }
}
