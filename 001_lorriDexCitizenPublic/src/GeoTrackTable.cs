using System;
using SQLite;

namespace lorriDex.CitizenPublic
{
    /// <summary>
    /// One location fix of this device. The trackers keep their recent fixes in memory and the
    /// database keeps the track; Lat and Lon stay 0 when there is no fix.
    /// </summary>
    [Table("GeoTrackTable")]
    public class GeoTrackTable
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
        public DateTime TS { get; set; }
    }
}
