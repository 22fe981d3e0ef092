using System;

namespace EvsaRio.WelbetorCentralized
{
    /// <summary>
    /// Session state; login and logout dates stay null until those events happen.
    /// </summary>
    public interface ILoginInfo
    {
        String UserID { get; set; }
        String SessionID { get; set; }
        Boolean IsLoggedIn { get; set; }
        DateTime? LoginDate { get; set; }
        DateTime? LogoutDate { get; set; }
    }
}
