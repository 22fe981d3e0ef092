namespace EvsaRio.WelbetorCentralized
{
    /// <summary>
    /// This is the contract implemented by WelbetorLogger, even though the file name differs from
    /// the type name.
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
