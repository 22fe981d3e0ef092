/*
 * Describes one extra port as integers: its ID, type, number, board and protocol, with no checks
 * on any of them.
 */
namespace EvsaRio.Welbetor.IPX
{
    public class ExtraPort: IExtraPort
    {
        public int PortID { get; set; }
        public int PortType { get; set; }
        public int PortNumber { get; set; }
        public int BoardNumber { get; set; }
        public int ProtocolID { get; set; }
    }
}
