/*
 * Extends IBaseCall with call owner, directory, contact, device, IMEI and SIM subscriber strings,
 * plus an integer FileLocation.
 */
using System;

namespace EvsaRio.Welbetor.VePhone
{
    public interface IMobileCall : IBaseCall
    {
        String CallOwner { get; set; }
        String Directory { get; set; }
        String ContactName { get; set; }
        String DeviceID { get; set; }
        Int32 FileLocation { get; set; }
        /// <summary>
        /// The geolocation list is held as one JSON string, not as typed objects.
        /// </summary>
        String GeoLocationListJson { get; set; }
        String Imei { get; set; }
        String SimSubscriberID { get; set; }
    }
}
