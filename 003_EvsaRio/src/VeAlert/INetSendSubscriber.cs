namespace EvsaRio.VeAlert
{
    /// <summary>
    /// This interface handles the property of NetSendSubscriber interface 
    /// </summary>

    public interface INetSendSubscriber
    {

        /// <summary>
        /// Gets or sets the ID
        /// </summary>

        int ID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the IP Address
        /// </summary>

        string IpAddress
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Name
        /// </summary>

        string Name
        {
            get;
            set;
        }
    }
}
