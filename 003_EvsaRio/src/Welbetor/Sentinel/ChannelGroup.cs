/*
 * Names and describes a channel group under its integer GroupID.
 */
namespace EvsaRio.Welbetor.Sentinel
{
    public class ChannelGroup : IChannelGroup
    {
        public int GroupID { get; set; }
        public string GroupName { get; set; }
        public string Description { get; set; }
    }
}
