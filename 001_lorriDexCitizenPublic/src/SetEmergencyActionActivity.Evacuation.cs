/*
 * Runs the evacuation part of SetEmergencyActionActivity. It asks the CMS on the second port for
 * the reasons, locations and muster points, shows them in three spinners, and starts, messages and
 * ends an evacuation with the chosen ids. The ongoing flag, the mode and the tracking id are
 * shared through three default-preference keys, which checkData, getEvacuationSettingData,
 * saveEvacuationState and the CMS calls all read or write. getEvacuationSettingData must fill the
 * name maps before insertDataToEmergencySpinner builds the *_match maps, since every lookup from
 * spinner position to id depends on them. updateView turns the head count into group counts, a
 * chart and an animated safe percentage, and ShowAlert_dialog reads the list it leaves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Preferences;
using Android.Support.Constraints;
using Android.Views;
using Android.Widget;
using lorriDex.CitizenPublic.Data;
using Microcharts;
using Microcharts.Droid;
using Newtonsoft.Json.Linq;
using SkiaSharp;

namespace lorriDex.CitizenPublic
{
    [Activity(Label = "Evacuation", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/AppTheme")]
    public partial class SetEmergencyActionActivity
    {
        /// <summary>
        /// These buttons show state through Alpha: 0.3 is dimmed for the current screen mode, 1 is
        /// usable, and 0.5 on btn_end_evacuation marks a user without control of the location.
        /// </summary>
        Button btn_end_evacuation, btn_emergency_update, btn_emergency_save, btn_emergency_broadcast, btn_emergency_action_trigger, btn_evacuate_mode_drill, btn_evacuate_mode_real;
        ImageButton btn_emergency_share;
        EditText editText_loggedInUserCount;
        Handler synHandler;
        ProgressBar progress_loader;
        ConstraintLayout parentLayout;
        LinearLayout layout_map_top_list_content, layout_emergency_monitorMode, layout_chart_status_saveView;
        LinearLayout emergency_row_safe, emergency_row_safe_injured, emergency_row_in_danger, emergency_row_indanger_injured, emergency_row_noReply, emergency_row_unknown, emergency_row_presumedDead, emergency_row_total;
        TextView JobDetailActivityTitle_lbl, txt_chart_header, txt_chart_mainlbl, txt_chart_mainlbl_safe;
        TextView txt_safe_lbl, txt_safeInjured_lbl, txt_inDanger_lbl, txt_inDangerInjured_lbl, txt_noReply_lbl, txt_unknown_lbl, txt_presumedDead_lbl, txt_total_lbl;
        TextView txt_safe_count, txt_safeInjured_count, txt_inDanger_count, txt_inDangerInjured_count, txt_noReply_count, txt_unknown_count, txt_presumedDead_count, txt_total_count;
        ImageView img_work_order;
        Spinner spinner_emergency_reason, spinner_emergency_location, spinner_emergency_musterpoint;
        ScrollView scrollView_emergency_monitorMode;
        ChartView chartview;

        /// <summary>
        /// Id to name of the reasons, locations and muster points; each *_match maps an id to its
        /// position in the spinner.
        /// </summary>
        Dictionary<string, string> Emergency_Reason, Emergency_Reason_match, Emergency_Location, Emergency_Location_match, Emergency_MusterPoint, Emergency_MusterPoint_match;
        /// <summary>
        /// ShowAlert_dialog searches these groups by key for a label, so one must match any status
        /// passed to it.
        /// </summary>
        List<EmergencyActionGroup> EGroup = new List<EmergencyActionGroup>();
        List<ChartEntry> entries = new List<ChartEntry>();
        /// <summary>
        /// Null until updateView succeeds once, and ShowAlert_dialog needs it.
        /// </summary>
        List<HeadCountRow> headCountList;
        /// <summary>
        /// These are the seven groups that updateView counts, in the same order as its count
        /// TextViews, and each must be set before updateView runs.
        /// </summary>
        EmergencyActionGroup newG_Safe, newG_SafeInjured, newG_InDanger, newG_InDangerInjured, newG_NoReply, newG_Unknown, newG_PresumedDead;
        /// <summary>
        /// The safe count covers both safe groups, the total sums all seven groups, and
        /// safePercentage is 0 when the total is 0.
        /// </summary>
        double countSafeEmergencyPpl = 0, countTotalEmergencyPpl = 0, safePercentage = 0;
        bool chk_EvacuateModeDrill_flag, chk_EvacuateModeReal_flag;
        /// <summary>
        /// "1" real, anything else a drill. EmergencyActionOngoing is "1" while an evacuation runs.
        /// </summary>
        string selectedEvacuationMode = "-1", EmergencyActionOngoing = "";
        bool hasAnyControlOnUserProfileSelectedLocation = false;
        string savedDataPngFile = "";
        bool onScreen = false;
        Context currentActivityContext;

        /// <summary>
        /// Loads the evacuation state this device last knew from the preferences. Always true.
        /// </summary>
        public bool checkData()
        {
            using (var prefs = PreferenceManager.GetDefaultSharedPreferences(this))
            {
                // An empty string, not "0", means this device has recorded no evacuation, and the
                // mode defaults to "-1", which later counts as a drill.
                EmergencyActionOngoing = prefs.GetString("VePEmergencyActionOngoing", "");
                selectedEvacuationMode = prefs.GetString("VePEmergencyActionOngoingMode", "-1");
            }
            return true;
        }

        /// <summary>
        /// Loads from the CMS the reasons, locations and muster points, whether an evacuation is
        /// ongoing with its mode and tracking id, and whether this user controls their profile's
        /// location. Returns false, keeping what was known, when the CMS cannot be reached.
        /// </summary>
        public async Task<bool> getEvacuationSettingData(Context ctx)
        {
            try
            {
                // Posts an empty body; the reply carries the lists, Ongoing, Mode, TrackID and
                // HasControl that are read below.
                JObject jo = await Utils.postToCMS(PrefUtils.getCMS_web_API_address_Port_2nd(ctx), "MobileEmergency/RequestEvacuationSetting", new JObject(), ctx);
                // An empty reply, or any Status other than "1", leaves every field and preference
                // as it was.
                if (!jo.HasValues || !jo["Status"].ToString().Equals("1"))
                {
                    return false;
                }
                // Entries are added or replaced by ID. If a key is missing, the code throws here,
                // the catch returns false, and whatever was already copied stays.
                foreach (var item in jo["Reasons"]) Emergency_Reason[item["ID"].ToString()] = item["Name"].ToString();
                foreach (var item in jo["Locations"]) Emergency_Location[item["ID"].ToString()] = item["Name"].ToString();
                foreach (var item in jo["MusterPoints"]) Emergency_MusterPoint[item["ID"].ToString()] = item["Name"].ToString();
                EmergencyActionOngoing = jo["Ongoing"].ToString();
                using (var prefs = PreferenceManager.GetDefaultSharedPreferences(ctx))
                using (var editor = prefs.Edit())
                {
                    editor.PutString("VePEmergencyActionOngoing", EmergencyActionOngoing);
                    // The mode of an ended evacuation must not replace the one the user chose.
                    if (EmergencyActionOngoing.Equals("1"))
                    {
                        selectedEvacuationMode = jo["Mode"].ToString();
                        editor.PutString("VePEmergencyActionOngoingMode", selectedEvacuationMode);
                    }
                    // The tracking id is stored even when no evacuation is ongoing; endEvacuation
                    // and updateView read it from here.
                    editor.PutString("VePEmergencyActionCurrentEmergencyTrackId", jo["TrackID"].ToString());
                    editor.Apply();
                }
                // The 0.5 set below is the marker saveEvacuationState checks before changing this
                // button's alpha, so once set it stays.
                hasAnyControlOnUserProfileSelectedLocation = jo["HasControl"].ToString().Equals("1");
                if (!hasAnyControlOnUserProfileSelectedLocation)
                {
                    btn_end_evacuation.Alpha = 0.5f;
                }
                return true;
            }
            catch (Exception e)
            {
                Android.Util.Log.Debug("MonoQuavaVan", "SetEmergencyActionActivity::getEvacuationSettingData error: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Fills each spinner with its "All ..." entry and then the names, recording each id's
        /// position in the matching *_match map.
        /// </summary>
        public void insertDataToEmergencySpinner()
        {
            // Must run after getEvacuationSettingData has filled the name maps, or each spinner
            // holds only its "All" entry.
            fillSpinner(spinner_emergency_reason, "All Reasons", Emergency_Reason, Emergency_Reason_match);
            fillSpinner(spinner_emergency_location, "All Locations", Emergency_Location, Emergency_Location_match);
            fillSpinner(spinner_emergency_musterpoint, "All MusterPoints", Emergency_MusterPoint, Emergency_MusterPoint_match);
        }

        private void fillSpinner(Spinner spinner, string allEntry, Dictionary<string, string> names, Dictionary<string, string> match)
        {
            // Position 0 is the "All" entry, so ids get positions from 1. For
            // {"7":"Fire","9":"Flood"} the list is All, Fire, Flood and the match map is
            // {"7":"1","9":"2"}, in the dictionary's enumeration order.
            List<string> list = new List<string> { allEntry };
            foreach (var item in names)
            {
                // Positions are stored as strings because KeyByValue compares them with
                // e.Position.ToString().
                match[item.Key] = list.Count.ToString();
                list.Add(item.Value);
            }
            spinner.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, list);
        }

        void spinner_emergency_reason_Spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Position 0 matches no id, so choosing "All" stores an empty string through
            // saveSelected.
            saveSelected("VePEmergency_Reason_Selected", KeyByValue(Emergency_Reason_match, e.Position.ToString()));
        }

        void spinner_emergency_location_Spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            saveSelected("VePEmergency_Location_setting_Selected", KeyByValue(Emergency_Location_match, e.Position.ToString()));
        }

        void spinner_emergency_musterpoint_Spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            saveSelected("VePEmergency_MusterPoint_Selected", KeyByValue(Emergency_MusterPoint_match, e.Position.ToString()));
        }

        private void saveSelected(string key, string id)
        {
            using (var prefs = PreferenceManager.GetDefaultSharedPreferences(this))
            using (var editor = prefs.Edit())
            {
                // A null id from KeyByValue is saved as an empty string.
                editor.PutString(key, id ?? "");
                editor.Apply();
            }
        }

        /// <summary>
        /// The first key holding the value, or null.
        /// </summary>
        public string KeyByValue(Dictionary<string, string> dict, string value)
        {
            // A default KeyValuePair has a null Key, which is how "no match" becomes null.
            return dict.FirstOrDefault(item => item.Value.Equals(value)).Key;
        }

        public void LoaderShow(Context ctx, string message)
        {
            // The null check lets this run before the views are bound; ctx and message are not
            // used.
            if (progress_loader != null) progress_loader.Visibility = ViewStates.Visible;
        }

        public void LoaderHide(Context ctx)
        {
            if (progress_loader != null) progress_loader.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Sends a message about the evacuation with this tracking id. Returns the server's
        /// Status: "1" sent, "-5" the evacuation has ended; "0" when the CMS cannot be reached.
        /// </summary>
        public async Task<string> EvacuationTrigger(Context ctx, string location, string musterPoint, string reason, string actionMessage, string message, string trackingId)
        {
            try
            {
                // Every field is sent as given, including null ids.
                JObject jo = await Utils.postToCMS(PrefUtils.getCMS_web_API_address_Port_2nd(ctx), "MobileEmergency/EvacuationTrigger", new JObject
                {
                    ["EvacLocation"] = location, ["EvacMusterPoint"] = musterPoint, ["EvacReason"] = reason,
                    ["EvacActionMessage"] = actionMessage, ["EvacMessage"] = message, ["TrackID"] = trackingId
                }, ctx);
                // Status is passed through as text, so callers compare it with "1" and "-5".
                return jo["Status"].ToString();
            }
            catch (Exception e)
            {
                Android.Util.Log.Debug("MonoQuavaVan", "SetEmergencyActionActivity::EvacuationTrigger error: " + e.Message);
                // Any failure, including a reply without Status, is reported as "0".
                return "0";
            }
        }

        /// <summary>
        /// Starts an evacuation of the chosen reason, location and muster point in the chosen mode;
        /// the screen switches to monitor mode.
        /// </summary>
        public async void startEvacuation()
        {
            LoaderShow(this, "");
            // Only "1" is real; the "-1" default and any other value start a drill as "0".
            string mode = selectedEvacuationMode.Equals("1") ? "1" : "0";
            try
            {
                // Spinner position 0 ("All ...") has no id in the match maps, so KeyByValue sends
                // null for that field.
                JObject jo = await Utils.postToCMS(PrefUtils.getCMS_web_API_address_Port_2nd(this), "MobileEmergency/StartEvacuation", new JObject
                {
                    ["EvacReason"] = KeyByValue(Emergency_Reason_match, spinner_emergency_reason.SelectedItemPosition.ToString()),
                    ["EvacLocation"] = KeyByValue(Emergency_Location_match, spinner_emergency_location.SelectedItemPosition.ToString()),
                    ["EvacMusterPoint"] = KeyByValue(Emergency_MusterPoint_match, spinner_emergency_musterpoint.SelectedItemPosition.ToString()),
                    ["EvacMode"] = mode
                }, this);
                // Any status other than "1" shows the server's Message and leaves the saved state
                // unchanged.
                if (jo["Status"].ToString().Equals("1"))
                {
                    // The server's TrackID becomes the one that endEvacuation and updateView use.
                    saveEvacuationState("1", mode, jo["TrackID"].ToString());
                    Toast.MakeText(this, mode.Equals("1") ? "Emergency evacuation started." : "Evacuation drill started.", ToastLength.Short).Show();
                    updateView();
                    // Returns without hiding the loader, because updateView hides it in its
                    // finally once the head count arrives.
                    return;
                }
                Toast.MakeText(this, "Evacuation could not be started: " + jo["Message"], ToastLength.Short).Show();
            }
            catch (Exception e)
            {
                Toast.MakeText(this, "Evacuation could not be started: " + e.Message, ToastLength.Short).Show();
            }
            // Reached only on failure; the loader is hidden and the setup screen stays as it was.
            LoaderHide(this);
        }

        /// <summary>
        /// Ends the ongoing evacuation; the screen switches back to setup mode, also when the CMS
        /// says it has already ended.
        /// </summary>
        public async void endEvacuation()
        {
            LoaderShow(this, "");
            try
            {
                string trackId;
                using (var prefs = PreferenceManager.GetDefaultSharedPreferences(this))
                {
                    // "-1" is sent when no tracking id was ever stored.
                    trackId = prefs.GetString("VePEmergencyActionCurrentEmergencyTrackId", "-1");
                }
                JObject jo = await Utils.postToCMS(PrefUtils.getCMS_web_API_address_Port_2nd(this), "MobileEmergency/EndEvacuation", new JObject { ["TrackID"] = trackId }, this);
                string status = jo["Status"].ToString();
                // "-5" means the CMS had already ended this evacuation, so the device still
                // records it as ended and shows setup mode.
                if (status.Equals("1") || status.Equals("-5"))
                {
                    // The mode is kept so that a later start defaults to the same choice.
                    saveEvacuationState("0", selectedEvacuationMode, trackId);
                    Toast.MakeText(this, status.Equals("1") ? "Evacuation ended." : "Sorry, this evacuation has ended", ToastLength.Short).Show();
                }
                else
                {
                    Toast.MakeText(this, "Evacuation could not be ended: " + jo["Message"], ToastLength.Short).Show();
                }
            }
            catch (Exception e)
            {
                Toast.MakeText(this, "Evacuation could not be ended: " + e.Message, ToastLength.Short).Show();
            }
            // Runs on every path, success or failure, before the loader is hidden.
            btn_end_evacuation.Enabled = true;
            LoaderHide(this);
        }

        /// <summary>
        /// Saves whether an evacuation runs, its mode and tracking id, and shows the monitor ("1")
        /// or setup screen with the buttons' alpha states to match.
        /// </summary>
        private void saveEvacuationState(string ongoing, string mode, string trackId)
        {
            // Fields and preferences change together, so checkData on a later start reads the same
            // state.
            EmergencyActionOngoing = ongoing;
            selectedEvacuationMode = mode;
            using (var prefs = PreferenceManager.GetDefaultSharedPreferences(this))
            using (var editor = prefs.Edit())
            {
                editor.PutString("VePEmergencyActionOngoing", ongoing);
                editor.PutString("VePEmergencyActionOngoingMode", mode);
                editor.PutString("VePEmergencyActionCurrentEmergencyTrackId", trackId);
                editor.Apply();
            }
            bool monitor = ongoing.Equals("1");
            JobDetailActivityTitle_lbl.Text = monitor ? "Evacuation Status" : "Evacuation";
            layout_map_top_list_content.Visibility = monitor ? ViewStates.Gone : ViewStates.Visible;
            layout_emergency_monitorMode.Visibility = monitor ? ViewStates.Visible : ViewStates.Gone;
            // The start button is dimmed while monitoring.
            btn_emergency_action_trigger.Alpha = monitor ? 0.3f : 1f;
            // 0.5 means getEvacuationSettingData found the user has no control; that state
            // overrides both the monitor and setup alphas.
            if (btn_end_evacuation.Alpha != 0.5f)
            {
                // With control, the alpha is 1 while monitoring and 0.3 in setup mode.
                btn_end_evacuation.Alpha = monitor && hasAnyControlOnUserProfileSelectedLocation ? 1f : 0.3f;
            }
        }

        /// <summary>
        /// Reloads the head count from the CMS: the seven group counts and the total, the chart's
        /// entries in the groups' colours, and the safe percentage counted up on
        /// txt_chart_mainlbl_safe.
        /// </summary>
        public async void updateView()
        {
            try
            {
                string trackId;
                using (var prefs = PreferenceManager.GetDefaultSharedPreferences(this))
                {
                    trackId = prefs.GetString("VePEmergencyActionCurrentEmergencyTrackId", "-1");
                }
                // Uses the stored tracking id, so right after startEvacuation it loads the new
                // evacuation's head count.
                JObject jo = await Utils.postToCMS(PrefUtils.getCMS_web_API_address_Port_2nd(this), "MobileEmergency/RequestEvacuationHeadCount", new JObject { ["TrackID"] = trackId }, this);
                if (!jo["Status"].ToString().Equals("1"))
                {
                    Toast.MakeText(this, "Head count is not available", ToastLength.Short).Show();
                    // The finally below still hides the loader on this early return.
                    return;
                }
                // Replaced on each successful load, so ShowAlert_dialog reads the newest list.
                headCountList = new List<HeadCountRow>();
                foreach (var row in jo["HeadCount"])
                {
                    headCountList.Add(new HeadCountRow(row["UserName"].ToString(), row["EmailAddress"].ToString(), row["UserStatus"].ToString()));
                }
                // counts and groups are paired by index.
                TextView[] counts = { txt_safe_count, txt_safeInjured_count, txt_inDanger_count, txt_inDangerInjured_count, txt_noReply_count, txt_unknown_count, txt_presumedDead_count };
                EmergencyActionGroup[] groups = { newG_Safe, newG_SafeInjured, newG_InDanger, newG_InDangerInjured, newG_NoReply, newG_Unknown, newG_PresumedDead };
                // A fresh list on each load keeps old entries out of the new chart.
                entries = new List<ChartEntry>();
                for (int i = 0; i < groups.Length; i++)
                {
                    // Count runs at once, so the lambda sees the current i. Rows whose status
                    // matches no group key are counted in no group.
                    groups[i].EmergencyActionGroupPeopleCount = headCountList.Count(r => r.userStatus.Equals(groups[i].EmergencyActionGroupKey));
                    counts[i].Text = groups[i].EmergencyActionGroupPeopleCount + "";
                    // SKColor.Parse throws on a colour string it cannot read; that ends the loop,
                    // and the catch shows the toast.
                    entries.Add(new ChartEntry(groups[i].EmergencyActionGroupPeopleCount)
                    {
                        Label = groups[i].EmergencyActionGroupLabel,
                        ValueLabel = groups[i].EmergencyActionGroupPeopleCount + "",
                        Color = SKColor.Parse(groups[i].EmergencyActionGroupColor)
                    });
                }
                chartview.Chart.Entries = entries;
                // The total sums only the seven groups, while the logged-in count below uses every
                // row, so that count can be larger.
                countTotalEmergencyPpl = groups.Sum(g => g.EmergencyActionGroupPeopleCount);
                // Safe injured counts as safe for the percentage.
                countSafeEmergencyPpl = newG_Safe.EmergencyActionGroupPeopleCount + newG_SafeInjured.EmergencyActionGroupPeopleCount;
                txt_total_count.Text = countTotalEmergencyPpl + "";
                editText_loggedInUserCount.Text = headCountList.Count + "";
                // Example: 3 safe and 1 safe injured out of 10 gives 4 / 10 * 100 = 40. With
                // nobody counted it is 0, which avoids NaN from 0 / 0.
                safePercentage = countTotalEmergencyPpl != 0 ? countSafeEmergencyPpl / countTotalEmergencyPpl * 100 : 0;

                // Counts the label up from 0 to the rounded percentage over one second. Each step
                // reaches OnAnimationUpdate because this activity is the update listener.
                ValueAnimator animator = ValueAnimator.OfInt(0, (int)Math.Round(safePercentage));
                animator.SetDuration(1000);
                animator.AddUpdateListener(this);
                animator.Start();
            }
            catch (Exception e)
            {
                Toast.MakeText(this, "Head count is not available: " + e.Message, ToastLength.Short).Show();
            }
            finally
            {
                LoaderHide(this);
            }
        }

        public void OnAnimationUpdate(ValueAnimator animation)
        {
            // AnimatedValue is the int for the current step, so the last step of the example above
            // shows "40%".
            txt_chart_mainlbl_safe.Text = animation.AnimatedValue + "%";
        }

        /// <summary>
        /// A dialog listing the people of the head count whose status is the group's key.
        /// </summary>
        public void ShowAlert_dialog(string status)
        {
            // Reuses the shared dialog layout, showing its data holder and hiding its message box.
            View contentView = ((LayoutInflater)Application.Context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.my_alert_dialog_layout_0, null);
            contentView.FindViewById<LinearLayout>(Resource.Id.dataLayoutHolder).Visibility = ViewStates.Visible;
            contentView.FindViewById<EditText>(Resource.Id.typeMessage_txt).Visibility = ViewStates.Gone;
            // Throws if headCountList is still null, that is, before updateView has loaded once.
            List<string> people = headCountList.Where(r => r.userStatus.Equals(status)).Select(r => r.userName + " (" + r.userEmail + ")").ToList();
            // The text is the group label followed by entries like "name (email), name (email)",
            // or "nobody" when no row has this status. First throws if EGroup has no group with
            // this key.
            contentView.FindViewById<TextView>(Resource.Id.text).Text = EGroup.First(g => g.EmergencyActionGroupKey.Equals(status)).EmergencyActionGroupLabel + ": "
                + (people.Count == 0 ? "nobody" : string.Join(", ", people));
            AlertDialog builder = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultLight).Create();
            builder.RequestWindowFeature((int)WindowFeatures.NoTitle);
            // A transparent window lets the layout's own background act as the dialog.
            builder.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            builder.SetView(contentView);
            builder.SetCanceledOnTouchOutside(true);
            builder.Show();
            // The handler is attached after Show; touching outside the dialog also dismisses it,
            // because SetCanceledOnTouchOutside is true.
            contentView.FindViewById<ImageButton>(Resource.Id.allDialogCloseButton).Click += delegate
            {
                builder.Dismiss();
            };
        }

        /// <summary>
        /// Draws layout_chart_status_saveView to a PNG file in the app's files folder and returns
        /// its path.
        /// </summary>
        public string saveCurrentEvacAsPhotoToFile()
        {
            // The bitmap is the full display size whatever the view's size, and the white fill
            // covers any area the view does not draw.
            Bitmap bitmap = Bitmap.CreateBitmap(Resources.DisplayMetrics.WidthPixels, Resources.DisplayMetrics.HeightPixels, Bitmap.Config.Argb8888);
            Canvas canvas = new Canvas(bitmap);
            canvas.DrawColor(Color.White);
            layout_chart_status_saveView.Draw(canvas);
            // Names follow the yyyyMMdd_HHmmss pattern, so two saves in the same second share a
            // name, and FileMode.Create replaces the first file.
            string path = System.IO.Path.Combine(FilesDir.AbsolutePath, "Evacuation_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".png");
            using (var stream = new FileStream(path, FileMode.Create))
            {
                // PNG is lossless, so the quality value of 100 does not change the output.
                bitmap.Compress(Bitmap.CompressFormat.Png, 100, stream);
            }
            return path;
        }

        /// <summary>
        /// Forgets the login session on this device and leaves the screen.
        /// </summary>
        public void goToLogout()
        {
            using (var prefs = PreferenceManager.GetDefaultSharedPreferences(this))
            using (var editor = prefs.Edit())
            {
                // Only the session and email keys are removed; the evacuation state and spinner
                // choices stay in the preferences.
                editor.Remove("QuavaVanLoginSession");
                editor.Remove("QuavaVanEmail");
                editor.Apply();
            }
            Toast.MakeText(this, "You have logged out", ToastLength.Short).Show();
            // Finish closes only this activity.
            Finish();
        }
    }
}
