/*
 * Holds one channel's settings: name, call count, configuration, schedule and threshold IDs,
 * status and monitor strings, and the record, PVT, ROD and deleted flags.
 */
namespace EvsaRio.Welbetor.Sentinel
{
    public class Channel : IChannel
    {
        public int ChannelID { get; set; }
        public int NumberOfCalls { get; set; }
        public int ConfigId { get; set; }
        public int ScheduleId { get; set; }
        public int ThresholdId { get; set; }
        public bool IsRecord { get; set; }
        public bool PVT { get; set; }
        public bool ROD { get; set; }
        public bool IsDeleted { get; set; }
        public string Monitor { get; set; }
        public string Status { get; set; }
        public string ChannelName { get; set; }
    }
}
