/*
 * Describes one channel by its integer ID, with name, type and details held as free strings that
 * nothing here checks.
 */
namespace EvsaRio.Welbetor
{
    public class BaseChannel: IBaseChannel
    {
        #region Channel Properties
        public int ChannelID { get; set; }
        public string ChannelName { get; set; }
        public string ChannelType { get; set; }
        public string Details { get; set; }
        #endregion
    }
}
