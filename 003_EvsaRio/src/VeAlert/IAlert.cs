using System;
using System.Collections.Generic;

namespace EvsaRio.VeAlert
{
    /// <summary>
    /// This interface handles the property of the Alert interface 
    /// </summary>

    public interface IAlert
    {

        /// <summary>
        /// Gets or sets the Alarm Identifier
        /// </summary>

        int AlarmID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Application Name
        /// </summary>

        string Application
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Description
        /// </summary>

        string Description
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Detail of the alert
        /// </summary>

        string Detail
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the list of details of the alert
        /// </summary>

        List<string> Details
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Error Code of the alert
        /// </summary>

        string ErrorCode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Error Date of the alert
        /// </summary>

        DateTime ErrorDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Error Identifier
        /// </summary>

        int ErrorID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets if the alert is a group alert
        /// </summary>

        bool IsGroup
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets if the alert to notify
        /// </summary>

        bool IsNotify
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets if the alert is taken or not
        /// </summary>

        bool IsTaken
        {
            get;
            set;
        }
    }
}
