/*
 * Groups a user name, device ID and message text, all as strings.
 */
using System;

namespace EvsaRio.Welbetor.VePhone
{
    public interface IMobileAlert
    {
        String UserName { get; set; }
        String DeviceID { get; set; }
        String Message { get; set; }
    }
}
