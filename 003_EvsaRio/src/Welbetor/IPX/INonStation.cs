/*
 * Non-station contract with a NonStationID, its BoardNumber and ProtocolID, and an IPAddress
 * string. IPbxProtocol collects these in its NonStationIPAddress list.
 */
namespace EvsaRio.Welbetor.IPX
{
    public interface INonStation
    {
        int BoardNumber
        {
            get;
            set;
        }

        string IPAddress
        {
            get;
            set;
        }

        int NonStationID
        {
            get;
            set;
        }

        int ProtocolID
        {
            get;
            set;
        }
    }
}
