using System.Collections.Generic;

namespace lorriDex.CitizenPublic
{
    public class GeoLocationMonitoringServiceForCall
    {
        /// <summary>
        /// The device's recent fixes, newest last. Empty until a fix arrives.
        /// </summary>
        public static List<GeoTrackTable> _geoLocationDataPoints = new List<GeoTrackTable>();
    }
}
