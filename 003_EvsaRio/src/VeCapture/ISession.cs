using System;

namespace EvsaRio.VeCapture
{
    /// <summary>
    /// This interface handles the property of the Session interface fields
    /// </summary>
    public interface ISession
    {
        /// <summary>
        /// Gets or sets the account identifier of the Session
        /// </summary>
        /// <value>Contains the account identifier of the Session</value>
        /// <returns>Returns the account identifier of the Session</returns>

        string AccountID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the account name of the Session
        /// </summary>
        /// <value>Contains the account name of the Session</value>
        /// <returns>Returns the account name of the Session</returns>

        string AccountName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the channel identifier of the Session
        /// </summary>
        /// <value>Contains the channel identifier of the Session</value>
        /// <returns>Returns the channel identifier of the Session</returns>

        int ChannelID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the call identifier of the Session
        /// </summary>
        /// <value>Contains the call identifier of the Session</value>
        /// <returns>Returns the call identifier of the Session</returns>

        int CallID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the logger identifier of the Session
        /// </summary>
        /// <value>Contains the logger identifier of the Session</value>
        /// <returns>Returns the logger identifier of the Session</returns>

        int LoggerID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the logger name of the Session
        /// </summary>
        /// <value>Contains the logger name of the Session</value>
        /// <returns>Returns the logger name of the Session</returns>

        string LoggerName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the log on user of the Session
        /// </summary>
        /// <value>Contains the log on user of the Session</value>
        /// <returns>Returns the log on user of the Session</returns>

        string LogonUser
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the record date of the Session
        /// </summary>
        /// <value>Contains the record date of the Session</value>
        /// <returns>Returns the record date of the Session</returns>

        DateTime RecordDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the record start time of the Session
        /// </summary>
        /// <value>Contains the record start time of the Session</value>
        /// <returns>Returns the record start time of the Session</returns>

        TimeSpan RecordStartTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the session key of the Session
        /// </summary>
        /// <value>Contains the session key of the Session</value>
        /// <returns>Returns the session key of the Session</returns>

        string SessionKey
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the workstation key of the Session
        /// </summary>
        /// <value>Contains the workstation key of the Session</value>
        /// <returns>Returns the workstation key of the Session</returns>

        string WorkstationKey
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the workstation name of the Session
        /// </summary>
        /// <value>Contains the workstation name of the Session</value>
        /// <returns>Returns the workstation name of the Session</returns>

        string WorkstationName
        {
            get;
            set;
        }
    }
}
