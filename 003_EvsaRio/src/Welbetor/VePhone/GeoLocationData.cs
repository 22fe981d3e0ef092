/*
 * Holds one position sample; Lat and Lon are nullable, so a sample may carry only its TS
 * timestamp.
 */
using System;

//[{"lat":null,"lon":null,"ts":"2017-04-17T01:36:21.792Z"}]#

namespace EvsaRio.Welbetor.VePhone
{
    public class GeoLocationData: IMobileGPS
    {
        public double? Lat { get; set; }
        public double? Lon { get; set; }
        public DateTime TS { get; set; }      
    }
}
