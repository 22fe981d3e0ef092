/*
 * Record of one remote access by a workstation and logon user on a recorder account. The day is
 * kept in RemoteDate, while the start and end are TimeSpans kept apart from it.
 */
using System;

namespace EvsaRio.VeCapture
{
    public class RemoteHistory : IRemoteHistory
    {
        public int RemoteHistoryID
        {
            get;
            set;
        }

        public DateTime RemoteDate
        {
            get;
            set;
        }

        /// <summary>
        /// A full timestamp has to be built as RemoteDate.Date + RemoteStartTime. For example, a
        /// date at midnight plus 09:15:00 gives that day at 09:15. The same holds for
        /// RemoteEndTime.
        /// </summary>
        public TimeSpan RemoteStartTime
        {
            get;
            set;
        }

        public TimeSpan RemoteEndTime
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
    }
}
