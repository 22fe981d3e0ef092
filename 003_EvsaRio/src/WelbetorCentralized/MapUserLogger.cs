/*
 * Pairs an integer user ID with a logger ID, and is marked Obsolete.
 */
using System;

namespace EvsaRio.WelbetorCentralized
{
    [Obsolete]
    public class MapUserLogger:IMapUserLogger
    {
        public int UserID { get; set; }
        public int LoggerID { get; set; }
    }
}
