/*
 * Decides whether the CMS can be reached. It first does a quick check of the platform's connection
 * state, then a timed reachability probe of the CMS host on the port stored as the first port, and
 * logs each outcome.
 */
using System.Threading.Tasks;
using Android.Content;
using Plugin.Connectivity;

namespace lorriDex.CitizenPublic
{
    public static class ConnectionUtils
    {
        /// <summary>
        /// True when the device is connected and the CMS host answers on its first port.
        /// </summary>
        public static async Task<bool> IsInternetAvailableAsync(Context ctx)
        {
            if (!CrossConnectivity.Current.IsConnected)
            {
                Android.Util.Log.Debug("MonoQuavaVan", "ConnectionUtils::IsInternetAvailableAsync not connected");
                return false;
            }
            string host = PrefUtils.getCMS_web_API_address(ctx);
            int port;
            // The stored port may carry a leading colon, so ":8080" gives 8080; an empty or
            // non-numeric value falls back to 443.
            if (!int.TryParse(PrefUtils.getCMS_web_API_address_Port_1st(ctx).TrimStart(':'), out port))
            {
                port = 443;
            }
            bool reachable = await CrossConnectivity.Current.IsRemoteReachable(host, port, 3000);
            Android.Util.Log.Debug("MonoQuavaVan", "ConnectionUtils::IsInternetAvailableAsync " + host + ":" + port + " reachable: " + reachable);
            return reachable;
        }
    }
}
