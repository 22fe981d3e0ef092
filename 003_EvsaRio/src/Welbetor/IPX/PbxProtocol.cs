/*
 * Holds one protocol setup for a board: its name, a PBX IP address, two ports with their types,
 * and lists of extra ports, extra CS and RAS ports, and non-station addresses.
 */
using System.Collections.Generic;

namespace EvsaRio.Welbetor.IPX
{
    public class PbxProtocol: IPbxProtocol
    {
        public int BoardNumber { get; set; }
        public int ProtocolID { get; set; }
        public string ProtocolName { get; set; }
        public string PbxIPAddress { get; set; }
        public int Port1 { get; set; }
        public int Port2 { get; set; }
        public int PortType1 { get; set; }
        public int PortType2 { get; set; }
        /// <summary>
        /// None of the four lists is created here, so each is null on a new instance until it is
        /// assigned.
        /// </summary>
        public List<ExtraPort> ExtraPorts { get; set; }
        public List<ExtraPort> ExtraCsPorts { get; set; }
        public List<ExtraPort> ExtraRasPorts { get; set; }
        public List<NonStation> NonStationIPAddress { get; set; }
    }
}
