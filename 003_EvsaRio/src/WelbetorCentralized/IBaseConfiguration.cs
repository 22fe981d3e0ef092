/*
 * Every one of the eleven members is a string with get and set, so any non-text value has to be
 * stored as text by whoever fills it.
 */
namespace EvsaRio.WelbetorCentralized
{
    /// <summary>
    /// This is the contract implemented by BaseConfiguration.
    /// Installation settings naming the product, connection details and each database used.
    /// </summary>
    public interface IBaseConfiguration
    {
        string ProductName
        {
            get;
            set;
        }

        string Protocol
        {
            get;
            set;
        }

        string Station
        {
            get;
            set;
        }

        string Credentials
        {
            get;
            set;
        }

        string SDKLicense
        {
            get;
            set;
        }

        string DefaultPassword
        {
            get;
            set;
        }

        /// <summary>
        /// IWelbetorLogger repeats only WelbetorDB and AlarmDB from these five, and it adds a
        /// Secondary variant of each.
        /// </summary>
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

        string VeCaptureDB
        {
            get;
            set;
        }

        string WelbetorManagementDB
        {
            get;
            set;
        }

        string WelbetorLogDB
        {
            get;
            set;
        }
    }
}
