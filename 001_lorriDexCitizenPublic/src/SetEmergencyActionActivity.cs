/*
 * Sets up the evacuation screen. It loads user and evacuation settings, then binds the reason,
 * location and muster-point spinners, the status-count rows, a donut chart and the action buttons.
 * It shows either the setup view or the monitor view, depending on whether EmergencyActionOngoing
 * is "1". Handlers share state through fields and through shared preferences: the drill/real
 * choice is written under VePEmergencyActionOngoingMode and read back when a broadcast or a
 * trigger is confirmed. Button alpha also carries state: below 1 means cooling down, 0.5 on the
 * end button marks a user who cannot end it, and delayed callbacks set the final alphas after a
 * wait.
 */
using System;
using System.Collections.Generic;
using Android;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using Android.Views;
using Plugin.Connectivity;
using System.Threading.Tasks;
using static Android.Widget.AdapterView;
using Android.Preferences;
using static Android.Widget.RadioGroup;
using Android.Net;
using Newtonsoft.Json;
using SkiaSharp;
using Microcharts.Droid;
using Microcharts;
using Android.Util;
using Android.Locations;
using Android.Support.V7.Widget;
using GoogleMap = Android.Gms.Maps.GoogleMap;
using Android.Support.V4.App;
using Android.Content;
using lorriDex.CitizenPublic.Data;
using System.Collections.Concurrent;
using Java.Security;
using Plugin.Connectivity.Abstractions;
using System.Text;
using System.Reflection;
using System.Linq;
using Android.Animation;
using System.Linq.Expressions;
using static Android.Gms.Maps.GoogleMap;
using Org.Json;
using Android.Graphics.Drawables;
using PCLStorage;
using Android.Runtime;
using static Android.App.DownloadManager;
using static Android.App.TaskStackBuilder;
using static Android.Media.Audiofx.DynamicsProcessing;
using static Android.Support.V4.Graphics.Drawable.RoundedBitmapDrawable;
using static Android.Support.V7.Widget.RecyclerView;
using static Android.Renderscripts.Sampler;
using Android.Gms.Maps.Model;

namespace lorriDex.CitizenPublic
{
    public partial class SetEmergencyActionActivity : FragmentActivity, ValueAnimator.IAnimatorUpdateListener
    {
        /// <summary>
        /// Because this is async void, Android gets control back at the first await (the settings
        /// load) and carries on with the lifecycle. Every view lookup and handler below that await
        /// is wired up later, on the UI thread, once the load finishes.
        /// </summary>
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            // Allow file:// URIs to be shared with other apps
            StrictMode.SetVmPolicy(new StrictMode.VmPolicy.Builder().Build());
            base.OnCreate(savedInstanceState);

            // onScreen and currentActivityContext are fields read later by delayed callbacks,
            // which pass currentActivityContext to LoaderHide long after OnCreate has returned.
            onScreen = true;
            //set context
            currentActivityContext = this;
            // Set our view from the layout resource
            SetContentView(Resource.Layout.set_emergencyactionmyactivity_layout);
            //manual exception declare
            AppDomain.CurrentDomain.UnhandledException += Utils.CurrentDomainOnUnhandledException;
            // Both handlers are added to process-wide static events, not to this activity.
            TaskScheduler.UnobservedTaskException += Utils.TaskSchedulerOnUnobservedTaskException;
            // The end button is looked up before the await so it can be dimmed at once. Its real
            // alpha is only set by the 3.5 s callback at the bottom of OnCreate.
            btn_end_evacuation = FindViewById<Button>(Resource.Id.btn_end_evacuation);
            btn_end_evacuation.Alpha = 0.3f;

            // Set your view
            ActionBar.SetCustomView(Resource.Layout.set_actionbar_layout); // Your layout file
            // The six dictionaries are created before getEvacuationSettingData is awaited. The
            // trigger handler's reload path recreates them the same way before it calls that
            // loader again. Each _match map is read by passing it to KeyByValue together with a
            // spinner position as a string.
            Emergency_Reason = new Dictionary<string, string>();
            Emergency_Reason_match = new Dictionary<string, string>();

            Emergency_Location = new Dictionary<string, string>();
            Emergency_Location_match = new Dictionary<string, string>();

            Emergency_MusterPoint = new Dictionary<string, string>();
            Emergency_MusterPoint_match = new Dictionary<string, string>();

            
            Android.Util.Log.Debug("MonoVeP", "StaffMapActivity:: Oncreated");
            ActionBar.SetDisplayShowCustomEnabled(true);
            ActionBar.SetDisplayUseLogoEnabled(false);
            // A transparent colour as the icon keeps the default logo from showing next to the
            // custom action bar view.
            ActionBar.SetIcon(Android.Resource.Color.Transparent);

            // The loader shown here stays up until the 3.5 s callbacks at the end of OnCreate call
            // LoaderHide.
            LoaderShow(this, "");
            checkData();

            editText_loggedInUserCount = FindViewById<EditText>(Resource.Id.editText_loggedInUserCount);

            // User and preference data is loaded before the evacuation settings are awaited, so
            // those settings can be read with the user's profile in place.
            UserProfileActivity.getUserDataOnly(this, Resources.GetStringArray(Resource.Array.user_setting_names_array)); //get user data and preferences data

            // The bool result is ignored here. The reload in the trigger handler checks it before
            // refilling the spinners.
            await getEvacuationSettingData(this);


            synHandler = new Handler();
            progress_loader = FindViewById<ProgressBar>(Resource.Id.progress_loader);
            parentLayout = FindViewById<Android.Support.Constraints.ConstraintLayout>(Resource.Id.parentLayout);
            layout_map_top_list_content = FindViewById<LinearLayout>(Resource.Id.layout_map_top_list_content);
            layout_emergency_monitorMode = FindViewById<LinearLayout>(Resource.Id.layout_emergency_monitorMode);
            JobDetailActivityTitle_lbl = FindViewById<TextView>(Resource.Id.JobDetailActivityTitle_lbl);
            img_work_order = FindViewById<ImageView>(Resource.Id.img_work_order);

            // The three spinners are looked up and their ItemSelected handlers attached before
            // insertDataToEmergencySpinner fills them further down.
            spinner_emergency_reason = FindViewById<Spinner>(Resource.Id.spinner_emergency_reason);
            spinner_emergency_location = FindViewById<Spinner>(Resource.Id.spinner_emergency_location);
            spinner_emergency_musterpoint = FindViewById<Spinner>(Resource.Id.spinner_emergency_musterpoint);

            ((AdapterView)spinner_emergency_reason).ItemSelected += new System.EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_emergency_reason_Spinner_ItemSelected);
            ((AdapterView)spinner_emergency_location).ItemSelected += new System.EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_emergency_location_Spinner_ItemSelected);
            ((AdapterView)spinner_emergency_musterpoint).ItemSelected += new System.EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_emergency_musterpoint_Spinner_ItemSelected);

            //sector_filter_logout
            ImageButton logout_btn = FindViewById<ImageButton>(Resource.Id.btn_sectoinnav_logout);

            logout_btn.Click += (s, arg) =>
            {
                goToLogout();
            };

            layout_chart_status_saveView = FindViewById<LinearLayout>(Resource.Id.layout_chart_status_saveView);
            // A resource id of 0 clears the background. One of the two branches below then sets
            // the final background for the current mode.
            layout_chart_status_saveView.SetBackgroundResource(0);
            txt_chart_header = FindViewById<TextView>(Resource.Id.txt_chart_header);

            scrollView_emergency_monitorMode = FindViewById<ScrollView>(Resource.Id.scrollView_emergency_monitorMode);
            emergency_row_safe = FindViewById<LinearLayout>(Resource.Id.emergency_row_safe);
            txt_safe_lbl = FindViewById<TextView>(Resource.Id.txt_safe_lbl);
            txt_safe_count = FindViewById<TextView>(Resource.Id.txt_safe_count);

            emergency_row_safe_injured = FindViewById<LinearLayout>(Resource.Id.emergency_row_safe_injured);
            txt_safeInjured_lbl = FindViewById<TextView>(Resource.Id.txt_safeInjured_lbl);
            txt_safeInjured_count = FindViewById<TextView>(Resource.Id.txt_safeInjured_count);

            emergency_row_in_danger = FindViewById<LinearLayout>(Resource.Id.emergency_row_in_danger);
            txt_inDanger_lbl = FindViewById<TextView>(Resource.Id.txt_inDanger_lbl);
            txt_inDanger_count = FindViewById<TextView>(Resource.Id.txt_inDanger_count);


            emergency_row_indanger_injured = FindViewById<LinearLayout>(Resource.Id.emergency_row_indanger_injured);
            txt_inDangerInjured_lbl = FindViewById<TextView>(Resource.Id.txt_inDangerInjured_lbl);
            txt_inDangerInjured_count = FindViewById<TextView>(Resource.Id.txt_inDangerInjured_count);

            emergency_row_noReply = FindViewById<LinearLayout>(Resource.Id.emergency_row_noReply);
            txt_noReply_lbl = FindViewById<TextView>(Resource.Id.txt_noReply_lbl);
            txt_noReply_count = FindViewById<TextView>(Resource.Id.txt_noReply_count);

            emergency_row_unknown = FindViewById<LinearLayout>(Resource.Id.emergency_row_unknown);
            txt_unknown_lbl = FindViewById<TextView>(Resource.Id.txt_unknown_lbl);
            txt_unknown_count = FindViewById<TextView>(Resource.Id.txt_unknown_count);

            emergency_row_presumedDead = FindViewById<LinearLayout>(Resource.Id.emergency_row_presumedDead);
            txt_presumedDead_lbl = FindViewById<TextView>(Resource.Id.txt_presumedDead_lbl);
            txt_presumedDead_count = FindViewById<TextView>(Resource.Id.txt_presumedDead_count);

            emergency_row_total = FindViewById<LinearLayout>(Resource.Id.emergency_row_total);
            txt_total_lbl = FindViewById<TextView>(Resource.Id.txt_total_lbl);
            txt_total_count = FindViewById<TextView>(Resource.Id.txt_total_count);


            btn_emergency_share = FindViewById<ImageButton>(Resource.Id.btn_emergency_share);
            btn_emergency_update = FindViewById<Button>(Resource.Id.btn_emergency_update);
            btn_emergency_save = FindViewById<Button>(Resource.Id.btn_emergency_save);
            btn_emergency_broadcast = FindViewById<Button>(Resource.Id.btn_emergency_broadcast);


            // Spinner data is inserted only after the settings load has been awaited.
            insertDataToEmergencySpinner();

            btn_emergency_action_trigger = FindViewById<Button>(Resource.Id.btn_emergency_action_trigger);
            // The trigger button starts dimmed, and its handler refuses any tap while alpha is
            // below 1. A tap in the first 3.5 s is therefore refused until the closing callback
            // sets alpha to 1, which only happens when no evacuation is ongoing.
            btn_emergency_action_trigger.Alpha = 0.3f;


            // "1" shows the monitor layout on a white background. Any other value, including an
            // empty string, shows the setup layout with the drawable background.
            if (EmergencyActionOngoing.Equals("1"))
            {
                JobDetailActivityTitle_lbl.Text = "Evacuation Status";
                layout_map_top_list_content.Visibility = ViewStates.Gone;
                layout_emergency_monitorMode.Visibility = ViewStates.Visible;

                parentLayout.SetBackgroundColor(Color.ParseColor("#ffffff"));
                layout_chart_status_saveView.SetBackgroundColor(Color.ParseColor("#ffffff"));
            }
            else
            {
                JobDetailActivityTitle_lbl.Text = "Evacuation";
                layout_emergency_monitorMode.Visibility = ViewStates.Gone;
                layout_map_top_list_content.Visibility = ViewStates.Visible;

                parentLayout.SetBackgroundResource(Resource.Drawable.backwhiteblueblue_design);
                layout_chart_status_saveView.SetBackgroundResource(0);
            }

            // Each handler is attached only if the view has no click listener yet, so running this
            // setup again on the same views does not stack duplicate handlers.
            if (!btn_emergency_broadcast.HasOnClickListeners)
            {

                // Opens a free-text dialog. Nothing is sent until its close button is tapped and
                // the text passes both checks below.
                btn_emergency_broadcast.Click += async (s, arg) =>
                {
                    LayoutInflater inflater_0 = Application.Context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;
                    View contentView = inflater_0.Inflate(Resource.Layout.my_alert_dialog_layout_0, null);
                    LinearLayout dataLayoutHolder = contentView.FindViewById<LinearLayout>(Resource.Id.dataLayoutHolder);
                    dataLayoutHolder.Visibility = ViewStates.Visible;

                    TextView text = contentView.FindViewById<TextView>(Resource.Id.text);
                    text.Text = "Enter the broadcast message below:";

                    EditText txtMessage = (EditText)contentView.FindViewById(Resource.Id.typeMessage_txt);
                    ImageButton allDialogCloseButton = contentView.FindViewById<ImageButton>(Resource.Id.allDialogCloseButton);

                    // The dialog has no title and a transparent window, so the inflated layout
                    // alone gives it its look; it is centred on screen.
                    AlertDialog builder = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultLight).Create();
                    builder.RequestWindowFeature((int)WindowFeatures.NoTitle);
                    builder.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
                    builder.Window.Attributes.Gravity = GravityFlags.Center;

                    builder.SetView(contentView);
                    // Tapping outside the dialog dismisses it without sending anything.
                    builder.SetCanceledOnTouchOutside(true);
                    builder.Show();

                    // The close button is the send action: it validates the text, dismisses the
                    // dialog, then reads the saved settings and sends.
                    allDialogCloseButton.Click += async (ss, args) =>
                    {
                        // Bars and underscores are removed before any check. For example "|_|"
                        // becomes empty and gets the "enter something" toast.
                        string messaged = ((TextView)txtMessage).Text.Trim().Replace("|", "").Replace("_", "");
                        if (string.IsNullOrEmpty(messaged))
                        {
                            Toast.MakeText(this, "Please enter something at least", ToastLength.Short).Show();
                            return;
                        }

                        // Counts how many characters belong to this symbol set. Letters, digits
                        // and spaces are not in it.
                        var st = "\\|!#$%&*/()=?»«@£§€{}[].-+~`;'<>_,";
                        int count = 0;
                        foreach (var c in messaged)
                        {
                            if (st.Contains(c))
                            {
                                count++;
                            }
                        }

                        // Rejects text made only of symbols. "..." gives count 3 of length 3 and
                        // is rejected. "Go!" gives 1 of 3 and "! !" gives 2 of 3, so both are
                        // accepted.
                        if (count == messaged.Length)
                        {
                            Toast.MakeText(this, "Please enter some meaningful messages", ToastLength.Short).Show();
                            return;
                        }


                        // The dialog is dismissed only after validation passes, so rejected text
                        // stays on screen for the user to edit.
                        builder.Dismiss();
                        

                        //get all evac settings data from profile
                        string Emergency_Location_setting_Selected = "";
                        string Emergency_MusterPoint_Selected = "";
                        string Emergency_Reason_Selected = "";
                        string EvacActionMessage = "";

                        string current_trackingid = "-1";
                        // The stored location, muster point, reason, ongoing flag, mode and
                        // tracking id are all read fresh from preferences. The
                        // EmergencyActionOngoing and selectedEvacuationMode fields are also
                        // overwritten here, which affects any handler that reads them later.
                        using (var prefs = PreferenceManager.GetDefaultSharedPreferences(this))
                        {
                            Emergency_Location_setting_Selected = prefs.GetString("VePEmergency_Location_setting_Selected", "");
                            Emergency_MusterPoint_Selected = prefs.GetString("VePEmergency_MusterPoint_Selected", "");
                            Emergency_Reason_Selected = prefs.GetString("VePEmergency_Reason_Selected", "");

                            EmergencyActionOngoing = prefs.GetString("VePEmergencyActionOngoing", "");
                            selectedEvacuationMode = prefs.GetString("VePEmergencyActionOngoingMode", "-1");

                            current_trackingid = prefs.GetString("VePEmergencyActionCurrentEmergencyTrackId", "-1");
                        }

                        //determine switch state
                        if (EmergencyActionOngoing.Equals("1"))
                        {
                            // Four message keys: ongoing or ended, each as real or drill. Only a
                            // mode of exactly "1" counts as real; "0" and the default "-1" both
                            // pick the drill message.
                            if (selectedEvacuationMode.Equals("1"))
                            {
                                EvacActionMessage = "EmergencyRealOngoingMessage";
                            }
                            else
                            {
                                EvacActionMessage = "EmergencyDrillOngoingMessage";
                            }
                        }
                        else
                        {
                            if (selectedEvacuationMode.Equals("1"))
                            {
                                EvacActionMessage = "EmergencyRealEndMessage";
                            }
                            else
                            {
                                EvacActionMessage = "EmergencyDrillEndMessage";
                            }
                        }

                        // The typed text is sent next to the message key. current_trackingid is
                        // "-1" when no tracking id has been stored.
                        string result = await EvacuationTrigger(this, Emergency_Location_setting_Selected,
                                                                Emergency_MusterPoint_Selected,
                                                                Emergency_Reason_Selected,
                                                                EvacActionMessage,
                                                                messaged,
                                                                current_trackingid);
                        // "1" means the broadcast went out and "-5" means the evacuation has
                        // already ended. Any other result is reported as a failure.
                        if (result.Equals("1"))
                        {
                            Toast.MakeText(this, "Evacuation Message Broadcasted.", ToastLength.Short).Show();
                        }
                        else if (result.Equals("-5"))
                        {
                            Toast.MakeText(this, "Sorry, this evacuation has ended", ToastLength.Short).Show();
                        }
                        else
                        {
                            Toast.MakeText(this, "Evacuation Message Broadcast failed.", ToastLength.Short).Show();
                        }
                    };
                };
            }

            if (!btn_end_evacuation.HasOnClickListeners)
            {

                // Decides from the button's alpha whether ending is allowed now, refused for good,
                // or refused for a cooldown.
                btn_end_evacuation.Click += async (s, arg) =>
                {
                    // The button is disabled at once so a quick second tap cannot run this check
                    // twice.
                    btn_end_evacuation.Enabled = false;

                    try
                    {
                        // The comparison is exact, so only alpha 0.5 takes the "cannot end"
                        // branch. The closing callback avoids overwriting 0.5, which keeps this
                        // marker in place.
                        if (btn_end_evacuation.Alpha == 0.5f)
                        {
                            Toast.MakeText(this, "Sorry, you cannot end this evacuation.", ToastLength.Long).Show();

                            //buffering display
                            using (Handler h = new Handler(Looper.MainLooper))
                            {
                                // Only the loader is hidden after 15 s. The alpha stays at 0.5, so
                                // every later tap gets the same refusal.
                                h.PostDelayed(() => {

                                    LoaderHide(currentActivityContext);


                                }, 15000);

                            }
                            btn_end_evacuation.Enabled = true;
                            return;
                        }
                        else if (btn_end_evacuation.Alpha < 1f)
                        {
                            Toast.MakeText(this, "Please do not end evacuation too fsat, wait a while and try again.", ToastLength.Long).Show();

                            //buffering display
                            using (Handler h = new Handler(Looper.MainLooper))
                            {
                                // After 15 s the alpha goes back to 1 only if
                                // hasAnyControlOnUserProfileSelectedLocation is true. Otherwise
                                // the button stays dim and later taps keep landing in this branch.
                                h.PostDelayed(() => {

                                    LoaderHide(currentActivityContext);

                                    if (hasAnyControlOnUserProfileSelectedLocation)
                                    {
                                        btn_end_evacuation.Alpha = 1f;
                                    }


                                }, 15000);

                            }
                            // The button is re-enabled straight away while the alpha restore still
                            // waits, so each tap in those 15 s schedules another timer.
                            btn_end_evacuation.Enabled = true;
                            return;

                        }

                        // Only reached when alpha is exactly 1 or more. On this path the handler
                        // does not re-enable the button.
                        endEvacuation();
                    }
                    catch(Exception e)
                    {
                        Console.WriteLine("btn_emergency_action_trigger.clicked check the alpha exception  : " + e);
                    }


                };
            }

            if (!btn_emergency_share.HasOnClickListeners)
            {

                btn_emergency_share.Click += async (s, arg) =>
                {

                    // Each tap writes a new snapshot of the page and takes the path returned for
                    // it.
                    Java.IO.File photoFile = new Java.IO.File(saveCurrentEvacAsPhotoToFile());

                    savedDataPngFile = photoFile.AbsolutePath;

                    Console.WriteLine("btn_emergency_share .clicked get savedDataPngFile: " + savedDataPngFile + " ");

                    Intent shareIntent = new Intent(Android.Content.Intent.ActionSend);
                    // NewDocument lets the share target open as its own task entry.
                    shareIntent.AddFlags(ActivityFlags.NewDocument);
                    shareIntent.SetType("image/*");


                    Android.Net.Uri fileToShare = Android.Net.Uri.FromFile(photoFile);
                    shareIntent.PutExtra(Android.Content.Intent.ExtraStream, fileToShare);

                    // A chooser is always shown, even when only one app can take the image.
                    StartActivity(Intent.CreateChooser(shareIntent, "Share via"));




                };
            }



            if (!btn_emergency_save.HasOnClickListeners)
            {

                btn_emergency_save.Click += async (s, arg) =>
                {

                    // Makes the same snapshot as the share button without sending it.
                    // savedDataPngFile always holds the most recent path.
                    Java.IO.File photoFile = new Java.IO.File(saveCurrentEvacAsPhotoToFile());

                    savedDataPngFile = photoFile.AbsolutePath;

                    Toast.MakeText(this, "You have saved the current Evacuation page to path: " + photoFile.AbsolutePath + "", ToastLength.Short).Show();


                };
            }



            if (!emergency_row_safe.HasOnClickListeners)
            {

                // Each status row shows its current count. It then passes ShowAlert_dialog the
                // same key that was given as the first argument to that row's EmergencyActionGroup
                // below.
                emergency_row_safe.Click += async (s, arg) =>
                {
                    Toast.MakeText(this, "Safe count : " + txt_safe_count.Text, ToastLength.Short).Show();

                    ShowAlert_dialog("Safe");
                };
            }



            if (!emergency_row_safe_injured.HasOnClickListeners)
            {

                // Same pattern as the Safe row, using the SafeInjured key.
                emergency_row_safe_injured.Click += async (s, arg) =>
                {
                    Toast.MakeText(this, "Safe + Injured count : " + txt_safeInjured_count.Text, ToastLength.Short).Show();


                    ShowAlert_dialog("SafeInjured");
                };
            }



            if (!emergency_row_in_danger.HasOnClickListeners)
            {

                // Same pattern, using the InDanger key.
                emergency_row_in_danger.Click += async (s, arg) =>
                {
                    Toast.MakeText(this, "In Danger count : " + txt_inDanger_count.Text, ToastLength.Short).Show();

                    ShowAlert_dialog("InDanger");
                };
            }



            if (!emergency_row_indanger_injured.HasOnClickListeners)
            {

                // Same pattern, using the InDangerInjured key.
                emergency_row_indanger_injured.Click += async (s, arg) =>
                {
                    Toast.MakeText(this, "In Danger + Injured count : " + txt_inDangerInjured_count.Text, ToastLength.Short).Show();

                    ShowAlert_dialog("InDangerInjured");
                };
            }




            if (!emergency_row_noReply.HasOnClickListeners)
            {

                // Same pattern, using the NoReply key.
                emergency_row_noReply.Click += async (s, arg) =>
                {
                    Toast.MakeText(this, "No Reply count : " + txt_noReply_count.Text, ToastLength.Short).Show();

                    ShowAlert_dialog("NoReply");
                };
            }




            if (!emergency_row_unknown.HasOnClickListeners)
            {

                // Same pattern, using the Unknown key.
                emergency_row_unknown.Click += async (s, arg) =>
                {
                    Toast.MakeText(this, "Unknown count : " + txt_unknown_count.Text, ToastLength.Short).Show();

                    ShowAlert_dialog("Unknown");

                };
            }


            if (!emergency_row_presumedDead.HasOnClickListeners)
            {

                // Same pattern, using the PresumedDead key.
                emergency_row_presumedDead.Click += async (s, arg) =>
                {
                    Toast.MakeText(this, "Presumed Dead count : " + txt_presumedDead_count.Text, ToastLength.Short).Show();

                    ShowAlert_dialog("PresumedDead");
                };
            }


            if (!emergency_row_total.HasOnClickListeners)
            {

                // The total row only shows its count and has no detail dialog.
                emergency_row_total.Click += async (s, arg) =>
                {
                    Toast.MakeText(this, "Total Citizen Evacuating count : " + txt_total_count.Text, ToastLength.Short).Show();

                };
            }


            if (!btn_emergency_update.HasOnClickListeners)
            {

                btn_emergency_update.Click += async (s, arg) =>
                {

                    // This handler does not hide the loader shown here.
                    LoaderShow(this, "");
                    updateView();
                };
            }


            var rnd = new Random();
            // The list is created empty just before the tally, so on this path the loop below does
            // not run and every group stays at 0.
            headCountList = new List<HeadCountRow>();


            // Each group gets a status key, a display label, a colour and a starting count of 0.
            // The keys must match userStatus values exactly for the tally to count a row.
            newG_Safe = new EmergencyActionGroup("Safe", "Safe", "#92D050", 0);
            newG_SafeInjured = new EmergencyActionGroup("SafeInjured", "Safe + Injured", "#6A982E", 0);
            newG_InDanger = new EmergencyActionGroup("InDanger", "In Danger", "#FF5050", 0);
            newG_InDangerInjured = new EmergencyActionGroup("InDangerInjured", "In Danger + Injured", "#C8391C", 0);

            newG_NoReply = new EmergencyActionGroup("NoReply", "No Reply", "#AEAAAA", 0);
            newG_Unknown = new EmergencyActionGroup("Unknown", "Unknown", "#FFBE0A", 0);
            newG_PresumedDead = new EmergencyActionGroup("PresumedDead", "Presumed Dead", "#333333", 0);



            // Each row's userStatus raises exactly one group count. A status that matches no key
            // is skipped and is not counted anywhere, not even in the total.
            for (int i = 0; i < headCountList.Count; i++)
            {

                if (headCountList[i].userStatus.Equals("Safe"))
                {
                    newG_Safe.EmergencyActionGroupPeopleCount++;
                }
                else if (headCountList[i].userStatus.Equals("SafeInjured"))
                {
                    newG_SafeInjured.EmergencyActionGroupPeopleCount++;
                }
                else if (headCountList[i].userStatus.Equals("InDanger"))
                {
                    newG_InDanger.EmergencyActionGroupPeopleCount++;
                }
                else if (headCountList[i].userStatus.Equals("InDangerInjured"))
                {
                    newG_InDangerInjured.EmergencyActionGroupPeopleCount++;
                }
                else if (headCountList[i].userStatus.Equals("NoReply"))
                {
                    newG_NoReply.EmergencyActionGroupPeopleCount++;
                }
                else if (headCountList[i].userStatus.Equals("Unknown"))
                {
                    newG_Unknown.EmergencyActionGroupPeopleCount++;
                }
                else if (headCountList[i].userStatus.Equals("PresumedDead"))
                {
                    newG_PresumedDead.EmergencyActionGroupPeopleCount++;
                }

            }


            // EGroup is filled in a fixed order: the four safe and in-danger groups first, then no
            // reply, unknown and presumed dead.
            EGroup.Add(newG_Safe);
            EGroup.Add(newG_SafeInjured);
            EGroup.Add(newG_InDanger);
            EGroup.Add(newG_InDangerInjured);

            EGroup.Add(newG_NoReply);
            EGroup.Add(newG_Unknown);
            EGroup.Add(newG_PresumedDead);


            //update count
            txt_safe_count.Text = newG_Safe.EmergencyActionGroupPeopleCount + "";
            txt_safeInjured_count.Text = newG_SafeInjured.EmergencyActionGroupPeopleCount + "";
            txt_inDanger_count.Text = newG_InDanger.EmergencyActionGroupPeopleCount + "";
            txt_inDangerInjured_count.Text = newG_InDangerInjured.EmergencyActionGroupPeopleCount + "";

            txt_noReply_count.Text = newG_NoReply.EmergencyActionGroupPeopleCount + "";
            txt_unknown_count.Text = newG_Unknown.EmergencyActionGroupPeopleCount + "";
            txt_presumedDead_count.Text = newG_PresumedDead.EmergencyActionGroupPeopleCount + "";


            // The total is the sum of the seven group counts. For example, 3 Safe + 1 InDanger + 2
            // NoReply gives 6. Rows whose status matched no group are left out.
            int finalCountTotal = newG_Safe.EmergencyActionGroupPeopleCount + newG_SafeInjured.EmergencyActionGroupPeopleCount + newG_InDanger.EmergencyActionGroupPeopleCount + newG_InDangerInjured.EmergencyActionGroupPeopleCount +
                            newG_NoReply.EmergencyActionGroupPeopleCount + newG_Unknown.EmergencyActionGroupPeopleCount + newG_PresumedDead.EmergencyActionGroupPeopleCount;
            txt_total_count.Text = finalCountTotal + "";


            chartview = FindViewById<ChartView>(Resource.Id.chartview);

            // HoleRadius 0.75 leaves a thin ring with a large empty centre. The entries come from
            // the entries field, not from the counts worked out above.
            var chart = new DonutChart() { HoleRadius = 0.75f };
            chart.Margin = 40;
            chart.Entries = entries;
            chart.LabelTextSize = 26f;

            chartview.Chart = chart;



            btn_evacuate_mode_drill = FindViewById<Button>(Resource.Id.btn_evacuate_mode_drill);
            btn_evacuate_mode_real = FindViewById<Button>(Resource.Id.btn_evacuate_mode_real);

            txt_chart_mainlbl = FindViewById<TextView>(Resource.Id.txt_chart_mainlbl);
            txt_chart_mainlbl_safe = FindViewById<TextView>(Resource.Id.txt_chart_mainlbl_safe);





            //check related settings here
            if (countTotalEmergencyPpl != 0)
            {
                // The zero check keeps safePercentage at 0 when there is no one to count, so the
                // code never divides by a zero total.
                safePercentage = countSafeEmergencyPpl / countTotalEmergencyPpl * 100;
            }
            else
            {
                safePercentage = 0;
            }

            // Real uses the right-rounded blue drawable and drill uses the plain blue one; the
            // mode not chosen is grey.
            var P_resourceId_gray = Resource.Drawable.btn_setLocGray;
            var P_resourceId_blue = Resource.Drawable.btn_setLocBlue;
            var P_resourceId_blueRight = Resource.Drawable.btn_setLocBlueRight;

            // Only "1" highlights Real. Any other stored value, including the default "-1",
            // highlights Drill.
            if (selectedEvacuationMode.Equals("1"))
            {

                btn_evacuate_mode_drill.SetBackgroundResource(P_resourceId_gray);
                btn_evacuate_mode_real.SetBackgroundResource(P_resourceId_blueRight);

                // The two flags always hold opposite values and mirror the highlighted button.
                // Each mode handler ignores a tap on the mode that is already active.
                chk_EvacuateModeDrill_flag = false;
                chk_EvacuateModeReal_flag = true;

            }
            else
            {
                btn_evacuate_mode_drill.SetBackgroundResource(P_resourceId_blue);
                btn_evacuate_mode_real.SetBackgroundResource(P_resourceId_gray);

                chk_EvacuateModeDrill_flag = true;
                chk_EvacuateModeReal_flag = false;

            }

            if (!btn_evacuate_mode_drill.HasOnClickListeners)
            {

                btn_evacuate_mode_drill.Click += async (s, arg) =>
                {

                    // Acts only when Drill is not active yet. Apply writes to disk in the
                    // background, but the new value is visible at once to the preference reads in
                    // the broadcast and trigger handlers.
                    if (!chk_EvacuateModeDrill_flag)
                    {
                        //selected
                        selectedEvacuationMode = "0";

                        using (var prefs = PreferenceManager.GetDefaultSharedPreferences(this))
                        using (var editor = prefs.Edit())
                        {
                            // "0" is stored for drill. The broadcast and trigger handlers treat
                            // anything but "1" as drill.
                            editor.PutString("VePEmergencyActionOngoingMode", "0").Apply();
                        }

                        chk_EvacuateModeDrill_flag = true;
                        chk_EvacuateModeReal_flag = false;

                        btn_evacuate_mode_drill.SetBackgroundResource(P_resourceId_blue);
                        btn_evacuate_mode_real.SetBackgroundResource(P_resourceId_gray);
                    }




                };
            }






            if (!btn_evacuate_mode_real.HasOnClickListeners)
            {

                btn_evacuate_mode_real.Click += async (s, arg) =>
                {
                    // Mirror of the drill handler. It stores "1", which both the broadcast message
                    // choice and the confirm question read as real.
                    if (!chk_EvacuateModeReal_flag)
                    {
                        //selected
                        selectedEvacuationMode = "1";

                        using (var prefs = PreferenceManager.GetDefaultSharedPreferences(this))
                        using (var editor = prefs.Edit())
                        {
                            editor.PutString("VePEmergencyActionOngoingMode", "1").Apply();
                        }

                        chk_EvacuateModeReal_flag = true;
                        chk_EvacuateModeDrill_flag = false;

                        btn_evacuate_mode_drill.SetBackgroundResource(P_resourceId_gray);
                        btn_evacuate_mode_real.SetBackgroundResource(P_resourceId_blueRight);
                    }




                };
            }




            if (!btn_emergency_action_trigger.HasOnClickListeners)
            {

                // Checks run in this order: cooldown, the profile location against the spinner
                // location, internet access, then spinner placeholders. Only after all of them
                // pass does it ask for confirmation and start the evacuation.
                btn_emergency_action_trigger.Click += async (s, arg) =>
                {
                    // The button stays disabled for the whole check. Each early return re-enables
                    // it from a delayed callback, not immediately.
                    btn_emergency_action_trigger.Enabled = false;

                    try
                    {
                        // An alpha below 1 is treated as a cooldown. The tap is refused, and 15 s
                        // later the alpha is set back to 1 and the button enabled again.
                        if (btn_emergency_action_trigger.Alpha < 1f)
                        {
                            Toast.MakeText(this, "Please do not trigger evacuation too frequent, wait a while and try again.", ToastLength.Long).Show();

                            //buffering display
                            using (Handler h = new Handler(Looper.MainLooper))
                            {
                                h.PostDelayed(() => {

                                    LoaderHide(currentActivityContext);

                                    btn_emergency_action_trigger.Alpha = 1f;
                                    btn_emergency_action_trigger.Enabled = true;
                                }, 15000);

                            }
                            return;
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("btn_emergency_action_trigger.clicked check the alpha exception  : " + e);
                    }

                    // The loader is shown only after the cooldown check passes. Every path after
                    // this hides it from a delayed callback.
                    LoaderShow(currentActivityContext, "");

                    try
                    {
                        // The selected spinner position is turned into a string and used with
                        // KeyByValue to get a location id. That id is compared with the id stored
                        // in VePEmergency_Location_Selected.
                        var currentSELECTED_EmergencyLocation_id = KeyByValue(Emergency_Location_match, ((AdapterView)spinner_emergency_location).SelectedItemPosition.ToString());


                        var getProfileSetLocationID = "-1";
                        using (var prefs = PreferenceManager.GetDefaultSharedPreferences(this))
                        {
                            getProfileSetLocationID = prefs.GetString("VePEmergency_Location_Selected", "");
                        }

                        Console.WriteLine("btn_emergency_action_trigger.clicked getProfileSetLocationID: " + getProfileSetLocationID);
                        Console.WriteLine("btn_emergency_action_trigger.clicked currentSELECTED_EmergencyLocation_id: " + currentSELECTED_EmergencyLocation_id);

                        // The dictionary indexer throws KeyNotFoundException when the stored id is
                        // not a key. The catch below only logs it, so the flow then carries on to
                        // the internet check without the location comparison.
                        var userSelectedEmergencyLocInProfile = Emergency_Location[getProfileSetLocationID];
                        Console.WriteLine("btn_emergency_action_trigger.clicked userSelectedEmergencyLocInProfile: " + userSelectedEmergencyLocInProfile);

                        // If the profile id is "3" but the spinner resolves to "5", the toast
                        // names the profile's location and the spinner's location, and the trigger
                        // is refused.
                        if (!currentSELECTED_EmergencyLocation_id.Equals(getProfileSetLocationID))
                        {
                            Toast.MakeText(this, "Sorry you have set your emergency location to " + userSelectedEmergencyLocInProfile + ". You cannot trigger evacuation in " + ((AdapterView)spinner_emergency_location).SelectedItem.ToString() + ".", ToastLength.Short).Show();

                            //buffering display
                            using (Handler h = new Handler(Looper.MainLooper))
                            {
                                // The loader is hidden and the button re-enabled 1.5 s after the
                                // refusal.
                                h.PostDelayed(() => {
                                    LoaderHide(currentActivityContext);
                                    btn_emergency_action_trigger.Enabled = true;

                                }, 1500);

                            }

                            return;

                        }


                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("btn_emergency_action_trigger.clicked exception: " + e);

                    }


                    // The evacuation is not started without a connection; the button comes back
                    // after 1.5 s.
                    if (!await ConnectionUtils.IsInternetAvailableAsync(this))
                    {
                        Toast.MakeText(this, "Please make sure to have a stable internet before starting the evacuation", ToastLength.Short).Show();

                        using (Handler h = new Handler(Looper.MainLooper))
                        {
                            h.PostDelayed(() =>
                            {
                                LoaderHide(currentActivityContext);
                                btn_emergency_action_trigger.Enabled = true;
                            }, 1500);

                        }

                        return;
                    }



                    // If any spinner still shows its "All ..." entry, the data is treated as not
                    // ready. The six dictionaries are rebuilt and the settings loaded again, and
                    // the user has to tap again once the spinners are refilled.
                    if (((AdapterView)spinner_emergency_location).SelectedItem.ToString().Equals("All Locations") || ((AdapterView)spinner_emergency_reason).SelectedItem.ToString().Equals("All Reasons") ||
                        ((AdapterView)spinner_emergency_musterpoint).SelectedItem.ToString().Equals("All MusterPoints"))
                    {
                        //fix a bug where normal user that has not been assigned incident cannot trigger any evacuation

                        Emergency_Reason = new Dictionary<string, string>();
                        Emergency_Reason_match = new Dictionary<string, string>();

                        Emergency_Location = new Dictionary<string, string>();
                        Emergency_Location_match = new Dictionary<string, string>();

                        Emergency_MusterPoint = new Dictionary<string, string>();
                        Emergency_MusterPoint_match = new Dictionary<string, string>();

                        Toast.MakeText(this, "Please wait for the evacuation data to load...", ToastLength.Short).Show();

                        // The spinners are refilled only when the reload reports success.
                        var settingsLoaded = await getEvacuationSettingData(this);
                        if (settingsLoaded)
                        {
                            insertDataToEmergencySpinner();
                        }

                        using (Handler h = new Handler(Looper.MainLooper))
                        {
                            h.PostDelayed(() => {

                                LoaderHide(currentActivityContext);
                                btn_emergency_action_trigger.Enabled = true;

                            }, 1500);

                        }

                        return;
                    }




                    

                    using (var prefs = PreferenceManager.GetDefaultSharedPreferences(this))
                    {
                        // The mode is read back from preferences because the mode buttons and the
                        // broadcast handler write it there. Only "1" produces the real-evacuation
                        // question.
                        selectedEvacuationMode = prefs.GetString("VePEmergencyActionOngoingMode", "-1");
                    }

                    string confirmQuestion = "";

                    if (selectedEvacuationMode.Equals("1"))
                    {
                        confirmQuestion = "Are you sure you want to start the emergency evacuation?";
                    }
                    else
                    {
                        confirmQuestion = "Are you sure you want to start the evacuation drill?";
                    }



                    LayoutInflater inflater_0 = Application.Context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;
                    // The yes/no layout is used for the confirmation dialog.
                    View contentView = inflater_0.Inflate(Resource.Layout.my_alert_dialog_layout_1, null);
                    LinearLayout yesNoLayoutHolder = contentView.FindViewById<LinearLayout>(Resource.Id.yesNoLayoutHolder);
                    yesNoLayoutHolder.Visibility = ViewStates.Visible;

                    TextView text = contentView.FindViewById<TextView>(Resource.Id.text);
                    text.Text = confirmQuestion;

                    Button confirm = contentView.FindViewById<Button>(Resource.Id.yesNoOption_YesBtn);
                    Button cancel = contentView.FindViewById<Button>(Resource.Id.yesNoOption_NoBtn);

                    AlertDialog builder = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultLight).Create();
                    builder.RequestWindowFeature((int)WindowFeatures.NoTitle);
                    builder.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
                    builder.Window.Attributes.Gravity = GravityFlags.Center;

                    builder.SetView(contentView);
                    // Touching outside does not close this dialog, so the user has to choose yes
                    // or no.
                    builder.SetCanceledOnTouchOutside(false);
                    builder.Show();

                    // After 2 s the loader is hidden and the trigger re-enabled, whether or not
                    // the dialog is still open.
                    using (Handler h = new Handler(Looper.MainLooper))
                    {
                        h.PostDelayed(() =>
                        {
                            LoaderHide(currentActivityContext);
                            btn_emergency_action_trigger.Enabled = true;

                        }, 2000);

                    }

                    // Confirming dismisses the dialog and starts the evacuation. It does not wait
                    // for startEvacuation here.
                    confirm.Click += (ss, args) =>
                    {
                        // Disabling confirm at once stops a double tap from starting the
                        // evacuation twice. It is re-enabled after 1.5 s even though the dialog
                        // has already been dismissed.
                        confirm.Enabled = false;

                        builder.Dismiss();

                        startEvacuation();

                        try
                        {
                            using (Handler h = new Handler(Looper.MainLooper))
                            {
                                h.PostDelayed(() => {

                                    confirm.Enabled = true;

                                }, 1500);

                            }
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("confirm start evacuation exception : "+e);
                        }
                        

                    };

                    // Cancel only dismisses the dialog; the loader and button are restored by the
                    // 2 s callback above.
                    cancel.Click += (ss, args) =>
                    {
                        builder.Dismiss();
                    };


                };
            }




            // Sets the final button alphas 3.5 s after setup, in line with whether an evacuation
            // is ongoing. This decides which of the two buttons accepts taps.
            if (EmergencyActionOngoing.Equals("1"))
            {
                try
                {
                    LoaderShow(currentActivityContext, "");

                    //buffering display
                    using (Handler h = new Handler(Looper.MainLooper))
                    {
                        h.PostDelayed(() => {

                            // While an evacuation is ongoing, the end button is fully enabled only
                            // for a user with control over the profile location. The trigger is
                            // dimmed, so its handler refuses taps as a cooldown.
                            if (btn_end_evacuation != null && hasAnyControlOnUserProfileSelectedLocation)
                            {
                                btn_end_evacuation.Alpha = 1f;
                            }

                            if (btn_emergency_action_trigger != null)
                            {
                                btn_emergency_action_trigger.Alpha = 0.3f;
                            }

                            LoaderHide(currentActivityContext);

                        }, 3500);

                    }


                }
                catch (Exception e)
                {
                    // An exception here is only logged, and OnCreate ends at this point.
                    Console.WriteLine("onResume loop check the alpha exception  : " + e);
                    return;
                }

            }
            else
            {
                try
                {
                    LoaderShow(currentActivityContext, "");

                    //buffering display
                    using (Handler h = new Handler(Looper.MainLooper))
                    {
                        h.PostDelayed(() => {


                            // With no evacuation ongoing, the end button is dimmed to 0.3 unless
                            // it is at 0.5. That keeps the "cannot end" marker that the end
                            // handler checks.
                            if (btn_end_evacuation != null && btn_end_evacuation.Alpha != 0.5f)
                            {
                                btn_end_evacuation.Alpha = 0.3f;
                            }


                            if (btn_emergency_action_trigger != null)
                            {
                                // Alpha 1 lets the trigger handler past its cooldown check.
                                btn_emergency_action_trigger.Alpha = 1f;
                            }

                            LoaderHide(currentActivityContext);

                        }, 3500);

                    }
                }
                catch (Exception e)
                {
                    // As in the ongoing branch, the exception is only logged before OnCreate
                    // returns.
                    Console.WriteLine("onResume loop check the alpha exception  : " + e);
                    return;
                }
            }

        }
    }
}
