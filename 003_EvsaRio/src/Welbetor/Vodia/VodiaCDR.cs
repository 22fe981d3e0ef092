/*
 * Holds one call record in which every field is kept as a string, times and durations included, so
 * callers must parse them themselves. Duration appears twice, as DurationHHMMSS and as Duration.
 * The record ends with an account number, a channel ID and a channel name.
 */
using System;

namespace EvsaRio.Welbetor.Vodia
{
    public class VodiaCDR : IVodiaCDR
    {
        public string PrimaryCallID { get; set; }
        public string CallID { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public string Direction { get; set; }
        public string Type { get; set; }
        public string RemoteParty { get; set; }
        public string LocalParty { get; set; }
        public string TrunkName { get; set; }
        public string TrunkID { get; set; }
        public string Domain { get; set; }
        public string LocalTime { get; set; }
        public string TimeStart { get; set; }
        public string RingDuration { get; set; }
        public string Extension { get; set; }
        public string TimeConnected { get; set; }
        public string DurationHHMMSS { get; set; }
        public string Duration { get; set; }
        public string TimeEnd { get; set; }
        public string IPAdr { get; set; }
        public string RecordLocation { get; set; }
        public string RecordingId { get; set; }
        public string RecordUser { get; set; }
        public string Quality { get; set; }

        /// <summary>
        /// These last three fields stand apart from the call fields above, and ChannelId is the
        /// only property in the class that is not a string.
        /// </summary>
        public string AccountNumber { get; set; }
        public int ChannelId { get; set; }
        public string ChannelName { get; set; }
       
    }
}
