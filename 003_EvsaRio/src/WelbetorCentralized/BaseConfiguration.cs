/*
 * Central installation settings: product name, protocol, station, credentials, SDK license, a
 * default password and five database strings. Every member is a string that starts null until it
 * is set.
 */
namespace EvsaRio.WelbetorCentralized
{
    public class BaseConfiguration : IBaseConfiguration
    {
        public string ProductName
        {
            get;
            set;
        }

        public string Protocol
        {
            get;
            set;
        }

        public string Station
        {
            get;
            set;
        }

        /// <summary>
        /// Credentials is one string, and any structure inside it is left to whoever reads it.
        /// </summary>
        public string Credentials
        {
            get;
            set;
        }

        public string SDKLicense
        {
            get;
            set;
        }

        public string DefaultPassword
        {
            get;
            set;
        }

        /// <summary>
        /// WelbetorDB and AlarmDB also appear per recorder on WelbetorLogger. This instance holds
        /// the central value.
        /// </summary>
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
        /// VeCaptureDB, WelbetorManagementDB and WelbetorLogDB appear only here and not on
        /// WelbetorLogger.
        /// </summary>
        public string VeCaptureDB
        {
            get;
            set;
        }

        public string WelbetorManagementDB
        {
            get;
            set;
        }

        public string WelbetorLogDB
        {
            get;
            set;
        }
    }
}
