/*
 * Channel group contract with GroupID, GroupName and free-text Description. Channels join a group
 * through IMapChannelGroup entries.
 */
namespace EvsaRio.Welbetor.Sentinel
{
    public interface IChannelGroup
    {
        string Description
        {
            get;
            set;
        }

        int GroupID
        {
            get;
            set;
        }

        string GroupName
        {
            get;
            set;
        }
    }
}
