/*
 * Pairs a logger with a user by integer IDs; marked Obsolete.
 */
using System;

namespace EvsaRio.WelbetorCentralized
{
    [Obsolete]
    public interface IMapUserLogger
    {
        Int32 LoggerID { get; set; }
        Int32 UserID { get; set; }
    }
}
