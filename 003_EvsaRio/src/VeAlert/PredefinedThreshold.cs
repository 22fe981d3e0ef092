/*
 * Record of a predefined threshold window. Its StartTime and EndTime are full DateTime values, not
 * TimeSpans as in Threshold, and it also holds a Unit string and an IsActive flag that starts
 * false.
 */
using System;

namespace EvsaRio.VeAlert
{
    public class PredefinedThreshold : IPredefinedThreshold
    {
        public int ID
        {
            get;
            set;
        }

        public string Unit
        {
            get;
            set;
        }

        public DateTime StartTime
        {
            get;
            set;
        }

        public DateTime EndTime
        {
            get;
            set;
        }

        public bool IsActive
        {
            get;
            set;
        }
    }
}
