/*
 * Describes one mobile email record with its ID, owner, channel, phone number, direction, subject,
 * message, contact, device, flag and remarks.
 */
using System;

namespace EvsaRio.Welbetor.VePhone
{
    public interface IMobileEmail
    {
        Int32 MobileEmailID { get; set; }
        String MobileOwner { get; set; }
        Int32 ChanID { get; set; }
        String PhoneNumber { get; set; }
        /// <summary>
        /// Date and time are kept as separate DateTime and TimeSpan properties.
        /// </summary>
        DateTime EmailDate { get; set; }
        TimeSpan EmailTime { get; set; }
        String Direction { get; set; }
        String Message { get; set; }
        String Subject { get; set; }
        String ContactName { get; set; }
        String DeviceID { get; set; }
        Int32 FlagID { get; set; }
        String Remarks { get; set; }
    }
}
