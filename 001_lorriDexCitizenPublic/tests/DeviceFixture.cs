/*
 * Boots a fresh device for each test from the app assembly, gives it a private temp data folder,
 * and deletes that folder after shutdown. Helpers write preferences as login would and seed team
 * members straight into the local database. Another helper reads the names shown in a team slot's
 * list on the device's own thread. The "device" collection turns off parallel runs, so device
 * tests execute one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Emulator;
using Android.Preferences;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Xunit;

namespace lorriDex.CitizenPublic.Tests
{
    [CollectionDefinition("device", DisableParallelization = true)]
    public class DeviceCollection { }

    /// <summary>
    /// Boots a fresh device with its own data folder, as a new install, and reads its screen.
    /// </summary>
    public abstract class DeviceTest : IDisposable
    {
        protected readonly Device device;
        readonly string dataDir = Path.Combine(Path.GetTempPath(), "lorridex-test-" + Guid.NewGuid().ToString("N"));

        protected DeviceTest()
        {
            device = Device.Boot(typeof(TeamStatusActivity).Assembly, dataDir, TextWriter.Null);
            // The geo data-point list is static. Clearing it here keeps points left by one test
            // out of the next.
            GeoLocationMonitoringServiceForCall._geoLocationDataPoints.Clear();
        }

        public virtual void Dispose()
        {
            device.Shutdown();
            // Only an IOException while deleting is ignored. A folder still in use then stays
            // behind without failing the test.
            try { Directory.Delete(dataDir, true); } catch (IOException) { }
        }

        /// <summary>What login and an earlier visit would have left in the preferences.</summary>
        protected void Prefs(params (string key, string value)[] values)
        {
            using (var editor = PreferenceManager.GetDefaultSharedPreferences(Application.Context).Edit())
            {
                foreach (var (key, value) in values) editor.PutString(key, value);
                editor.Apply();
            }
        }

        /// <summary>
        /// Points the CMS at port 9 on loopback, where no server is started here, so the screens
        /// work from what is already stored.
        /// </summary>
        protected void LoggedInOffline(string distanceIndex) => Prefs(("QuavaVanEmail", "boss@example.com"), ("QuavaVanLoginSession", "S-1"),
            ("VePCMSWebAPIAddress", "127.0.0.1"), ("VePCMSWebAPIPort1st", ":9"), ("VePCMSWebAPIPort2nd", ":9"), ("VePCMSWebAPIPrefix1st", "api"),
            ("QuavaVanSetLocationDistanceInKm", distanceIndex));

        /// <summary>
        /// The key is the lowercased email, an underscore, then the team id. The coordinates use
        /// the invariant culture, so the decimal point stays a point under any culture.
        /// </summary>
        protected static TeamList Member(string name, string team, string jobStatus, double lat, double lng) =>
            new TeamList(name.ToLowerInvariant() + "@example.com_" + team, name.ToLowerInvariant() + "@example.com", name, true, team, "1", jobStatus,
                lat.ToString(System.Globalization.CultureInfo.InvariantCulture), lng.ToString(System.Globalization.CultureInfo.InvariantCulture),
                "1", "Acme", "0123456789", "Team" + team);

        protected void Seed(params TeamList[] members)
        {
            // Each insert is awaited before the next one, so the rows exist before the test
            // launches a screen.
            foreach (var m in members) DbUtils.InsertTeamListToDbAsync_m(m, Application.Context).Wait();
        }

        /// <summary>The names in one team slot's list, top to bottom.</summary>
        protected List<string> Slot(int slot) => device.Run(() =>
        {
            // The id comes by reflection from the generated Resource.Id field: slot 1 reads
            // team_1_recyclerview.
            var list = device.Top.FindViewById<RecyclerView>((int)typeof(Resource.Id).GetField("team_" + slot + "_recyclerview").GetValue(null));
            var frame = (View)list.Parent;
            // A slot whose parent frame is hidden reads as empty, even if its list still holds
            // rows.
            if (frame.Visibility != ViewStates.Visible) return new List<string>();
            // Only the child views the RecyclerView currently has attached are read.
            return Enumerable.Range(0, list.ChildCount)
                .Select(i => list.GetChildAt(i).FindViewById<TextView>(Resource.Id.txt_username).Text).ToList();
        });
    }
}
