/*
 * Contract for one login session with string UserID and SessionID, an IsLoggedIn flag, and
 * nullable LoginDate and LogoutDate, so an open session can leave LogoutDate null.
 */
using System;

namespace EvsaRio.WelbetorCentralized
{
    public interface ILoginInfo
    {
        string UserID
        {
            get;
            set;
        }

        string SessionID
        {
            get;
            set;
        }

        bool IsLoggedIn
        {
            get;
            set;
        }

        DateTime? LoginDate
        {
            get;
            set;
        }

        DateTime? LogoutDate
        {
            get;
            set;
        }
    }
}
