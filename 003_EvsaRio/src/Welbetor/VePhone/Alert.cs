/*
 * Carries a message addressed by user name and device ID, all as strings.
 */
namespace EvsaRio.Welbetor.VePhone
{
    public class Alert: IAlert
    {
        public string UserName { get; set; }
        public string DeviceID { get; set; }
        public string Message { get; set; }
    }
}
