/*
 * Pairs an IP address with a device ID under a SoftRecorderID.
 */
namespace EvsaRio.Welbetor.IPX
{
    public class SoftRecorder : ISoftRecorder
    {
        public int SoftRecorderID { get; set; }
        public string IPAddress { get; set; }
        public int DeviceID { get; set; }
    }
}
