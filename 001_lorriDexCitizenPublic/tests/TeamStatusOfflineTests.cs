/*
 * Runs TeamStatusActivity with the CMS unreachable, so teams come from rows seeded into the local
 * database. The tests check slot placement, member order, distance and keyword filtering, the
 * map-type dialog and an early back press. The argument to LoggedInOffline acts as the starting
 * distance index: "8" gives the title for anywhere and "0" the title for within 1km.
 */
using System.Collections.Generic;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.Widget;
using Xunit;

namespace lorriDex.CitizenPublic.Tests
{
    /// <summary>
    /// TeamStatusActivity as the device launches it, with the CMS unreachable: the list comes from
    /// the local database. The centre is the default device location 3.047475, 101.690602.
    /// </summary>
    [Collection("device")]
    public class TeamStatusOfflineTests : DeviceTest
    {
        /// <summary>
        /// Five members of team 10 and one of team 20. Far is about 0.15° of latitude and 0.11° of
        /// longitude from the centre, roughly 21 km away, while every other member is within about
        /// 0.002°, well under 1 km, so only Far drops out at the 1 km distance.
        /// </summary>
        void SeedTeams() => Seed(
            Member("Olga", "10", "2", 3.0480, 101.6910),
            Member("Nat", "10", "3", 3.0470, 101.6900),
            Member("Ida", "10", "0", 3.0475, 101.6906),
            Member("Far", "10", "0", 3.2000, 101.8000),
            Member("Eric", "10", "1", 3.0460, 101.6890),
            Member("Zed", "20", "0", 3.0476, 101.6907));

        [Fact]
        public void Teams_AreShownInTheirSlots_MembersOrderedIdleEnrouteOnJobNA()
        {
            LoggedInOffline("8");
            SeedTeams();
            device.Launch(typeof(TeamStatusActivity));

            // The expected order follows each member's third Member argument, 0, 0, 1, 2, 3; team
            // 10 fills slot 1, team 20 fills slot 2, and slot 3 stays empty because there are only
            // two teams.
            Assert.Equal(new[] { "Far", "Ida", "Eric", "Olga", "Nat" }, Slot(1));
            Assert.Equal(new[] { "Zed" }, Slot(2));
            Assert.Empty(Slot(3));
            Assert.Equal("My team located anywhere from my location", device.Run(() => TeamStatusActivity.txt_teamStatustitle.Text));
            Assert.Contains("Data fetched", device.Toasts);
        }

        [Fact]
        public void MoreThanFiveTeams_TheFirstFiveFillTheSlots()
        {
            LoggedInOffline("8");
            SeedTeams();
            // Four more teams bring the count to six; teams 10 to 50 take slots 1 to 5 in turn, so
            // Em of team 50 lands in slot 5.
            Seed(Member("Cy", "30", "0", 3.0476, 101.6907), Member("Di", "40", "0", 3.0476, 101.6907),
                Member("Em", "50", "0", 3.0476, 101.6907), Member("Fy", "60", "0", 3.0476, 101.6907));
            device.Launch(typeof(TeamStatusActivity));

            Assert.Equal(new[] { "Zed" }, Slot(2));
            Assert.Equal(new[] { "Em" }, Slot(5));
        }

        [Fact]
        public void CommaDecimalLocale_TheListStillLoads()
        {
            // de-DE uses a comma as the decimal separator, so any coordinate parsed or formatted
            // with the current culture would differ. DefaultThreadCurrentCulture applies to
            // threads that have not set their own culture, and the finally block resets it so
            // later tests in the collection run with the default.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            try
            {
                LoggedInOffline("8");
                SeedTeams();
                device.Launch(typeof(TeamStatusActivity));

                Assert.Equal(new[] { "Far", "Ida", "Eric", "Olga", "Nat" }, Slot(1));
                Assert.Equal("My team located anywhere from my location", device.Run(() => TeamStatusActivity.txt_teamStatustitle.Text));
            }
            finally
            {
                CultureInfo.DefaultThreadCurrentCulture = null;
            }
        }

        [Fact]
        public void BackBeforeTheMapIsReady_LeavesTheScreen()
        {
            LoggedInOffline("8");
            // The start and the back press happen in one device run, so back arrives before the
            // map can be ready; a null Top means no activity is left.
            device.Run(() =>
            {
                Application.Context.StartActivity(new Intent(Application.Context, typeof(TeamStatusActivity)));
                device.Top.OnBackPressed();
            });
            Assert.Null(device.Top);
        }

        [Fact]
        public void MapTypeDialog_ReopensWithTheChosenTypeChecked()
        {
            LoggedInOffline("8");
            device.Launch(typeof(TeamStatusActivity));

            device.Tap("btn_map_change");
            // Item 1 is expected to be Hybrid; the reopened dialog marks the current type with
            // "(*)".
            device.Choose(1);
            device.Tap("btn_map_change");
            Assert.Contains("(*) Hybrid", device.Screen());
        }

        [Fact]
        public void DistancePicker_Index0KeepsThoseWithin1Km_Index8ShowsEveryone()
        {
            LoggedInOffline("0");
            SeedTeams();
            device.Launch(typeof(TeamStatusActivity));
            Assert.Equal(new[] { "Ida", "Eric", "Olga", "Nat" }, Slot(1));
            Assert.Equal("My team within 1km from my location", device.Run(() => TeamStatusActivity.txt_teamStatustitle.Text));

            device.Pick("npckr", 8);
            Assert.Equal(new[] { "Far", "Ida", "Eric", "Olga", "Nat" }, Slot(1));
            Assert.Contains("you picked 8 : Anywhere", device.Toasts);

            device.Pick("npckr", 0);
            Assert.DoesNotContain("Far", Slot(1));
        }

        [Fact]
        public void FilterDialog_KeywordNarrowsTheList_ClearBringsEveryoneBack()
        {
            LoggedInOffline("8");
            SeedTeams();
            device.Launch(typeof(TeamStatusActivity));

            device.Tap("btn_filter");
            // The lower-case "olg" is expected to match "Olga". The second btn_filter tap closes
            // the dialog and applies the keyword, which also empties team 20's slot.
            device.Type("txt_filter", "olg");
            Assert.Contains("Olga", device.Screen());
            device.Tap("btn_filter");
            Assert.Empty(device.Dialogs);
            Assert.Equal(new[] { "Olga" }, Slot(1));
            Assert.Empty(Slot(2));
            Assert.Equal("Filter: olg", device.Run(() => TeamStatusActivity.txt_teamLocateFilter.Text));
            Assert.True(device.Run(() => TeamStatusActivity.chk_search_filter.Checked));

            device.Tap("btn_filter");
            device.Tap("btn_exit_filter");
            Assert.False(device.Run(() => TeamStatusActivity.chk_search_filter.Checked));
            Assert.Equal(new[] { "Far", "Ida", "Eric", "Olga", "Nat" }, Slot(1));
            Assert.Equal(new[] { "Zed" }, Slot(2));
        }
    }
}
