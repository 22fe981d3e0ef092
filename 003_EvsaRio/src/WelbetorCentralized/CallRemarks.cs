/*
 * Implements ICallRemarks with auto-properties, splitting the time into CreateDate and a
 * CreateTime TimeSpan. A full timestamp is CreateDate.Date + CreateTime, so a date at midnight
 * plus 14:30:00 gives that day at 14:30.
 */
using System;

namespace EvsaRio.WelbetorCentralized
{
    public class CallRemarks : ICallRemarks
    {
        public int CallRemarksID
        {
            get;
            set;
        }

        public int LoggerID
        {
            get;
            set;
        }

        public int CallID
        {
            get;
            set;
        }

        public string UserID
        {
            get;
            set;
        }

        public DateTime CreateDate
        {
            get;
            set;
        }

        public TimeSpan CreateTime
        {
            get;
            set;
        }

        public string Remarks
        {
            get;
            set;
        }
    }
}
