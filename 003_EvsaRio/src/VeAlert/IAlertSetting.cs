using System;

namespace EvsaRio.VeAlert
{
    /// <summary>
    /// This interface handles the property of the AlertSetting interface 
    /// </summary>

    public interface IAlertSetting
    {

        /// <summary>
        /// Gets or sets the Interval
        /// </summary>

        int Interval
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

        /// <summary>
        /// Gets or sets the option of the AlertSetting
        /// </summary>

        string Option
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the start check of the AlertSetting
        /// </summary>

        TimeSpan StartCheck
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the unit of the AlertSetting
        /// </summary>

        string Unit
        {
            get;
            set;
        }
    }
}
