using System;

namespace EvsaRio.VeCapture
{
    /// <summary>
    /// This interface handles the property of the RemoteHistory interface  
    /// </summary>

    public interface IRemoteHistory
    {
        /// <summary>
        /// Gets or sets the remote history identifier
        /// </summary>

        int RemoteHistoryID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the workstation key
        /// </summary>

        string WorkstationKey
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the workstation name
        /// </summary>

        string WorkstationName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the logon user
        /// </summary>

        string LogonUser
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the remote date
        /// </summary>

        DateTime RemoteDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the remote start time
        /// </summary>

        TimeSpan RemoteStartTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the remote end time
        /// </summary>

        TimeSpan RemoteEndTime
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
        /// Gets or sets the logger name
        /// </summary>

        string LoggerName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the account identifier
        /// </summary>

        string AccountID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the account name
        /// </summary>

        string AccountName
        {
            get;
            set;
        }
    }
}
