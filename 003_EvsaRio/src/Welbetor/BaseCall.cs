/*
 * Holds one call record as plain settable properties: integer IDs and duration, a file name,
 * dialed and received digits, direction, channel name, remarks, and a date with separate start and
 * end TimeSpan values.
 */
using System;

namespace EvsaRio.Welbetor
{
    public class BaseCall: IBaseCall
    {
        #region Call Properties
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
        /// <summary>
        /// CallDate, StartTime and EndTime are three separate values, and nothing here combines
        /// them or checks that EndTime comes after StartTime.
        /// </summary>
        public DateTime CallDate { get; set; }
        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }
        #endregion
    }
}
