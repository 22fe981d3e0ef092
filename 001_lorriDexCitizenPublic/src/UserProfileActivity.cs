/*
 * Holds one static helper that reads the signed-in user's profile from the CMS through
 * Utils.postToCMS and copies the chosen settings into the default shared preferences. A failed
 * request or an unusable reply returns false.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Preferences;
using Newtonsoft.Json.Linq;

namespace lorriDex.CitizenPublic
{
    [Activity(Label = "User Profile", Theme = "@style/AppTheme")]
    public class UserProfileActivity : Activity
    {
        /// <summary>
        /// Fetches the user's profile from the CMS and stores each setting named in
        /// settingNames that it holds as a preference. Returns true when the profile was read.
        /// </summary>
        public static async Task<bool> getUserDataOnly(Context ctx, string[] settingNames)
        {
            try
            {
                // The port and prefix come from the first CMS endpoint. postToCMS adds the user,
                // session and device fields to this empty body.
                JObject jo = await Utils.postToCMS(PrefUtils.getCMS_web_API_address_Port_1st(ctx), PrefUtils.getCMS_web_API_address_Prefix_1st(ctx) + "/RequestUserProfile", new JObject(), ctx);
                // Status is compared as text. If the reply has no Status, this line throws, the
                // catch below handles it, and the method returns false.
                if (!jo.HasValues || !jo["Status"].ToString().Equals("1"))
                {
                    return false;
                }
                using (var prefs = PreferenceManager.GetDefaultSharedPreferences(ctx))
                using (var editor = prefs.Edit())
                {
                    foreach (string name in settingNames)
                    {
                        // A name missing from Settings is skipped, so any value already stored
                        // under it stays. A reply with no Settings throws here and returns false.
                        if (jo["Settings"][name] != null)
                        {
                            editor.PutString(name, jo["Settings"][name].ToString());
                        }
                    }
                    // Apply runs once after all the puts. An exception inside the loop therefore
                    // writes nothing.
                    editor.Apply();
                }
                return true;
            }
            catch (Exception e)
            {
                Android.Util.Log.Debug("MonoQuavaVan", "UserProfileActivity::getUserDataOnly error: " + e.Message);
                return false;
            }
        }
    }
}
