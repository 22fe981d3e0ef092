/*
 * Captured session record keyed by a SessionKey string. It holds the record day and start time,
 * the workstation key and name, the logon user, the logger id and name, the account id and name,
 * and the channel and call ids.
 */
using System;

namespace EvsaRio.VeCapture
{
    public class Session : ISession
    {
        public string SessionKey
        {
            get;
            set;
        }

        public DateTime RecordDate
        {
            get;
            set;
        }

        /// <summary>
        /// Only a start is kept: RecordDate for the day and RecordStartTime as a TimeSpan. There is
        /// no end time or duration, unlike RemoteHistory.
        /// </summary>
        public TimeSpan RecordStartTime
        {
            get;
            set;
        }

        public string WorkstationKey
        {
            get;
            set;
        }

        public string WorkstationName
        {
            get;
            set;
        }

        public string LogonUser
        {
            get;
            set;
        }

        /// <summary>
        /// LoggerName is kept alongside LoggerID, so the name is a copy that can drift from
        /// WelbetorLogger.LoggerName.
        /// </summary>
        public int LoggerID
        {
            get;
            set;
        }

        public string LoggerName
        {
            get;
            set;
        }

        public string AccountID
        {
            get;
            set;
        }

        public string AccountName
        {
            get;
            set;
        }

        public int ChannelID
        {
            get;
            set;
        }

        /// <summary>
        /// CallID and ChannelID read 0 until set, as every int here does.
        /// </summary>
        public int CallID
        {
            get;
            set;
        }
    }
}
