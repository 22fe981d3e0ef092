/*
 * Maps a string user ID to a company and a logger; ChannelID is nullable, so a row may name no
 * channel.
 */
namespace EvsaRio.WelbetorCentralized
{
    public class MapAccountChannel : IMapAccountChannel
    {
        public string UserID { get; set; }
        public int CompanyID { get; set; }
        public int LoggerID { get; set; }
        public int? ChannelID { get; set; }
    }
}
