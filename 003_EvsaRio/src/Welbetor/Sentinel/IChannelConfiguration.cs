/*
 * Channel configuration contract in which every setting is an int and every switch is a bool. Many
 * switches pair with a value of the same root: IsPrimaryGain with PrimaryGain, IsSecondaryGain
 * with SecondaryGain, IsRunSumGain with SumGain, IsRunVolume with Volume, IsRunTerm with Term,
 * IsRunEvent with Event, IsRunMonitor with Monitor, and IsCallerId with CallerId. Because flag and
 * value are separate members, a value stays stored while its switch is off. No unit is stated for
 * any of the ints.
 */
namespace EvsaRio.Welbetor.Sentinel
{
    public interface IChannelConfiguration
    {
        int AGCId
        {
            get;
            set;
        }

        int Attack
        {
            get;
            set;
        }

        /// <summary>
        /// CallerId is an int and IsCallerId its bool switch. Each can be set without the other.
        /// </summary>
        int CallerId
        {
            get;
            set;
        }

        int ClientMaxDuration
        {
            get;
            set;
        }

        int ConfigId
        {
            get;
            set;
        }

        int Decay
        {
            get;
            set;
        }

        int Event
        {
            get;
            set;
        }

        int FinalGainLevel
        {
            get;
            set;
        }

        int GainId
        {
            get;
            set;
        }

        bool IsActivate
        {
            get;
            set;
        }

        bool IsAGC
        {
            get;
            set;
        }

        bool IsCallerId
        {
            get;
            set;
        }

        bool IsDTMF
        {
            get;
            set;
        }

        bool IsECC
        {
            get;
            set;
        }

        bool IsHPFilter
        {
            get;
            set;
        }

        bool IsPrimaryGain
        {
            get;
            set;
        }

        bool IsRunEvent
        {
            get;
            set;
        }

        bool IsRunGain
        {
            get;
            set;
        }

        bool IsRunMonitor
        {
            get;
            set;
        }

        bool IsRunSumGain
        {
            get;
            set;
        }

        bool IsRunTerm
        {
            get;
            set;
        }

        bool IsRunVolume
        {
            get;
            set;
        }

        bool IsSecondaryGain
        {
            get;
            set;
        }

        bool IsSummation
        {
            get;
            set;
        }

        int MA
        {
            get;
            set;
        }

        int MaxActivity
        {
            get;
            set;
        }

        /// <summary>
        /// MaxDuration here is an int, while IThreshold.MaxDuration is a TimeSpan, so values cannot
        /// move between the two without conversion.
        /// </summary>
        int MaxDuration
        {
            get;
            set;
        }

        int MaxSilence
        {
            get;
            set;
        }

        int MinActivity
        {
            get;
            set;
        }

        int MinDuration
        {
            get;
            set;
        }

        int MinSilence
        {
            get;
            set;
        }

        int Monitor
        {
            get;
            set;
        }

        /// <summary>
        /// PhoneModel is an int. IPhoneModel records carry their key in PhoneId.
        /// </summary>
        int PhoneModel
        {
            get;
            set;
        }

        int PreActualDuration
        {
            get;
            set;
        }

        int PrimaryGain
        {
            get;
            set;
        }

        int SecondaryGain
        {
            get;
            set;
        }

        int StreamingBufferSize
        {
            get;
            set;
        }

        int SumGain
        {
            get;
            set;
        }

        int TempBufferSize
        {
            get;
            set;
        }

        int Term
        {
            get;
            set;
        }

        /// <summary>
        /// ThresholdHigh and ThresholdLow, like the Min and Max pairs for duration, silence and
        /// activity, have no order enforced here. A low value above its high value is stored as
        /// given.
        /// </summary>
        int ThresholdHigh
        {
            get;
            set;
        }

        int ThresholdLow
        {
            get;
            set;
        }

        int TMA
        {
            get;
            set;
        }

        int Volume
        {
            get;
            set;
        }
    }
}
