using System.Collections.Generic;

namespace lorriDex.CitizenPublic
{
    public class GeoLocationJobTracker
    {
        /// <summary>
        /// The fixes taken while a job is tracked, newest last.
        /// </summary>
        public static List<GeoTrackTable> _geoLocationDataPoints = new List<GeoTrackTable>();
    }
}
