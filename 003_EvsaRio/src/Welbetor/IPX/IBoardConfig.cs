/*
 * Board settings contract in which BoardNumber and IPXBoardID are separate ints. It also holds a
 * count of recording devices and three independent flags: IsActiveRecording, IsDynamicIPAddress
 * and IsRecordByFilter.
 */
namespace EvsaRio.Welbetor.IPX
{
    public interface IBoardConfig
    {
        int BoardNumber
        {
            get;
            set;
        }

        int NumberOfRecordingDevice
        {
            get;
            set;
        }

        int IPXBoardID
        {
            get;
            set;
        }

        bool IsActiveRecording
        {
            get;
            set;
        }

        bool IsDynamicIPAddress
        {
            get;
            set;
        }

        bool IsRecordByFilter
        {
            get;
            set;
        }
    }
}
