using System;

namespace EvsaRio.WelbetorCentralized
{
    /// <summary>
    /// User account; soft deletion keeps the row, marked by the deleted flag.
    /// </summary>
    public interface IBaseAccount
    {
        String UserID { get; set; }
        String UserName { get; set; }
        String Password { get; set; }
        String PasswordHash { get; set; }
        String UserGroup { get; set; }
        DateTime LastPasswordChange { get; set; }
        Boolean IsActive { get; set; }
        Boolean IsDeleted { get; set; }
        Boolean IsFirstLogin { get; set; }
    }
}
