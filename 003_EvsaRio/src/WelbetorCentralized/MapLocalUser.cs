/*
 * Maps a local user's ID and name to a logger and a string user ID. The class is marked Obsolete.
 */
using System;

namespace EvsaRio.WelbetorCentralized
{
    [Obsolete]
    public class MapLocalUser : IMapLocalUser
    {
        public int LocalUserID { get; set; }
        public string LocalUserName { get; set; }
        public int LoggerID { get; set; }
        public string UserID { get; set; }

    }
}
