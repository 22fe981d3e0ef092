/*
 * Auto-property implementation of IWelbetorLogger. Every value starts at its type default, so
 * VeServicePort and VeServiceTimeout read 0, IsDeleted and IsTranscript read false, and the
 * strings read null until set.
 */
namespace EvsaRio.WelbetorCentralized
{
    public class WelbetorLogger : IWelbetorLogger
    {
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

        public string LoggerType
        {
            get;
            set;
        }

        /// <summary>
        /// ReleaseVersion is a string, so an ordinal comparison ranks "10" below "9" because the
        /// character '1' sorts before '9'.
        /// </summary>
        public string ReleaseVersion
        {
            get;
            set;
        }

        public string NetworkAddress
        {
            get;
            set;
        }

        public string WebServiceAddress
        {
            get;
            set;
        }

        public string WelbetorDB
        {
            get;
            set;
        }

        public string AlarmDB
        {
            get;
            set;
        }

        /// <summary>
        /// VeServicePort is not range-checked here, although a TCP port only runs from 0 to 65535.
        /// </summary>
        public int VeServicePort
        {
            get;
            set;
        }

        public int VeServiceTimeout
        {
            get;
            set;
        }

        public bool IsDeleted
        {
            get;
            set;
        }

        public string LicenseKey
        {
            get;
            set;
        }

        public string SecondaryWebServiceAddress
        {
            get;
            set;
        }

        public string SFTPMode
        {
            get;
            set;
        }

        /// <summary>
        /// SecondaryWelbetorDB and SecondaryAlarmDB sit beside the primary pair. Nothing here falls
        /// back from one to the other.
        /// </summary>
        public string SecondaryWelbetorDB
        {
            get;
            set;
        }

        public string SecondaryAlarmDB
        {
            get;
            set;
        }

        public bool IsTranscript
        {
            get;
            set;
        }
    }
}
