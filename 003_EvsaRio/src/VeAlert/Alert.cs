/*
 * Plain record for one raised alert: ids, a date, code, application, description and detail text,
 * and IsTaken, IsNotify and IsGroup flags. It carries values between callers and holds no logic of
 * its own.
 */
using System;
using System.Collections.Generic;

namespace EvsaRio.VeAlert
{
    public class Alert : IAlert
    {
        public int ErrorID
        {
            get;
            set;
        }

        public DateTime ErrorDate
        {
            get;
            set;
        }

        public string ErrorCode
        {
            get;
            set;
        }

        public string Application
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }

        public string Detail
        {
            get;
            set;
        }

        public List<string> Details
        {
            get;
            set;
        }

        public bool IsTaken
        {
            get;
            set;
        }

        public bool IsNotify
        {
            get;
            set;
        }

        public bool IsGroup
        {
            get;
            set;
        }

        public int AlarmID
        {
            get;
            set;
        }

        /// <summary>
        /// The constructor starts Details as an empty list, so callers can Add to it straight away.
        /// The setter can still replace the list with null. Detail and Details are separate
        /// members, and nothing links them.
        /// </summary>
        public Alert()
        {
            Details = new List<string>();
        }
    }
}
