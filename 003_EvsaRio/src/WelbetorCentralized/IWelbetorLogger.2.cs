using System;

namespace EvsaRio.WelbetorCentralized
{
    /// <summary>
    /// Recorder unit with its addresses, databases and service port settings.
    /// </summary>
    public interface IWelbetorLogger
    {
        Int32 LoggerID { get; set; }
        String LoggerName { get; set; }
        String LoggerType { get; set; }
        String ReleaseVersion { get; set; }
        String NetworkAddress { get; set; }
        String WebServiceAddress { get; set; }
        String WelbetorDB { get; set; }
        String AlarmDB { get; set; }
        Int32 VeServicePort { get; set; }
        /// <summary>
        /// Timeout for calls to the recorder service; its unit is not stated here.
        /// </summary>
        Int32 VeServiceTimeout { get; set; }
        Boolean IsDeleted { get; set; }
        String LicenseKey { get; set; }
        /// <summary>
        /// Secondary address and databases give an alternate target for the same recorder.
        /// </summary>
        String SecondaryWebServiceAddress { get; set; }
        String SFTPMode { get; set; }
        String SecondaryWelbetorDB { get; set; }
        String SecondaryAlarmDB { get; set; }
        bool IsTranscript { get; set; }
    }
}
