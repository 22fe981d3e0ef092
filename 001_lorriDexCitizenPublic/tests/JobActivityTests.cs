using System.Linq;
using Android.App;
using Android.Preferences;
using Android.Support.V7.Widget;
using Android.Widget;
using CmsServer;
using lorriDex.CitizenPublic.Data;
using Xunit;

namespace lorriDex.CitizenPublic.Tests
{
    /// <summary>JobActivity as the device launches it, with the CMS stand-in.</summary>
    [Collection("device")]
    public class JobActivityTests : OnlineDeviceTest
    {
        /// <summary>
        /// Every field is filled so the list and detail screens have data to show; the id also
        /// feeds JobNum ("J-201") and JobDetail ("Fix pump 201"), which is the text the filter test
        /// searches.
        /// </summary>
        static Job BossJob(int id, string status, string endDate) => new Job
        {
            JobID = id, JobNum = "J-" + id, AssignedTo = "boss@example.com", JobType = "Repair", JobDetail = "Fix pump " + id, JobStatus = status,
            CompanyName = "Acme", CompanyContact = "0311112222", CompanyAddress = "1 Jalan Ampang", CompanyPersonName = "Ali", CompanyPersonContact = "0123334444",
            StartDate = "2026-01-01", EndDate = endDate, StartTime = "08:30:00", EndTime = "17:00:00", Lat = 3.1578, Lon = 101.7115
        };

        /// <summary>
        /// Job 201 has status "5" and job 203 an end date already past, so rows 0 and 2 take the
        /// detail and reschedule branches; job 300 belongs to another address and is expected to
        /// stay out of the list.
        /// </summary>
        void LaunchWithJobs(int clockStatus)
        {
            cms.Users.Add(CmsUser("Boss", "0", "{\"Lat\": 3.0475, \"Lon\": 101.6906}"));
            cms.Jobs.Add(BossJob(201, "5", "2099-12-31"));
            cms.Jobs.Add(BossJob(202, "0", "2099-12-31"));
            cms.Jobs.Add(BossJob(203, "0", "2020-01-01"));
            cms.Jobs.Add(new Job { JobID = 300, JobNum = "J-300", AssignedTo = "other@example.com" });
            StartCms("0");
            // The clock status is written before the launch; 1 lets check-in go on, while 0 brings
            // up the clock-in dialog.
            using (var editor = PreferenceManager.GetDefaultSharedPreferences(Application.Context).Edit()) { editor.PutInt("QuavaVanClockStatus", clockStatus); editor.Apply(); }
            device.Launch(typeof(JobActivity));
        }

        /// <summary>
        /// Reads txt_job_num from each child view the RecyclerView holds, in row order, inside a
        /// device run.
        /// </summary>
        string[] JobNums() => device.Run(() =>
        {
            var list = device.Top.FindViewById<RecyclerView>(Resource.Id.job_recyclerview);
            return Enumerable.Range(0, list.ChildCount).Select(i => list.GetChildAt(i).FindViewById<TextView>(Resource.Id.txt_job_num).Text).ToArray();
        });

        void CheckIn(int row)
        {
            device.Tap("btn_job_detail", row);
            device.Choose(1);
        }

        string DialogText() => ((TextView)device.Find("txt_dialog")).Text;

        [Fact]
        public void Jobs_LoadFromTheCms_AndStillShowWhenItCannotBeReached()
        {
            LaunchWithJobs(1);
            Assert.Equal(new[] { "J-201", "J-202", "J-203" }, JobNums());

            // Both CMS ports are set to ":9", which the test relies on to make the CMS
            // unreachable; the reload is still expected to show the three jobs already listed.
            Prefs(("VePCMSWebAPIPort1st", ":9"), ("VePCMSWebAPIPort2nd", ":9"));
            device.Tap("btn_reload");
            Assert.Equal(new[] { "J-201", "J-202", "J-203" }, JobNums());

            device.Tap("btn_filter");
            // "pump 202" matches only job 202's detail text, so exactly one row is left.
            device.Type("txt_filter_keyword", "pump 202");
            device.Tap("btn_apply_filter");
            Assert.Equal(new[] { "J-202" }, JobNums());
        }

        [Fact]
        public void CheckIn_NotClockedIn_AsksToClockIn()
        {
            LaunchWithJobs(0);
            CheckIn(0);
            Assert.Equal("Sorry, You need to clock in before proceeding any jobs!", DialogText());
        }

        [Fact]
        public void CheckIn_ServerStatus5_OpensJobDetailWithTheJob()
        {
            LaunchWithJobs(1);
            CheckIn(0);
            var detail = Assert.IsType<JobDetailActivity>(device.Top);
            Assert.Equal(("201", "J-201", "08:30:00", "17:00:00", "5"), (detail.Intent.GetStringExtra("JobID"), detail.Intent.GetStringExtra("JobNum"),
                detail.Intent.GetStringExtra("StartTime"), detail.Intent.GetStringExtra("EndTime"), detail.Intent.GetStringExtra("JobStatus")));
        }

        [Fact]
        public void CheckIn_OtherStatus_PromptsForCheckIn_AndAJobPastItsEndAsksForReschedule()
        {
            LaunchWithJobs(1);
            // Row 1 is J-202 with status "0", so the check-in prompt appears; it must be closed
            // with OK before row 2, J-203, whose end date has passed, is tried.
            CheckIn(1);
            Assert.Equal("You must press [Check-in] button before proceeding Job[J-202]!", DialogText());
            device.Tap("btn_confirm_ok");

            CheckIn(2);
            Assert.Equal("Sorry, this job has exceeded the scheduled time, please reschedule it!", DialogText());
        }

        [Fact]
        public void UploadingRow_TellsWhatWaitsForUpload()
        {
            LoggedInOffline("0");
            var job = new JobList { JobID = "9", JobNum = "J-9", JobStatus = "2", JobDetail = "", CompanyName = "Acme", StartDate = "2026-01-01", EndDate = "2099-01-01",
                StartTime = "08:00:00", EndTime = "09:00:00", PendingUpload = "end" };
            DbUtils.InsertJobListToDbAsync_m(job, Application.Context).Wait();
            device.Launch(typeof(JobActivity));

            device.Tap("txt_uploading");
            Assert.Equal("Job [J-9] has ended, the status will be synced to server once the internet connection is stable...", device.Toasts.Last());
        }
    }
}
