/*
 * Pairs SoftRecorderID with a DeviceID and an IPAddress string. The address is not parsed here.
 */
namespace EvsaRio.Welbetor.IPX
{
    public interface ISoftRecorder
    {
        int DeviceID
        {
            get;
            set;
        }

        string IPAddress
        {
            get;
            set;
        }

        int SoftRecorderID
        {
            get;
            set;
        }
    }
}
