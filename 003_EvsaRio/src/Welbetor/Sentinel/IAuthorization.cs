/*
 * Contract of twenty bool flags, each with a getter and a setter, and each independent of the
 * others. It has the same twenty names as IPX.IAuthorizationIPX, but the two are unrelated types,
 * so an object built for one has to be mapped flag by flag to serve as the other.
 */
namespace EvsaRio.Welbetor.Sentinel
{
    public interface IAuthorization
    {
        /// <summary>
        /// A new implementing object starts with every flag false until each one is set.
        /// </summary>
        bool IsActivity
        {
            get;
            set;
        }

        bool IsAgc
        {
            get;
            set;
        }

        bool IsBoardConfig
        {
            get;
            set;
        }

        bool IsCallerId
        {
            get;
            set;
        }

        bool IsConfiguration
        {
            get;
            set;
        }

        bool IsEcho
        {
            get;
            set;
        }

        bool IsHpfilter
        {
            get;
            set;
        }

        bool IsMaxconnect
        {
            get;
            set;
        }

        bool IsPlayback
        {
            get;
            set;
        }

        bool IsRecord
        {
            get;
            set;
        }

        bool IsRepair
        {
            get;
            set;
        }

        bool IsReport
        {
            get;
            set;
        }

        bool IsRunBackup
        {
            get;
            set;
        }

        bool IsSchedule
        {
            get;
            set;
        }

        bool IsStreamBuffer
        {
            get;
            set;
        }

        bool IsTriggeringMethod
        {
            get;
            set;
        }

        bool IsUserManager
        {
            get;
            set;
        }

        bool IsVgain
        {
            get;
            set;
        }

        bool IsVolume
        {
            get;
            set;
        }

        bool IsWriteLog
        {
            get;
            set;
        }
    }
}
