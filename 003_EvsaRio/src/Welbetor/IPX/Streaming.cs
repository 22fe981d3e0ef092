/*
 * Pairs an IP address with a port number under a StreamingID.
 */
namespace EvsaRio.Welbetor.IPX
{
    public class Streaming : IStreaming
    {
        public int StreamingID { get; set; }
        public string IPAddress { get; set; }
        public int StreamingPort { get; set; }
    }
}
