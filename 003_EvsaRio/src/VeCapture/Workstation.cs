/*
 * Maps a WorkstationKey string to a LoggerID and a ChannelID. Both ids read 0 until set.
 */
namespace EvsaRio.VeCapture
{
    public class Workstation : IWorkstation
    {
        public string WorkstationKey
        {
            get;
            set;
        }

        public int LoggerID
        {
            get;
            set;
        }

        public int ChannelID
        {
            get;
            set;
        }
    }
}
