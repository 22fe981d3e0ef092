using Android.Content;
using Android.Preferences;

namespace lorriDex.CitizenPublic
{
    /// <summary>
    /// Where the CMS web API is: its host, its two ports (each written with its leading ':') and
    /// the path prefix of the first port, as kept in the app's preferences; and the host (with any
    /// ':port') of the map web services, which defaults to Google's.
    /// </summary>
    public static class PrefUtils
    {
        private static string getPref(Context ctx, string key, string defValue = "")
        {
            using (ISharedPreferences settings = PreferenceManager.GetDefaultSharedPreferences(ctx))
            {
                return settings.GetString(key, defValue);
            }
        }

        public static string getCMS_web_API_address(Context ctx) { return getPref(ctx, "VePCMSWebAPIAddress"); }

        public static string getCMS_web_API_address_Port_1st(Context ctx) { return getPref(ctx, "VePCMSWebAPIPort1st"); }

        public static string getCMS_web_API_address_Port_2nd(Context ctx) { return getPref(ctx, "VePCMSWebAPIPort2nd"); }

        public static string getCMS_web_API_address_Prefix_1st(Context ctx) { return getPref(ctx, "VePCMSWebAPIPrefix1st"); }

        public static string getMaps_web_API_host(Context ctx) { return getPref(ctx, "VePMapsWebAPIHost", "maps.googleapis.com"); }
    }
}
