namespace EvsaRio.VeAlert
{
    /// <summary>
    /// This interface handles the property of the ThresholdGroup interface 
    /// </summary>

    public interface IThresholdGroup
    {

        /// <summary>
        /// Gets or sets the Group Identifier
        /// </summary>

        int GroupID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Group Name
        /// </summary>

        string GroupName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Threshold Identifier
        /// </summary>

        int ThresholdID
        {
            get;
            set;
        }
    }
}
