/*
 * Holds one channel configuration under ConfigId. Most settings come as an Is or IsRun flag
 * followed by its value, such as IsCallerId with CallerId or IsRunVolume with Volume, so reading a
 * value alone gives only half of a setting. The rest are minimum and maximum pairs, high and low
 * thresholds, gain levels, buffer sizes and a phone model number.
 */
namespace EvsaRio.Welbetor.Sentinel
{
    public class ChannelConfiguration : IChannelConfiguration
    {
        public int ConfigId { get; set; }
        public bool IsActivate { get; set; }
        public bool IsSummation { get; set; }
        public bool IsCallerId { get; set; }
        public int CallerId { get; set; }
        public bool IsRunEvent { get; set; }
        public int Event { get; set; }
        public bool IsRunMonitor { get; set; }
        public int Monitor { get; set; }
        public bool IsRunTerm { get; set; }
        public int Term { get; set; }
        /// <summary>
        /// Each minimum and maximum is a separate int, and no rule here keeps the minimum at or
        /// below the maximum for duration, silence or activity.
        /// </summary>
        public int MinDuration { get; set; }
        public int MaxDuration { get; set; }
        public int MinSilence { get; set; }
        public int MaxSilence { get; set; }
        public int MinActivity { get; set; }
        public int MaxActivity { get; set; }
        /// <summary>
        /// ThresholdHigh and ThresholdLow are likewise not checked against each other.
        /// </summary>
        public int ThresholdHigh { get; set; }
        public int ThresholdLow { get; set; }
        public bool IsRunVolume { get; set; }
        public int Volume { get; set; }
        public int GainId { get; set; }
        public bool IsPrimaryGain { get; set; }
        public int PrimaryGain { get; set; }
        public bool IsSecondaryGain { get; set; }
        public int SecondaryGain { get; set; }
        public bool IsRunGain { get; set; }
        public int FinalGainLevel { get; set; }
        public bool IsRunSumGain { get; set; }
        public int SumGain { get; set; }
        public bool IsHPFilter { get; set; }
        public bool IsAGC { get; set; }
        public int AGCId { get; set; }
        public int TMA { get; set; }
        public int MA { get; set; }
        public int Attack { get; set; }
        public int Decay { get; set; }
        public bool IsECC { get; set; }
        /// <summary>
        /// Both buffer sizes are plain ints, with no unit or range set in this class.
        /// </summary>
        public int StreamingBufferSize { get; set; }
        public int TempBufferSize { get; set; }
        public int PreActualDuration { get; set; }
        public int ClientMaxDuration { get; set; }
        public int PhoneModel { get; set; }
        public bool IsDTMF { get; set; }
    }
}
