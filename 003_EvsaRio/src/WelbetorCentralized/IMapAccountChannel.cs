/*
 * Ties a company, logger and user to a channel; ChannelID is nullable, so it may be unset.
 */
using System;

namespace EvsaRio.WelbetorCentralized
{
    public interface IMapAccountChannel
    {
        Int32? ChannelID { get; set; }
        Int32 CompanyID { get; set; }
        Int32 LoggerID { get; set; }
        String UserID { get; set; }
    }
}
