/*
 * Pairs one group ID with one channel ID.
 */
namespace EvsaRio.Welbetor.Sentinel
{
    public class MapChannelGroup : IMapChannelGroup
    {
        public int GroupID { get; set; }
        public int ChannelID { get; set; }
    }
}
