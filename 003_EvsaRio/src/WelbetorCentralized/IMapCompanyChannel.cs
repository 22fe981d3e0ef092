/*
 * Maps a company to a channel on a logger over a start and end date, carrying both the IDs and the
 * display names of all three, plus soft-delete and audit dates.
 */
using System;

namespace EvsaRio.WelbetorCentralized
{
    public interface IMapCompanyChannel
    {
        Int32 MappingID { get; set; }
        Int32 ChannelID { get; set; }
        Int32 LoggerID { get; set; }
        Int32 CompanyID { get; set; }
        /// <summary>
        /// All date properties are non-nullable, so an unset date reads as DateTime's default value
        /// rather than null.
        /// </summary>
        DateTime StartDate { get; set; }
        DateTime EndDate { get; set; }
        Boolean IsDeleted { get; set; }
        DateTime CreateDate { get; set; }
        DateTime LastUpdate { get; set; }
        DateTime DeleteDate { get; set; }
        String CompanyName { get; set; }
        String LoggerName { get; set; }
        String ChannelName { get; set; }
    }
}
