/*
 * Sends every CMS request through one JSON POST helper and reports crashes back to the CMS.
 * postToCMS builds the URL from the stored host and a port suffix. It stamps the body with the
 * stored email, login session and device id, then parses the reply as a JSON object.
 * sendExceptionToCMS uses postToCMS on the second port. Both handlers log a process-wide or
 * unobserved task exception and then block until its report finishes.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Preferences;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace lorriDex.CitizenPublic
{
    public static class Utils
    {
        public static void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Android.Util.Log.Error("MonoQuavaVan", "Utils::CurrentDomainOnUnhandledException: " + e.ExceptionObject);
            // Wait blocks the raising thread until the report completes. It cannot rethrow,
            // because sendExceptionToCMS catches every exception itself.
            sendExceptionToCMS("Unhandled exception: " + e.ExceptionObject, Application.Context).Wait();
        }

        public static void TaskSchedulerOnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            e.SetObserved();
            Android.Util.Log.Error("MonoQuavaVan", "Utils::TaskSchedulerOnUnobservedTaskException: " + e.Exception);
            sendExceptionToCMS("Unobserved task exception: " + e.Exception, Application.Context).Wait();
        }

        /// <summary>
        /// Posts a request to the CMS at the port given ("" or ":port") and path, with the user,
        /// device and session that every request carries, and returns the parsed reply.
        /// </summary>
        public static async Task<JObject> postToCMS(string port, string path, JObject body, Context ctx)
        {
            String requestURI = "https://" + PrefUtils.getCMS_web_API_address(ctx) + port + "/" + path;
            using (var prefs = PreferenceManager.GetDefaultSharedPreferences(ctx))
            {
                // The caller's body is changed in place. These keys overwrite any keys of the same
                // name that it already held.
                body["cur_user"] = prefs.GetString("QuavaVanEmail", null);
                body["QuavaVanLoginSession"] = prefs.GetString("QuavaVanLoginSession", null);
            }
            body["pushtoken"] = DeviceUtils.DeviceId(ctx);

            var requestPost = WebRequest.CreateHttp(requestURI);
            Android.Util.Log.Debug("MonoQuavaVan", "Utils::postToCMS REQUEST URI: " + requestURI);
            requestPost.Method = "POST";
            requestPost.ContentType = "application/json";
            var buffer = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
            // The length counts UTF-8 bytes, not characters, so text that is not ASCII is sized
            // correctly.
            requestPost.ContentLength = buffer.Length;
            var upOutStream = await requestPost.GetRequestStreamAsync();
            await upOutStream.WriteAsync(buffer, 0, buffer.Length);

            // A network failure or an error HTTP status throws from here. JObject.Parse also
            // throws when the reply is not a JSON object.
            var response = await requestPost.GetResponseAsync();
            var sr = new StreamReader(response.GetResponseStream());
            var result = await sr.ReadToEndAsync();
            Android.Util.Log.Debug("MonoQuavaVan", "Utils::postToCMS " + path + " response raw : " + result);
            return JObject.Parse(result);
        }

        /// <summary>
        /// Reports an exception message to the CMS. Returns true when the reply's Status is "1";
        /// a failure to report is only logged.
        /// </summary>
        public static async Task<bool> sendExceptionToCMS(string exceptionMessage, Context ctx)
        {
            try
            {
                var jo = await postToCMS(PrefUtils.getCMS_web_API_address_Port_2nd(ctx), "MobileJobTracker/LogException", new JObject { ["exceptionMessage"] = exceptionMessage }, ctx);
                // HasValues is checked first, so an empty object returns false instead of failing
                // on the missing Status.
                return jo.HasValues && jo["Status"].ToString().Equals("1");
            }
            catch (Exception e)
            {
                Android.Util.Log.Debug("MonoQuavaVan", "Utils::sendExceptionToCMS exception: " + e.Message);
                return false;
            }
        }
    }
}
