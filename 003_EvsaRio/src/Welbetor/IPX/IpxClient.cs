/*
 * Holds the settings for one IP client: address, name, telephone number, recording method, call
 * count, status and monitor text, schedule and threshold IDs, and the record and ROD flags.
 */
namespace EvsaRio.Welbetor.IPX
{
    public class IpxClient : IIpxClient
    {
        public int IPClientNo { get; set; }
        public string IPAddress { get; set; }
        public string Name { get; set; }
        public string TelNo { get; set; }
        public int RecordingMethod { get; set; }
        public int NoOfCalls { get; set; }
        public string Status { get; set; }
        public string Monitor { get; set; }
        public int ScheduleID { get; set; }
        public int ThresholdID { get; set; }
        public bool IsRecord { get; set; }
        public bool IsROD { get; set; }
        public int DtmfRodId { get; set; }
        /// <summary>
        /// IsDeleted is only a flag, and nothing in this class hides a record that has it set.
        /// </summary>
        public bool IsDeleted { get; set; }
        public string DTMFKey { get; set; }
    }
}
