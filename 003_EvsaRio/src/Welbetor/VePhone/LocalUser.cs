/*
 * Holds a user account keyed by integer UserID, with email, license key, name, hashed password,
 * hashed pin and the attached device.
 */
using Dapper;

namespace EvsaRio.Welbetor.VePhone
{
    public class LocalUser: ILocalUser
    {
        public int UserID { get; set; }
        public string EmailAddress { get; set; }
        public string LicenseKey { get; set; }
        public string UserName { get; set; }
        public string PasswordHashed { get; set; }
        public string PinHashed { get; set; }
        public string DeviceAttached { get; set; }
    }
}
