/*
 * Threshold settings record: an int Duration with a Unit string, int minimum and maximum
 * thresholds, a StartTime to EndTime window, and MinDuration and MaxDuration as TimeSpans. Nothing
 * here enforces that StartTime precedes EndTime or that the minimum stays at or below the maximum.
 */
using System;

namespace EvsaRio.VeAlert
{
    public class Threshold : IThreshold
    {
        public int ThresholdID
        {
            get;
            set;
        }

        public int Duration
        {
            get;
            set;
        }

        public string Unit
        {
            get;
            set;
        }

        public int MinimumThreshold
        {
            get;
            set;
        }

        public int MaximumThreshold
        {
            get;
            set;
        }

        public TimeSpan StartTime
        {
            get;
            set;
        }

        public TimeSpan EndTime
        {
            get;
            set;
        }

        public TimeSpan MinDuration
        {
            get;
            set;
        }

        public TimeSpan MaxDuration
        {
            get;
            set;
        }
    }
}
