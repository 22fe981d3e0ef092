/*
 * Lists the user's jobs and keeps a local copy of them in the database. On creation the screen
 * runs reload_recyclerView, which probes the CMS, syncs the job list into the database through
 * syncJobList when the probe succeeds, then filters the stored jobs and binds them to a new
 * RecyclerAdapter. The filter dialog calls the same reload with the values entered. Each row shows
 * one job and an upload strip whose text and click handlers follow the job's PendingUpload value.
 * Taps on the detail button or the strip first record the row in myholder and
 * exceededScheduledTime, which later handlers read.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Preferences;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using lorriDex.CitizenPublic.Data;
using Newtonsoft.Json.Linq;

namespace lorriDex.CitizenPublic
{
    [Activity(Label = "Jobs", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/AppTheme")]
    public partial class JobActivity
    {
        /// <summary>
        /// Static, so the filter dialog and any other instance show and hide the same bar around a
        /// reload.
        /// </summary>
        public static ProgressBar _progress;
        public static TextView txt_default;
        public SwipeRefreshLayout refresher;
        public RecyclerView recyclerview_job;
        private Random random = new Random();
        // Color.Rgb takes 0 to 255 per channel and Random.Next(max) gives up to max - 1.
        private int max = 256;

        /// <summary>
        /// QuavaVanClockStatus as the preferences hold it now; 1 means clocked in.
        /// </summary>
        public static int ClockStatus
        {
            // Read from the preferences on each access rather than cached, so a value saved
            // elsewhere shows on the next read; 0 comes back when the key is absent.
            get
            {
                using (ISharedPreferences settings = PreferenceManager.GetDefaultSharedPreferences(Application.Context))
                {
                    return settings.GetInt("QuavaVanClockStatus", 0);
                }
            }
        }

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            AppDomain.CurrentDomain.UnhandledException += Utils.CurrentDomainOnUnhandledException;
            TaskScheduler.UnobservedTaskException += Utils.TaskSchedulerOnUnobservedTaskException;
            SetContentView(Resource.Layout.JobXml);
            // These two fields are static, so the views of the most recently created screen are
            // the ones every later update touches.
            _progress = FindViewById<ProgressBar>(Resource.Id.pgrs_job);
            txt_default = FindViewById<TextView>(Resource.Id.txt_default);
            recyclerview_job = FindViewById<RecyclerView>(Resource.Id.job_recyclerview);
            refresher = FindViewById<SwipeRefreshLayout>(Resource.Id.refresher);
            refresher.Refresh += OnRefreshListener_function;
            FindViewById<ImageButton>(Resource.Id.btn_filter).Click += OnFilterClick;
            FindViewById<ImageButton>(Resource.Id.btn_reload).Click += OnReloadClick;

            // The bar stays up while the first load runs; because OnCreate is async void, the
            // screen is already on show during the await.
            _progress.Visibility = ViewStates.Visible;
            txt_default.Text = "We are getting your job tasks...";
            // An empty keyword, empty dates and status -1 turn off every filter, so all stored
            // jobs are listed.
            await reload_recyclerView("", "", "", -1, this);
            _progress.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Syncs the user's jobs from the CMS into the local database when it can be reached, then
        /// binds the stored jobs that match: keyword in the job number, detail or company name,
        /// starting on or after startDate, ending on or before endDate (yyyy-MM-dd), and with status
        /// jobStatus. "", "", "", -1 is no filter. Returns true when a job is shown.
        /// </summary>
        public async Task<bool> reload_recyclerView(string keyword, string startDate, string endDate, int jobStatus, Context ctx)
        {
            // When the probe fails, no sync is tried and the list is built only from stored jobs,
            // so it still works offline.
            bool hasInternet = await ConnectionUtils.IsInternetAvailableAsync(ctx);
            if (hasInternet)
            {
                await syncJobList(ctx);
            }
            JobListAdapter<JobList> items = new JobListAdapter<JobList>();
            foreach (JobList job in await DbUtils.GetAllJobList_m(ctx))
            {
                // Keyword matching ignores case because both sides are upper-cased. The three
                // fields are joined with "|", so the keyword must fall inside one field: with
                // JobNum "J12" and CompanyName "Acme", "acme" matches but "J12Acme" does not.
                if (!string.IsNullOrEmpty(keyword) && !(job.JobNum + "|" + job.JobDetail + "|" + job.CompanyName).ToUpper().Contains(keyword.ToUpper()))
                    continue;
                // Fixed-width yyyy-MM-dd text sorts in date order, so an ordinal compare works as
                // a date compare. A job starting on startDate itself is kept; a null StartDate
                // compares lower and is left out.
                if (!string.IsNullOrEmpty(startDate) && string.Compare(job.StartDate, startDate, StringComparison.Ordinal) < 0)
                    continue;
                // A job ending on endDate itself is kept; a null EndDate compares lower and is
                // also kept.
                if (!string.IsNullOrEmpty(endDate) && string.Compare(job.EndDate, endDate, StringComparison.Ordinal) > 0)
                    continue;
                // The status is compared as text: a filter of 2 keeps only jobs whose JobStatus is
                // exactly "2".
                if (jobStatus != -1 && !job.JobStatus.Equals(jobStatus.ToString()))
                    continue;
                items.Add(job);
            }
            // Each reload replaces the old layout manager and adapter with new ones, so the rows
            // and the adapter's selection state start over.
            recyclerview_job.SetLayoutManager(new LinearLayoutManager(ctx, LinearLayoutManager.Vertical, false));
            // hasInternet tells the rows whether this reload reached the CMS; jobActivity gives
            // the adapter this screen.
            recyclerview_job.SetAdapter(new RecyclerAdapter(items) { hasInternet = hasInternet, jobActivity = this });
            // The empty-list message reuses txt_default, which OnCreate filled with the loading
            // text.
            if (items.Count == 0)
            {
                txt_default.Visibility = ViewStates.Visible;
                txt_default.Text = "You have no job tasks";
                return false;
            }
            txt_default.Visibility = ViewStates.Gone;
            return true;
        }

        /// <summary>
        /// Jobs of the reply are updated or inserted, and stored jobs missing from it are deleted,
        /// as grabData does for teams. Any failure leaves the stored jobs as they are.
        /// </summary>
        private async Task syncJobList(Context ctx)
        {
            try
            {
                // An empty JSON body is posted to the address with the second port; the reply is
                // read for Status and a JobList array.
                JObject jo = await Utils.postToCMS(PrefUtils.getCMS_web_API_address_Port_2nd(ctx), "MobileJobTracker/RequestJobList", new JObject(), ctx);
                // Any Status other than "1" ends the sync before any write; a reply without Status
                // throws and is caught below.
                if (!jo.HasValues || !jo["Status"].ToString().Equals("1"))
                {
                    Android.Util.Log.Debug("MonoQuavaVan", "JobActivity::RequestJobList failed: " + jo);
                    return;
                }
                // Read once before any write; this snapshot is used both to carry over each job's
                // PendingUpload and to find jobs the reply no longer lists.
                List<JobList> offlineJobList = await DbUtils.GetAllJobList_m(ctx);
                // Collects the JobIDs in the reply for the deletion pass below.
                List<string> serverIds = new List<string>();
                foreach (JObject item in jo["JobList"].Value<JArray>())
                {
                    // Fields are filled from the matching reply properties; the coordinates are
                    // then set from the reply's Lat and Lon as text.
                    JobList job = item.ToObject<JobList>();
                    job.lat = item["Lat"].ToString();
                    job.lon = item["Lon"].ToString();
                    serverIds.Add(job.JobID);
                    // Matched by JobID; a stored job is updated in place, because inserting the
                    // same key again would fail.
                    JobList stored = offlineJobList.Find(j => j.JobID.Equals(job.JobID));
                    if (stored != null)
                    {
                        // The stored PendingUpload overrides whatever the reply set, so a job
                        // queued as "end" stays "end" after the sync.
                        job.PendingUpload = stored.PendingUpload;
                        await DbUtils.UpdateJobListToDbNoAsync_m(job, ctx);
                    }
                    else
                    {
                        // A job new to this device has nothing waiting to upload.
                        job.PendingUpload = "";
                        await DbUtils.InsertJobListToDbAsync_m(job, ctx);
                    }
                }
                // Stored jobs whose JobID is missing from the reply are deleted, whatever their
                // PendingUpload value.
                foreach (JobList stored in offlineJobList)
                {
                    if (!serverIds.Contains(stored.JobID))
                    {
                        await DbUtils.DeleteJobList_m(stored.JobID, ctx);
                    }
                }
            }
            catch (Exception e)
            {
                Android.Util.Log.Debug("MonoQuavaVan", "JobActivity::RequestJobList error: " + e.Message);
            }
        }

        /// <summary>
        /// The job's status as the CMS has it now, or "-1" when it cannot be had.
        /// </summary>
        public async Task<string> get_current_job_status(string jobId, Context ctx)
        {
            try
            {
                // Asks for one job's status by its jobID, through the second-port address.
                JObject jo = await Utils.postToCMS(PrefUtils.getCMS_web_API_address_Port_2nd(ctx), "MobileJobTracker/GetJobStatus", new JObject { ["jobID"] = jobId }, ctx);
                // A reply without Status "1", or any exception, falls through to "-1".
                if (jo.HasValues && jo["Status"].ToString().Equals("1"))
                {
                    // JobStatus is returned as text, the same form the list filter compares
                    // against.
                    return jo["JobStatus"].ToString();
                }
            }
            catch (Exception e)
            {
                Android.Util.Log.Debug("MonoQuavaVan", "JobActivity::get_current_job_status error: " + e.Message);
            }
            return "-1";
        }

        /// <summary>
        /// Apply reloads the list with the keyword, dates and status entered; an empty or
        /// non-numeric status means any.
        /// </summary>
        public void ShowFilterDialog(Context ctx)
        {
            View view = ((LayoutInflater)Application.Context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.JobFilterWindow, null);
            EditText txt_keyword = view.FindViewById<EditText>(Resource.Id.txt_filter_keyword);
            EditText txt_start = view.FindViewById<EditText>(Resource.Id.txt_filter_start);
            EditText txt_end = view.FindViewById<EditText>(Resource.Id.txt_filter_end);
            EditText txt_status = view.FindViewById<EditText>(Resource.Id.txt_filter_status);
            Button btn_apply = view.FindViewById<Button>(Resource.Id.btn_apply_filter);
            Button btn_exit = view.FindViewById<Button>(Resource.Id.btn_exit_filter);
            // The dialog is built on ctx with the light device theme; the transparent window
            // background lets the layout's own shape show.
            Android.App.AlertDialog builder = new Android.App.AlertDialog.Builder(ctx, Android.App.AlertDialog.ThemeDeviceDefaultLight).Create();
            builder.RequestWindowFeature((int)WindowFeatures.NoTitle);
            builder.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));
            builder.Window.Attributes.Gravity = GravityFlags.Center;
            builder.SetView(view);
            // Touching outside the dialog closes it without a reload.
            builder.SetCanceledOnTouchOutside(true);
            builder.Show();
            btn_apply.Click += async delegate
            {
                // The dialog is dismissed first, so the progress bar is in view while the list
                // reloads.
                builder.Dismiss();
                int status;
                // int.TryParse accepts spaces around the number, so " 3 " gives 3; empty text or
                // "abc" gives -1, which means any status.
                if (!int.TryParse(txt_status.Text, out status))
                {
                    status = -1;
                }
                _progress.Visibility = ViewStates.Visible;
                // Dates are compared as text, so they must be typed as yyyy-MM-dd for the range
                // filter to act on dates.
                await reload_recyclerView(txt_keyword.Text.Trim(), txt_start.Text.Trim(), txt_end.Text.Trim(), status, ctx);
                _progress.Visibility = ViewStates.Gone;
            };
            btn_exit.Click += delegate
            {
                builder.Dismiss();
            };
        }

        /// <summary>
        /// A message with an OK button that closes it.
        /// </summary>
        public static void ShowCustomDialog_msg(string message, Context ctx)
        {
            // Static, so any screen can show it with its own context.
            View view = ((LayoutInflater)Application.Context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.ConfirmWindow_, null);
            view.FindViewById<RelativeLayout>(Resource.Id.mylayout_confirm).Visibility = ViewStates.Visible;
            view.FindViewById<TextView>(Resource.Id.txt_dialog).Text = message;
            Button ok = view.FindViewById<Button>(Resource.Id.btn_confirm_ok);
            Android.App.AlertDialog builder = new Android.App.AlertDialog.Builder(ctx, Android.App.AlertDialog.ThemeDeviceDefaultLight).Create();
            builder.RequestWindowFeature((int)WindowFeatures.NoTitle);
            builder.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));
            builder.Window.Attributes.Gravity = GravityFlags.Center;
            builder.SetView(view);
            // Touching outside leaves it open; the OK button closes it.
            builder.SetCanceledOnTouchOutside(false);
            builder.Show();
            ok.Click += delegate
            {
                builder.Dismiss();
            };
        }

        public void OnValueChange(NumberPicker picker, int oldVal, int newVal)
        {
        }

        public void OnMapReady(GoogleMap googleMap)
        {
        }

        public void OnMarkerDrag(Marker marker)
        {
        }

        public void OnMarkerDragEnd(Marker marker)
        {
        }

        public void OnMarkerDragStart(Marker marker)
        {
        }

        public partial class RecyclerAdapter
        {
            public class MyView : RecyclerView.ViewHolder
            {
                public TextView mtxtJobNum { get; set; }
                public TextView mtxtJobDetails { get; set; }
                public Button mbtnJobDetail { get; set; }
                public TextView mtxtJobStatus { get; set; }
                public TextView mtxtJobId { get; set; }
                public Button mbtnreschedule { get; set; }
                public Button mbtnEnroute { get; set; }
                public TextView mtxtCompanyName { get; set; }
                public Button mbtnCompanyContact { get; set; }
                public TextView mtxtCompanyAddress { get; set; }
                public TextView mtxtCompanyPerson { get; set; }
                public Button mbtnCompanyPersonContact { get; set; }
                public TextView mtxtJobType { get; set; }
                public TextView mtxtStartDate { get; set; }
                public TextView mtxtEndDate { get; set; }
                public TextView mtxtStartTime { get; set; }
                public TextView mtxtEndTime { get; set; }
                public TextView mtxtJobLat { get; set; }
                public TextView mtxtJobLon { get; set; }
                public LinearLayout mlayoutUploading { get; set; }
                public TextView mtxt_uploading_jobid { get; set; }
                public TextView mtxt_uploading { get; set; }
                public string set_status_str = "";
                public MyView(View view) : base(view)
                {
                }
            }

            /// <summary>
            /// The filtered jobs in list order; a row's position indexes into it.
            /// </summary>
            private JobListAdapter<JobList> Mitems;
            /// <summary>
            /// The holder of the row last tapped; the menu and upload handlers act on it.
            /// </summary>
            public MyView myholder;
            /// <summary>
            /// Set by reload_recyclerView from that reload's reachability probe.
            /// </summary>
            public bool hasInternet;
            /// <summary>
            /// The tapped row's job is past its scheduled end.
            /// </summary>
            public bool exceededScheduledTime;
            /// <summary>
            /// The screen that made this adapter, set in reload_recyclerView.
            /// </summary>
            public JobActivity jobActivity;

            public RecyclerAdapter(JobListAdapter<JobList> Mitems)
            {
                this.Mitems = Mitems;
            }

            public override int ItemCount
            {
                get { return Mitems.Count; }
            }

            /// <summary>
            /// Runs once per holder. The RecyclerView reuses holders for other positions, so the
            /// handlers bound here act on whatever job the holder shows when it is tapped.
            /// </summary>
            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                // attachToRoot is false because the RecyclerView adds the row itself.
                View main = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.job_row, parent, false);
                MyView holder = new MyView(main)
                {
                    mtxtJobNum = main.FindViewById<TextView>(Resource.Id.txt_job_num),
                    mtxtJobDetails = main.FindViewById<TextView>(Resource.Id.txt_job_details),
                    mbtnJobDetail = main.FindViewById<Button>(Resource.Id.btn_job_detail),
                    mtxtJobStatus = main.FindViewById<TextView>(Resource.Id.txt_job_status),
                    mtxtJobId = main.FindViewById<TextView>(Resource.Id.txt_job_id),
                    mbtnreschedule = main.FindViewById<Button>(Resource.Id.btn_reschedule),
                    mbtnEnroute = main.FindViewById<Button>(Resource.Id.btn_enroute),
                    mtxtCompanyName = main.FindViewById<TextView>(Resource.Id.txt_company_name),
                    mbtnCompanyContact = main.FindViewById<Button>(Resource.Id.btn_company_contact),
                    mtxtCompanyAddress = main.FindViewById<TextView>(Resource.Id.txt_company_address),
                    mtxtCompanyPerson = main.FindViewById<TextView>(Resource.Id.txt_company_person),
                    mbtnCompanyPersonContact = main.FindViewById<Button>(Resource.Id.btn_company_person_contact),
                    mtxtJobType = main.FindViewById<TextView>(Resource.Id.txt_job_type),
                    mtxtStartDate = main.FindViewById<TextView>(Resource.Id.txt_start_date),
                    mtxtEndDate = main.FindViewById<TextView>(Resource.Id.txt_end_date),
                    mtxtStartTime = main.FindViewById<TextView>(Resource.Id.txt_start_time),
                    mtxtEndTime = main.FindViewById<TextView>(Resource.Id.txt_end_time),
                    mtxtJobLat = main.FindViewById<TextView>(Resource.Id.txt_job_lat),
                    mtxtJobLon = main.FindViewById<TextView>(Resource.Id.txt_job_lon),
                    mlayoutUploading = main.FindViewById<LinearLayout>(Resource.Id.layout_uploading),
                    mtxt_uploading_jobid = main.FindViewById<TextView>(Resource.Id.txt_uploading_jobid),
                    mtxt_uploading = main.FindViewById<TextView>(Resource.Id.txt_uploading)
                };
                // These run before the handlers bound later, so those act on this row.
                holder.mbtnJobDetail.Click += delegate { selectRow(holder); };
                holder.mbtnJobDetail.Click += onMenu;
                holder.mlayoutUploading.Click += delegate { selectRow(holder); };
                holder.mtxt_uploading_jobid.Click += delegate { selectRow(holder); };
                holder.mtxt_uploading.Click += delegate { selectRow(holder); };
                return holder;
            }

            /// <summary>
            /// Reads the end date and time from the row's text, not from the job. Shown times are
            /// cut to hh:mm, so an end of 17:30:45 counts as passed from 17:30:00; text that
            /// doesn't parse gives false.
            /// </summary>
            private void selectRow(MyView holder)
            {
                myholder = holder;
                DateTime end;
                exceededScheduledTime = DateTime.TryParse(holder.mtxtEndDate.Text + " " + holder.mtxtEndTime.Text, out end) && end < DateTime.Now;
            }

            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                MyView row = holder as MyView;
                // Positions index the filtered list, so they stay within ItemCount.
                JobList job = Mitems[position];
                row.mtxtJobNum.Text = job.JobNum;
                row.mtxtJobDetails.Text = job.JobDetail;
                row.mtxtJobStatus.Text = job.JobStatus;
                row.mtxtJobId.Text = job.JobID;
                row.mtxtCompanyName.Text = job.CompanyName;
                row.mbtnCompanyContact.Text = job.CompanyContact;
                row.mtxtCompanyAddress.Text = job.CompanyAddress;
                row.mtxtCompanyPerson.Text = job.CompanyPersonName;
                row.mbtnCompanyPersonContact.Text = job.CompanyPersonContact;
                row.mtxtJobType.Text = job.JobType;
                row.mtxtStartDate.Text = job.StartDate;
                row.mtxtEndDate.Text = job.EndDate;
                // Times show as hh:mm; the check-in and cash screens get ":00" added back.
                row.mtxtStartTime.Text = job.StartTime.Length > 5 ? job.StartTime.Substring(0, 5) : job.StartTime;
                // Only the first five characters are kept: "14:30:00" becomes "14:30", while
                // "9:00" is shown as it is.
                row.mtxtEndTime.Text = job.EndTime.Length > 5 ? job.EndTime.Substring(0, 5) : job.EndTime;
                row.mtxtJobLat.Text = job.lat;
                row.mtxtJobLon.Text = job.lon;

                // A recycled holder may have shown another state, so its upload handlers are reset.
                row.mlayoutUploading.Click -= UploadJobOutcome; row.mtxt_uploading_jobid.Click -= UploadJobOutcome1; row.mtxt_uploading.Click -= UploadJobOutcome2;
                // Removing a handler that isn't attached does nothing, so all nine are removed
                // whatever the holder showed before.
                row.mlayoutUploading.Click -= UploadJobOutcome3; row.mtxt_uploading_jobid.Click -= UploadJobOutcome4; row.mtxt_uploading.Click -= UploadJobOutcome5;
                row.mlayoutUploading.Click -= UploadJobOutcome6; row.mtxt_uploading_jobid.Click -= UploadJobOutcome7; row.mtxt_uploading.Click -= UploadJobOutcome8;
                row.mtxt_uploading_jobid.Text = job.JobNum;
                // Shown first; the default case hides it again.
                row.mlayoutUploading.Visibility = ViewStates.Visible;
                // A null or unknown PendingUpload matches no case and falls to default, which
                // hides the strip.
                switch (job.PendingUpload)
                {
                    case "outcome":
                        row.mtxt_uploading.Text = "Uploading job outcome...";
                        // A tap on the strip runs selectRow first, since it was bound when the
                        // holder was made, and then this upload handler.
                        row.mlayoutUploading.Click += UploadJobOutcome; row.mtxt_uploading_jobid.Click += UploadJobOutcome1; row.mtxt_uploading.Click += UploadJobOutcome2;
                        break;
                    // "end" and "reschedule" follow the same pattern, each with its own three
                    // handlers.
                    case "end":
                        row.mtxt_uploading.Text = "Syncing job end...";
                        row.mlayoutUploading.Click += UploadJobOutcome3; row.mtxt_uploading_jobid.Click += UploadJobOutcome4; row.mtxt_uploading.Click += UploadJobOutcome5;
                        break;
                    case "reschedule":
                        row.mtxt_uploading.Text = "Syncing reschedule...";
                        row.mlayoutUploading.Click += UploadJobOutcome6; row.mtxt_uploading_jobid.Click += UploadJobOutcome7; row.mtxt_uploading.Click += UploadJobOutcome8;
                        break;
                    default:
                        row.mlayoutUploading.Visibility = ViewStates.Gone;
                        break;
                }
            }
        }
    }
}
