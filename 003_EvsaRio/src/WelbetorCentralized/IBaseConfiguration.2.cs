using System;

namespace EvsaRio.WelbetorCentralized
{
    /// <summary>
    /// Installation settings naming the product, connection details and each database used.
    /// </summary>
    public interface IBaseConfiguration
    {
        String ProductName { get; set; }
        String Protocol { get; set; }
        String Station { get; set; }
        String Credentials { get; set; }
        String SDKLicense { get; set; }
        String DefaultPassword { get; set; }
        String WelbetorDB { get; set; }
        String AlarmDB { get; set; }
        String VeCaptureDB { get; set; }
        String WelbetorManagementDB { get; set; }
        String WelbetorLogDB { get; set; }
    }
}
