/*
 * Auto-property implementation of ILoginInfo. A new instance has null UserID, SessionID, LoginDate
 * and LogoutDate and IsLoggedIn false, and nothing here updates one member when another changes.
 */
using System;

namespace EvsaRio.WelbetorCentralized
{
    public class LoginInfo : ILoginInfo
    {
        public string UserID
        {
            get;
            set;
        }

        public string SessionID
        {
            get;
            set;
        }

        public bool IsLoggedIn
        {
            get;
            set;
        }

        public DateTime? LoginDate
        {
            get;
            set;
        }

        public DateTime? LogoutDate
        {
            get;
            set;
        }
    }
}
