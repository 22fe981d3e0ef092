namespace EvsaRio.VeCapture
{
    /// <summary>
    /// This interface handles the property of the Workstation interface 
    /// </summary>

    public interface IWorkstation
    {
        /// <summary>
        /// Gets or sets the workstation key
        /// </summary>

        string WorkstationKey
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the logger identifier
        /// </summary>

        int LoggerID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the channel identifier
        /// </summary>

        int ChannelID
        {
            get;
            set;
        }
    }
}
