/*
 * Local user contract with UserID, UserName, Password, ManagerID, LastChangePassword and the
 * IsActive, IsDeleted and IsFirstTimeLogin flags. IPX.ILocalUser carries these same eight members
 * plus seven more.
 */
using System;

namespace EvsaRio.Welbetor.Sentinel
{
    public interface ILocalUser
    {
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

        bool IsFirstTimeLogin
        {
            get;
            set;
        }

        DateTime LastChangePassword
        {
            get;
            set;
        }

        int ManagerID
        {
            get;
            set;
        }

        string Password
        {
            get;
            set;
        }

        int UserID
        {
            get;
            set;
        }

        string UserName
        {
            get;
            set;
        }
    }
}
