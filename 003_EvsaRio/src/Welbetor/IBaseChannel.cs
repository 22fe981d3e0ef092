/*
 * Channel contract with ChannelID, ChannelName, ChannelType and Details. Details here is a single
 * string, unlike the Details list on VeAlert.Alert.
 */
namespace EvsaRio.Welbetor
{
    public interface IBaseChannel
    {
        int ChannelID
        {
            get;
            set;
        }

        string ChannelName
        {
            get;
            set;
        }

        string ChannelType
        {
            get;
            set;
        }

        string Details
        {
            get;
            set;
        }
    }
}
