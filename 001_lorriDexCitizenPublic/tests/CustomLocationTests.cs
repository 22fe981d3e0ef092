/*
 * Drives the team status screen in custom-location mode. Two team members each sit near one of two
 * places the maps server knows, the distance index is 0, and the first suggestion for a filter is
 * chosen. One test picks a known place and checks three results: it is saved as "lat|lng", the
 * centre and draggable marker move there, and slot 1 lists the other member. The second test
 * removes that place first, then checks for a failure toast and an unchanged centre.
 */
using System.Linq;
using Android.App;
using Android.Preferences;
using CmsServer;
using MapsWebApi;
using Xunit;

namespace lorriDex.CitizenPublic.Tests
{
    /// <summary>TeamStatusActivity in custom-location mode, with the CMS and map web service stand-ins.</summary>
    [Collection("device")]
    public class CustomLocationTests : OnlineDeviceTest
    {
        void LaunchCustomModeWithin1Km()
        {
            cms.Users.Add(CmsUser("Boss", "0", "{\"Lat\": 3.0475, \"Lon\": 101.6906}"));
            cms.Users.Add(CmsUser("Sam", "0", "{\"Lat\": 3.1346, \"Lon\": 101.6865}"));
            cms.Groups.Add(new Group { GroupID = "10", GroupName = "Alpha", Members = { "boss@example.com", "sam@example.com" } });
            places.Add(new Place { Name = "Kuala Lumpur Sentral", Lat = 3.134399, Lng = 101.686302 });
            places.Add(new Place { Name = "Putrajaya", Lat = 2.9264, Lng = 101.6964 });
            StartCms("0");
            StartMaps();
            Prefs(("QuavaVanSetLocationDistanceMode", "2"));
            device.Launch(typeof(TeamStatusActivity));
            // Before any choice, slot 1 shows only the member near the starting centre.
            Assert.Equal(new[] { "Boss" }, Slot(1));

            device.Type("txt_filter", "sentral");
            Assert.Contains("0 Kuala Lumpur Sentral", device.Screen());
        }

        string SavedCustomLocation() => PreferenceManager.GetDefaultSharedPreferences(Application.Context).GetString("QuavaVanSetCustomLocation", "-1");

        [Fact]
        public void ChosenSuggestion_MovesTheCentre_AndFiltersMembersAroundIt()
        {
            LaunchCustomModeWithin1Km();

            device.Choose(0);

            // The custom location is saved as latitude and longitude joined by a pipe.
            Assert.Equal("3.134399|101.686302", SavedCustomLocation());
            Assert.Equal((3.134399, 101.686302), (TeamStatusActivity.final_track_lat, TeamStatusActivity.final_track_lng));
            Assert.Equal(new[] { "Sam" }, Slot(1));
            Assert.Contains("  marker \"Drag\" at 3.134399,101.686302 (draggable)", device.Screen());
        }

        [Fact]
        public void AddressTheServiceDoesNotKnow_LeavesTheCentreWhereItWas()
        {
            LaunchCustomModeWithin1Km();
            // The list is locked because the running maps server reads it from its own threads.
            lock (places) places.RemoveAll(p => p.Name.Contains("Sentral"));

            device.Choose(0);

            Assert.Equal("Google API Connection Failed.", device.Toasts.Last());
            // "-1" is the default that SavedCustomLocation returns, so nothing was saved.
            Assert.Equal("-1", SavedCustomLocation());
            Assert.Equal((3.047475, 101.690602), (TeamStatusActivity.final_track_lat, TeamStatusActivity.final_track_lng));
            Assert.Equal(new[] { "Boss" }, Slot(1));
        }
    }
}
