/*
 * Gives this install a lasting id: the first call makes a random GUID and saves it in the default
 * preferences, and later calls read the saved value.
 */
using System;
using Android.Content;
using Android.Preferences;

namespace lorriDex.CitizenPublic
{
    public static class DeviceUtils
    {
        /// <summary>
        /// This install's id, sent as pushtoken. Made once and kept in the preferences.
        /// </summary>
        public static string DeviceId(Context ctx)
        {
            using (ISharedPreferences settings = PreferenceManager.GetDefaultSharedPreferences(ctx))
            {
                string id = settings.GetString("QuavaVanDeviceId", "");
                if (string.IsNullOrEmpty(id))
                {
                    // Format "N" gives 32 hex digits with no hyphens.
                    id = Guid.NewGuid().ToString("N");
                    using (ISharedPreferencesEditor editor = settings.Edit())
                    {
                        editor.PutString("QuavaVanDeviceId", id);
                        // Apply updates the in-memory preferences at once and writes them to disk
                        // in the background.
                        editor.Apply();
                    }
                }
                return id;
            }
        }
    }
}
