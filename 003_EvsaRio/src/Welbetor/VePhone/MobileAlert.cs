/*
 * Holds the same three strings as Alert: user name, device ID and message.
 */
namespace EvsaRio.Welbetor.VePhone
{
    public class MobileAlert: IMobileAlert
    {
        public string UserName { get; set; }
        public string DeviceID { get; set; }
        public string Message { get; set; }
    }
}
