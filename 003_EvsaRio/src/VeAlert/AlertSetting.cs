/*
 * Settings record for a named alert check, holding Option and Unit text, an int Interval and a
 * StartCheck held as a TimeSpan.
 */
using System;

namespace EvsaRio.VeAlert
{
    public class AlertSetting : IAlertSetting
    {
        public string Name
        {
            get;
            set;
        }

        public string Option
        {
            get;
            set;
        }

        public string Unit
        {
            get;
            set;
        }

        public int Interval
        {
            get;
            set;
        }
        public TimeSpan StartCheck
        {
            get;
            set;
        }
    }
}
