/*
 * Holds one timestamped position; Lat and Lon are nullable, so a point may lack coordinates.
 */
using System;

namespace EvsaRio.Welbetor.VePhone
{
    public interface IMobileGPS
    {
        DateTime TS { get; set; }
        Double? Lat { get; set; }
        Double? Lon { get; set; }
    }
}
