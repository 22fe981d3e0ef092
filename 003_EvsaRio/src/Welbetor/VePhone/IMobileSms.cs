/*
 * Describes one mobile SMS record with its ID, owner, channel, phone number, direction, message,
 * contact, device, IMEI, SIM subscriber, flag and remarks.
 */
using System;

namespace EvsaRio.Welbetor.VePhone
{
    public interface IMobileSms
    {
        Int32 MobileSmsID { get; set; }
        String MobileOwner { get; set; }
        Int32 ChanID { get; set; }
        String PhoneNumber { get; set; }
        /// <summary>
        /// Date and time are kept as separate DateTime and TimeSpan properties, like the email
        /// record.
        /// </summary>
        DateTime SmsDate { get; set; }
        TimeSpan SmsTime { get; set; }
        String Direction { get; set; }
        String Message { get; set; }
        String ContactName { get; set; }
        String DeviceID { get; set; }
        String Imei { get; set; }
        String SimSubscriberID { get; set; }
        Int32 FlagID { get; set; }
        String Remarks { get; set; }
    }
}
