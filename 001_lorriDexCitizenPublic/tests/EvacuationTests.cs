/*
 * Tests the evacuation setup screen end to end against the CMS server. Each run seeds four users
 * at one location, each with a different evacuation status, and only the first one controls
 * evacuation. It also seeds one reason, two locations and one muster point, then launches the
 * screen. The tests cover the trigger's readiness wait and its cooldown, and the refusal to
 * trigger outside the user's own location. They also cover confirming in real or drill mode,
 * broadcast validation, and behaviour once the CMS marks the evacuation ended. The last test
 * checks the head-count figures.
 */
using System.Linq;
using System.Threading;
using Android.App;
using Android.Preferences;
using Android.Widget;
using CmsServer;
using Xunit;

namespace lorriDex.CitizenPublic.Tests
{
    /// <summary>SetEmergencyActionActivity as the device launches it, with the CMS stand-in.</summary>
    [Collection("device")]
    public class EvacuationTests : OnlineDeviceTest
    {
        void LaunchSetupScreen(bool waitForTrigger = true)
        {
            // The statuses fill four head-count groups once each, which leaves the
            // injured-in-danger group at zero.
            foreach (var (name, status) in new[] { ("Boss", "Safe"), ("Ann", "SafeInjured"), ("Bob", "InDanger"), ("Cat", "NoReply") })
            {
                var user = CmsUser(name, "0", "{\"Lat\": 3.0475, \"Lon\": 101.6906}");
                user.EvacuationLocation = "L1";
                user.ControlsEvacuation = name == "Boss";
                user.EvacuationStatus = status;
                cms.Users.Add(user);
            }
            cms.EvacuationReasons.Add(new NamedItem { ID = "R1", Name = "Fire" });
            cms.EvacuationLocations.Add(new NamedItem { ID = "L1", Name = "HQ Tower" });
            cms.EvacuationLocations.Add(new NamedItem { ID = "L2", Name = "Warehouse" });
            cms.MusterPoints.Add(new NamedItem { ID = "M1", Name = "Car park A" });
            StartCms("0");
            device.Launch(typeof(SetEmergencyActionActivity));
            // Returning early lets a test tap the trigger before it is ready.
            if (!waitForTrigger) return;
            // The trigger takes full alpha 3.5 s after the screen opens.
            Thread.Sleep(3600);
            // WaitIdle lets work queued during the sleep finish before the test taps anything.
            device.WaitIdle();
        }

        void StartEvacuation(string question = "Are you sure you want to start the evacuation drill?")
        {
            // Index 1 picks the first seeded entry of each list, as the recorded R1, L1 and M1
            // confirm.
            device.Pick("spinner_emergency_reason", 1);
            device.Pick("spinner_emergency_location", 1);
            device.Pick("spinner_emergency_musterpoint", 1);
            device.Tap("btn_emergency_action_trigger");
            // The confirmation wording depends on the mode. The default is the drill question, and
            // the real-mode test passes its own.
            Assert.Equal(question, Text("text"));
            device.Tap("yesNoOption_YesBtn");
        }

        string Text(string id) => device.Run(() => ((TextView)device.Find(id)).Text);

        void Broadcast(string message)
        {
            device.Tap("btn_emergency_broadcast");
            device.Type("typeMessage_txt", message);
            device.Tap("allDialogCloseButton");
        }

        [Fact]
        public void Trigger_ReloadsTheSettings_RefusesAnotherLocation_ThenStartsTheEvacuationInTheChosenMode()
        {
            LaunchSetupScreen();
            // Real mode is chosen first. The trigger that follows, with no reason picked, is
            // refused because the evacuation data have not loaded.
            device.Tap("btn_evacuate_mode_real");
            device.Pick("spinner_emergency_location", 1);
            device.Pick("spinner_emergency_musterpoint", 1);
            device.Tap("btn_emergency_action_trigger");
            Assert.Equal("Please wait for the evacuation data to load...", device.Toasts.Last());

            Thread.Sleep(1600);
            device.Pick("spinner_emergency_reason", 1);
            // Location index 2 is the second seeded location, which differs from the user's L1.
            // The trigger is therefore refused, and nothing reaches the CMS.
            device.Pick("spinner_emergency_location", 2);
            device.Pick("spinner_emergency_musterpoint", 1);
            device.Tap("btn_emergency_action_trigger");
            Assert.Equal("Sorry you have set your emergency location to HQ Tower. You cannot trigger evacuation in Warehouse.", device.Toasts.Last());
            Assert.Empty(cms.Evacuations);

            Thread.Sleep(1600);
            StartEvacuation("Are you sure you want to start the emergency evacuation?");

            var evacuation = Assert.Single(cms.Evacuations);
            // Real mode is recorded as Mode "1". The tuple compares all five recorded fields at
            // once.
            Assert.Equal(("R1", "L1", "M1", "1", true), (evacuation.Reason, evacuation.Location, evacuation.MusterPoint, evacuation.Mode, evacuation.Ongoing));
            var prefs = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
            // The device stores "1" as the ongoing flag and keeps the same track id the CMS
            // assigned.
            Assert.Equal(("1", evacuation.TrackID), (prefs.GetString("VePEmergencyActionOngoing", ""), prefs.GetString("VePEmergencyActionCurrentEmergencyTrackId", "")));
            Assert.Equal("Evacuation Status", Text("JobDetailActivityTitle_lbl"));
        }

        [Fact]
        public void TapBeforeTheTriggerIsReady_IsRefused_AndTheTriggerWorksAfterTheCooldown()
        {
            // Without the 3.6 s wait, the tap comes too early and is refused with the frequency
            // message.
            LaunchSetupScreen(waitForTrigger: false);
            device.Tap("btn_emergency_action_trigger");
            Assert.Equal("Please do not trigger evacuation too frequent, wait a while and try again.", device.Toasts.Last());

            // Waiting 15.1 s lets the trigger work again before the drill is started.
            Thread.Sleep(15100);
            device.WaitIdle();
            StartEvacuation();
            Assert.Single(cms.Evacuations);
        }

        [Fact]
        public void Broadcast_RefusesASymbolsOnlyMessage_AndSendsARealOne()
        {
            LaunchSetupScreen();
            StartEvacuation();

            // A message of punctuation only is refused, and the dialog stays open, so the same
            // dialog then takes the real text.
            Broadcast("!?.");
            Assert.Equal("Please enter some meaningful messages", device.Toasts.Last());
            Assert.Single(device.Dialogs);
            device.Type("typeMessage_txt", "Go to car park A");
            device.Tap("allDialogCloseButton");

            Assert.Equal("Evacuation Message Broadcasted.", device.Toasts.Last());
            // The message is recorded with the EmergencyDrillOngoingMessage prefix, since this
            // evacuation started in the default drill mode.
            Assert.Equal(new[] { "EmergencyDrillOngoingMessage: Go to car park A" }, cms.Evacuations[0].Messages);
        }

        [Fact]
        public void AfterAnotherUserEndsIt_BroadcastAndEndAreToldTheEvacuationHasEnded()
        {
            LaunchSetupScreen();
            StartEvacuation();
            // The flag is changed under the cms lock because the server reads it from other
            // threads. This acts as if another user had ended the evacuation.
            lock (cms) cms.Evacuations[0].Ongoing = false;

            Broadcast("Stay where you are");
            Assert.Equal("Sorry, this evacuation has ended", device.Toasts.Last());
            // The refused broadcast leaves the message list empty.
            Assert.Empty(cms.Evacuations[0].Messages);

            device.Tap("btn_end_evacuation");
            Assert.Equal("Sorry, this evacuation has ended", device.Toasts.Last());
            // After the refused end, the title returns to the setup screen's title and the stored
            // ongoing flag becomes "0".
            Assert.Equal("Evacuation", Text("JobDetailActivityTitle_lbl"));
            Assert.Equal("0", PreferenceManager.GetDefaultSharedPreferences(Application.Context).GetString("VePEmergencyActionOngoing", ""));
        }

        [Fact]
        public void HeadCount_CountsEachGroup_AndListsItsPeople()
        {
            LaunchSetupScreen();
            StartEvacuation();

            // The four users give one each in safe, safe-injured, in-danger and no-reply, zero in
            // in-danger-injured, and a total of 4.
            Assert.Equal(("1", "1", "1", "0", "1", "4"), (Text("txt_safe_count"), Text("txt_safeInjured_count"), Text("txt_inDanger_count"),
                Text("txt_inDangerInjured_count"), Text("txt_noReply_count"), Text("txt_total_count")));
            Assert.Equal("50%", Text("txt_chart_mainlbl_safe"));
            // The chart line covers the four safe and danger groups; no-reply is not part of it.
            Assert.Contains("[chartview] ChartView Safe 1, Safe + Injured 1, In Danger 1, In Danger + Injured 0", device.Screen());

            device.Tap("emergency_row_safe");
            Assert.Equal("Safe count : 1", device.Toasts.Last());
            // Tapping a group's row toasts its count and fills the dialog text with each person's
            // name and email.
            Assert.Equal("Safe: Boss (boss@example.com)", Text("text"));
        }
    }
}
