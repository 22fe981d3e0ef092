/*
 * Holds one mobile call record. It declares its own copies of the fourteen call properties that
 * BaseCall also has, without inheriting from it. On top of those it adds owner, directory, contact
 * name, device ID, file location, a geolocation JSON string, Imei and SimSubscriberID.
 */
using System;

namespace EvsaRio.Welbetor.VePhone
{
    public class MobileCall : IMobileCall, IBaseCall
    {
        public int CallID { get; set; }
        public int ChannelID { get; set; }
        public int PathID { get; set; }
        public int FlagID { get; set; }
        public int Duration { get; set; }
        public string FileName { get; set; }
        public string DialDigit { get; set; }
        public string ReceivedDigit { get; set; }
        public string CallDirection { get; set; }
        public string ChannelName { get; set; }
        public string Remarks { get; set; }
        public DateTime CallDate { get; set; }
        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }

        public string CallOwner { get; set; }
        public string Directory { get; set; }
        public string ContactName { get; set; }
        public string DeviceID { get; set; }

        public int FileLocation { get; set; }
        /// <summary>
        /// GeoLocationListJson is kept as raw text, and this class does not parse it into
        /// GeoLocationData.
        /// </summary>
        public string GeoLocationListJson { get; set; }

        public string Imei { get; set; }
        public string SimSubscriberID { get; set; }
    }
}
