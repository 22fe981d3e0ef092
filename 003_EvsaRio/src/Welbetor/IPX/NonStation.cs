/*
 * Ties an IP address to a board number and a protocol ID under its own NonStationID.
 */
namespace EvsaRio.Welbetor.IPX
{
    public class NonStation: INonStation
    {
        public int NonStationID { get; set; }
        public string IPAddress { get; set; }
        public int BoardNumber { get; set; }
        public int ProtocolID { get; set; }
    }
}
