/*
 * Describes one call detail record from the phone system, with call IDs, parties, direction,
 * trunk, domain, timings, recording details, quality, account and channel.
 */
using System;

namespace EvsaRio.Welbetor.Vodia
{
    public interface IVodiaCDR
    {
        String PrimaryCallID { get; set; }
        String CallID { get; set; }
        String From { get; set; }
        String To { get; set; }
        String Direction { get; set; }
        String Type { get; set; }
        String RemoteParty { get; set; }
        String LocalParty { get; set; }
        String TrunkName { get; set; }
        String TrunkID { get; set; }
        String Domain { get; set; }
        /// <summary>
        /// Every time and duration value here is a string, so any arithmetic needs the caller to
        /// parse it first.
        /// </summary>
        String LocalTime { get; set; }
        String TimeStart { get; set; }
        String RingDuration { get; set; }
        String Extension { get; set; }
        String TimeConnected { get; set; }
        /// <summary>
        /// Duration appears twice, once under an HHMMSS name and once plain; nothing here keeps the
        /// two in agreement.
        /// </summary>
        String DurationHHMMSS { get; set; }
        String Duration { get; set; }
        String TimeEnd { get; set; }
        String IPAdr { get; set; }
        String RecordLocation { get; set; }
        String RecordingId { get; set; }
        String RecordUser { get; set; }
        String Quality { get; set; }
        String AccountNumber { get; set; }
        /// <summary>
        /// ChannelId is the only non-string property.
        /// </summary>
        Int32 ChannelId { get; set; }
        String ChannelName { get; set; }
    }
}
