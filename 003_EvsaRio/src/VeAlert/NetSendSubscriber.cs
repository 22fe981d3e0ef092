/*
 * Record pairing ID with a Name and an IpAddress string. The address is plain text and is not
 * parsed or checked here.
 */
namespace EvsaRio.VeAlert
{
    public class NetSendSubscriber: INetSendSubscriber
    {
        public int ID
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string IpAddress
        {
            get;
            set;
        }
    }
}
