using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Preferences;
using Android.Widget;
using CmsServer;
using Xunit;

namespace lorriDex.CitizenPublic.Tests
{
    /// <summary>TeamStatusActivity against the CMS stand-in.</summary>
    [Collection("device")]
    public class TeamStatusOnlineTests : OnlineDeviceTest
    {
        /// <summary>
        /// Boss's location is a single point, while Ann's and Dan's are lists of timestamped fixes;
        /// Dan's newest fix, 09:00 at 3.04, is listed first. Boss is added to Alpha after the group
        /// is built, so he belongs to both teams. Job 101 gives Ann one job, and job 103 has no
        /// assignee and is the one the assign tests hand out.
        /// </summary>
        void TwoGroups()
        {
            cms.Users.Add(CmsUser("Boss", "0", "{\"Lat\": 3.0475, \"Lon\": 101.6906}"));
            cms.Users.Add(CmsUser("Ann", "2", "[{\"TS\": \"2026-12-13T09:00:00\", \"Lat\": 3.048, \"Lon\": 101.691}]"));
            cms.Users.Add(CmsUser("Dan", "1", "[{\"TS\": \"2026-12-13T09:00:00\", \"Lat\": 3.04, \"Lon\": 101.6}, {\"TS\": \"2026-12-13T08:00:00\", \"Lat\": 3.0, \"Lon\": 101.0}]"));
            cms.Groups.Add(new Group { GroupID = "10", GroupName = "Alpha", Members = { "ann@example.com" } });
            cms.Groups.Add(new Group { GroupID = "20", GroupName = "Bravo", Members = { "boss@example.com", "dan@example.com" } });
            cms.Groups[0].Members.Add("boss@example.com");
            cms.Jobs.Add(new Job { JobID = 101, JobNum = "J-101", AssignedTo = "ann@example.com" });
            cms.Jobs.Add(new Job { JobID = 103, JobNum = "J-103", AssignedTo = "" });
        }

        TeamList Stored(string email) => DbUtils.GetAllTeamList_m(Application.Context).Result.FirstOrDefault(t => t.UserEmailPlusTeamId == email);

        [Fact]
        public void Sync_InsertsNewTeams_UpdatesStoredTeams_DeletesTeamsAndMembersTheServerDropped()
        {
            TwoGroups();
            StartCms("8");
            // The local rows before the sync are Ann in team 10 at 0,0, Gone in team 10 though the
            // server no longer lists that member there, and Old in team 30, which the server
            // lacks.
            Seed(Member("Ann", "10", "0", 0, 0), Member("Gone", "10", "0", 3.0475, 101.6906), Member("Old", "30", "0", 3.0475, 101.6906));

            device.Launch(typeof(TeamStatusActivity));

            // Team 10 was stored: Ann's row is updated, her one fix's coordinates are kept, and Boss, who joined it, is stored.
            var ann = Stored("ann@example.com_10");
            // JobCount "1" comes from job 101, the only CMS job assigned to Ann, and status "2"
            // matches her CmsUser argument.
            Assert.Equal(("2", "3.048", "101.691", "1"), (ann.JobStatus, ann.UserLatestLat, ann.UserLatestLng, ann.JobCount));
            Assert.Equal("3.0475", Stored("boss@example.com_10").UserLatestLat);
            // Team 20 was new: its members are inserted, with the newest of Dan's fixes.
            Assert.Equal("3.04", Stored("dan@example.com_20").UserLatestLat);
            // Team 30 is no longer in the reply, and Gone has left team 10.
            Assert.Null(Stored("old@example.com_30"));
            Assert.Null(Stored("gone@example.com_10"));
            Assert.Equal(new[] { "Boss", "Ann" }, Slot(1));
            Assert.Equal(new[] { "Boss", "Dan" }, Slot(2));
        }

        void LaunchAssignMode(string jobId)
        {
            TwoGroups();
            StartCms("8");
            // The unread list holds job ids separated by commas; the assign tests check whether
            // 103 leaves it.
            Prefs(("QuavaVanUnreadJobId", "103,200"));
            device.Launch(typeof(TeamStatusActivity), new Dictionary<string, string>
            {
                ["AssignJob"] = "true", ["AssignJob_id"] = jobId, ["AssignJob_num"] = "J-" + jobId, ["AssignJob_lat"] = "3.0475", ["AssignJob_lng"] = "101.6906"
            });
            Assert.StartsWith("Please select a user to assign job[J-" + jobId + "]", ((TextView)device.Find("txt_dialog")).Text);
            device.Tap("btn_confirm_ok");
            device.Tap("txt_username", 3); // Boss and Ann in Alpha, then Boss and Dan in Bravo
            Assert.Equal("Are you sure to assign Job[J-" + jobId + "] to Dan?", ((TextView)device.Find("txt_dialog")).Text);
            device.Type("txtMessage", "please go");
            device.Tap("btn_confirm_yes");
        }

        [Fact]
        public void AssignJob_GivesTheJobToTheMember_AndClosesTheScreen()
        {
            LaunchAssignMode("103");

            Assert.Equal("You have assigned Job[J-103] to Dan successfully! ", ((TextView)device.Find("txt_dialog")).Text);
            Assert.Equal(("dan@example.com", "please go"), (cms.Jobs[1].AssignedTo, cms.Jobs[1].AssignMessage));
            // A successful assignment drops 103 from the unread list, which leaves "200".
            Assert.Equal("200", PreferenceManager.GetDefaultSharedPreferences(Application.Context).GetString("QuavaVanUnreadJobId", ""));
            device.Tap("btn_confirm_ok");
            Assert.Null(device.Top);
        }

        [Fact]
        public void AssignJob_TheServerDoesNotKnow_ShowsTheFailure()
        {
            LaunchAssignMode("999");

            Assert.Equal("Assign Job[J-999] to Dan failed! Please try again!", ((TextView)device.Find("txt_dialog")).Text);
            // On failure, both the unread list and job 103's assignee stay as they were.
            Assert.Equal("103,200", PreferenceManager.GetDefaultSharedPreferences(Application.Context).GetString("QuavaVanUnreadJobId", ""));
            Assert.Equal("", cms.Jobs[1].AssignedTo);
        }
    }
}
