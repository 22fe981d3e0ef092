/*
 * Contract for one protocol on a board: ProtocolID and ProtocolName, BoardNumber, the
 * PbxIPAddress, two fixed port and type pairs, three ExtraPort lists and one NonStation list. The
 * lists are typed as the concrete classes rather than IExtraPort or INonStation. Because they have
 * setters, an implementer can leave them null until it assigns them.
 */
using System.Collections.Generic;

namespace EvsaRio.Welbetor.IPX
{
    public interface IPbxProtocol
    {
        int BoardNumber
        {
            get;
            set;
        }

        List<ExtraPort> ExtraCsPorts
        {
            get;
            set;
        }

        List<ExtraPort> ExtraPorts
        {
            get;
            set;
        }

        List<ExtraPort> ExtraRasPorts
        {
            get;
            set;
        }

        List<NonStation> NonStationIPAddress
        {
            get;
            set;
        }

        string PbxIPAddress
        {
            get;
            set;
        }

        /// <summary>
        /// Port1 and PortType1 are separate ints, as are Port2 and PortType2. Only the matching
        /// digit ties each port to its type.
        /// </summary>
        int Port1
        {
            get;
            set;
        }

        int Port2
        {
            get;
            set;
        }

        int PortType1
        {
            get;
            set;
        }

        int PortType2
        {
            get;
            set;
        }

        int ProtocolID
        {
            get;
            set;
        }

        string ProtocolName
        {
            get;
            set;
        }
    }
}
