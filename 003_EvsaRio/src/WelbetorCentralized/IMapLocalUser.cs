/*
 * Links a local user ID and name to a logger and string user; marked Obsolete, so uses raise a
 * build warning.
 */
using System;

namespace EvsaRio.WelbetorCentralized

{
    [Obsolete]
    public interface IMapLocalUser
    {
        Int32 LocalUserID { get; set; }
        String LocalUserName { get; set; }
        Int32 LoggerID { get; set; }
        String UserID { get; set; }
    }
}
