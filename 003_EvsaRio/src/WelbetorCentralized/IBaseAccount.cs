using System;

namespace EvsaRio.WelbetorCentralized
{
    /// <summary>
    /// This is the contract implemented by BaseAccount. UserID is a string key.
    /// User account; soft deletion keeps the row, marked by the deleted flag.
    /// </summary>
    public interface IBaseAccount
    {
        string UserID
        {
            get;
            set;
        }

        string UserName
        {
            get;
            set;
        }

        string Password
        {
            get;
            set;
        }

        string PasswordHash
        {
            get;
            set;
        }

        string UserGroup
        {
            get;
            set;
        }

        DateTime LastPasswordChange
        {
            get;
            set;
        }

        bool IsActive
        {
            get;
            set;
        }

        bool IsDeleted
        {
            get;
            set;
        }

        bool IsFirstLogin
        {
            get;
            set;
        }
    }
}
