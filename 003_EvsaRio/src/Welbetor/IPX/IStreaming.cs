/*
 * Streaming endpoint contract with StreamingID, an IPAddress string and an int StreamingPort. No
 * range is checked here.
 */
namespace EvsaRio.Welbetor.IPX
{
    public interface IStreaming
    {
        string IPAddress
        {
            get;
            set;
        }

        int StreamingID
        {
            get;
            set;
        }

        int StreamingPort
        {
            get;
            set;
        }
    }
}
