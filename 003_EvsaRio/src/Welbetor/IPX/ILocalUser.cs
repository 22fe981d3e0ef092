/*
 * Local user contract with identity, password, manager link, several status flags, a
 * LastChangePassword date, and text for level, category, status and two permission strings. It
 * repeats all eight members of Sentinel.ILocalUser and adds seven more, yet it derives from
 * nothing, so the two share no type.
 */
using System;

namespace EvsaRio.Welbetor.IPX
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

        bool IsLocked
        {
            get;
            set;
        }

        /// <summary>
        /// LastChangePassword is a non-nullable DateTime, so an implementation that never sets it
        /// reads DateTime.MinValue.
        /// </summary>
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

        int MSPUserId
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

        string UserLevel
        {
            get;
            set;
        }

        string UserCategory
        {
            get;
            set;
        }

        string ASPPermission
        {
            get;
            set;
        }

        string UIPermission
        {
            get;
            set;
        }

        /// <summary>
        /// UserStatus is free text beside the IsActive and IsLocked flags, and nothing here keeps
        /// the text and the flags consistent.
        /// </summary>
        string UserStatus
        {
            get;
            set;
        }


    }
}
