/*
 * Extra port contract with its own PortID, an int PortType and PortNumber, and the BoardNumber and
 * ProtocolID it sits under. IPbxProtocol keeps lists of the ExtraPort type.
 */
namespace EvsaRio.Welbetor.IPX
{
    public interface IExtraPort
    {
        int PortID
        {
            get;
            set;
        }

        int PortType
        {
            get;
            set;
        }

        int PortNumber
        {
            get;
            set;
        }

        int BoardNumber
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
