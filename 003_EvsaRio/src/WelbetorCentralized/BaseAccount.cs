/*
 * Account record implementing IBaseAccount with auto-properties, holding a Password and a
 * PasswordHash string, UserGroup text, a LastPasswordChange date and three flags.
 * LastPasswordChange is a non-nullable DateTime, so an account built without it reads
 * DateTime.MinValue, and the flags all start false.
 */
using System;

namespace EvsaRio.WelbetorCentralized
{
    public class BaseAccount : IBaseAccount
    {
        public string UserID
        {
            get;
            set;
        }

        public string UserName
        {
            get;
            set;
        }

        public string Password
        {
            get;
            set;
        }

        public string PasswordHash
        {
            get;
            set;
        }

        public string UserGroup
        {
            get;
            set;
        }

        public DateTime LastPasswordChange
        {
            get;
            set;
        }

        public bool IsActive
        {
            get;
            set;
        }

        public bool IsDeleted
        {
            get;
            set;
        }

        public bool IsFirstLogin
        {
            get;
            set;
        }
    }
}
