/*
 * Links one ChannelID to one GroupID, so a channel in several groups needs one entry per group.
 */
namespace EvsaRio.Welbetor.Sentinel
{
    public interface IMapChannelGroup
    {
        int ChannelID
        {
            get;
            set;
        }

        int GroupID
        {
            get;
            set;
        }
    }
}
