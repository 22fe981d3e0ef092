/*
 * Every one of the seventeen members has get and set. LoggerID, VeServicePort and VeServiceTimeout
 * are ints, IsDeleted and IsTranscript are bools, and the other twelve are strings.
 */
namespace EvsaRio.WelbetorCentralized
{
    /// <summary>
    /// This is the contract implemented by WelbetorLogger, even though the file name differs from
    /// the type name.
    /// Recorder unit with its addresses, databases and service port settings.
    /// </summary>
    public interface IWelbetorLogger
    {
        int LoggerID
        {
            get;
            set;
        }

        string LoggerName
        {
            get;
            set;
        }

        string LoggerType
        {
            get;
            set;
        }

        string ReleaseVersion
        {
            get;
            set;
        }

        string NetworkAddress
        {
            get;
            set;
        }

        string WebServiceAddress
        {
            get;
            set;
        }

        string WelbetorDB
        {
            get;
            set;
        }

        string AlarmDB
        {
            get;
            set;
        }

        int VeServicePort
        {
            get;
            set;
        }

        /// <summary>
        /// VeServiceTimeout is a bare int with no unit given here, so the code that stores it and
        /// the code that reads it have to agree on one.
        /// </summary>
        int VeServiceTimeout
        {
            get;
            set;
        }

        bool IsDeleted
        {
            get;
            set;
        }

        string LicenseKey
        {
            get;
            set;
        }

        /// <summary>
        /// WebServiceAddress, WelbetorDB and AlarmDB each have a Secondary twin. The contract says
        /// nothing of when the secondary one is used.
        /// </summary>
        string SecondaryWebServiceAddress
        {
            get;
            set;
        }

        string SFTPMode
        {
            get;
            set;
        }

        string SecondaryWelbetorDB
        {
            get;
            set;
        }

        string SecondaryAlarmDB
        {
            get;
            set;
        }

        bool IsTranscript
        {
            get;
            set;
        }
    }
}
