using System;

namespace EvsaRio.VeAlert
{
    /// <summary>
    /// This interface handles the property of the PredefinedThreshold interface 
    /// </summary>

    public interface IPredefinedThreshold
    {

        /// <summary>
        /// Gets or sets the end time of the PredefinedThreshold
        /// </summary>

        DateTime EndTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the PredefinedThreshold identifier 
        /// </summary>

        int ID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the availability of the PredefinedThreshold
        /// </summary>

        bool IsActive
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the starting time of the PredefinedThreshold
        /// </summary>

        DateTime StartTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the unit of the PredefinedThreshold
        /// </summary>

        string Unit
        {
            get;
            set;
        }
    }
}
