/*
 * Holds board settings; the constructor sets BoardNumber to 0 and NumberOfRecordingDevice to 1,
 * while IPXBoardID and the three flags keep their defaults of 0 and false.
 */
namespace EvsaRio.Welbetor.IPX
{
    public class BoardConfig : IBoardConfig
    {
        public int BoardNumber { get; set; }
        public int NumberOfRecordingDevice { get; set; }
        public int IPXBoardID { get; set; }
        public bool IsDynamicIPAddress { get; set; }
        public bool IsRecordByFilter { get; set; }
        public bool IsActiveRecording { get; set; }

        public BoardConfig()
        {
            BoardNumber = 0;
            NumberOfRecordingDevice = 1;
        }
    }
}
