/*
 * Carries a command name plus a channel ID and a call ID, all kept as strings.
 */
namespace EvsaRio.VeService
{
    public class Response
    {
        public string Command { get; set; }
        public string ChannelID { get; set; }
        public string CallID { get; set; }
    }
}
