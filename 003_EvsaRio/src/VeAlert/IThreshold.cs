using System;

namespace EvsaRio.VeAlert
{
    /// <summary>
    /// This interface handles the property of the Threshold interface 
    /// </summary>
    public interface IThreshold
    {

        /// <summary>
        /// Gets or sets the end time of the Threshold
        /// </summary>

        TimeSpan EndTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the duration of the Threshold
        /// </summary>

        int Duration
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the maximum duration of the Threshold
        /// </summary>

        TimeSpan MaxDuration
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the maximum threshold of the Threshold
        /// </summary>

        int MaximumThreshold
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the minimum duration of the Threshold
        /// </summary>

        TimeSpan MinDuration
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the minimum threshold of the Threshold
        /// </summary>

        int MinimumThreshold
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the starting time of the Threshold
        /// </summary>

        TimeSpan StartTime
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

        /// <summary>
        /// Gets or sets the unit used in the Threshold
        /// </summary>

        string Unit
        {
            get;
            set;
        }
    }
}
