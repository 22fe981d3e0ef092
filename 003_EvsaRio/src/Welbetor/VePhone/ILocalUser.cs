/*
 * Declares a local user record: an integer UserID plus string properties for email, license key,
 * name, password, PIN and attached device.
 */
using System;

namespace EvsaRio.Welbetor.VePhone
{
    public interface ILocalUser
    {
        Int32 UserID { get; set; }
        String EmailAddress { get; set; }
        String LicenseKey { get; set; }
        String UserName { get; set; }
        String PasswordHashed { get; set; }
        String PinHashed { get; set; }
        String DeviceAttached { get; set; }
    }
}
