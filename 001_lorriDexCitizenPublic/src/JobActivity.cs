/*
 * Handles what the user does on the job screen. Each job row has a popup menu that can show the
 * job's description, open a detail screen for a job that is checked in, or open a cash screen, and
 * a group of handlers shows upload or sync toasts that depend on connectivity. The adapter methods
 * read every job value from the text views of the shared view holder `myholder` and send them on
 * as string intent extras. `onMenu` builds the popup and attaches `currentmenu_click`, so the menu
 * logic runs only after that popup is shown. The activity-level handlers reload the list with
 * empty filters and -1, and show or hide a spinner or progress view around that await.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Gms.Common;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using lorriDex.CitizenPublic;
using lorriDex.CitizenPublic.Data;
using Newtonsoft.Json.Linq;
using SQLite;
using System;
using System.Net.NetworkInformation;
using System.Timers;
using Android.Support.V7.App;
using Android.Support.V4.View;
using Android.Views.Animations;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Gms.Common.Apis;
using Android.Gms.Location;
using Android.Locations;
using Java.IO;
using Android;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Support.V4.Widget;
using Firebase.Messaging;
using Android.Gms.Extensions;
using Android.Support.V7.Widget.Helper;
using Java.Lang;

namespace lorriDex.CitizenPublic {
    public partial class JobActivity : FragmentActivity, Android.Widget.NumberPicker.IOnValueChangeListener, IOnMapReadyCallback, GoogleMap.IOnMarkerDragListener {
        public partial class RecyclerAdapter : Android.Support.V7.Widget.RecyclerView.Adapter {
            /// <summary>
            /// Runs the action for the chosen popup item. Only the cancel, check-in and enroute ids
            /// are handled, so any other item id does nothing. Job status is compared as text, for
            /// example "5", and is never parsed to a number.
            /// </summary>
            async void currentmenu_click(object sender, Android.Widget.PopupMenu.MenuItemClickEventArgs e) {
                switch (e.Item.ItemId) {
                    case Resource.Id.status_cancel:
                        Android.Views.View add_form = null;
                        LayoutInflater layoutInflaterAndroid2 = (LayoutInflater)Android.App.Application.Context.GetSystemService(Context.LayoutInflaterService);
                        // Inflates with a null root, so the form has no parent until `SetView`
                        // attaches it to the dialog below; the inflater comes from the application
                        // context.
                        add_form = layoutInflaterAndroid2.Inflate(Resource.Layout.layout_job_description, null);
                        // This section of the shared job description layout must be made visible
                        // here before the dialog shows it.
                        add_form.FindViewById<LinearLayout>(Resource.Id.single_impediemnt_layout).Visibility = ViewStates.Visible;
                        TextView mtxt_jobnum = add_form.FindViewById<TextView>(Resource.Id.add_imp_jobnum);
                        TextView mtxt_description = add_form.FindViewById<TextView>(Resource.Id.txtjobdetail);

                        // For a job number of "J12" the heading reads "Job [J12] Description", and
                        // the body copies the row's detail text as it is.
                        mtxt_jobnum.Text = "Job [" + myholder.mtxtJobNum.Text + "] Description";
                        mtxt_description.Text = myholder.mtxtJobDetails.Text;

                        Button mbtn_close = add_form.FindViewById<Button>(Resource.Id.btnok);
                        // The dialog is built on the row button's context rather than the
                        // application context used for inflating, because the dialog needs a
                        // window it can attach to.
                        Android.App.AlertDialog builder = new Android.App.AlertDialog.Builder(myholder.mbtnJobDetail.Context, Android.App.AlertDialog.ThemeDeviceDefaultLight).Create();
                        // The window feature is requested before the view is set and the dialog is
                        // shown, as Android requires; with no title bar, only the inflated form
                        // appears.
                        builder.RequestWindowFeature((int)WindowFeatures.NoTitle);
                        // A transparent window background means only the form's own background is
                        // drawn, centred by the gravity set next.
                        builder.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));
                        builder.Window.Attributes.Gravity = GravityFlags.Center;
                        builder.SetView(add_form);
                        builder.SetCanceledOnTouchOutside(true);
                        builder.Show();
                        // The close handler is wired after `Show` and captures `builder`, so
                        // pressing OK dismisses this dialog instance; touching outside it also
                        // cancels it.
                        mbtn_close.Click += delegate {
                            builder.Dismiss();
                        };
                        break;
                    case Resource.Id.status_checkin://CHECK-IN
                        // Check-in is allowed only when `ClockStatus` is 1. Any other value shows
                        // the clock-in message and hides the progress view.
                        if (ClockStatus == 1) {
                            // The exceeded-time block applies only when the row's status text is
                            // not "1", "2" or "5". A job in one of those states skips this check
                            // even after its scheduled time has passed.
                            if (exceededScheduledTime && !myholder.mtxtJobStatus.Text.ToString().Equals("2") && !myholder.mtxtJobStatus.Text.ToString().Equals("1") && !myholder.mtxtJobStatus.Text.ToString().Equals("5")) {
                                ShowCustomDialog_msg("Sorry, this job has exceeded the scheduled time, please reschedule it!", myholder.mbtnreschedule.Context);
                            } else {
                                string status_str = "";
                                // When online, the server's current status is preferred over the
                                // row's possibly stale text; a "-1" reply falls back to the row's
                                // text. When offline, the row's text is used directly.
                                bool hasInternet = await ConnectionUtils.IsInternetAvailableAsync(myholder.mbtnJobDetail.Context);
                                if (hasInternet) {
                                    status_str = await jobActivity.get_current_job_status(myholder.mtxtJobId.Text, myholder.mbtnJobDetail.Context);
                                    if (status_str.Equals("-1"))
                                        status_str = myholder.mtxtJobStatus.Text;
                                } else
                                    status_str = myholder.mtxtJobStatus.Text;

                                // Only a status of "5" lets the user go on to the detail screen.
                                // For any other value the user is told to press check-in first.
                                if (!status_str.Equals("5")) {
                                    ShowCustomDialog_msg("You must press [Check-in] button before proceeding Job[" + myholder.mtxtJobNum.Text + "]!", myholder.mbtnJobDetail.Context);
                                } else {
                                    // Copies the row into a `JobList`. The start and end times get
                                    // ":00" appended, so "09:30" becomes "09:30:00" and the target
                                    // screen receives seconds.
                                    JobList ck = new JobList();
                                    ck.CompanyName = myholder.mtxtCompanyName.Text;
                                    ck.CompanyContact = myholder.mbtnCompanyContact.Text;
                                    ck.CompanyAddress = myholder.mtxtCompanyAddress.Text;
                                    ck.CompanyPersonName = myholder.mtxtCompanyPerson.Text;
                                    ck.CompanyPersonContact = myholder.mbtnCompanyPersonContact.Text;
                                    ck.JobStatus = myholder.mtxtJobStatus.Text;
                                    ck.JobID = myholder.mtxtJobId.Text;
                                    ck.JobNum = myholder.mtxtJobNum.Text;
                                    ck.JobType = myholder.mtxtJobType.Text;
                                    ck.JobDetail = myholder.mtxtJobDetails.Text;
                                    ck.StartDate = myholder.mtxtStartDate.Text;
                                    ck.EndDate = myholder.mtxtEndDate.Text;
                                    ck.StartTime = myholder.mtxtStartTime.Text + ":00";
                                    ck.EndTime = myholder.mtxtEndTime.Text + ":00";
                                    ck.lat = myholder.mtxtJobLat.Text;
                                    ck.lon = myholder.mtxtJobLon.Text;
                                    ck.JobStatus = myholder.mtxtJobStatus.Text;
                                    // Each value travels as a separate string extra, so the target
                                    // screen must look it up under exactly these key names.
                                    Intent ck_to_detail = new Intent(myholder.mbtnJobDetail.Context, typeof(JobDetailActivity));
                                    ck_to_detail.PutExtra("CompanyName", ck.CompanyName);
                                    ck_to_detail.PutExtra("CompanyContact", ck.CompanyContact);
                                    ck_to_detail.PutExtra("CompanyAddress", ck.CompanyAddress);
                                    ck_to_detail.PutExtra("CompanyPersonName", ck.CompanyPersonName);
                                    ck_to_detail.PutExtra("CompanyPersonContact", ck.CompanyPersonContact);
                                    ck_to_detail.PutExtra("JobID", ck.JobID);
                                    ck_to_detail.PutExtra("JobNum", ck.JobNum);
                                    ck_to_detail.PutExtra("JobType", ck.JobType);
                                    ck_to_detail.PutExtra("JobDetail", ck.JobDetail);
                                    ck_to_detail.PutExtra("StartDate", ck.StartDate);
                                    ck_to_detail.PutExtra("EndDate", ck.EndDate);
                                    ck_to_detail.PutExtra("StartTime", ck.StartTime);
                                    ck_to_detail.PutExtra("EndTime", ck.EndTime);
                                    ck_to_detail.PutExtra("lat", ck.lat);
                                    ck_to_detail.PutExtra("lon", ck.lon);
                                    ck_to_detail.PutExtra("JobStatus", ck.JobStatus);
                                    // The holder's pending status string is cleared just before
                                    // the detail screen starts.
                                    myholder.set_status_str = "";
                                    myholder.mbtnJobDetail.Context.StartActivity(ck_to_detail);
                                }
                            }
                        } else {
                            // The message is shown using the enroute button's context; the
                            // progress indicator is hidden so it does not stay visible after a
                            // refused action.
                            ShowCustomDialog_msg("Sorry, You need to clock in before proceeding any jobs!", myholder.mbtnEnroute.Context);
                            _progress.Visibility = ViewStates.Gone;
                        }
                        break;
                    // Opens the cash screen with the same extras and ":00" time suffixes as the
                    // check-in path. Unlike check-in, there is no clock-in, time or status check.
                    case Resource.Id.status_enroute:
                        JobList cash = new JobList();
                        cash.CompanyName = myholder.mtxtCompanyName.Text;
                        cash.CompanyContact = myholder.mbtnCompanyContact.Text;
                        cash.CompanyAddress = myholder.mtxtCompanyAddress.Text;
                        cash.CompanyPersonName = myholder.mtxtCompanyPerson.Text;
                        cash.CompanyPersonContact = myholder.mbtnCompanyPersonContact.Text;
                        cash.JobStatus = myholder.mtxtJobStatus.Text;
                        cash.JobID = myholder.mtxtJobId.Text;
                        cash.JobNum = myholder.mtxtJobNum.Text;
                        cash.JobType = myholder.mtxtJobType.Text;
                        cash.JobDetail = myholder.mtxtJobDetails.Text;
                        cash.StartDate = myholder.mtxtStartDate.Text;
                        cash.EndDate = myholder.mtxtEndDate.Text;
                        cash.StartTime = myholder.mtxtStartTime.Text + ":00";
                        cash.EndTime = myholder.mtxtEndTime.Text + ":00";
                        cash.lat = myholder.mtxtJobLat.Text;
                        cash.lon = myholder.mtxtJobLon.Text;
                        cash.JobStatus = myholder.mtxtJobStatus.Text;
                        Intent to_cash = new Intent(myholder.mbtnJobDetail.Context, typeof(CashAmountActivity));
                        to_cash.PutExtra("CompanyName", cash.CompanyName);
                        to_cash.PutExtra("CompanyContact", cash.CompanyContact);
                        to_cash.PutExtra("CompanyAddress", cash.CompanyAddress);
                        to_cash.PutExtra("CompanyPersonName", cash.CompanyPersonName);
                        to_cash.PutExtra("CompanyPersonContact", cash.CompanyPersonContact);
                        to_cash.PutExtra("JobID", cash.JobID);
                        to_cash.PutExtra("JobNum", cash.JobNum);
                        to_cash.PutExtra("JobType", cash.JobType);
                        to_cash.PutExtra("JobDetail", cash.JobDetail);
                        to_cash.PutExtra("StartDate", cash.StartDate);
                        to_cash.PutExtra("EndDate", cash.EndDate);
                        to_cash.PutExtra("StartTime", cash.StartTime);
                        to_cash.PutExtra("EndTime", cash.EndTime);
                        to_cash.PutExtra("lat", cash.lat);
                        to_cash.PutExtra("lon", cash.lon);
                        to_cash.PutExtra("JobStatus", cash.JobStatus);
                        myholder.mbtnJobDetail.Context.StartActivity(to_cash);
                        break;
                }
            }
            /// <summary>
            /// A new popup, themed with the `MenuItem` style and anchored to the row's job detail
            /// button, is created on each tap. Its click handler is attached right after `Show`,
            /// before the user can pick an item.
            /// </summary>
            async void onMenu(object sender, EventArgs e) {
                // The wrapper applies the menu style to the popup without changing the button's
                // own context.
                Android.Widget.PopupMenu popup = new Android.Widget.PopupMenu(new Android.Views.ContextThemeWrapper(myholder.mbtnJobDetail.Context, Resource.Style.MenuItem), myholder.mbtnJobDetail);
                popup.MenuInflater.Inflate(Resource.Menu.status_change, popup.Menu);
                popup.Show();
                popup.MenuItemClick += currentmenu_click;
            }

            /// <summary>
            /// Picks the toast from the shared `hasInternet` flag: a short "is uploading" note when
            /// online, or a longer note saying the upload waits for the connection when offline.
            /// This toast is shown using the uploading layout's context.
            /// </summary>
            void UploadJobOutcome(object sender, EventArgs e) {
                if (hasInternet) {
                    Toast.MakeText(myholder.mlayoutUploading.Context, "Relax! Job [" + myholder.mtxtJobNum.Text + "] is uploading", ToastLength.Short).Show();
                } else {
                    Toast.MakeText(myholder.mlayoutUploading.Context, "Relax! Job [" + myholder.mtxtJobNum.Text + "] will be uploaded once the internet connection is stable...", ToastLength.Long).Show();
                }
            }

            /// <summary>
            /// Same uploading message as `UploadJobOutcome`, but shown using the context of the
            /// uploading job-id text view.
            /// </summary>
            void UploadJobOutcome1(object sender, EventArgs e) {
                if (hasInternet) {
                    Toast.MakeText(myholder.mtxt_uploading_jobid.Context, "Relax! Job [" + myholder.mtxtJobNum.Text + "] is uploading", ToastLength.Short).Show();
                } else {
                    Toast.MakeText(myholder.mtxt_uploading_jobid.Context, "Relax! Job [" + myholder.mtxtJobNum.Text + "] will be uploaded once the internet connection is stable...", ToastLength.Long).Show();
                }
            }

            /// <summary>
            /// Same uploading message again, shown using the context of the uploading text view.
            /// </summary>
            void UploadJobOutcome2(object sender, EventArgs e) {
                if (hasInternet) {
                    Toast.MakeText(myholder.mtxt_uploading.Context, "Relax! Job [" + myholder.mtxtJobNum.Text + "] is uploading", ToastLength.Short).Show();
                } else {
                    Toast.MakeText(myholder.mtxt_uploading.Context, "Relax! Job [" + myholder.mtxtJobNum.Text + "] will be uploaded once the internet connection is stable...", ToastLength.Long).Show();
                }
            }

            /// <summary>
            /// Reports that the job has ended and its status is syncing when online, or will sync
            /// once the connection is stable when offline; shown using the uploading layout's
            /// context.
            /// </summary>
            void UploadJobOutcome3(object sender, EventArgs e) {
                if (hasInternet) {
                    Toast.MakeText(myholder.mlayoutUploading.Context, "Job [" + myholder.mtxtJobNum.Text + "] has ended, the status is syncing", ToastLength.Short).Show();
                } else {
                    Toast.MakeText(myholder.mlayoutUploading.Context, "Job [" + myholder.mtxtJobNum.Text + "] has ended, the status will be synced to server once the internet connection is stable...", ToastLength.Long).Show();
                }
            }
            /// <summary>
            /// Same ended-job message, shown using the context of the uploading job-id text view.
            /// </summary>
            void UploadJobOutcome4(object sender, EventArgs e) {
                if (hasInternet) {
                    Toast.MakeText(myholder.mtxt_uploading_jobid.Context, "Job [" + myholder.mtxtJobNum.Text + "] has ended, the status is syncing", ToastLength.Short).Show();
                } else {
                    Toast.MakeText(myholder.mtxt_uploading_jobid.Context, "Job [" + myholder.mtxtJobNum.Text + "] has ended, the status will be synced to server once the internet connection is stable...", ToastLength.Long).Show();
                }
            }

            /// <summary>
            /// Repeats the ended-job toast of `UploadJobOutcome3`, using the same uploading layout
            /// context.
            /// </summary>
            void UploadJobOutcome5(object sender, EventArgs e) {
                if (hasInternet) {
                    Toast.MakeText(myholder.mlayoutUploading.Context, "Job [" + myholder.mtxtJobNum.Text + "] has ended, the status is syncing", ToastLength.Short).Show();
                } else {
                    Toast.MakeText(myholder.mlayoutUploading.Context, "Job [" + myholder.mtxtJobNum.Text + "] has ended, the status will be synced to server once the internet connection is stable...", ToastLength.Long).Show();
                }
            }

            /// <summary>
            /// Reports that the job has been submitted for rescheduling. The toast is short when
            /// online and long when offline, shown using the uploading layout's context.
            /// </summary>
            void UploadJobOutcome6(object sender, EventArgs e) {
                if (hasInternet) {
                    Toast.MakeText(myholder.mlayoutUploading.Context, "Job [" + myholder.mtxtJobNum.Text + "] has submitted to be rescheduled, the status is syncing", ToastLength.Short).Show();
                } else {
                    Toast.MakeText(myholder.mlayoutUploading.Context, "Job [" + myholder.mtxtJobNum.Text + "] has submitted to be rescheduled, the status will be synced to server once the internet connection is stable...", ToastLength.Long).Show();
                }
            }

            /// <summary>
            /// Same reschedule message, shown using the context of the uploading job-id text view.
            /// </summary>
            void UploadJobOutcome7(object sender, EventArgs e) {
                if (hasInternet) {
                    Toast.MakeText(myholder.mtxt_uploading_jobid.Context, "Job [" + myholder.mtxtJobNum.Text + "] has submitted to be rescheduled, the status is syncing", ToastLength.Short).Show();
                } else {
                    Toast.MakeText(myholder.mtxt_uploading_jobid.Context, "Job [" + myholder.mtxtJobNum.Text + "] has submitted to be rescheduled, the status will be synced to server once the internet connection is stable...", ToastLength.Long).Show();
                }
            }

            /// <summary>
            /// Repeats the reschedule toast of `UploadJobOutcome6`, using the same uploading layout
            /// context.
            /// </summary>
            void UploadJobOutcome8(object sender, EventArgs e) {
                if (hasInternet) {
                    Toast.MakeText(myholder.mlayoutUploading.Context, "Job [" + myholder.mtxtJobNum.Text + "] has submitted to be rescheduled, the status is syncing", ToastLength.Short).Show();
                } else {
                    Toast.MakeText(myholder.mlayoutUploading.Context, "Job [" + myholder.mtxtJobNum.Text + "] has submitted to be rescheduled, the status will be synced to server once the internet connection is stable...", ToastLength.Long).Show();
                }
            }
        }

        /// <summary>
        /// Handles pull-to-refresh: reloads the whole list with no filters and -1, and clears the
        /// spinner only after the reload has finished.
        /// </summary>
        private async void OnRefreshListener_function(object a, EventArgs b) {
            // Each colour channel is drawn from 0 up to but not including `max`, so the spinner's
            // colour changes on every pull.
            refresher.SetColorSchemeColors(Color.Rgb(random.Next(max), random.Next(max), random.Next(max)));
            await reload_recyclerView("", "", "", -1, this);
            // Clearing `Refreshing` stops the pull-to-refresh animation; it runs only after the
            // awaited reload returns.
            refresher.Refreshing = false;
        }

        /// <summary>
        /// Opens the filter dialog with this activity, so the filter settings can be chosen for
        /// this list.
        /// </summary>
        private void OnFilterClick(object sender, EventArgs e) {
            ShowFilterDialog(this);
        }

        /// <summary>
        /// Handles the manual reload button with the same unfiltered arguments as a
        /// pull-to-refresh.
        /// </summary>
        private async void OnReloadClick(object sender, EventArgs e) {
            _progress.Visibility = ViewStates.Visible;
            // The progress view and placeholder text are set before the await, so they show while
            // the list is loading.
            txt_default.Text = "We are getting your job tasks...";
            await reload_recyclerView("", "", "", -1, this);
            // The progress view is hidden only after the reload completes.
            _progress.Visibility = ViewStates.Gone;
        }
    }
}
