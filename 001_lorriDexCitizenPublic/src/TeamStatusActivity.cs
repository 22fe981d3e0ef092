using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Net;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using System.Text;
using System.IO;
using Android.Support.V7.App;
using Android.Graphics;
using Newtonsoft.Json.Linq;
using Android.OS;
using static Android.Widget.AdapterView;
using System.Threading.Tasks;
using Android.Telephony;
using Newtonsoft.Json;
using Android.Runtime;
using Android.Gestures;
using Android.Preferences;
using Android.Graphics.Drawables;

namespace lorriDex.CitizenPublic
{
    /// <summary>
    /// Fixes the screen to portrait. The activity implements the picker, map-ready, marker-drag,
    /// map-click and touch listener interfaces itself, so OnCreate and setupMap register this
    /// instance for each of them instead of creating separate listener objects.
    /// </summary>
    [Activity(Label = "Team Status", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/AppTheme")]
    public class TeamStatusActivity : FragmentActivity, NumberPicker.IOnValueChangeListener, IOnMapReadyCallback, GoogleMap.IOnMarkerDragListener,
    GoogleMap.IOnMapClickListener, View.IOnTouchListener
    {
        /// <summary>
        /// Empty-state panel and its message text. loadTeamList shows the panel with one of three
        /// messages: grabData found no members, bindView refused to bind, or every list was
        /// filtered to empty. It hides the panel when at least one team has rows.
        /// </summary>
        public static LinearLayout default_job_layout;
        public static TextView txt_default;
        /// <summary>
        /// Per-slot view set for the first team; the same eight fields repeat for slots 2 to 5. The
        /// views are looked up once in OnCreate, while the layout manager, adapter, item collection
        /// and list are rebuilt on every bindView from bucket Allteam[0].
        /// </summary>
        public static RecyclerView recyclerview_1;
        public static FrameLayout framelayout_1;
        public static RecyclerView.LayoutManager recyclerview_layoutmanger_1;
        private static RecyclerView.Adapter recyclerview_adapter_1;
        /// <summary>
        /// Item collection wrapped by RecyclerAdapter. It is replaced with a new instance on every
        /// bindView, so an adapter built earlier keeps its own older collection until the new
        /// adapter is set on the list.
        /// </summary>
        private static JobListAdapter<TeamList> teamListitems_1;
        /// <summary>
        /// Filtered and ordered members of the first team as returned by sortTeamList; loadTeamList
        /// checks all five lists for emptiness to choose its empty message.
        /// </summary>
        public static List<TeamList> team_1;
        /// <summary>
        /// Visible only when the team has more than three rows; each tap flips the frame between a
        /// fixed 350-pixel height and wrap-content.
        /// </summary>
        public static ImageButton btn_arrow_expand_team_1;
        public static ImageView transparent_image_1;

        public static RecyclerView recyclerview_2;
        public static FrameLayout framelayout_2;
        public static RecyclerView.LayoutManager recyclerview_layoutmanger_2;
        private static RecyclerView.Adapter recyclerview_adapter_2;
        private static JobListAdapter<TeamList> teamListitems_2;
        public static List<TeamList> team_2;
        public static ImageButton btn_arrow_expand_team_2;
        public static ImageView transparent_image_2;

        public static RecyclerView recyclerview_3;
        public static FrameLayout framelayout_3;
        public static RecyclerView.LayoutManager recyclerview_layoutmanger_3;
        private static RecyclerView.Adapter recyclerview_adapter_3;
        private static JobListAdapter<TeamList> teamListitems_3;
        public static List<TeamList> team_3;
        public static ImageButton btn_arrow_expand_team_3;
        public static ImageView transparent_image_3;

        public static RecyclerView recyclerview_4;
        public static FrameLayout framelayout_4;
        public static RecyclerView.LayoutManager recyclerview_layoutmanger_4;
        private static RecyclerView.Adapter recyclerview_adapter_4;
        private static JobListAdapter<TeamList> teamListitems_4;
        public static List<TeamList> team_4;
        public static ImageButton btn_arrow_expand_team_4;
        public static ImageView transparent_image_4;

        public static RecyclerView recyclerview_5;
        public static FrameLayout framelayout_5;
        public static RecyclerView.LayoutManager recyclerview_layoutmanger_5;
        private static RecyclerView.Adapter recyclerview_adapter_5;
        private static JobListAdapter<TeamList> teamListitems_5;
        public static List<TeamList> team_5;
        public static ImageButton btn_arrow_expand_team_5;
        public static ImageView transparent_image_5;
        /// <summary>
        /// Distinct "TeamId|TeamName" strings in the order their first member appears in
        /// TeamAllList. Entry i decides which rows go into Allteam[i] and which name
        /// ShowInfoDialog_msg shows for slot i; entries after the fifth are never displayed.
        /// </summary>
        public static List<string> teamIdList;//to hold list of team id
        /// <summary>
        /// Every member row read back from the local database. A member of two teams has two rows,
        /// because the row key joins the email and the team id. grabData reassigns it, and
        /// OnBackPressed and OnDestroy set it to null.
        /// </summary>
        public static List<TeamList> TeamAllList = new List<TeamList>();
        /// <summary>
        /// Five member buckets, one per team slot, rebuilt by bindView; bucket i holds the
        /// TeamAllList rows whose "TeamId|TeamName" equals teamIdList[i].
        /// </summary>
        public static List<List<TeamList>> Allteam = new List<List<TeamList>>();
        //to display the total teams in top layout
        public static int totalTeamCount = 0, totalTeam_1_Count = 0, totalTeam_2_Count = 0, totalTeam_3_Count = 0, totalTeam_4_Count = 0, totalTeam_5_Count = 0;
        /// <summary>
        /// Metre limit for the picker's current index, copied into final_track_distance_in_meter by
        /// OnValueChange; 0 means no distance limit.
        /// </summary>
        public static double filterNumberPickerValue = 0;
        /// <summary>
        /// Picker labels. Index i pairs with distanceMetre_double[i], and the same index, kept as
        /// text in selectedMaxDistanceIndex, drives set_final_track_settings, getSelectedRadius,
        /// getSelectedLocationDistance and getPresetLocationDistance, so reordering one list means
        /// updating all of them.
        /// </summary>
        public static string[] distance_data = { "Within 1 km", "Within 3 km", "Within 5 km", "Within 10 km",
                                                    "Within 20 km", "Within 30 km", "Within 40 km", "Within 50 km", "Anywhere" };
        /// <summary>
        /// Radius in metres per picker index. The last entry, 0, stands for anywhere: sortTeamList
        /// only applies its distance check when the limit is at least 1000, and the circle-drawing
        /// callers skip the circle for a zero radius.
        /// </summary>
        public static double[] distanceMetre_double = { 1000, 3000, 5000, 10000, 20000, 30000, 40000, 50000, 0 };
        /// <summary>
        /// Labels for showMapTypeSelectorDialog; positions 0 to 3 must line up with the map-type
        /// array and the switch in that method.
        /// </summary>
        private static string[] MAP_TYPE_ITEMS = { "Road Map", "Hybrid", "Terrain", "Satellite" };
        /// <summary>
        /// Search centre as "lat,lng" text and radius in metres as text. Both are written by
        /// set_final_track_settings just before it parses them into final_track_lat,
        /// final_track_lng and final_track_distance_in_meter.
        /// </summary>
        public static string final_track_latlng = "", final_track_distance = "";
        public Button btn_view_in_map, btn_view_all;
        public ImageButton btn_back, btn_filter, btn_info, btn_announce;
        public static TextView txt_teamStatustitle;
        //--------------------
        //for search location given by comp
        public CardView layout_custom_map;//for hide and show the card layout containing autocomplete
        public AutoCompleteTextView txt_filter;
        /// <summary>
        /// Places autocomplete endpoint; the TextChanged handler swaps its host for
        /// PrefUtils.getMaps_web_API_host and appends the URL-encoded text and then the key.
        /// </summary>
        const string strAutoCompleteGoogleApi = "https://maps.googleapis.com/maps/api/place/autocomplete/json?input=";
        const string strGoogleApiKey = "YOUR_GOOGLE_API_KEY";
        /// <summary>
        /// Geocoding endpoint used by AutoCompleteOption_Click, with the same host swap plus an
        /// address query parameter.
        /// </summary>
        const string strGeoCodingUrl = "https://maps.googleapis.com/maps/api/geocode/json";
        //----
        //predictive text which act as autocomplete source
        string[] strPredictiveText;
        //--------------
        //screollview to allow map not interfere on scroll
        public static ScrollView _scrollview_map, scrollView_all_team;
        /// <summary>
        /// Settings bar holding the location mode buttons, distance picker and save button.
        /// btn_arrow and the title text toggle it, but only once TeamAllList has rows.
        /// </summary>
        public static LinearLayout main_team_top_bar_setting;
        public Button btn_myLocation, btn_officeLocation, btn_customLocation;
        /// <summary>
        /// Mode flags mirroring selectedLocationMode. Each mode button sets its own flag and clears
        /// the other two, and the OnCreate init sets the flag for the stored mode. Only the custom
        /// flag changes behaviour elsewhere: circle drawing, the custom-map card and the reload
        /// after a picked search suggestion.
        /// </summary>
        public bool chk_trackMyLocation_flag = false;
        public bool chk_trackOfficeLocation_flag = false;
        public bool chk_trackCustomLocation_flag = false;//for the custom location flag
        /// <summary>
        /// Distance index as text, "0" to "8". checkData reloads it from preferences, so any change
        /// that must survive a reload has to be saved before checkData runs.
        /// </summary>
        public static String selectedMaxDistanceIndex = "0";
        /// <summary>
        /// Location mode is "0" for the device position, "1" for the clock-in or clock-out point
        /// and "2" for the custom point. The custom point is "-1" when none is stored; otherwise it
        /// is "lat|lng" written in invariant culture.
        /// </summary>
        public static String selectedLocationMode = "0", selectedCustomLatLng = "-1";
        public static NumberPicker numberPicker;
        //track job monitor flag
        public ImageButton btn_arrow;
        /// <summary>
        /// Filter bar with the search switch and the current keyword text; the apply button in
        /// ShowFilterDialog makes it visible.
        /// </summary>
        public static LinearLayout main_team_top_bar_filter;
        public static Switch chk_search_filter;
        public static TextView txt_teamLocateFilter;
        //---------------
        //its map bro
        public static string userLevel = "User";
        public static string QuavaVanLoginSession = "";
        /// <summary>
        /// Null until OnMapReady runs. CheckReady guards the clear and reset paths, and DrawCircle
        /// checks it itself.
        /// </summary>
        public GoogleMap map_view;
        /// <summary>
        /// Position of the draggable marker and centre of the radius circle. It is set by setupMap,
        /// by a geocoded search result and by OnMarkerDragEnd.
        /// </summary>
        public LatLng latLngSource;
        public static MarkerOptions markerOpt1;
        //to sync team data every 15 sec 
        public Android.OS.Handler synHandler;
        //--camera
        public Circle circle;
        //save setting btn -
        public static Button btn_save_setting;

        /// <summary>
        /// Assign-job context copied from the launching intent in OnCreate, each value falling back
        /// to empty. When directFromAssignJob is "true", row taps open the assign-job dialog, and
        /// the job coordinates override the search centre in set_final_track_settings.
        /// </summary>
        public static string searchKeyWords = "", directFromAssignJob = "", directFromAssignJob_id = "", directFromAssignJob_num = "", directFromAssignJob_lat = "", directFromAssignJob_lng = "";
        /// <summary>
        /// The single progress bar shared by the static helpers, the filter dialog and the adapter;
        /// the adapter hides it whenever it binds a row.
        /// </summary>
        public static ProgressBar _progress;
        public static int countCheckedTeamMember = 0;//count how many user is checked
        //
        public static bool AttendantId_has_value = false;
        public static int jobRescheduleEnabled = 0;
        public static string clockInLocationLatLng = "", clockOutLocationLatLng = "";
        /// <summary>
        /// Further mirrors of saved preferences, refreshed by checkData on every load.
        /// </summary>
        public static int ClockStatus = 0; public static string BreakType = "";
        public static string PlanName = "";
        public static bool startedSyncClockData = false;
        public static string UserType = "";
        public static int IsVerifyOTP = 0;
        public static bool EnableSMSTag = true, EnableGeoTrack = true, EnableCallTag = false, EnableJobTrack = false;
        /// <summary>
        /// Instance copies of account preferences, filled by checkData.
        /// </summary>
        private string username;
        private string phoneNum;
        private string email;
        private string companyName;
        private string registeredName;
        private int smsCount;
        private int callCount;
        private string ClockTime;
        private string AttendantId;
        /// <summary>
        /// Current instance for static code: ShowCustomDialogEnd_msg passes it to
        /// ActivitiesKiller.activityKiller. Set in OnCreate and cleared in OnDestroy.
        /// </summary>
        public static TeamStatusActivity self;
        //--------------------

        public async Task<bool> grabData(Context ctx)
        {
            // Returns true when TeamAllList ends up with at least one row, after filling
            // teamIdList. Online, it posts to RequestUserGroups, merges the reply into the local
            // database and reads the database back. The merge updates rows of known teams, deletes
            // stored rows missing from the reply and inserts members of new teams. Offline, or
            // when the request or parsing fails, it only reads the database. An exception that
            // escapes both try blocks returns false.
            bool hasInternet = false, hasData = false;

            // The connectivity check chooses the branch. In both branches the rows shown come from
            // the database, not straight from the reply.
            try
            {
                //io list is dynamic , means the count could be 0, 1, or 2
                //first check internet available, if yes, grab from cms && store to local sql, else grab local sql
                if (await ConnectionUtils.IsInternetAvailableAsync(this))
                {
                    hasInternet = true;
                }
                else
                {
                    hasInternet = false;
                }
                // Snapshot of the stored rows, taken before the request; it decides update or
                // insert for each member and which stored rows to delete.
                List<TeamList> offlineTeamList = await DbUtils.GetAllTeamList_m(ctx);
                List<TeamList> NewTeamArray = new List<TeamList>();
                // Cleared before the awaits below, so a filter dialog or handler that reads it
                // meanwhile sees an empty list rather than the previous load.
                TeamAllList = new List<TeamList>();
                if (hasInternet)
                {
                    try
                    {
                        String requestURI ="https://" + PrefUtils.getCMS_web_API_address(ctx) + PrefUtils.getCMS_web_API_address_Port_1st(ctx) + "/" + PrefUtils.getCMS_web_API_address_Prefix_1st(ctx) + "/RequestUserGroups";
                        // These locals shadow the static session field, so the static copy that
                        // checkData sets is not changed here.
                        String email = null, QuavaVanLoginSession = null;
                        using (var prefs = PreferenceManager.GetDefaultSharedPreferences(ctx))
                        {
                            email = prefs.GetString("QuavaVanEmail", null);
                            QuavaVanLoginSession = prefs.GetString("QuavaVanLoginSession", null);
                        }

                        var cur_user = email;
                        var pushtoken = DeviceUtils.DeviceId(ctx);
                        var datenow = DateTime.Now;
                        string strdate = datenow.ToString("yyyy-MM-dd");

                        // The anonymous type's property names become the JSON keys, so renaming
                        // these locals changes the request body the server receives.
                        var jsonText = JsonConvert.SerializeObject(new
                        {
                            cur_user,
                            pushtoken,
                            QuavaVanLoginSession,
                        });

                        Android.Util.Log.Debug("MonoQuavaVan", "TeamStatusActivity::RequestUserGroups current user email: " + cur_user + " ");
                        Android.Util.Log.Debug("MonoQuavaVan", "TeamStatusActivity::RequestUserGroups current user device id: " + pushtoken + " ");
                        Android.Util.Log.Debug("MonoQuavaVan", "TeamStatusActivity::RequestUserGroups current date: " + strdate + " ");
                        // Logs only whether a session value exists, never the value itself.
                        Android.Util.Log.Debug("MonoQuavaVan", "TeamStatusActivity::RequestUserGroups current loginSession present: " + (!string.IsNullOrEmpty(QuavaVanLoginSession)).ToString() + " ");

                        var requestPost = WebRequest.CreateHttp(requestURI);
                        Android.Util.Log.Debug("MonoQuavaVan", "TeamStatusActivity::RequestUserGroups REQUEST URI: " + requestURI + " ");
                        requestPost.Method = "POST";
                        requestPost.ContentType = "application/json";
                        var buffer = Encoding.UTF8.GetBytes(jsonText);
                        Android.Util.Log.Debug("MonoQuavaVan", "TeamStatusActivity::RequestUserGroups send data json length : " + buffer.Length);
                        // ContentLength has to be set before the request stream is opened. It is
                        // the UTF-8 byte count, which is larger than the string length when the
                        // email contains non-ASCII characters.
                        requestPost.ContentLength = buffer.Length;
                        using var upOutStream = await requestPost.GetRequestStreamAsync();
                        await upOutStream.WriteAsync(buffer, 0, buffer.Length);

                        // HttpWebRequest throws WebException for failed HTTP statuses; that lands
                        // in the catch further down, which falls back to the stored rows.
                        using var response = await requestPost.GetResponseAsync();
                        using var sr = new StreamReader(response.GetResponseStream());
                        var result = await sr.ReadToEndAsync();
                        Android.Util.Log.Debug("MonoQuavaVan", "TeamStatusActivity::RequestUserGroups get response data json raw : " + result);
                        var jo = JObject.Parse(result);
                        // Success needs Status "1" and a non-empty GroupsInfo. A reply without
                        // Status throws on the ToString call and also ends in the database
                        // fallback.
                        if (jo.HasValues && jo["Status"].ToString().Equals("1"))
                        {
                            if (jo["MemberList"]["GroupsInfo"].HasValues)
                            {
                                hasData = true;
                                Android.Util.Log.Debug("MonoQuavaVan", "TeamStatusActivity::OnCreate has data");
                            }
                            else
                            {
                                hasData = false;
                                Android.Util.Log.Debug("MonoQuavaVan", "TeamStatusActivity::OnCreate has empty  list ");
                            }
                        }
                        else
                        {
                            hasData = false;
                            Android.Util.Log.Debug("MonoQuavaVan", "TeamStatusActivity::OnCreate has empty data");
                        }
                        if (hasData)
                        {
                            Android.Util.Log.Debug("MonoQuavaVan", "TeamStatusActivity:: hasData");
                            JArray jo_MemberList_Array = jo["MemberList"]["GroupsInfo"].Value<JArray>();
                            // TotalGroups and each group's TotalMembers are taken from the reply
                            // as given, not counted from the arrays.
                            totalTeamCount = int.Parse((jo["MemberList"]["TotalGroups"]).ToString());
                            List<TeamList> serverTeamList = new List<TeamList>();//all members from the server, used to find rows to delete from local sqlite
                            // One pass per group. Only the first five groups record a member
                            // count, matching the five team slots.
                            for (int i = 0; i < jo_MemberList_Array.Count; i++)
                            {
                                // Per-group flag. The test below compares TeamId, which is the
                                // same for every member of the group, so once any stored row has
                                // this team id, every member of the group is treated as already
                                // stored.
                                bool hasAlready = false;
                                if (i == 0)
                                {
                                    totalTeam_1_Count = int.Parse((jo_MemberList_Array[i]["TotalMembers"]).ToString());
                                }
                                else if (i == 1)
                                {
                                    totalTeam_2_Count = int.Parse((jo_MemberList_Array[i]["TotalMembers"]).ToString());
                                }
                                else if (i == 2)
                                {
                                    totalTeam_3_Count = int.Parse((jo_MemberList_Array[i]["TotalMembers"]).ToString());
                                }
                                else if (i == 3)
                                {
                                    totalTeam_4_Count = int.Parse((jo_MemberList_Array[i]["TotalMembers"]).ToString());
                                }
                                else if (i == 4)
                                {
                                    totalTeam_5_Count = int.Parse((jo_MemberList_Array[i]["TotalMembers"]).ToString());
                                }
                                String TeamId_local = "";
                                String TeamName_local = "";
                                TeamId_local = (jo_MemberList_Array[i]["GroupID"]).ToString();
                                TeamName_local = (jo_MemberList_Array[i]["GroupName"]).ToString();

                                JArray members_array = jo_MemberList_Array[i]["Members"].Value<JArray>();
                                foreach (var members in members_array)
                                {//get all row from groupid currently for loop is getting the groups
                                    string user_email_plus_team_id = "";
                                    string memberEmail = "";
                                    string userName = "";
                                    bool showWithin = true;//by default all is true
                                    string UserStatus = "";
                                    string JobStatus = "";
                                    string UserLatestLat = "";
                                    string UserLatestLng = "";
                                    string UserJobCount = "";
                                    string CompanyName = "";
                                    string PhoneNum = "";
                                    memberEmail = (members["EmailAddress"]).ToString();
                                    user_email_plus_team_id = (members["EmailAddress"]).ToString() + "_" + TeamId_local;
                                    userName = (members["UserName"]).ToString();
                                    UserStatus = (members["CurrentUserStatus"]).ToString();
                                    JobStatus = (members["CurrentJobStatus"]).ToString();
                                    try
                                    {
                                        // CurrentLocation is re-parsed from its text to tell a
                                        // single object from an array. A missing, null or
                                        // malformed value throws here and ends in the "0.0"
                                        // fallback below.
                                        JToken jobj = JToken.Parse((members["CurrentLocation"]).ToString());  // this will parse any string
                                        if (jobj is JArray)
                                        {
                                            try
                                            {
                                                JArray currentLocation_Array = members["CurrentLocation"].Value<JArray>();
                                                var n = currentLocation_Array.Count;
                                                string latest_ts = "";
                                                // Keeps the entry with the latest TS. The first
                                                // entry seeds the values, and a later entry replaces
                                                // them only when its time is strictly later. With TS
                                                // values 10:00, 10:05 and 10:03, the 10:05
                                                // coordinates win; on a tie the earlier entry stays.
                                                foreach (var curr_location in currentLocation_Array)
                                                {
                                                    JObject joLocation = (JObject)curr_location;
                                                    if (string.IsNullOrEmpty(latest_ts))
                                                    {
                                                        latest_ts = (joLocation["TS"]).ToString();
                                                        UserLatestLat = (joLocation["Lat"]).ToString();
                                                        UserLatestLng = (joLocation["Lon"]).ToString();
                                                    }
                                                    else
                                                    {
                                                        // DateTime.Parse uses the current culture. An
                                                        // unparsable TS throws into the inner catch, which
                                                        // keeps whatever coordinates were chosen before it.
                                                        DateTime one = DateTime.Parse((joLocation["TS"]).ToString());
                                                        DateTime two = DateTime.Parse(latest_ts);
                                                        if (one > two)
                                                        {
                                                            latest_ts = (joLocation["TS"]).ToString();
                                                            UserLatestLat = (joLocation["Lat"]).ToString();
                                                            UserLatestLng = (joLocation["Lon"]).ToString();
                                                        }
                                                    }
                                                }
                                            }
                                            catch (Exception e)
                                            {
                                                Console.WriteLine("Parse current location exception : " + e.Message);
                                                Android.Util.Log.Error("Monovep", "Parse current location exception : " + e.Message);
                                            }
                                        }
                                        else if (jobj is JObject)
                                        {
                                            // A single location object supplies Lat and Lon
                                            // directly.
                                            JObject currentLocation_self = JObject.Parse((members["CurrentLocation"]).ToString());

                                            UserLatestLat = (currentLocation_self["Lat"]).ToString();
                                            UserLatestLng = (currentLocation_self["Lon"]).ToString();
                                        }
                                    }
                                    catch (Exception e)
                                    {//prevent null exception
                                        Console.WriteLine("Parse current location exception : " + e.Message);
                                        Android.Util.Log.Error("Monovep", "Parse current location exception : " + e.Message);
                                        // Coordinates fall back to "0.0" so that the double.Parse
                                        // calls in sortTeamList still succeed for this member.
                                        UserLatestLat = "0.0";
                                        UserLatestLng = "0.0";
                                    }

                                    UserJobCount = (members["TotalRemainingJobs"]).ToString();
                                    CompanyName = (members["CompanyName"]).ToString();
                                    PhoneNum = (members["PhoneNumber"]).ToString();
                                    // showWithin is passed as true for every member.
                                    TeamList jolInner = new TeamList(user_email_plus_team_id, memberEmail, userName, showWithin, TeamId_local, UserStatus, JobStatus, UserLatestLat,
                                            UserLatestLng, UserJobCount, CompanyName, PhoneNum, TeamName_local);
                                    // Every parsed member goes into serverTeamList, whether it
                                    // will be updated or inserted, so the deletion pass compares
                                    // against the whole reply.
                                    serverTeamList.Add(jolInner);

                                    // Each stored row with this team id triggers an update with
                                    // the new member row. A team with three stored rows therefore
                                    // causes three update calls for every member of that team in
                                    // the reply.
                                    foreach (TeamList item in offlineTeamList)
                                    {
                                        if (TeamId_local.Equals(item.TeamId))
                                        {
                                            hasAlready = true;
                                            await DbUtils.UpdateTeamListToDbNoAsync_m(jolInner, ctx);
                                        }
                                    }
                                    // Members of a team id not yet stored are queued and inserted
                                    // after the deletion pass.
                                    if (!hasAlready)
                                    {
                                        //if arr_template doesnt have the item then only add to it
                                        NewTeamArray.Add(jolInner);
                                    }
                                }
                            }
                            //removing
                            foreach (TeamList item in offlineTeamList)
                            {//if a local sqlite item no longer exists in the server result then delete it
                                // A stored row survives only if some member in the reply has the
                                // same email-and-team key. For example, a member moved from team 7
                                // to team 9 loses the "_7" row, and gains a "_9" row only if team
                                // 9 is not yet stored.
                                bool existInServerList = false;
                                foreach (TeamList serverItem in serverTeamList)
                                {
                                    if (item.UserEmailPlusTeamId.Equals(serverItem.UserEmailPlusTeamId))
                                    {
                                        existInServerList = true;
                                    }
                                }
                                // Local rows whose member and team no longer appear in the server
                                // reply are deleted.
                                if (!existInServerList)
                                {//not exist
                                    await DbUtils.DeleteTeamList_m(item.UserEmailPlusTeamId, ctx);
                                    System.Console.WriteLine("TeamStatusActivity", "Sync Local Team DeleteTeamList_m " + item.UserEmailPlusTeamId);
                                }
                            }

                            // Insertion runs after deletion, so a queued row cannot be removed by
                            // the deletion pass of the same sync.
                            if (NewTeamArray.Count > 0)
                            {
                                foreach (TeamList newItem in NewTeamArray)
                                {
                                    await DbUtils.InsertTeamListToDbAsync_m(newItem, ctx);
                                }
                            }
                            Android.Util.Log.Debug("MonoQuavaVan", "TeamStatusActivity:: after  foreach (var v in jo['JobTrackList'])");
                            // The list shown is read back from the database rather than built from
                            // the reply, so it reflects what the update, delete and insert calls
                            // actually stored.
                            TeamAllList = await DbUtils.GetAllTeamList_m(ctx);
                            // Only this path hides the progress bar here; the other outcomes leave
                            // that to loadTeamList.
                            hideProgress();
                        }
                        else
                        {
                            // Status other than "1", or an empty group list: the stored rows are
                            // shown unchanged and nothing is deleted.
                            TeamAllList = await DbUtils.GetAllTeamList_m(ctx);
                        }
                    }
                    catch (Exception e)
                    {
                        // Any failure in the request, the parsing or the database sync falls back
                        // to the stored rows.
                        TeamAllList = await DbUtils.GetAllTeamList_m(ctx);
                        System.Console.WriteLine("ViewTeamLoc:: getteamlist error: " + e.Message);
                        Android.Util.Log.Debug("MonoQuavaVan", "TeamStatusActivity:: getteamlist error: " + e.Message);
                    }
                    // teamIdList is rebuilt only when rows exist. With none, the method returns
                    // false and the previous teamIdList stays as it was.
                    if (TeamAllList != null && TeamAllList.Count > 0)
                    {
                        //one entry per team, a member can belong to more than one team
                        teamIdList = new List<string>();
                        foreach (var item in TeamAllList)
                        {
                            // Key format "TeamId|TeamName": bindView compares rows against these
                            // strings and ShowInfoDialog_msg splits them on '|'. Rows from teams
                            // 7, 9 and 7, in that order, give ["7|North", "9|South"] after
                            // duplicates are removed.
                            teamIdList.Add(item.TeamId + "|" + item.TeamName);
                        }
                        teamIdList = RemoveDuplicates(teamIdList);
                        return true;
                    }
                    return false;
                }
                else
                {
                    // Offline: stored rows only, with teamIdList built the same way as in the
                    // online branch.
                    TeamAllList = await DbUtils.GetAllTeamList_m(ctx);
                    if (TeamAllList != null && TeamAllList.Count > 0)
                    {
                        //one entry per team, a member can belong to more than one team
                        teamIdList = new List<string>();
                        foreach (var item in TeamAllList)
                        {
                            teamIdList.Add(item.TeamId + "|" + item.TeamName);
                        }
                        teamIdList = RemoveDuplicates(teamIdList);
                        return true;
                    }
                    else
                    {
                        // Only the offline path writes this message to the title;
                        // set_final_track_settings overwrites the title on the next load.
                        txt_teamStatustitle.Text = "Team list are not available, please check internet and try again";
                    }
                    return false;
                }
            }
            catch (Exception e)
            {
                // Outer catch, reached for example when reading the stored rows fails before the
                // request.
                Android.Util.Log.Debug("MonoQuavavan", "TeamStatusActivity:   grab team data exception : " + e);
                return false;
            }
        }

        /// <summary>
        /// Picker listener. It saves the new index, makes its metre value the current limit,
        /// redraws the custom circle in custom mode, and reloads the list with the keyword cleared.
        /// </summary>
        public async void OnValueChange(NumberPicker picker, int oldVal, int newVal)
        {
            int index = picker.Value;
            selectedMaxDistanceIndex = index.ToString();

            // Index to metres: index 3 gives 10000, and index 8 ("Anywhere") gives 0.
            filterNumberPickerValue = distanceMetre_double[index];

            // The circle is only redrawn in custom mode; other modes leave the map as it is.
            if (chk_trackCustomLocation_flag)
            {
                double selectedRadius = getSelectedRadius(selectedMaxDistanceIndex);
                // A zero radius (index 8) removes the old circle and zooms to level 14 around the
                // marker instead.
                if (selectedRadius != 0)
                {
                    DrawCircle(latLngSource, selectedRadius, true);
                }
                else
                {
                    if (circle != null)
                    {
                        circle.Remove();
                    }
                    CameraUpdate zoom = CameraUpdateFactory.NewLatLngZoom(latLngSource, 14);
                    map_view.AnimateCamera(zoom);
                }
            }

            // Saved before checkData, because checkData reloads selectedMaxDistanceIndex from
            // preferences and would otherwise bring back the previous index.
            using (ISharedPreferences settings = PreferenceManager.GetDefaultSharedPreferences(this))
            {
                using (ISharedPreferencesEditor editor = settings.Edit())
                {
                    editor.PutString("QuavaVanSetLocationDistanceInKm", selectedMaxDistanceIndex);
                    editor.Apply();
                }
            }

            // The keyword is cleared, but bindView reloads the saved keyword when the filter
            // switch is on, so a switched-on filter still applies.
            searchKeyWords = "";
            // Provisional value; set_final_track_settings recomputes it from the saved index after
            // checkData.
            final_track_distance_in_meter = filterNumberPickerValue;
            bool chkBool = await checkData();
            if (chkBool)
            {
                chkBool = await set_final_track_settings(this);
            }
            if (chkBool)
            {
                _progress.Visibility = ViewStates.Gone;
                // The reload sets the title and rebuilds all five lists.
                await loadTeamList();
            }

            // The toast reports both the index and its label, for example "you picked 2 : Within 5
            // km".
            ToastUtils.show(this, "you picked " + index.ToString() + " : " + distance_data[index], ToastLength.Long);
        }

        //-----filter window popup--
        public void ShowFilterDialog(Context ctx)
        {
            // Builds the keyword dialog. The suggestions come from the loaded members, the text is
            // prefilled with the saved keyword when the filter switch is on, and the two buttons
            // clear or save the keyword and reload the team lists.
            View view = (((LayoutInflater)Application.Context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.FilterWindow, null));
            LinearLayout Loadinglayout = view.FindViewById<LinearLayout>(Resource.Id.confirmlayout);
            Loadinglayout.Visibility = ViewStates.Visible;
            var autoComplete1 = view.FindViewById<AutoCompleteTextView>(Resource.Id.txt_filter);
            //list of autocomplete filter text
            List<string> searchList = new List<string>();
            // Seven suggestions per member: company, name, email, phone, team name, and the job
            // and user status labels. The status labels are the same text that sortTeamList
            // searches, so picking "Idle" filters to idle members.
            if (TeamAllList != null && TeamAllList.Count > 0)
            {
                foreach (var item in TeamAllList)
                {
                    searchList.Add(item.CompanyName);
                    searchList.Add(item.UserName);
                    searchList.Add(item.EmailAddress);
                    searchList.Add(item.PhoneNum);
                    searchList.Add(item.TeamName);
                    searchList.Add(getJobStatusByCode(item.JobStatus));
                    searchList.Add(getUserStatusByCode(item.UserStatus));
                }
            }
            // Duplicates are removed, keeping the first-seen order. With no members loaded the
            // list is empty and the box offers no suggestions.
            searchList = RemoveDuplicates(searchList);
            string[] list = searchList.ToArray();
            var adapter = new ArrayAdapter<string>(this, Resource.Layout.support_simple_spinner_dropdown_item, list);
            autoComplete1.Adapter = adapter;
            //------------

            if (chk_search_filter != null && chk_search_filter.Checked)
            {
                // Prefills the box with the saved keyword when the switch is on, so the dialog
                // opens showing the active filter.
                using (ISharedPreferences settings = PreferenceManager.GetDefaultSharedPreferences(this))
                {
                    searchKeyWords = settings.GetString("QuavaVanSetLocateTeamSearchKeyWords", "");
                }
                autoComplete1.Text = searchKeyWords;
            }

            Button btn_apply_filter = view.FindViewById<Button>(Resource.Id.btn_filter);
            Button btn_exit_filter = view.FindViewById<Button>(Resource.Id.btn_exit_filter);
            // Dialog without a title on a transparent window. A touch outside dismisses it without
            // changing the keyword.
            Android.App.AlertDialog builder = new Android.App.AlertDialog.Builder(ctx, Android.App.AlertDialog.ThemeDeviceDefaultLight).Create();
            builder.RequestWindowFeature((int)WindowFeatures.NoTitle);
            builder.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));
            builder.Window.Attributes.Gravity = GravityFlags.Center;
            builder.SetView(view);
            builder.SetCanceledOnTouchOutside(true);
            builder.Show();

            // Exit clears the keyword. If the switch is on, turning it off fires CheckedChange,
            // which reloads; otherwise this handler reloads itself.
            btn_exit_filter.Click += async delegate
            {
                builder.Dismiss();
                searchKeyWords = "";
                if (chk_search_filter.Checked)
                {
                    chk_search_filter.Checked = false;
                }
                else
                {
                    txt_teamLocateFilter.Text = "Filter:";
                    bool chkBool = await checkData();
                    if (chkBool)
                    {
                        // Set after checkData, so set_final_track_settings treats this load as
                        // anywhere. The index is not saved, so the next checkData restores the
                        // stored one.
                        selectedMaxDistanceIndex = "8";
                        bool chkBoo1 = await set_final_track_settings(ctx);
                        if (chkBoo1)
                        {
                            await loadTeamList();
                        }
                    }
                }
            };
            // Apply saves the typed text as the keyword and reloads. If the switch is off, it
            // switches the filter on instead, and the reload happens through CheckedChange.
            btn_apply_filter.Click += async delegate
            {//save the keyword and reload the filtered list
                showProgress();
                searchKeyWords = autoComplete1.Text;
                using (ISharedPreferences settings = PreferenceManager.GetDefaultSharedPreferences(this))
                {
                    using (ISharedPreferencesEditor editor = settings.Edit())
                    {
                        // Saved before the reload, because bindView and the CheckedChange handler
                        // both read the keyword back from preferences when the switch is on.
                        editor.PutString("QuavaVanSetLocateTeamSearchKeyWords", searchKeyWords);
                        editor.Apply();
                    }
                }
                main_team_top_bar_filter.Visibility = ViewStates.Visible;
                if (chk_search_filter.Checked)
                {
                    // The bar shows the applied keyword, for example "Filter: idle".
                    txt_teamLocateFilter.Text = "Filter: " + searchKeyWords;

                    bool chkBool = await checkData();
                    if (chkBool)
                    {
                        chkBool = await set_final_track_settings(this);
                    }
                    if (chkBool)
                    {
                        await loadTeamList();
                    }
                }
                else
                {
                    // Turning the switch on fires CheckedChange, which reads the keyword saved
                    // just above and reloads.
                    chk_search_filter.Checked = true;
                }
                // On the checked path these run after the awaited reload. On the other path the
                // CheckedChange handler returns at its first await, so these can run before its
                // reload finishes.
                builder.Dismiss();
                hideProgress();
            };
        }

        /// <summary>
        /// Shows a one-button message dialog that a touch outside cannot dismiss. With isExit, OK
        /// also runs the base back-press, which skips this class's OnBackPressed override.
        /// </summary>
        public void ShowCustomDialog_msg(string message, Context ctx, bool isExit)
        {
            View view = (((LayoutInflater)Application.Context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.ConfirmWindow_, null));
            RelativeLayout Loadinglayout = view.FindViewById<RelativeLayout>(Resource.Id.mylayout_confirm);
            Loadinglayout.Visibility = ViewStates.Visible;
            TextView txt1 = view.FindViewById<TextView>(Resource.Id.txt_dialog);
            txt1.Text = message;
            Button ok = view.FindViewById<Button>(Resource.Id.btn_confirm_ok);
            Android.App.AlertDialog builder = new Android.App.AlertDialog.Builder(ctx, Android.App.AlertDialog.ThemeDeviceDefaultLight).Create();
            builder.RequestWindowFeature((int)WindowFeatures.NoTitle);
            builder.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));
            builder.Window.Attributes.Gravity = GravityFlags.Center;
            builder.SetView(view);
            builder.SetCanceledOnTouchOutside(false);
            builder.Show();
            ok.Click += delegate
            {
                builder.Dismiss();
                if (isExit)
                {
                    base.OnBackPressed();
                }
            };
        }

        /// <summary>
        /// Maps a user status code to its label. Any value other than "0" or "1", including null,
        /// gives "Unknown". sortTeamList and the filter suggestions use these labels.
        /// </summary>
        public String getUserStatusByCode(String statusCode)
        {
            switch (statusCode)
            {
                case "0":
                    return "Logged Out";
                case "1":
                    return "Logged In";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Maps a job status code to its label: "3" gives "N/A" and anything else "Unknown".
        /// sortTeamList groups by the raw codes "0" to "3", so a member with any other code appears
        /// in no list.
        /// </summary>
        public String getJobStatusByCode(String statusCode)
        {
            switch (statusCode)
            {
                case "0":
                    return "Idle";
                case "1":
                    return "Enroute";
                case "2":
                    return "OnJob";
                case "3":
                    return "N/A";
                default:
                    return "Unknown";
            }
        }

        //------------
        public async Task<bool> loadTeamList()
        {
            // Loads members, then binds the lists, and returns true only when at least one of the
            // five team lists has rows. Each failure level sets its own empty message: no members
            // at all, bindView refusing, or nothing passing the filters.
            if (await grabData(this))
            {
                if (bindView())
                {
                    // bindView can succeed while every list is filtered to empty, for example when
                    // no member is within 1 km; that case gets its own message.
                    if ((team_1 == null || team_1.Count == 0) && (team_2 == null || team_2.Count == 0) && (team_3 == null || team_3.Count == 0)
                       && (team_4 == null || team_4.Count == 0) && (team_5 == null || team_5.Count == 0))
                    {
                        btn_view_all.Visibility = ViewStates.Gone;
                        default_job_layout.Visibility = ViewStates.Visible;
                        txt_default.Text = "There are no team members are within the searched criteria";
                        hideProgress();
                        return false;
                    }
                    // btn_view_all is hidden on every path, including success.
                    btn_view_all.Visibility = ViewStates.Gone;
                    default_job_layout.Visibility = ViewStates.Gone;
                    hideProgress();
                    return true;
                }
                else
                {
                    btn_view_all.Visibility = ViewStates.Gone;
                    default_job_layout.Visibility = ViewStates.Visible;
                    txt_default.Text = "There are no team members in the searched criteria...";
                }
            }
            else
            {
                btn_view_all.Visibility = ViewStates.Gone;
                default_job_layout.Visibility = ViewStates.Visible;
                txt_default.Text = "You have no team members";
            }
            hideProgress();
            return false;
        }

        /// <summary>
        /// Splits TeamAllList into the five team buckets, filters and orders each with
        /// sortTeamList, and attaches a fresh adapter to each non-empty list. It returns false only
        /// when there are no members or no team ids, and true even when every list is filtered to
        /// empty.
        /// </summary>
        public bool bindView()
        {
            // With the switch on, the saved keyword replaces whatever searchKeyWords held, so
            // callers that cleared it still filter by the saved text.
            if (chk_search_filter != null && chk_search_filter.Checked)
            {
                using (ISharedPreferences settings = PreferenceManager.GetDefaultSharedPreferences(this))
                {
                    searchKeyWords = settings.GetString("QuavaVanSetLocateTeamSearchKeyWords", "");
                }
            }
            // Always exactly five buckets, so indexing Allteam[0] to Allteam[4] below stays in
            // range.
            Allteam = new List<List<TeamList>>();
            Allteam.Add(new List<TeamList>());
            Allteam.Add(new List<TeamList>());
            Allteam.Add(new List<TeamList>());
            Allteam.Add(new List<TeamList>());
            Allteam.Add(new List<TeamList>());
            // Both early exits clear the keyword and show a toast; loadTeamList then shows the
            // empty panel.
            if (TeamAllList == null || TeamAllList.Count == 0)
            {
                searchKeyWords = "";
                ToastUtils.show(this, "There are no team members are within the searched criteria", ToastLength.Long);
                return false;
            }
            if (teamIdList == null || teamIdList.Count == 0)
            {
                searchKeyWords = "";
                ToastUtils.show(this, "There are no team members are within the searched criteria", ToastLength.Long);
                return false;
            }

            // Bucket i takes every row whose "TeamId|TeamName" equals teamIdList[i]. With three
            // team ids, buckets 3 and 4 stay empty and their frames are hidden below; a sixth team
            // id is never read.
            for (int i = 0; i < teamIdList.Count && i < Allteam.Count; i++)
            {
                foreach (TeamList item in TeamAllList)
                {
                    if ((item.TeamId + "|" + item.TeamName).Equals(teamIdList[i]))
                    {
                        Allteam[i].Add(item);
                    }
                }
            }

            if (Allteam.Count < 5)
            {
                for (int i = Allteam.Count; i < 5; i++)
                {
                    Allteam.Add(null);
                }
            }
            //to get the recyclerview
            //team 1
            teamListitems_1 = new JobListAdapter<TeamList>();
            // Team slot 1. An empty bucket yields an empty list, so sortTeamList always receives a
            // non-null list.
            team_1 = new List<TeamList>();
            if (Allteam[0] != null && Allteam[0].Count > 0)
            {
                team_1 = Allteam[0];
            }
            // The keyword and the current metre limit are applied here; each slot repeats the same
            // call.
            team_1 = sortTeamList(team_1, searchKeyWords, final_track_distance_in_meter);

            foreach (TeamList item in team_1)
            {
                teamListitems_1.Add(item);
            }
            // Only a non-empty list gets a new layout manager and adapter; an empty one just has
            // its frame and expand button hidden.
            if (teamListitems_1.Count > 0)
            {
                framelayout_1.Visibility = ViewStates.Visible;
                recyclerview_layoutmanger_1 = new LinearLayoutManager(this, LinearLayoutManager.Vertical, false);
                recyclerview_1.SetLayoutManager(recyclerview_layoutmanger_1);
                // A new RecyclerAdapter wraps the freshly built collection and replaces the
                // adapter from the previous load.
                recyclerview_adapter_1 = new RecyclerAdapter(teamListitems_1);
                recyclerview_1.SetAdapter(recyclerview_adapter_1);
                recyclerview_1.HasFixedSize = true;
                // Keeps up to 20 off-screen rows cached, so short lists scroll back without
                // rebinding.
                recyclerview_1.SetItemViewCacheSize(20);
                recyclerview_1.DrawingCacheEnabled = true;
                recyclerview_1.DrawingCacheQuality = DrawingCacheQuality.High;
                recyclerview_1.VerticalScrollBarEnabled = true;
                recyclerview_1.ScrollbarFadingEnabled = false;
                DisplayMetrics metrics = new DisplayMetrics();
                framelayout_1.Display.GetMetrics(metrics);

                // Three rows or fewer: wrap-content height and no expand button. More rows: the
                // frame is capped at 350 pixels and the button is shown with the down arrow, so 4
                // rows give a 350-pixel frame.
                if (teamListitems_1.Count <= 3)
                {
                    btn_arrow_expand_team_1.SetImageResource(Resource.Drawable.ic_arrow_down);
                    btn_arrow_expand_team_1.Visibility = ViewStates.Gone;
                    framelayout_1.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                }
                else
                {//more than 3 , set amximum stuff 
                    btn_arrow_expand_team_1.SetImageResource(Resource.Drawable.ic_arrow_down);
                    btn_arrow_expand_team_1.Visibility = ViewStates.Visible;
                    framelayout_1.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 350);
                }
            }
            else
            {
                btn_arrow_expand_team_1.SetImageResource(Resource.Drawable.ic_arrow_down);
                btn_arrow_expand_team_1.Visibility = ViewStates.Gone;
                framelayout_1.Visibility = ViewStates.Gone;
            }


            //TEAM 2
            teamListitems_2 = new JobListAdapter<TeamList>();
            // Slot 2 repeats the slot 1 steps with Allteam[1] and the _2 views.
            team_2 = new List<TeamList>();
            if (Allteam[1] != null && Allteam[1].Count > 0)
            {
                team_2 = Allteam[1];
            }
            team_2 = sortTeamList(team_2, searchKeyWords, final_track_distance_in_meter);
            foreach (TeamList item in team_2)
            {
                teamListitems_2.Add(item);
            }
            if (teamListitems_2.Count > 0)
            {
                framelayout_2.Visibility = ViewStates.Visible;
                recyclerview_layoutmanger_2 = new LinearLayoutManager(this, LinearLayoutManager.Vertical, false);
                recyclerview_2.SetLayoutManager(recyclerview_layoutmanger_2);
                recyclerview_adapter_2 = new RecyclerAdapter(teamListitems_2);
                recyclerview_2.SetAdapter(recyclerview_adapter_2);
                recyclerview_2.HasFixedSize = true;
                recyclerview_2.SetItemViewCacheSize(20);
                recyclerview_2.DrawingCacheEnabled = true;
                recyclerview_2.DrawingCacheQuality = DrawingCacheQuality.High;
                recyclerview_2.VerticalScrollBarEnabled = true;
                recyclerview_2.ScrollbarFadingEnabled = false;
                DisplayMetrics metrics = new DisplayMetrics();
                framelayout_2.Display.GetMetrics(metrics);

                if (teamListitems_2.Count <= 3)
                {
                    btn_arrow_expand_team_2.SetImageResource(Resource.Drawable.ic_arrow_down);
                    framelayout_2.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                    btn_arrow_expand_team_2.Visibility = ViewStates.Gone;
                }
                else
                {//more than 3 , set amximum stuff 
                    btn_arrow_expand_team_2.SetImageResource(Resource.Drawable.ic_arrow_down);
                    framelayout_2.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 350);
                    btn_arrow_expand_team_2.Visibility = ViewStates.Visible;
                }
            }
            else
            {
                framelayout_2.Visibility = ViewStates.Gone;
                btn_arrow_expand_team_2.Visibility = ViewStates.Gone;
                btn_arrow_expand_team_2.SetImageResource(Resource.Drawable.ic_arrow_down);
            }

            //team 3
            teamListitems_3 = new JobListAdapter<TeamList>();
            // Slot 3, built from Allteam[2] in the same way.
            team_3 = new List<TeamList>();
            if (Allteam[2] != null && Allteam[2].Count > 0)
            {
                team_3 = Allteam[2];
            }
            team_3 = sortTeamList(team_3, searchKeyWords, final_track_distance_in_meter);
            foreach (TeamList item in team_3)
            {
                teamListitems_3.Add(item);
            }
            if (teamListitems_3.Count > 0)
            {
                framelayout_3.Visibility = ViewStates.Visible;
                recyclerview_layoutmanger_3 = new LinearLayoutManager(this, LinearLayoutManager.Vertical, false);
                recyclerview_3.SetLayoutManager(recyclerview_layoutmanger_3);
                recyclerview_adapter_3 = new RecyclerAdapter(teamListitems_3);
                recyclerview_3.SetAdapter(recyclerview_adapter_3);
                recyclerview_3.HasFixedSize = true;
                recyclerview_3.SetItemViewCacheSize(20);
                recyclerview_3.DrawingCacheEnabled = true;
                recyclerview_3.DrawingCacheQuality = DrawingCacheQuality.High;
                recyclerview_3.VerticalScrollBarEnabled = true;
                recyclerview_3.ScrollbarFadingEnabled = false;
                DisplayMetrics metrics = new DisplayMetrics();
                framelayout_3.Display.GetMetrics(metrics);

                if (teamListitems_3.Count <= 3)
                {
                    btn_arrow_expand_team_3.SetImageResource(Resource.Drawable.ic_arrow_down);
                    framelayout_3.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                    btn_arrow_expand_team_3.Visibility = ViewStates.Gone;
                }
                else
                {//more than 3 , set amximum stuff 
                    btn_arrow_expand_team_3.SetImageResource(Resource.Drawable.ic_arrow_down);
                    framelayout_3.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 350);
                    btn_arrow_expand_team_3.Visibility = ViewStates.Visible;
                }
            }
            else
            {
                framelayout_3.Visibility = ViewStates.Gone;
                btn_arrow_expand_team_3.Visibility = ViewStates.Gone;
                btn_arrow_expand_team_3.SetImageResource(Resource.Drawable.ic_arrow_down);
            }
            //team 4

            teamListitems_4 = new JobListAdapter<TeamList>();
            // Slot 4, built from Allteam[3] in the same way.
            team_4 = new List<TeamList>();
            if (Allteam[3] != null && Allteam[3].Count > 0)
            {
                team_4 = Allteam[3];
            }
            team_4 = sortTeamList(team_4, searchKeyWords, final_track_distance_in_meter);
            foreach (TeamList item in team_4)
            {
                teamListitems_4.Add(item);
            }
            if (teamListitems_4.Count > 0)
            {
                framelayout_4.Visibility = ViewStates.Visible;
                recyclerview_layoutmanger_4 = new LinearLayoutManager(this, LinearLayoutManager.Vertical, false);
                recyclerview_4.SetLayoutManager(recyclerview_layoutmanger_4);
                recyclerview_adapter_4 = new RecyclerAdapter(teamListitems_4);
                recyclerview_4.SetAdapter(recyclerview_adapter_4);
                recyclerview_4.HasFixedSize = true;
                recyclerview_4.SetItemViewCacheSize(20);
                recyclerview_4.DrawingCacheEnabled = true;
                recyclerview_4.DrawingCacheQuality = DrawingCacheQuality.High;
                recyclerview_4.VerticalScrollBarEnabled = true;
                recyclerview_4.ScrollbarFadingEnabled = false;
                DisplayMetrics metrics = new DisplayMetrics();
                framelayout_4.Display.GetMetrics(metrics);

                if (teamListitems_4.Count <= 3)
                {
                    btn_arrow_expand_team_4.SetImageResource(Resource.Drawable.ic_arrow_down);
                    framelayout_4.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                    btn_arrow_expand_team_4.Visibility = ViewStates.Gone;
                }
                else
                {//more than 3 , set amximum stuff 
                    btn_arrow_expand_team_4.SetImageResource(Resource.Drawable.ic_arrow_down);
                    framelayout_4.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 350);
                    btn_arrow_expand_team_4.Visibility = ViewStates.Visible;

                }
            }
            else
            {
                btn_arrow_expand_team_4.SetImageResource(Resource.Drawable.ic_arrow_down);
                btn_arrow_expand_team_4.Visibility = ViewStates.Gone;
                framelayout_4.Visibility = ViewStates.Gone;
            }

            //team 5
            teamListitems_5 = new JobListAdapter<TeamList>();
            // Slot 5, built from Allteam[4] in the same way.
            team_5 = new List<TeamList>();
            if (Allteam[4] != null && Allteam[4].Count > 0)
            {
                team_5 = Allteam[4];
            }
            team_5 = sortTeamList(team_5, searchKeyWords, final_track_distance_in_meter);
            foreach (TeamList item in team_5)
            {
                teamListitems_5.Add(item);
            }
            if (teamListitems_5.Count > 0)
            {
                framelayout_5.Visibility = ViewStates.Visible;
                recyclerview_layoutmanger_5 = new LinearLayoutManager(this, LinearLayoutManager.Vertical, false);
                recyclerview_5.SetLayoutManager(recyclerview_layoutmanger_5);
                recyclerview_adapter_5 = new RecyclerAdapter(teamListitems_5);
                recyclerview_5.SetAdapter(recyclerview_adapter_5);
                recyclerview_5.HasFixedSize = true;
                recyclerview_5.SetItemViewCacheSize(20);
                recyclerview_5.DrawingCacheEnabled = true;
                recyclerview_5.DrawingCacheQuality = DrawingCacheQuality.High;
                recyclerview_5.VerticalScrollBarEnabled = true;
                recyclerview_5.ScrollbarFadingEnabled = false;

                DisplayMetrics metrics = new DisplayMetrics();
                framelayout_5.Display.GetMetrics(metrics);

                if (teamListitems_5.Count <= 3)
                {
                    btn_arrow_expand_team_5.SetImageResource(Resource.Drawable.ic_arrow_down);
                    framelayout_5.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                    btn_arrow_expand_team_5.Visibility = ViewStates.Gone;
                }
                else
                {//more than 3 , set amximum stuff 
                    btn_arrow_expand_team_5.SetImageResource(Resource.Drawable.ic_arrow_down);
                    framelayout_5.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 350);
                    btn_arrow_expand_team_5.Visibility = ViewStates.Visible;
                }
            }
            else
            {
                btn_arrow_expand_team_5.SetImageResource(Resource.Drawable.ic_arrow_down);
                btn_arrow_expand_team_5.Visibility = ViewStates.Gone;

                framelayout_5.Visibility = ViewStates.Gone;
            }

            //end of changing list

            searchKeyWords = "";
            // The keyword was cleared just above, so the next caller must set it again or rely on
            // bindView reloading it when the switch is on.
            return true;
        }

        /// <summary>
        /// Returns the members of one team that pass the distance and keyword filters, ordered by
        /// job status group: idle, then enroute, on job and N/A. Idle members are ordered by name
        /// and the other groups by the JobCount text. The same filter body repeats in each of the
        /// four groups, so a change to the rules has to be made in all eight copies.
        /// </summary>
        public List<TeamList> sortTeamList(List<TeamList> listPassedIn, string keyword, double x_metre)
        {
            string strKeyWord_Temp = keyword;
            // Upper-cased once, so the text comparisons below only upper-case the member fields.
            // The keyword must not be null; callers pass "" for no keyword.
            strKeyWord_Temp = strKeyWord_Temp.ToUpper();
            List<TeamList> filteredMembers = new List<TeamList>();//to store the normal, sorted in teamid

            List<TeamList> Idle = new List<TeamList>(); //idle job
            List<TeamList> Enroute = new List<TeamList>(); //enroute job
            List<TeamList> OnJob = new List<TeamList>(); //onjob job
            List<TeamList> NA = new List<TeamList>(); //suspend job

            // Members whose JobStatus is not "0" to "3" fall into no group and are left out of the
            // result.
            foreach (TeamList item in listPassedIn)
            {
                if (item.JobStatus.Equals("0"))
                {
                    Idle.Add(item);
                }
                else if (item.JobStatus.Equals("1"))
                {
                    Enroute.Add(item);
                }
                else if (item.JobStatus.Equals("2"))
                {
                    OnJob.Add(item);
                }
                else if (item.JobStatus.Equals("3"))
                {
                    NA.Add(item);
                }
            }
            if (Idle.Count > 0)
            {
                // Idle members are ordered by UserName; the other groups order by JobCount, which
                // is compared as text.
                foreach (TeamList jol in Idle.OrderBy(s => s.UserName).ToList())
                {//PopulateListTeamMemeber
                    // The distance check runs only when the static limit is at least 1000, so the
                    // "Anywhere" value 0 skips it. The check reads the static
                    // final_track_distance_in_meter while the comparison uses x_metre; bindView
                    // passes the same value for both.
                    if (final_track_distance_in_meter >= 1000)
                    {
                        // Distance in metres from the member's last position to the search centre.
                        // With a 5000 limit, a member 4200 m away passes and one 6000 m away is
                        // dropped.
                        if (distanceBtw(double.Parse(jol.UserLatestLat), double.Parse(jol.UserLatestLng), final_track_lat, final_track_lng) <= x_metre)
                        {
                            // An empty keyword keeps every member that passed the distance check.
                            if (!string.IsNullOrEmpty(strKeyWord_Temp))
                            {
                                double d = 0;
                                // A keyword that parses as a number is matched against numeric
                                // fields. Longer than five characters with a '.', it is a
                                // coordinate fragment; longer than five without a '.', a phone
                                // fragment; five characters or fewer, it must equal JobCount
                                // exactly. So "2" matches a count of "2" but not "12".
                                if (double.TryParse(strKeyWord_Temp, out d))
                                {
                                    //is number , filter by number
                                    if (strKeyWord_Temp.Length > 5)
                                    {//latlng
                                        if (strKeyWord_Temp.Contains("."))
                                        {
                                            if (jol.UserLatestLat.Contains(strKeyWord_Temp) || jol.UserLatestLng.Contains(strKeyWord_Temp))
                                            {
                                                filteredMembers.Add(jol);
                                            }
                                        }
                                        else
                                        {
                                            // A plain substring match, so "5550123" matches a
                                            // stored number "+60 5550123".
                                            if (jol.PhoneNum.Contains(strKeyWord_Temp))
                                            {
                                                filteredMembers.Add(jol);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (jol.JobCount.Equals(strKeyWord_Temp))
                                        {
                                            filteredMembers.Add(jol);
                                        }
                                    }
                                }
                                else
                                {//if not number , filter by string
                                    // Non-numeric keywords match case-insensitively as substrings
                                    // of the company, email, job status label, user status label,
                                    // team name or user name; phone and coordinates are not
                                    // searched in this case.
                                    if (jol.CompanyName.ToUpper().Contains(strKeyWord_Temp) || jol.EmailAddress.ToUpper().Contains(strKeyWord_Temp)
                                        || getJobStatusByCode(jol.JobStatus).ToUpper().Contains(strKeyWord_Temp)
                                        || getUserStatusByCode(jol.UserStatus).ToUpper().Contains(strKeyWord_Temp)
                                        || jol.TeamName.ToUpper().Contains(strKeyWord_Temp) || jol.UserName.ToUpper().Contains(strKeyWord_Temp))
                                    {
                                        filteredMembers.Add(jol);
                                    }
                                }
                            }
                            else
                            {
                                filteredMembers.Add(jol);
                            }
                        }
                    }
                    else
                    {
                        // With no distance limit, the same keyword rules apply to every member of
                        // the group.
                        if (!string.IsNullOrEmpty(strKeyWord_Temp))
                        {
                            double d = 0;
                            if (double.TryParse(strKeyWord_Temp, out d))
                            {
                                //is number , filter by number
                                if (strKeyWord_Temp.Length > 5)
                                {//latlng
                                    if (strKeyWord_Temp.Contains("."))
                                    {
                                        if (jol.UserLatestLat.Contains(strKeyWord_Temp) || jol.UserLatestLng.Contains(strKeyWord_Temp))
                                        {
                                            filteredMembers.Add(jol);
                                        }
                                    }
                                    else
                                    {
                                        if (jol.PhoneNum.Contains(strKeyWord_Temp))
                                        {
                                            filteredMembers.Add(jol);
                                        }
                                    }
                                }
                                else
                                {
                                    if (jol.JobCount.Equals(strKeyWord_Temp))
                                    {
                                        filteredMembers.Add(jol);
                                    }
                                }
                            }
                            else
                            {//if not number , filter by string
                                if (jol.CompanyName.ToUpper().Contains(strKeyWord_Temp) || jol.EmailAddress.ToUpper().Contains(strKeyWord_Temp)
                                    || getJobStatusByCode(jol.JobStatus).ToUpper().Contains(strKeyWord_Temp)
                                    || getUserStatusByCode(jol.UserStatus).ToUpper().Contains(strKeyWord_Temp)
                                    || jol.TeamName.ToUpper().Contains(strKeyWord_Temp) || jol.UserName.ToUpper().Contains(strKeyWord_Temp))
                                {
                                    filteredMembers.Add(jol);
                                }
                            }
                        }
                        else
                        {
                            filteredMembers.Add(jol);
                        }
                    }
                }
            }
            // Enroute group: the same filters, with members ordered by the JobCount text.
            if (Enroute.Count > 0)
            {
                foreach (TeamList jol in Enroute.OrderBy(s => s.JobCount).ToList())
                {//PopulateListTeamMemeber
                    if (final_track_distance_in_meter >= 1000)
                    {
                        if (distanceBtw(double.Parse(jol.UserLatestLat), double.Parse(jol.UserLatestLng), final_track_lat, final_track_lng) <= x_metre)
                        {
                            if (!string.IsNullOrEmpty(strKeyWord_Temp))
                            {
                                double d = 0;
                                if (double.TryParse(strKeyWord_Temp, out d))
                                {
                                    //is number , filter by number
                                    if (strKeyWord_Temp.Length > 5)
                                    {//latlng
                                        if (strKeyWord_Temp.Contains("."))
                                        {
                                            if (jol.UserLatestLat.Contains(strKeyWord_Temp) || jol.UserLatestLng.Contains(strKeyWord_Temp))
                                            {
                                                filteredMembers.Add(jol);
                                            }
                                        }
                                        else
                                        {
                                            if (jol.PhoneNum.Contains(strKeyWord_Temp))
                                            {
                                                filteredMembers.Add(jol);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (jol.JobCount.Equals(strKeyWord_Temp))
                                        {
                                            filteredMembers.Add(jol);
                                        }
                                    }
                                }
                                else
                                {//if not number , filter by string
                                    if (jol.CompanyName.ToUpper().Contains(strKeyWord_Temp) || jol.EmailAddress.ToUpper().Contains(strKeyWord_Temp)
                                        || getJobStatusByCode(jol.JobStatus).ToUpper().Contains(strKeyWord_Temp)
                                        || getUserStatusByCode(jol.UserStatus).ToUpper().Contains(strKeyWord_Temp)
                                        || jol.TeamName.ToUpper().Contains(strKeyWord_Temp) || jol.UserName.ToUpper().Contains(strKeyWord_Temp))
                                    {
                                        filteredMembers.Add(jol);
                                    }
                                }
                            }
                            else
                            {
                                filteredMembers.Add(jol);
                            }
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(strKeyWord_Temp))
                        {
                            double d = 0;
                            if (double.TryParse(strKeyWord_Temp, out d))
                            {
                                //is number , filter by number
                                if (strKeyWord_Temp.Length > 5)
                                {//latlng
                                    if (strKeyWord_Temp.Contains("."))
                                    {
                                        if (jol.UserLatestLat.Contains(strKeyWord_Temp) || jol.UserLatestLng.Contains(strKeyWord_Temp))
                                        {
                                            filteredMembers.Add(jol);
                                        }
                                    }
                                    else
                                    {
                                        if (jol.PhoneNum.Contains(strKeyWord_Temp))
                                        {
                                            filteredMembers.Add(jol);
                                        }
                                    }
                                }
                                else
                                {
                                    if (jol.JobCount.Equals(strKeyWord_Temp))
                                    {
                                        filteredMembers.Add(jol);
                                    }
                                }
                            }
                            else
                            {//if not number , filter by string
                                if (jol.CompanyName.ToUpper().Contains(strKeyWord_Temp) || jol.EmailAddress.ToUpper().Contains(strKeyWord_Temp)
                                    || getJobStatusByCode(jol.JobStatus).ToUpper().Contains(strKeyWord_Temp)
                                    || getUserStatusByCode(jol.UserStatus).ToUpper().Contains(strKeyWord_Temp)
                                    || jol.TeamName.ToUpper().Contains(strKeyWord_Temp) || jol.UserName.ToUpper().Contains(strKeyWord_Temp))
                                {
                                    filteredMembers.Add(jol);
                                }
                            }
                        }
                        else
                        {
                            filteredMembers.Add(jol);
                        }
                    }
                }
            }
            // On-job group, with the same rules and ordering as enroute.
            if (OnJob.Count > 0)
            {
                foreach (TeamList jol in OnJob.OrderBy(s => s.JobCount).ToList())
                {//PopulateListTeamMemeber
                    if (final_track_distance_in_meter >= 1000)
                    {
                        if (distanceBtw(double.Parse(jol.UserLatestLat), double.Parse(jol.UserLatestLng), final_track_lat, final_track_lng) <= x_metre)
                        {
                            if (!string.IsNullOrEmpty(strKeyWord_Temp))
                            {
                                double d = 0;
                                if (double.TryParse(strKeyWord_Temp, out d))
                                {
                                    //is number , filter by number
                                    if (strKeyWord_Temp.Length > 5)
                                    {//latlng
                                        if (strKeyWord_Temp.Contains("."))
                                        {
                                            if (jol.UserLatestLat.Contains(strKeyWord_Temp) || jol.UserLatestLng.Contains(strKeyWord_Temp))
                                            {
                                                filteredMembers.Add(jol);
                                            }
                                        }
                                        else
                                        {
                                            if (jol.PhoneNum.Contains(strKeyWord_Temp))
                                            {
                                                filteredMembers.Add(jol);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (jol.JobCount.Equals(strKeyWord_Temp))
                                        {
                                            filteredMembers.Add(jol);
                                        }
                                    }
                                }
                                else
                                {//if not number , filter by string
                                    if (jol.CompanyName.ToUpper().Contains(strKeyWord_Temp) || jol.EmailAddress.ToUpper().Contains(strKeyWord_Temp)
                                        || getJobStatusByCode(jol.JobStatus).ToUpper().Contains(strKeyWord_Temp)
                                        || getUserStatusByCode(jol.UserStatus).ToUpper().Contains(strKeyWord_Temp)
                                        || jol.TeamName.ToUpper().Contains(strKeyWord_Temp) || jol.UserName.ToUpper().Contains(strKeyWord_Temp))
                                    {
                                        filteredMembers.Add(jol);
                                    }
                                }
                            }
                            else
                            {
                                filteredMembers.Add(jol);
                            }
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(strKeyWord_Temp))
                        {
                            double d = 0;
                            if (double.TryParse(strKeyWord_Temp, out d))
                            {
                                //is number , filter by number
                                if (strKeyWord_Temp.Length > 5)
                                {//latlng
                                    if (strKeyWord_Temp.Contains("."))
                                    {
                                        if (jol.UserLatestLat.Contains(strKeyWord_Temp) || jol.UserLatestLng.Contains(strKeyWord_Temp))
                                        {
                                            filteredMembers.Add(jol);
                                        }
                                    }
                                    else
                                    {
                                        if (jol.PhoneNum.Contains(strKeyWord_Temp))
                                        {
                                            filteredMembers.Add(jol);
                                        }
                                    }
                                }
                                else
                                {
                                    if (jol.JobCount.Equals(strKeyWord_Temp))
                                    {
                                        filteredMembers.Add(jol);
                                    }
                                }
                            }
                            else
                            {//if not number , filter by string
                                if (jol.CompanyName.ToUpper().Contains(strKeyWord_Temp) || jol.EmailAddress.ToUpper().Contains(strKeyWord_Temp)
                                    || getJobStatusByCode(jol.JobStatus).ToUpper().Contains(strKeyWord_Temp)
                                    || getUserStatusByCode(jol.UserStatus).ToUpper().Contains(strKeyWord_Temp)
                                    || jol.TeamName.ToUpper().Contains(strKeyWord_Temp) || jol.UserName.ToUpper().Contains(strKeyWord_Temp))
                                {
                                    filteredMembers.Add(jol);
                                }
                            }
                        }
                        else
                        {
                            filteredMembers.Add(jol);
                        }
                    }
                }
            }
            // N/A group, with the same rules and ordering.
            if (NA.Count > 0)
            {
                foreach (TeamList jol in NA.OrderBy(s => s.JobCount).ToList())
                {//PopulateListTeamMemeber
                    if (final_track_distance_in_meter >= 1000)
                    {
                        if (distanceBtw(double.Parse(jol.UserLatestLat), double.Parse(jol.UserLatestLng), final_track_lat, final_track_lng) <= x_metre)
                        {
                            if (!string.IsNullOrEmpty(strKeyWord_Temp))
                            {
                                double d = 0;
                                if (double.TryParse(strKeyWord_Temp, out d))
                                {
                                    //is number , filter by number
                                    if (strKeyWord_Temp.Length > 5)
                                    {//latlng
                                        if (strKeyWord_Temp.Contains("."))
                                        {
                                            if (jol.UserLatestLat.Contains(strKeyWord_Temp) || jol.UserLatestLng.Contains(strKeyWord_Temp))
                                            {
                                                filteredMembers.Add(jol);
                                            }
                                        }
                                        else
                                        {
                                            if (jol.PhoneNum.Contains(strKeyWord_Temp))
                                            {
                                                filteredMembers.Add(jol);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (jol.JobCount.Equals(strKeyWord_Temp))
                                        {
                                            filteredMembers.Add(jol);
                                        }
                                    }
                                }
                                else
                                {//if not number , filter by string
                                    if (jol.CompanyName.ToUpper().Contains(strKeyWord_Temp) || jol.EmailAddress.ToUpper().Contains(strKeyWord_Temp)
                                        || getJobStatusByCode(jol.JobStatus).ToUpper().Contains(strKeyWord_Temp)
                                        || getUserStatusByCode(jol.UserStatus).ToUpper().Contains(strKeyWord_Temp)
                                        || jol.TeamName.ToUpper().Contains(strKeyWord_Temp) || jol.UserName.ToUpper().Contains(strKeyWord_Temp))
                                    {
                                        filteredMembers.Add(jol);
                                    }
                                }
                            }
                            else
                            {
                                filteredMembers.Add(jol);
                            }
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(strKeyWord_Temp))
                        {
                            double d = 0;
                            if (double.TryParse(strKeyWord_Temp, out d))
                            {
                                //is number , filter by number
                                if (strKeyWord_Temp.Length > 5)
                                {//latlng
                                    if (strKeyWord_Temp.Contains("."))
                                    {
                                        if (jol.UserLatestLat.Contains(strKeyWord_Temp) || jol.UserLatestLng.Contains(strKeyWord_Temp))
                                        {
                                            filteredMembers.Add(jol);
                                        }
                                    }
                                    else
                                    {
                                        if (jol.PhoneNum.Contains(strKeyWord_Temp))
                                        {
                                            filteredMembers.Add(jol);
                                        }
                                    }
                                }
                                else
                                {
                                    if (jol.JobCount.Equals(strKeyWord_Temp))
                                    {
                                        filteredMembers.Add(jol);
                                    }
                                }
                            }
                            else
                            {//if not number , filter by string
                                if (jol.CompanyName.ToUpper().Contains(strKeyWord_Temp) || jol.EmailAddress.ToUpper().Contains(strKeyWord_Temp)
                                    || getJobStatusByCode(jol.JobStatus).ToUpper().Contains(strKeyWord_Temp)
                                    || getUserStatusByCode(jol.UserStatus).ToUpper().Contains(strKeyWord_Temp)
                                    || jol.TeamName.ToUpper().Contains(strKeyWord_Temp) || jol.UserName.ToUpper().Contains(strKeyWord_Temp))
                                {
                                    filteredMembers.Add(jol);
                                }
                            }
                        }
                        else
                        {
                            filteredMembers.Add(jol);
                        }
                    }
                }
            }
            // The group order above is the display order, so idle members always come first in a
            // team list.
            return filteredMembers;
        }

        /// <summary>
        /// Keeps the first occurrence of each string in its original order, so ["7|A", "9|B",
        /// "7|A"] becomes ["7|A", "9|B"]. Each Contains call scans the result so far, so the cost
        /// grows with the square of the list length.
        /// </summary>
        public static List<string> RemoveDuplicates(List<string> myList)
        {//to make every value in the list is unique
            List<string> returnList = new List<string>();
            foreach (var item in myList)
            {
                if (!returnList.Contains(item))
                {
                    returnList.Add(item);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Static, so the static assign-job dialog and the instance handlers share the one progress
        /// bar set in OnCreate.
        /// </summary>
        public static void showProgress() { _progress.Visibility = ViewStates.Visible; }

        public static void hideProgress() { _progress.Visibility = ViewStates.Gone; }

        /// <summary>
        /// Resolves the search centre and radius from the mode, distance index and assign-job
        /// context that checkData read. It also writes the title and parses the centre into
        /// final_track_lat and final_track_lng. It returns false, and callers skip the reload, when
        /// the centre text does not split into exactly two parts.
        /// </summary>
        public static async Task<bool> set_final_track_settings(Context ctx)
        { //change default map location
            // Latest stored track point, used when the in-memory point list is empty.
            GeoTrackTable geoTrackItem = await DbUtils.SelectLatestGeoTrackData(ctx);
            // Fixed fallback coordinates, used when neither the in-memory points nor the stored
            // point supply a position.
            double current_Lat = 3.047475, current_Long = 101.690602;
            // The newest in-memory point wins; otherwise the stored point is used if both of its
            // coordinates are non-zero.
            if (GeoLocationMonitoringServiceForCall._geoLocationDataPoints != null && GeoLocationMonitoringServiceForCall._geoLocationDataPoints.Count > 0)
            {
                //get recent lat lng or another set , overwrite the old value if something change
                current_Lat = GeoLocationMonitoringServiceForCall._geoLocationDataPoints[GeoLocationMonitoringServiceForCall._geoLocationDataPoints.Count - 1].Lat;
                current_Long = GeoLocationMonitoringServiceForCall._geoLocationDataPoints[GeoLocationMonitoringServiceForCall._geoLocationDataPoints.Count - 1].Lon;
            }
            else if (geoTrackItem.Lat != 0 && geoTrackItem.Lon != 0)
            {
                current_Lat = geoTrackItem.Lat;
                current_Long = geoTrackItem.Lon;
            }
            // Word used in the title. The "job" wording needs all four assign-job values;
            // otherwise the word follows the mode, and any unknown mode reads "my".
            string text_result = "my";
            if (directFromAssignJob.Equals("true") && !string.IsNullOrEmpty(directFromAssignJob_id) && !string.IsNullOrEmpty(directFromAssignJob_num) && !string.IsNullOrEmpty(directFromAssignJob_lat) && !string.IsNullOrEmpty(directFromAssignJob_lng))
            {
                text_result = "job";
            }
            else if (selectedLocationMode.Equals("0"))
            {
                text_result = "my";
            }
            else if (selectedLocationMode.Equals("1"))
            {
                text_result = "office";
            }
            else if (selectedLocationMode.Equals("2"))
            {
                text_result = "custom";
            }
            else
            {
                text_result = "my";
            }
            // Device-position mode. The centre is written in invariant culture, so a comma decimal
            // separator cannot break the later split on ','.
            if (selectedLocationMode.Equals("0"))
            {//mylocation
                //lat lng
                final_track_latlng = current_Lat.ToString(CultureInfo.InvariantCulture) + "," + current_Long.ToString(CultureInfo.InvariantCulture);
                // Indexes "0" to "7" map to 1 to 50 km as in distanceMetre_double, and anything
                // else, including "8", means anywhere with a distance of "0". For example, "4"
                // gives "My team within 20km from my location" and "20000".
                if (selectedMaxDistanceIndex.Equals("0"))
                {
                    txt_teamStatustitle.Text = "My team within 1km from " + text_result + " location";
                    final_track_distance = "1000";
                }
                else if (selectedMaxDistanceIndex.Equals("1"))
                {
                    txt_teamStatustitle.Text = "My team within 3km from " + text_result + " location";
                    final_track_distance = "3000";
                }
                else if (selectedMaxDistanceIndex.Equals("2"))
                {
                    txt_teamStatustitle.Text = "My team within 5km from " + text_result + " location";
                    final_track_distance = "5000";
                }
                else if (selectedMaxDistanceIndex.Equals("3"))
                {
                    txt_teamStatustitle.Text = "My team within 10km from " + text_result + " location";
                    final_track_distance = "10000";
                }
                else if (selectedMaxDistanceIndex.Equals("4"))
                {
                    txt_teamStatustitle.Text = "My team within 20km from " + text_result + " location";
                    final_track_distance = "20000";
                }
                else if (selectedMaxDistanceIndex.Equals("5"))
                {
                    txt_teamStatustitle.Text = "My team within 30km from " + text_result + " location";
                    final_track_distance = "30000";
                }
                else if (selectedMaxDistanceIndex.Equals("6"))
                {
                    txt_teamStatustitle.Text = "My team within 40km from " + text_result + " location";
                    final_track_distance = "40000";
                }
                else if (selectedMaxDistanceIndex.Equals("7"))
                {
                    txt_teamStatustitle.Text = "My team within 50km from " + text_result + " location";
                    final_track_distance = "50000";
                }
                else
                {
                    txt_teamStatustitle.Text = "My team located anywhere from " + text_result + " location";
                    final_track_distance = "0";
                }
            }
            else if (selectedLocationMode.Equals("1"))
            {//office
                // Office mode uses the stored clock-in point, else the clock-out point, else the
                // current position. The stored text is used as is, so it must already be in
                // "lat,lng" form.
                if (!string.IsNullOrEmpty(clockInLocationLatLng))
                {
                    final_track_latlng = clockInLocationLatLng;
                }
                else if (!string.IsNullOrEmpty(clockOutLocationLatLng))
                {
                    final_track_latlng = clockOutLocationLatLng;
                }
                else
                {
                    final_track_latlng = current_Lat.ToString(CultureInfo.InvariantCulture) + "," + current_Long.ToString(CultureInfo.InvariantCulture);
                }
                // Same index-to-distance table as the device-position branch.
                if (selectedMaxDistanceIndex.Equals("0"))
                {
                    txt_teamStatustitle.Text = "My team within 1km from " + text_result + " location";
                    final_track_distance = "1000";
                }
                else if (selectedMaxDistanceIndex.Equals("1"))
                {
                    txt_teamStatustitle.Text = "My team within 3km from " + text_result + " location";
                    final_track_distance = "3000";
                }
                else if (selectedMaxDistanceIndex.Equals("2"))
                {
                    txt_teamStatustitle.Text = "My team within 5km from " + text_result + " location";
                    final_track_distance = "5000";
                }
                else if (selectedMaxDistanceIndex.Equals("3"))
                {
                    txt_teamStatustitle.Text = "My team within 10km from " + text_result + " location";
                    final_track_distance = "10000";
                }
                else if (selectedMaxDistanceIndex.Equals("4"))
                {
                    txt_teamStatustitle.Text = "My team within 20km from " + text_result + " location";
                    final_track_distance = "20000";
                }
                else if (selectedMaxDistanceIndex.Equals("5"))
                {
                    txt_teamStatustitle.Text = "My team within 30km from " + text_result + " location";
                    final_track_distance = "30000";
                }
                else if (selectedMaxDistanceIndex.Equals("6"))
                {
                    txt_teamStatustitle.Text = "My team within 40km from " + text_result + " location";
                    final_track_distance = "40000";
                }
                else if (selectedMaxDistanceIndex.Equals("7"))
                {
                    txt_teamStatustitle.Text = "My team within 50km from " + text_result + " location";
                    final_track_distance = "50000";
                }
                else
                {
                    txt_teamStatustitle.Text = "My team located anywhere from " + text_result + " location";
                    final_track_distance = "0";
                }
            }
            else if (selectedLocationMode.Equals("2"))
            {//custom
                // Custom mode turns the stored "lat|lng" into "lat,lng", so "2.5|100.25" gives
                // "2.5,100.25"; with no stored point ("-1") the current position is used.
                if (!selectedCustomLatLng.Equals("-1"))
                {
                    String[] tmp = selectedCustomLatLng.Split('|');
                    final_track_latlng = tmp[0] + "," + tmp[1];
                }
                else
                {
                    final_track_latlng = current_Lat.ToString(CultureInfo.InvariantCulture) + "," + current_Long.ToString(CultureInfo.InvariantCulture);
                }
                // Same index-to-distance table again.
                if (selectedMaxDistanceIndex.Equals("0"))
                {
                    txt_teamStatustitle.Text = "My team within 1km from " + text_result + " location";
                    final_track_distance = "1000";
                }
                else if (selectedMaxDistanceIndex.Equals("1"))
                {
                    txt_teamStatustitle.Text = "My team within 3km from " + text_result + " location";
                    final_track_distance = "3000";
                }
                else if (selectedMaxDistanceIndex.Equals("2"))
                {
                    txt_teamStatustitle.Text = "My team within 5km from " + text_result + " location";
                    final_track_distance = "5000";
                }
                else if (selectedMaxDistanceIndex.Equals("3"))
                {
                    txt_teamStatustitle.Text = "My team within 10km from " + text_result + " location";
                    final_track_distance = "10000";
                }
                else if (selectedMaxDistanceIndex.Equals("4"))
                {
                    txt_teamStatustitle.Text = "My team within 20km from " + text_result + " location";
                    final_track_distance = "20000";
                }
                else if (selectedMaxDistanceIndex.Equals("5"))
                {
                    txt_teamStatustitle.Text = "My team within 30km from " + text_result + " location";
                    final_track_distance = "30000";
                }
                else if (selectedMaxDistanceIndex.Equals("6"))
                {
                    txt_teamStatustitle.Text = "My team within 40km from " + text_result + " location";
                    final_track_distance = "40000";
                }
                else if (selectedMaxDistanceIndex.Equals("7"))
                {
                    txt_teamStatustitle.Text = "My team within 50km from " + text_result + " location";
                    final_track_distance = "50000";
                }
                else
                {
                    txt_teamStatustitle.Text = "My team located anywhere from " + text_result + " location";
                    final_track_distance = "0";
                }
            }
            else
            {
                // Unknown mode: anywhere around the current position, with the title marked
                // Default.
                txt_teamStatustitle.Text = "Default: My team located anywhere from " + text_result + " location";
                final_track_latlng = current_Lat.ToString(CultureInfo.InvariantCulture) + "," + current_Long.ToString(CultureInfo.InvariantCulture);
                final_track_distance = "0";
            }
            // In assign-job mode the job coordinates replace the centre chosen above when either
            // of them is set; the radius and title stay as chosen.
            if (directFromAssignJob.Equals("true"))
            {
                if (!string.IsNullOrEmpty(directFromAssignJob_lat) || !string.IsNullOrEmpty(directFromAssignJob_lng))
                {
                    final_track_latlng = directFromAssignJob_lat + "," + directFromAssignJob_lng;
                }
            }
            //lat & lng getting
            String[] final_track_latlng_temp = final_track_latlng.Split(',');
            // Exactly two parts are required. An office value written with another separator gives
            // one part, and the method returns false without changing the parsed fields.
            if (final_track_latlng_temp.Length == 2)
            {
                final_track_lat = double.Parse(final_track_latlng_temp[0], CultureInfo.InvariantCulture);
                final_track_lng = double.Parse(final_track_latlng_temp[1], CultureInfo.InvariantCulture);
                // final_track_distance only ever holds whole numbers from the table above, so
                // parsing it with the current culture gives the same value.
                final_track_distance_in_meter = double.Parse(final_track_distance);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Parsed search centre and radius read by sortTeamList. The initial values apply until the
        /// first set_final_track_settings call, and a geocoded search or a marker drag overwrites
        /// the centre directly.
        /// </summary>
        public static double final_track_lat = 3.047475, final_track_lng = 101.690602, final_track_distance_in_meter = 1000;
        //for the customlocationv autocomplete textbox
        private async Task<string> fnDownloadString(string strUri)
        {
            // Downloads a URL as text. On any failure it shows a toast on the UI thread and
            // returns the literal "Exception", which callers compare against. The client is
            // disposed in finally on both paths.
            WebClient webclient = new WebClient();
            try
            {
                // Logs only the part of the URL before "&key=", leaving out the key and everything
                // after it.
                System.Console.WriteLine("SeLocationDistanceActivity: fnDownloadString geo code parse strUri: " + strUri.Split(new[] { "&key=" }, StringSplitOptions.None)[0]);
                string str = await webclient.DownloadStringTaskAsync(new Uri(strUri));
                System.Console.WriteLine("SeLocationDistanceActivity: fnDownloadString geo code: " + str);
                return str;
            }
            catch
            {
                string str = "Exception";
                RunOnUiThread(() => Toast.MakeText(this, "Unable to connect to server!!!", ToastLength.Short).Show());
                return str;
            }
            finally
            {
                webclient.Dispose();
                webclient = null;
            }
        }
        //
        //only for custom location search text box
        private async void AutoCompleteOption_Click(object sender, ItemClickEventArgs e)
        {
            // Runs when a suggestion is picked. It hides the keyboard, geocodes the chosen text,
            // moves the marker there and stores it as the custom point. In custom mode it then
            // redraws the circle and reloads the list.
            InputMethodManager inputManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
            inputManager.HideSoftInputFromWindow(txt_filter.WindowToken, HideSoftInputFlags.NotAlways);

            // The address is URL-encoded for the geocoding query string, so spaces become '+'.
            string Address = WebUtility.UrlEncode(txt_filter.Text);
            // Moves the cursor to the start, so the start of a long address stays visible.
            txt_filter.SetSelection(0);
            // Empty text skips the lookup entirely.
            if (Address != string.Empty)
            {
                try
                {
                    StringBuilder sbPosition = new StringBuilder();
                    // Same host swap as the autocomplete request, with the key appended last.
                    sbPosition.Append(strGeoCodingUrl.Replace("maps.googleapis.com", PrefUtils.getMaps_web_API_host(this)));
                    sbPosition.Append("?address=").Append(Address).Append("&key=" + strGoogleApiKey);

                    // A download failure returns early with a toast and leaves the marker and
                    // custom point unchanged.
                    string DownloadedString = await fnDownloadString(sbPosition.ToString());
                    if (DownloadedString == "Exception")
                    {
                        Toast.MakeText(this, "Unable to connect to location services!!!", ToastLength.Short).Show();
                        return;
                    }

                    // Starting values that only matter once the first geocoding result overwrites
                    // them.
                    double lat = 3.117196, lng = 101.678054;
                    Console.WriteLine(DownloadedString);
                    JObject jsonData = JObject.Parse(DownloadedString);
                    // Only the first geocoding result is used. Any status not containing "OK"
                    // leaves the map and the custom point unchanged.
                    if (jsonData.HasValues && jsonData["status"].ToString().ToUpper().Contains("OK"))
                    {
                        lat = double.Parse((jsonData["results"][0]["geometry"]["location"]["lat"]).ToString());
                        lng = double.Parse(((jsonData["results"][0]["geometry"]["location"]["lng"]).ToString()));

                        //tell map to go to that location after clearing the previous
                        map_view.Clear();
                        // The map was cleared just above, removing every marker and circle; the
                        // marker is then added again at the result.
                        latLngSource = new LatLng(lat, lng); //connect the variable eith the selected location's latlng

                        ToastUtils.show(this, txt_filter.Text + " Location Lat:" + lat.ToString() + "|Lng:" + lng.ToString() + " ", ToastLength.Long);
                        //--set marker
                        var markerIcon_My = BitmapDescriptorFactory.FromBitmap(GetBitmapMarker(this, Resource.Drawable.mySpot, "Drag"));
                        // Same draggable marker setup as setupMap, with this activity as the drag
                        // and click listener.
                        markerOpt1 = new MarkerOptions();
                        markerOpt1.SetPosition(latLngSource);
                        markerOpt1.SetTitle("Drag").SetSnippet("Drag to set custom location").Draggable(true);
                        markerOpt1.InvokeIcon(markerIcon_My);

                        var pinSource = map_view.AddMarker(markerOpt1);
                        map_view.SetOnMarkerDragListener(this);
                        map_view.SetOnMapClickListener(this);
                        Android.Util.Log.Debug("MonoQuavaVan", this.Class.Name + ":: added marker ");

                        // The camera animates to the point at zoom 15; DrawCircle below may
                        // animate it again to fit the circle.
                        FnUpdateCameraPosition(latLngSource);
                        pinSource.ShowInfoWindow();
                        //---------------
                        final_track_lat = lat;
                        final_track_lng = lng;
                        // The centre is set directly and saved as "lat|lng", so the next checkData
                        // and set_final_track_settings rebuild the same centre in custom mode.
                        selectedCustomLatLng = lat.ToString(CultureInfo.InvariantCulture) + "|" + lng.ToString(CultureInfo.InvariantCulture);
                        using (ISharedPreferences settings = PreferenceManager.GetDefaultSharedPreferences(this))
                        {
                            using (ISharedPreferencesEditor editor = settings.Edit())
                            {
                                editor.PutString("QuavaVanSetCustomLocation", selectedCustomLatLng);
                                editor.Apply();
                            }
                        }

                        // Only custom mode shows the card, redraws the circle and reloads. In
                        // other modes the point is saved for later and the card is hidden.
                        if (chk_trackCustomLocation_flag)
                        {
                            layout_custom_map.Visibility = ViewStates.Visible;
                            double selectedRadius = getSelectedRadius(selectedMaxDistanceIndex);
                            if (selectedRadius != 0)
                            {
                                if (map_view != null && latLngSource != null)
                                {
                                    DrawCircle(latLngSource, selectedRadius, true);
                                }

                            }
                            else
                            {
                                if (circle != null)
                                {
                                    circle.Remove();
                                }
                                if (latLngSource != null)
                                {
                                    CameraUpdate zoom = CameraUpdateFactory.NewLatLngZoom(latLngSource, 14);
                                    map_view.AnimateCamera(zoom);
                                }
                            }
                            // loadTeamList runs without set_final_track_settings, so sortTeamList
                            // uses the centre assigned just above and the radius from the last
                            // settings load.
                            if (await loadTeamList())
                            {
                                _progress.Visibility = ViewStates.Gone;
                            }
                        }
                        else
                        {
                            layout_custom_map.Visibility = ViewStates.Gone;
                        }
                    }
                    else
                    {
                        Toast.MakeText(this, "Google API Connection Failed.", ToastLength.Short).Show();
                    }
                }
                catch (Exception ev)
                {
                    // Any parse or map failure ends in a toast with the exception message.
                    Toast.MakeText(this, "Load marker from custom location failed: " + ev.Message, ToastLength.Short).Show();
                }
            }
        }

        /// <summary>
        /// Sets up the views and handlers and starts the map load, then awaits the same checkData,
        /// set_final_track_settings and loadTeamList sequence that most triggers use. The map
        /// becomes ready separately through OnMapReady, which starts the 15-second reload loop.
        /// </summary>
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Registers global handlers for unhandled exceptions and unobserved task exceptions on
            // every OnCreate.
            AppDomain.CurrentDomain.UnhandledException += Utils.CurrentDomainOnUnhandledException;
            TaskScheduler.UnobservedTaskException += Utils.TaskSchedulerOnUnobservedTaskException;
            // Static reference for the static dialogs; OnDestroy clears it.
            self = this;
            SetContentView(Resource.Layout.TeamStatusXml);
            // Replaces the action bar content with a custom top-bar layout and hides the logo and
            // icon.
            this.ActionBar.SetCustomView(Resource.Layout.TeamStatusTopBar);
            this.ActionBar.SetDisplayShowCustomEnabled(true);
            this.ActionBar.SetDisplayUseLogoEnabled(false);
            this.ActionBar.SetIcon(Android.Resource.Color.Transparent);

            // Starts as an empty list, so handlers that check TeamAllList before the first load
            // see no members rather than null.
            TeamAllList = new List<TeamList>();
            txt_teamStatustitle = FindViewById<TextView>(Resource.Id.txt_teamStatustitle);
            btn_arrow = FindViewById<ImageButton>(Resource.Id.btn_arrow);
            _progress = FindViewById<ProgressBar>(Resource.Id.pgrs_staff);
            // The progress bar shows until a load path or a bound row hides it.
            _progress.Visibility = ViewStates.Visible;

            directFromAssignJob = ""; directFromAssignJob_id = ""; directFromAssignJob_num = ""; directFromAssignJob_lat = ""; directFromAssignJob_lng = "";
            // Intent extras, each defaulting to empty, so the Equals calls made on these strings
            // elsewhere do not receive null from this source.
            directFromAssignJob = Intent.GetStringExtra("AssignJob") ?? string.Empty; directFromAssignJob_id = Intent.GetStringExtra("AssignJob_id") ?? string.Empty; directFromAssignJob_num = Intent.GetStringExtra("AssignJob_num") ?? string.Empty; directFromAssignJob_lat = Intent.GetStringExtra("AssignJob_lat") ?? string.Empty; directFromAssignJob_lng = Intent.GetStringExtra("AssignJob_lng") ?? string.Empty;

            LinearLayout layout_location_type = FindViewById<LinearLayout>(Resource.Id.layout_location_type);
            main_team_top_bar_setting = FindViewById<LinearLayout>(Resource.Id.main_team_top_bar_setting);

            int maxdistanceIndex = 0;
            using (ISharedPreferences settings = PreferenceManager.GetDefaultSharedPreferences(this))
            {
                // The stored distance index text, default "0", sets the picker's starting
                // position.
                maxdistanceIndex = int.Parse(settings.GetString("QuavaVanSetLocationDistanceInKm", "0"));
            }

            if (!string.IsNullOrEmpty(searchKeyWords))
            {
                System.Console.WriteLine("got searchKeyWords " + searchKeyWords);
            }

            main_team_top_bar_filter = FindViewById<LinearLayout>(Resource.Id.main_team_top_bar_filter);
            chk_search_filter = FindViewById<Switch>(Resource.Id.chk_search_filter);
            txt_teamLocateFilter = FindViewById<TextView>(Resource.Id.txt_teamLocateFilter);

            // Fades the filter bar in over 500 ms or out over 50 ms.
            main_team_top_bar_filter.Click += delegate
            {
                if (main_team_top_bar_filter.Visibility == ViewStates.Gone)
                {
                    main_team_top_bar_filter.Visibility = ViewStates.Visible;
                    var animation = new AlphaAnimation(0f, 1f);
                    animation.Duration = 500;
                    main_team_top_bar_filter.StartAnimation(animation);
                }
                else
                {
                    var animation = new AlphaAnimation(1f, 0f);
                    animation.Duration = 50;
                    main_team_top_bar_filter.StartAnimation(animation);
                    main_team_top_bar_filter.Visibility = ViewStates.Gone;
                }
            };

            // Switch handler. Switched on, it reloads with the saved keyword and shows that
            // keyword; switched off, it clears the keyword and reloads. ShowFilterDialog flips
            // this switch to trigger its reloads.
            chk_search_filter.CheckedChange += async delegate (object sender, Android.Widget.CompoundButton.CheckedChangeEventArgs e)
            {
                if (e.IsChecked)
                {
                    using (ISharedPreferences settings = PreferenceManager.GetDefaultSharedPreferences(this))
                    {
                        searchKeyWords = settings.GetString("QuavaVanSetLocateTeamSearchKeyWords", "");
                    }
                    txt_teamLocateFilter.Text = "Filter: " + searchKeyWords;
                    bool chkBool = await checkData();
                    if (chkBool)
                    {
                        chkBool = await set_final_track_settings(this);
                    }
                    if (chkBool)
                    {
                        await loadTeamList();
                    }
                }
                else
                {
                    searchKeyWords = "";
                    txt_teamLocateFilter.Text = "Filter:";
                    bool chkBool = await checkData();
                    if (chkBool)
                    {
                        chkBool = await set_final_track_settings(this);
                    }
                    if (chkBool)
                    {
                        await loadTeamList();
                    }
                }
            };

            // The picker range 0 to 8 matches distance_data, whose labels are shown in place of
            // the numbers.
            filterNumberPickerValue = 0;
            numberPicker = FindViewById<NumberPicker>(Resource.Id.npckr);
            numberPicker.MinValue = 0;
            numberPicker.MaxValue = distance_data.Length - 1;
            numberPicker.SetDisplayedValues(distance_data);
            numberPicker.SetOnValueChangedListener(this);
            // Starting position from the stored index.
            numberPicker.Value = maxdistanceIndex;
            // A click saves the index and the metre limit without reloading; value changes go
            // through OnValueChange instead.
            numberPicker.Click += delegate (object s, EventArgs arg)
            {
                int index = numberPicker.Value;
                selectedMaxDistanceIndex = index.ToString();

                using (ISharedPreferences settings = PreferenceManager.GetDefaultSharedPreferences(this))
                {
                    using (ISharedPreferencesEditor editor = settings.Edit())
                    {
                        editor.PutString("QuavaVanSetLocationDistanceInKm", selectedMaxDistanceIndex);
                        editor.Apply();
                    }
                }

                filterNumberPickerValue = distanceMetre_double[index];
                ToastUtils.show(this, "you picked " + index.ToString() + " : " + distance_data[index], ToastLength.Long);
            };

            //----- for enter location filter
            txt_filter = FindViewById<AutoCompleteTextView>(Resource.Id.txt_filter);
            // Every text change sends one autocomplete request, so typing "park" sends four. An OK
            // reply replaces the suggestion array, OVER_QUERY_LIMIT replaces it with one message,
            // and any other status keeps the previous suggestions.
            txt_filter.TextChanged += async delegate (object sender, TextChangedEventArgs e)
            {
                try
                {
                    string strTextFilter = ((TextView)txt_filter).Text;
                    try
                    {
                        // The text is URL-encoded and appended directly after "input=", followed
                        // by the key.
                        string DownloadedString = await fnDownloadString(strAutoCompleteGoogleApi.Replace("maps.googleapis.com", PrefUtils.getMaps_web_API_host(this)) + WebUtility.UrlEncode(strTextFilter) + "&key=" + strGoogleApiKey);
                        if (DownloadedString == "Exception")
                        {
                            Toast.MakeText(this, "Unable to connect to location services!!!", ToastLength.Short).Show();
                            return;
                        }
                        JObject jsonData = JObject.Parse(DownloadedString);
                        if (jsonData.HasValues && jsonData["status"].ToString().ToUpper().Contains("OK"))
                        {
                            // One suggestion per prediction. Each description is what the list
                            // shows and what geocoding receives when the suggestion is picked.
                            strPredictiveText = new string[jsonData["predictions"].Count()];
                            for (int i = 0; i < jsonData["predictions"].Count(); i++)
                            {
                                strPredictiveText[i] = ((jsonData["predictions"][i]["description"]).ToString());
                            }
                        }
                        else if (jsonData.HasValues && jsonData["status"].ToString().ToUpper().Contains("OVER_QUERY_LIMIT"))
                        {
                            Toast.MakeText(this, jsonData["error_message"].ToString(), ToastLength.Short).Show();
                            strPredictiveText = new string[1];
                            strPredictiveText[0] = "Location API has reached limit or service not available";
                        }
                        // A new adapter is set after every reply, replacing the previous
                        // suggestions.
                        var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleDropDownItem1Line, strPredictiveText);
                        txt_filter.Adapter = adapter;
                    }
                    catch (Exception ev)
                    {
                        Toast.MakeText(this, "Unable to process at this moment. " + ev.Message, ToastLength.Short).Show();
                    }
                }
                catch (Xamarin.Essentials.FeatureNotSupportedException f)
                {
                    Android.Util.Log.Debug("MonoQuavaVan", this.Class.Name + ": on search txt FeatureNotSupportedException :" + f);
                }
                catch (Exception f)
                {
                    Android.Util.Log.Debug("MonoQuavaVan", this.Class.Name + ": on search txt exception :" + f);
                }
            };
            // Suggestion picks go to AutoCompleteOption_Click for geocoding.
            txt_filter.ItemClick += new EventHandler<ItemClickEventArgs>(AutoCompleteOption_Click);
            //-filter textbox related to custom location only
            TextView txt_filter_displayer = FindViewById<TextView>(Resource.Id.txt_filter_displayer);
            //this for the hide and show layout for filter
            layout_custom_map = FindViewById<CardView>(Resource.Id.layout_custom_map);
            //declare id for the scollview to avoid google map from scrolling
            _scrollview_map = FindViewById<ScrollView>(Resource.Id.scrollviewx_custom);
            scrollView_all_team = FindViewById<ScrollView>(Resource.Id.scrollView_all_team);
            // A transparent overlay above the map forwards touches to OnTouch, which stops the
            // enclosing scroll view from taking the map's drag gestures.
            Android.Widget.ImageView transparentImageView = (Android.Widget.ImageView)FindViewById(Resource.Id.transparent_image);
            transparentImageView.SetOnTouchListener(this);
            //
            SupportMapFragment mapFragment = (SupportMapFragment)SupportFragmentManager.FindFragmentById(Resource.Id.map);
            // OnMapReady arrives later; setupMap then places the marker and starts the sync loop.
            mapFragment.GetMapAsync(this);
            //
            //for color change on the selected option
            int resourceId_gray = Resource.Drawable.btn_setLocGray;
            // The blue background marks the active mode button and gray the other two.
            int resourceId_blue = Resource.Drawable.btn_setLocBlue;
            btn_myLocation = FindViewById<Button>(Resource.Id.btn_myLocation);
            btn_officeLocation = FindViewById<Button>(Resource.Id.btn_officeLocation);
            btn_customLocation = FindViewById<Button>(Resource.Id.btn_customLocation);
            //
            //for the location set link to btn
            btn_myLocation.Click += async delegate (object s, EventArgs arg)
            {
                // A repeated tap on the active mode skips the save and the highlight, but every
                // tap reloads the list.
                if (!chk_trackMyLocation_flag)
                {
                    selectedLocationMode = "0";
                    // Saved before checkData, because checkData reloads selectedLocationMode from
                    // preferences.
                    using (ISharedPreferences settings = PreferenceManager.GetDefaultSharedPreferences(this))
                    {
                        using (ISharedPreferencesEditor editor = settings.Edit())
                        {
                            editor.PutString("QuavaVanSetLocationDistanceMode", selectedLocationMode);
                            editor.Apply();
                        }
                    }

                    chk_trackMyLocation_flag = true;
                    chk_trackOfficeLocation_flag = false;
                    chk_trackCustomLocation_flag = false;

                    layout_custom_map.Visibility = ViewStates.Gone;
                    btn_myLocation.SetBackgroundResource(resourceId_blue);
                    btn_officeLocation.SetBackgroundResource(resourceId_gray);
                    btn_customLocation.SetBackgroundResource(resourceId_gray);
                }
                bool chkBool = await checkData();
                if (chkBool)
                {
                    chkBool = await set_final_track_settings(this);
                }
                if (chkBool)
                {
                    await loadTeamList();
                }
            };
            // Office mode button, with the same pattern as the device-position button.
            btn_officeLocation.Click += async delegate (object s, EventArgs arg)
            {
                if (!chk_trackOfficeLocation_flag)
                {
                    selectedLocationMode = "1";
                    using (ISharedPreferences settings = PreferenceManager.GetDefaultSharedPreferences(this))
                    {
                        using (ISharedPreferencesEditor editor = settings.Edit())
                        {
                            editor.PutString("QuavaVanSetLocationDistanceMode", selectedLocationMode);
                            editor.Apply();
                        }
                    }

                    chk_trackOfficeLocation_flag = true;
                    chk_trackCustomLocation_flag = false;
                    chk_trackMyLocation_flag = false;

                    layout_custom_map.Visibility = ViewStates.Gone;
                    btn_myLocation.SetBackgroundResource(resourceId_gray);
                    btn_officeLocation.SetBackgroundResource(resourceId_blue);
                    btn_customLocation.SetBackgroundResource(resourceId_gray);
                }
                bool chkBool = await checkData();
                if (chkBool)
                {
                    chkBool = await set_final_track_settings(this);
                }
                if (chkBool)
                {
                    await loadTeamList();
                }
            };
            // Custom mode button. Besides the usual save and highlight, it seeds a stored custom
            // point when none exists, shows the map card and draws the circle around the marker.
            btn_customLocation.Click += async delegate (object s, EventArgs arg)
            {
                if (!chk_trackCustomLocation_flag)
                {
                    selectedLocationMode = "2";
                    using (ISharedPreferences settings = PreferenceManager.GetDefaultSharedPreferences(this))
                    {
                        using (ISharedPreferencesEditor editor = settings.Edit())
                        {
                            editor.PutString("QuavaVanSetLocationDistanceMode", selectedLocationMode);
                            editor.Apply();
                        }
                    }

                    using (ISharedPreferences settings = PreferenceManager.GetDefaultSharedPreferences(this))
                    {
                        // The default "-1" splits into one part, so a missing point is seeded from
                        // the current position; a stored "lat|lng" gives two parts and is kept.
                        String[] locationset_temp = settings.GetString("QuavaVanSetCustomLocation", "-1").Split('|');
                        if (locationset_temp.Length < 2)
                        {//set to default current location else get what the user choose
                            GeoTrackTable geoTrackItem = await DbUtils.SelectLatestGeoTrackData(this);
                            // Fixed fallback coordinates, used when no current or stored position
                            // exists.
                            double current_Lat = 3.045075, current_Long = 101.690087;
                            if (GeoLocationMonitoringServiceForCall._geoLocationDataPoints != null && GeoLocationMonitoringServiceForCall._geoLocationDataPoints.Count > 0)
                            {
                                //get recent lat lng or another set , overwrite the old value if something change
                                current_Lat = GeoLocationMonitoringServiceForCall._geoLocationDataPoints[GeoLocationMonitoringServiceForCall._geoLocationDataPoints.Count - 1].Lat;
                                current_Long = GeoLocationMonitoringServiceForCall._geoLocationDataPoints[GeoLocationMonitoringServiceForCall._geoLocationDataPoints.Count - 1].Lon;
                            }
                            else if (geoTrackItem.Lat != 0 && geoTrackItem.Lon != 0)
                            {
                                current_Lat = geoTrackItem.Lat;
                                current_Long = geoTrackItem.Lon;
                            }
                            // Saved as "lat|lng" in invariant culture, the format setupMap and
                            // set_final_track_settings parse.
                            selectedCustomLatLng = current_Lat.ToString(CultureInfo.InvariantCulture) + "|" + current_Long.ToString(CultureInfo.InvariantCulture);
                            using (ISharedPreferencesEditor editor = settings.Edit())
                            {
                                editor.PutString("QuavaVanSetCustomLocation", selectedCustomLatLng);
                                editor.Apply();
                            }
                        }
                    }

                    layout_custom_map.Visibility = ViewStates.Visible;
                    // Circle radius from the current index. Index "8" gives 0, which removes the
                    // circle and zooms to level 14 instead.
                    double selectedRadius = getSelectedRadius(selectedMaxDistanceIndex);
                    if (selectedRadius != 0)
                    {
                        DrawCircle(latLngSource, selectedRadius, true);
                    }
                    else
                    {
                        if (circle != null)
                        {
                            circle.Remove();
                        }
                        CameraUpdate zoom = CameraUpdateFactory.NewLatLngZoom(latLngSource, 14);
                        map_view.AnimateCamera(zoom);
                    }
                    ToastUtils.show(this, "Drag the dot on the map to set your custom location", ToastLength.Short);
                    chk_trackCustomLocation_flag = true;
                    chk_trackMyLocation_flag = false;
                    chk_trackOfficeLocation_flag = false;

                    btn_myLocation.SetBackgroundResource(resourceId_gray);
                    btn_officeLocation.SetBackgroundResource(resourceId_gray);
                    btn_customLocation.SetBackgroundResource(resourceId_blue);
                }
                // Reload after the mode change, which rebuilds the centre from the newly saved
                // mode.
                bool chkBool = await checkData();
                if (chkBool)
                {
                    chkBool = await set_final_track_settings(this);
                }
                if (chkBool)
                {
                    await loadTeamList();
                }
            };
            //------------------------------------
            InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
            // Hides the soft keyboard for the search box when the screen opens.
            imm.HideSoftInputFromWindow(txt_filter.WindowToken, HideSoftInputFlags.NotAlways);
            ImageButton btn_empty = FindViewById<ImageButton>(Resource.Id.btn_empty_1);
            // Clearing the box fires TextChanged, which sends an autocomplete request with empty
            // input.
            btn_empty.Click += delegate (object s, EventArgs arg)
            {
                txt_filter.Text = "";
            };
            ImageButton btn_change_map = FindViewById<ImageButton>(Resource.Id.btn_map_change);
            // Opens the map type chooser.
            btn_change_map.Click += delegate (object s, EventArgs arg)
            {
                showMapTypeSelectorDialog();
            };
            ImageButton btn_exit_map = FindViewById<ImageButton>(Resource.Id.btn_back);
            btn_exit_map.Click += delegate (object s, EventArgs arg)
            {
                base.OnBackPressed();
            };
            //---
            btn_save_setting = FindViewById<Button>(Resource.Id.btn_save_setting);

            btn_back = FindViewById<ImageButton>(Resource.Id.btn_back);
            btn_filter = FindViewById<ImageButton>(Resource.Id.btn_filter);
            btn_info = FindViewById<ImageButton>(Resource.Id.btn_info);
            btn_view_all = FindViewById<Button>(Resource.Id.btn_view_all);
            btn_view_in_map = FindViewById<Button>(Resource.Id.btn_view_in_map);
            btn_announce = FindViewById<ImageButton>(Resource.Id.btn_team_status_to_chat);
            btn_announce.Visibility = ViewStates.Gone;
            // Assign-job mode shows the map button and a dialog explaining how to assign. The
            // first wording is used when both job coordinates are empty.
            if (directFromAssignJob.Equals("true"))
            {
                btn_view_in_map.Visibility = ViewStates.Visible;
                if (string.IsNullOrEmpty(directFromAssignJob_lat) && string.IsNullOrEmpty(directFromAssignJob_lng))
                {
                    ShowCustomDialog_msg("Job location is not available. Please select a user to assign job[" + directFromAssignJob_num + "] or direct to team map view page to assign the job to specific user at specific location related to your preset location", this, false);
                }
                else
                {
                    ShowCustomDialog_msg("Please select a user to assign job[" + directFromAssignJob_num + "] or direct to team map view page to assign the job to specific user at specific location related to your preset location", this, false);
                }
            }
            else
            {
                btn_view_in_map.Visibility = ViewStates.Gone;
            }

            // Ignores taps until members exist, then toggles the settings bar with a fade and
            // flips the arrow icon to match.
            btn_arrow.Click += delegate (object sender, EventArgs e)
            {//if back is null , don't cater click event
                if (TeamAllList == null || TeamAllList.Count < 1)
                {
                    return;
                }
                if (main_team_top_bar_setting.Visibility == ViewStates.Gone)
                {
                    main_team_top_bar_setting.Visibility = ViewStates.Visible;
                    btn_arrow.SetImageResource(Resource.Drawable.ic_arrow_up);
                    var animation = new AlphaAnimation(0f, 1f);
                    animation.Duration = 500;
                    main_team_top_bar_setting.StartAnimation(animation);
                }
                else
                {
                    var animation = new AlphaAnimation(1f, 0f);
                    animation.Duration = 50;
                    main_team_top_bar_setting.StartAnimation(animation);
                    main_team_top_bar_setting.Visibility = ViewStates.Gone;

                    btn_arrow.SetImageResource(Resource.Drawable.ic_arrow_down);
                }
            };

            // The title toggles the same settings bar as btn_arrow, with the same guard.
            txt_teamStatustitle.Click += delegate (object sender, EventArgs e)
            {
                if (TeamAllList == null || TeamAllList.Count < 1)
                {
                    return;
                }
                if (main_team_top_bar_setting.Visibility == ViewStates.Gone)
                {
                    main_team_top_bar_setting.Visibility = ViewStates.Visible;
                    btn_arrow.SetImageResource(Resource.Drawable.ic_arrow_up);

                    var animation = new AlphaAnimation(0f, 1f);
                    animation.Duration = 500;
                    main_team_top_bar_setting.StartAnimation(animation);
                }
                else
                {
                    var animation = new AlphaAnimation(1f, 0f);
                    animation.Duration = 50;
                    main_team_top_bar_setting.StartAnimation(animation);
                    main_team_top_bar_setting.Visibility = ViewStates.Gone;

                    btn_arrow.SetImageResource(Resource.Drawable.ic_arrow_down);
                }
            };

            // Opens NotificationActivity without animation and finishes this activity.
            btn_announce.Click += delegate (object sender, EventArgs e)
            {
                Intent clock = new Intent(this, typeof(NotificationActivity));
                clock.AddFlags(ActivityFlags.NoAnimation);
                StartActivity(clock);
                Finish();
                Android.Util.Log.Debug("MonoQuavaVan", "ViewTeamLoc:: Go to ChatActivity ");
            };
            // The empty-state panel starts hidden; loadTeamList shows it when needed.
            default_job_layout = FindViewById<LinearLayout>(Resource.Id.confirmlayout5);
            default_job_layout.Visibility = ViewStates.Gone;
            txt_default = FindViewById<TextView>(Resource.Id.txt_default);
            // Shows the dialog of team names for the five slots.
            btn_info.Click += delegate (object sender, EventArgs e)
            {//teamSetting
                ShowInfoDialog_msg("");
            };
            // Opens ViewTeamLoc with the same five assign-job extras and finishes this activity.
            btn_view_in_map.Click += async delegate (object sender, EventArgs e)
            {
                Intent clock = new Intent(this, typeof(ViewTeamLoc));
                clock.PutExtra("AssignJob", directFromAssignJob);
                clock.PutExtra("AssignJob_id", directFromAssignJob_id);
                clock.PutExtra("AssignJob_num", directFromAssignJob_num);
                clock.PutExtra("AssignJob_lat", directFromAssignJob_lat);
                clock.PutExtra("AssignJob_lng", directFromAssignJob_lng);
                StartActivity(clock);
                Finish();
            };
            // Clears the keyword and reloads. With the filter switch on, bindView reloads the
            // saved keyword, so the filter still applies.
            btn_view_all.Click += async delegate (object sender, EventArgs e)
            {
                searchKeyWords = "";
                bool chkBool = await checkData();
                if (chkBool)
                {
                    chkBool = await set_final_track_settings(this);
                }
                if (chkBool)
                {
                    await loadTeamList();
                }
            };
            // Opens the keyword dialog.
            btn_filter.Click += delegate (object sender, EventArgs e)
            {
                ShowFilterDialog(this);
            };
            btn_back.Click += delegate (object sender, EventArgs e)
            {
                base.OnBackPressed();
            };

            //-----
            //team 1
            transparent_image_1 = FindViewById<ImageView>(Resource.Id.transparent_image_1);
            transparent_image_2 = FindViewById<ImageView>(Resource.Id.transparent_image_2);
            transparent_image_3 = FindViewById<ImageView>(Resource.Id.transparent_image_3);
            transparent_image_4 = FindViewById<ImageView>(Resource.Id.transparent_image_4);
            transparent_image_5 = FindViewById<ImageView>(Resource.Id.transparent_image_5);
            recyclerview_1 = FindViewById<RecyclerView>(Resource.Id.team_1_recyclerview);
            framelayout_1 = FindViewById<FrameLayout>(Resource.Id.frame_team_1);
            btn_arrow_expand_team_1 = FindViewById<ImageButton>(Resource.Id.btn_arrow_expand_team_1);
            // Expands or collapses team 1. A frame taller than 350 pixels shrinks to 350 with a
            // down arrow; otherwise it becomes wrap-content with an up arrow. The same handler
            // repeats for teams 2 to 5.
            btn_arrow_expand_team_1.Click += delegate (object sender, EventArgs e)
            {
                DisplayMetrics metrics = new DisplayMetrics();
                framelayout_1.Display.GetMetrics(metrics);
                if (framelayout_1.Height > 350)
                {
                    btn_arrow_expand_team_1.SetImageResource(Resource.Drawable.ic_arrow_down);
                    framelayout_1.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 350);
                }
                else
                {
                    btn_arrow_expand_team_1.SetImageResource(Resource.Drawable.ic_arrow_up);
                    framelayout_1.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                }
            };

            //team2
            recyclerview_2 = FindViewById<RecyclerView>(Resource.Id.team_2_recyclerview);
            framelayout_2 = FindViewById<FrameLayout>(Resource.Id.frame_team_2);
            btn_arrow_expand_team_2 = FindViewById<ImageButton>(Resource.Id.btn_arrow_expand_team_2);
            btn_arrow_expand_team_2.Click += delegate (object sender, EventArgs e)
            {
                DisplayMetrics metrics = new DisplayMetrics();
                framelayout_2.Display.GetMetrics(metrics);
                if (framelayout_2.Height > 350)
                {
                    btn_arrow_expand_team_2.SetImageResource(Resource.Drawable.ic_arrow_down);
                    framelayout_2.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 350);
                }
                else
                {
                    btn_arrow_expand_team_2.SetImageResource(Resource.Drawable.ic_arrow_up);
                    framelayout_2.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                }
            };
            //team 3
            recyclerview_3 = FindViewById<RecyclerView>(Resource.Id.team_3_recyclerview);
            framelayout_3 = FindViewById<FrameLayout>(Resource.Id.frame_team_3);
            btn_arrow_expand_team_3 = FindViewById<ImageButton>(Resource.Id.btn_arrow_expand_team_3);
            btn_arrow_expand_team_3.Click += delegate (object sender, EventArgs e)
            {
                DisplayMetrics metrics = new DisplayMetrics();
                framelayout_3.Display.GetMetrics(metrics);
                if (framelayout_3.Height > 350)
                {
                    btn_arrow_expand_team_3.SetImageResource(Resource.Drawable.ic_arrow_down);
                    framelayout_3.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 350);
                }
                else
                {
                    btn_arrow_expand_team_3.SetImageResource(Resource.Drawable.ic_arrow_up);
                    framelayout_3.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                }
            };
            //team 4
            recyclerview_4 = FindViewById<RecyclerView>(Resource.Id.team_4_recyclerview);
            framelayout_4 = FindViewById<FrameLayout>(Resource.Id.frame_team_4);
            btn_arrow_expand_team_4 = FindViewById<ImageButton>(Resource.Id.btn_arrow_expand_team_4);
            btn_arrow_expand_team_4.Click += delegate (object sender, EventArgs e)
            {
                DisplayMetrics metrics = new DisplayMetrics();
                framelayout_4.Display.GetMetrics(metrics);
                if (framelayout_4.Height > 350)
                {
                    btn_arrow_expand_team_4.SetImageResource(Resource.Drawable.ic_arrow_down);
                    framelayout_4.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 350);
                }
                else
                {
                    btn_arrow_expand_team_4.SetImageResource(Resource.Drawable.ic_arrow_up);
                    framelayout_4.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                }
            };
            //team 5
            recyclerview_5 = FindViewById<RecyclerView>(Resource.Id.team_5_recyclerview);
            framelayout_5 = FindViewById<FrameLayout>(Resource.Id.frame_team_5);
            btn_arrow_expand_team_5 = FindViewById<ImageButton>(Resource.Id.btn_arrow_expand_team_5);
            btn_arrow_expand_team_5.Click += delegate (object sender, EventArgs e)
            {
                DisplayMetrics metrics = new DisplayMetrics();
                framelayout_5.Display.GetMetrics(metrics);
                if (framelayout_5.Height > 350)
                {
                    btn_arrow_expand_team_5.SetImageResource(Resource.Drawable.ic_arrow_down);
                    framelayout_5.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 350);
                }
                else
                {
                    btn_arrow_expand_team_5.SetImageResource(Resource.Drawable.ic_arrow_up);
                    framelayout_5.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                }
            };
            // The lists share OnTouch, which tells _scrollview_map not to intercept while a finger
            // is down or moving on a list.
            recyclerview_1.SetOnTouchListener(this);
            recyclerview_2.SetOnTouchListener(this);
            recyclerview_3.SetOnTouchListener(this);
            recyclerview_4.SetOnTouchListener(this);
            recyclerview_5.SetOnTouchListener(this);

            // Saves the mode, custom point and distance index together. The custom point comes
            // from final_track_lat and final_track_lng, which hold the last computed centre in
            // whatever mode is active.
            btn_save_setting.Click += delegate (object sender, EventArgs e)
            {
                selectedCustomLatLng = final_track_lat.ToString(CultureInfo.InvariantCulture) + "|" + final_track_lng.ToString(CultureInfo.InvariantCulture);
                using (ISharedPreferences settings = PreferenceManager.GetDefaultSharedPreferences(this))
                {
                    using (ISharedPreferencesEditor editor = settings.Edit())
                    {
                        editor.PutString("QuavaVanSetLocationDistanceMode", selectedLocationMode);
                        editor.PutString("QuavaVanSetCustomLocation", selectedCustomLatLng);
                        editor.PutString("QuavaVanSetLocationDistanceInKm", selectedMaxDistanceIndex);
                        editor.Apply();
                    }
                }
                // The toast lists the custom point only in custom mode.
                if (selectedLocationMode.Equals("2"))
                {
                    ToastUtils.show(this, "Saved Location Mode: " + getSelectedLocationMode(selectedLocationMode) + "\nSaved Custom Location: " +
                         "lat:" + final_track_lat.ToString() + "|lng:" +
                         final_track_lng.ToString() + "\nSaved Location Distance: " +
                        getSelectedLocationDistance(selectedMaxDistanceIndex), ToastLength.Short);
                }
                else
                {
                    ToastUtils.show(this, "Saved Location Mode: " + getSelectedLocationMode(selectedLocationMode) + "\nSaved Location Distance: " +
                        getSelectedLocationDistance(selectedMaxDistanceIndex), ToastLength.Short);
                }
            };
            //init get data
            bool chkBool = await checkData();
            // First load after setup: checkData and set_final_track_settings, then the highlight
            // and flag for the stored mode, then the list.
            if (chkBool)
            {
                chkBool = await set_final_track_settings(this);
            }
            if (chkBool)
            {
                // Only the stored mode's flag becomes true; the other two keep their default false
                // on this new instance.
                if (selectedLocationMode.Equals("0"))
                {
                    btn_myLocation.SetBackgroundResource(resourceId_blue);
                    btn_officeLocation.SetBackgroundResource(resourceId_gray);
                    btn_customLocation.SetBackgroundResource(resourceId_gray);
                    chk_trackMyLocation_flag = true;
                }
                else if (selectedLocationMode.Equals("1"))
                {
                    btn_myLocation.SetBackgroundResource(resourceId_gray);
                    btn_officeLocation.SetBackgroundResource(resourceId_blue);
                    btn_customLocation.SetBackgroundResource(resourceId_gray);
                    chk_trackOfficeLocation_flag = true;
                }
                else if (selectedLocationMode.Equals("2"))
                {
                    btn_myLocation.SetBackgroundResource(resourceId_gray);
                    btn_officeLocation.SetBackgroundResource(resourceId_gray);
                    btn_customLocation.SetBackgroundResource(resourceId_blue);
                    layout_custom_map.Visibility = ViewStates.Visible;
                    chk_trackCustomLocation_flag = true;
                }
                // With the full assign-job context, the location controls and save button are
                // hidden, so the job coordinates stay the centre.
                if (directFromAssignJob.Equals("true") && !string.IsNullOrEmpty(directFromAssignJob_id) && !string.IsNullOrEmpty(directFromAssignJob_id) && !string.IsNullOrEmpty(directFromAssignJob_num) && !string.IsNullOrEmpty(directFromAssignJob_lat) && !string.IsNullOrEmpty(directFromAssignJob_lng))
                {
                    btn_save_setting.Visibility = ViewStates.Gone;
                    layout_location_type.Visibility = ViewStates.Gone;
                    layout_custom_map.Visibility = ViewStates.Gone;
                    FindViewById(Resource.Id.linearLayout3).Visibility = ViewStates.Gone;
                    FindViewById(Resource.Id.txt_filter_displayer).Visibility = ViewStates.Gone;
                }
                // The toast confirms only when at least one list has rows.
                if (await loadTeamList())
                {
                    ToastUtils.show(this, "Data fetched", ToastLength.Short);
                }
            }
        }

        /// <summary>
        /// Maps a mode code to the word used in the save toast: "1" gives office, "2" custom, and
        /// anything else my.
        /// </summary>
        public string getSelectedLocationMode(string selectedLocationMode)
        {
            string str = "my";
            if (selectedLocationMode.Equals("0"))
            {
                str = "my";
            }
            else if (selectedLocationMode.Equals("1"))
            {
                str = "office";
            }
            else if (selectedLocationMode.Equals("2"))
            {
                str = "custom";
            }
            else
            {
                str = "my";
            }
            return str;
        }

        /// <summary>
        /// Maps an index to the short label for the save toast: "0" to "7" give 1 km to 50 km, and
        /// anything else gives Anywhere.
        /// </summary>
        public string getSelectedLocationDistance(string index)
        {
            string str = "Anywhere";
            switch (index)
            {
                case "0":
                    Android.Util.Log.Debug("MonoQuavaVan", "ViewTeamLoc:: ShowSetLocationPopUp deteceted pre set max distance : within 5 km");
                    str = "1 km";
                    break;
                case "1":
                    Android.Util.Log.Debug("MonoQuavaVan", "ViewTeamLoc:: ShowSetLocationPopUp deteceted pre set max distance : within 10 km");
                    str = "3 km";
                    break;
                case "2":
                    Android.Util.Log.Debug("MonoQuavaVan", "ViewTeamLoc:: ShowSetLocationPopUp deteceted pre set max distance : within 20 km");
                    str = "5 km";
                    break;
                case "3":
                    Android.Util.Log.Debug("MonoQuavaVan", "ViewTeamLoc:: ShowSetLocationPopUp deteceted pre set max distance : within 30 km");
                    str = "10 km";
                    break;
                case "4":
                    Android.Util.Log.Debug("MonoQuavaVan", "ViewTeamLoc:: ShowSetLocationPopUp deteceted pre set max distance : within 40 km");
                    str = "20 km";
                    break;
                case "5":
                    Android.Util.Log.Debug("MonoQuavaVan", "ViewTeamLoc:: ShowSetLocationPopUp deteceted pre set max distance : within 50 km");
                    str = "30 km";
                    break;
                case "6":
                    Android.Util.Log.Debug("MonoQuavaVan", "ViewTeamLoc:: ShowSetLocationPopUp deteceted pre set max distance : no restriction");
                    str = "40 km";
                    break;
                case "7":
                    Android.Util.Log.Debug("MonoQuavaVan", "ViewTeamLoc:: ShowSetLocationPopUp deteceted pre set max distance : no restriction");
                    str = "50 km";
                    break;
                default:
                    Android.Util.Log.Debug("MonoQuavaVan", "ViewTeamLoc:: ShowSetLocationPopUp deteceted pre set max distance : no restriction");
                    str = "Anywhere";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Maps an index to the circle radius in metres, using the same values as
        /// distanceMetre_double. Anything other than "0" to "7" gives 0, which callers treat as no
        /// circle.
        /// </summary>
        public double getSelectedRadius(String index)
        {
            double str = 0;
            switch (index)
            {
                case "0":
                    Android.Util.Log.Debug("MonoQuavaVan", "ViewTeamLoc:: ShowSetLocationPopUp deteceted pre set max distance : within 5 km");
                    str = 1000;
                    break;
                case "1":
                    Android.Util.Log.Debug("MonoQuavaVan", "ViewTeamLoc:: ShowSetLocationPopUp deteceted pre set max distance : within 10 km");
                    str = 3000;
                    break;
                case "2":
                    Android.Util.Log.Debug("MonoQuavaVan", "ViewTeamLoc:: ShowSetLocationPopUp deteceted pre set max distance : within 20 km");
                    str = 5000;
                    break;
                case "3":
                    Android.Util.Log.Debug("MonoQuavaVan", "ViewTeamLoc:: ShowSetLocationPopUp deteceted pre set max distance : within 30 km");
                    str = 10000;
                    break;
                case "4":
                    Android.Util.Log.Debug("MonoQuavaVan", "ViewTeamLoc:: ShowSetLocationPopUp deteceted pre set max distance : within 40 km");
                    str = 20000;
                    break;
                case "5":
                    Android.Util.Log.Debug("MonoQuavaVan", "ViewTeamLoc:: ShowSetLocationPopUp deteceted pre set max distance : within 50 km");
                    str = 30000;
                    break;
                case "6":
                    Android.Util.Log.Debug("MonoQuavaVan", "ViewTeamLoc:: ShowSetLocationPopUp deteceted pre set max distance : no restriction");
                    str = 40000;
                    break;
                case "7":
                    Android.Util.Log.Debug("MonoQuavaVan", "ViewTeamLoc:: ShowSetLocationPopUp deteceted pre set max distance : no restriction");
                    str = 50000;
                    break;
                default:
                    Android.Util.Log.Debug("MonoQuavaVan", "ViewTeamLoc:: ShowSetLocationPopUp deteceted pre set max distance : no restriction");
                    str = 0;
                    break;
            }
            return str;
        }

        /// <summary>
        /// Stores the map and resets it; setupMap then places the marker and starts the sync loop.
        /// </summary>
        public void OnMapReady(GoogleMap googleMap)
        {
            map_view = googleMap;
            Android.Util.Log.Debug("MonoQuavaVan", this.Class.Name + ":: OnMapReady Entered");
            OnResetMap();
            Android.Util.Log.Debug("MonoQuavaVan", this.Class.Name + ":: Map is ready");
        }

        /// <summary>
        /// Animates to the point at zoom 15, bearing 20 and tilt 10. Failures, such as map_view
        /// still being null, are logged and shown as a toast.
        /// </summary>
        private void FnUpdateCameraPosition(LatLng pos)
        {
            try
            {
                CameraPosition.Builder builder = CameraPosition.InvokeBuilder();
                builder.Target(pos);
                builder.Zoom(15); //15
                builder.Bearing(20);//20
                builder.Tilt(10);//10
                CameraUpdate cameraUpdate = CameraUpdateFactory.NewCameraPosition(builder.Build());
                map_view.AnimateCamera(cameraUpdate);
            }
            catch (Exception e)
            {
                Android.Util.Log.Debug("MonoQuavaVan", this.Class.Name + ":: err on move map camera: " + e.Message);
                ToastUtils.show(this, "err on move map camera: " + e.Message, ToastLength.Long);
            }
        }

        /// <summary>
        /// Returns false, with a toast, while map_view is null.
        /// </summary>
        private bool CheckReady()
        {
            if (map_view == null)
            {
                Toast.MakeText(this, "Map not ready", ToastLength.Short).Show();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes all markers and circles once the map is ready.
        /// </summary>
        public void OnClearMap()
        {
            if (!CheckReady())
            {
                return;
            }
            map_view.Clear();
        }

        /// <summary>
        /// Clears the map and rebuilds it through setupMap; before the map is ready it only shows a
        /// toast.
        /// </summary>
        public void OnResetMap()
        {
            if (!CheckReady())
            {
                return;
            }
            map_view.Clear();
            setupMap();
        }

        /// <summary>
        /// Configures the map controls, picks the marker position, places the draggable marker,
        /// draws the circle in custom mode and starts the 15-second reload loop. A stored custom
        /// point takes priority over the device position for the marker in every mode.
        /// </summary>
        public async void setupMap()
        {
            Android.Util.Log.Debug("MonoQuavaVan", this.Class.Name + ":: setupMap() entered ");
            map_view.MyLocationEnabled = true;
            map_view.MapType = GoogleMap.MapTypeNormal;
            map_view.UiSettings.MyLocationButtonEnabled = true;
            map_view.UiSettings.MapToolbarEnabled = true;
            map_view.UiSettings.MapToolbarEnabled = true;
            map_view.UiSettings.ZoomControlsEnabled = true;
            map_view.UiSettings.CompassEnabled = true;

            //change default map location
            double myCurrentLocation_lat = 3.046781, myCurrentLocation_lon = 101.688297;
            // Same position order as set_final_track_settings: the newest in-memory point, then
            // the stored point if non-zero, then fixed fallback coordinates.
            GeoTrackTable geoTrackItem = await DbUtils.SelectLatestGeoTrackData(this);
            if (GeoLocationMonitoringServiceForCall._geoLocationDataPoints != null && GeoLocationMonitoringServiceForCall._geoLocationDataPoints.Count > 0)
            {
                //get recent lat lng or another set , overwrite the old value if something change
                myCurrentLocation_lat = GeoLocationMonitoringServiceForCall._geoLocationDataPoints[GeoLocationMonitoringServiceForCall._geoLocationDataPoints.Count - 1].Lat;
                myCurrentLocation_lon = GeoLocationMonitoringServiceForCall._geoLocationDataPoints[GeoLocationMonitoringServiceForCall._geoLocationDataPoints.Count - 1].Lon;
            }
            else if (geoTrackItem.Lat != 0 && geoTrackItem.Lon != 0)
            {
                myCurrentLocation_lat = geoTrackItem.Lat;
                myCurrentLocation_lon = geoTrackItem.Lon;
            }

            using (ISharedPreferences settings = PreferenceManager.GetDefaultSharedPreferences(this))
            {
                String[] locationset_temp = settings.GetString("QuavaVanSetCustomLocation", "-1").Split('|');
                // A stored "lat|lng" overrides the position chosen above; the default "-1" gives
                // one part and leaves it unchanged.
                if (locationset_temp.Length > 1)
                {
                    myCurrentLocation_lat = double.Parse(locationset_temp[0], CultureInfo.InvariantCulture);
                    myCurrentLocation_lon = double.Parse((locationset_temp[1]), CultureInfo.InvariantCulture);
                }
            }
            // Kept as the marker, circle and camera target, and as the end point of the drag
            // bounce.
            latLngSource = new LatLng(myCurrentLocation_lat, myCurrentLocation_lon);
            Android.Util.Log.Debug("MonoQuavaVan", this.Class.Name + ":: My Current Location Lat:" + myCurrentLocation_lat.ToString() + "|Lng:" + myCurrentLocation_lon.ToString() + " ");

            //--set marker
            var markerIcon_My = BitmapDescriptorFactory.FromBitmap(GetBitmapMarker(this, Resource.Drawable.mySpot, "Drag"));
            markerOpt1 = new MarkerOptions();
            markerOpt1.SetPosition(latLngSource);
            markerOpt1.SetTitle("Drag").SetSnippet("Drag to set custom location").Draggable(true);
            markerOpt1.InvokeIcon(markerIcon_My);

            // The marker's info window is opened after the camera starts moving.
            var pinSource = map_view.AddMarker(markerOpt1);
            map_view.SetOnMarkerDragListener(this);
            map_view.SetOnMapClickListener(this);
            Android.Util.Log.Debug("MonoQuavaVan", this.Class.Name + ":: added marker ");

            FnUpdateCameraPosition(latLngSource);
            pinSource.ShowInfoWindow();

            // The circle and the custom card depend on the custom flag as it stands when the map
            // becomes ready.
            if (chk_trackCustomLocation_flag)
            {
                layout_custom_map.Visibility = ViewStates.Visible;
                if (chk_trackCustomLocation_flag)
                {
                    double selectedRadius = getSelectedRadius(selectedMaxDistanceIndex);
                    if (selectedRadius != 0)
                    {
                        if (map_view != null && latLngSource != null)
                        {
                            DrawCircle(latLngSource, selectedRadius, true);
                        }
                    }
                    else
                    {
                        if (circle != null)
                        {
                            circle.Remove();
                        }
                        if (latLngSource != null)
                        {
                            CameraUpdate zoom = CameraUpdateFactory.NewLatLngZoom(latLngSource, 14);
                            map_view.AnimateCamera(zoom);
                        }
                    }
                }
            }
            else
            {
                layout_custom_map.Visibility = ViewStates.Gone;
            }
            // Assign-job mode always hides the custom card.
            if (directFromAssignJob.Equals("true"))
            {
                layout_custom_map.Visibility = ViewStates.Gone;
            }
            // The handler is created on the calling thread's looper; setupMap runs from OnMapReady
            // on the UI thread, so syncDataInterval runs there too and can update views.
            synHandler = new Android.OS.Handler();
            // Starts the loop; each syncDataInterval run schedules the next one.
            synHandler.PostDelayed(syncDataInterval, 15000);
        }

        /// <summary>
        /// Reloads the list with the centre and radius currently held, without rereading settings,
        /// then schedules itself again after 15000 ms whether or not the reload succeeded.
        /// OnBackPressed and OnDestroy ask the handler to remove this callback.
        /// </summary>
        public async void syncDataInterval()
        {
            try
            {
                if (await loadTeamList())
                {
                    _progress.Visibility = ViewStates.Gone;
                }
            }
            catch (Exception e)
            {
                Android.Util.Log.Debug("MonoQuavaVan", this.Class.Name + ": syncDataInterval Load team error : " + e);
                Console.WriteLine(this.Class.Name + ": syncDataInterval Load team error : " + e);
                hideProgress();
            }
            Console.WriteLine("TeamStatusActivity", "syncDataInterval 15000 started");
            // Rescheduling happens only after the awaited reload, so runs of this loop never
            // overlap, and the gap between runs is 15 s plus the load time.
            synHandler.PostDelayed(syncDataInterval, 15000);
        }

        /// <summary>
        /// Logs each drag step only; the position is taken in OnMarkerDragEnd.
        /// </summary>
        public void OnMarkerDrag(Marker marker)
        {
            Android.Util.Log.Debug("MonoQuavaVan", this.Class.Name + ":: OnMarkerDrag ");
        }

        /// <summary>
        /// Returns the point reached by travelling from the given point along the bearing, using
        /// the spherical destination formula with a radius of 6378137 m. The distance travelled is
        /// distanceInMetres_ori plus 1000, so the bounds DrawCircle builds reach 1 km beyond the
        /// circle.
        /// </summary>
        private LatLng movePoint(double latitude, double longitude, double distanceInMetres_ori, double bearing)
        {
            double brngRad = Java.Lang.Math.ToRadians(bearing);
            double latRad = Java.Lang.Math.ToRadians(latitude);
            double lonRad = Java.Lang.Math.ToRadians(longitude);
            int earthRadiusInMetres = 6378137;
            // Angular distance; for a 5000 m radius it is (5000 + 1000) / 6378137, about 0.000941
            // radians.
            double distFrac = (distanceInMetres_ori + 1000) / earthRadiusInMetres;

            double latitudeResult = Math.Asin(Math.Sin(latRad) * Math.Cos(distFrac) + Math.Cos(latRad) * Math.Sin(distFrac) * Math.Cos(brngRad));
            double a = Math.Atan2(Math.Sin(brngRad) * Math.Sin(distFrac) * Math.Cos(latRad), Math.Cos(distFrac) - Math.Sin(latRad) * Math.Sin(latitudeResult));
            // Adds 3π, takes the remainder by 2π and subtracts π to bring the longitude into the
            // range -π to π. A raw value of 3.3 rad becomes 3.3 - 2π, about -2.98 rad.
            double longitudeResult = (lonRad + a + 3 * Math.PI) % (Math.PI * 2) - Math.PI;

            Android.Util.Log.Debug("MonoQuavaVan", "ViewTeamLoc:: movePoint FROM lat:" + latitude.ToString() + "|lng:" + longitude.ToString() + " at " + bearing.ToString() + "degree for " + (distanceInMetres_ori + 1000).ToString() + " meters ");
            Android.Util.Log.Debug("MonoQuavaVan", "ViewTeamLoc:: movePoint Result lat:" + Java.Lang.Math.ToDegrees(latitudeResult).ToString() + "|lng:" + Java.Lang.Math.ToDegrees(longitudeResult).ToString() + " after moved " + (distanceInMetres_ori + 1000).ToString() + " at angle " + bearing.ToString());
            return new LatLng(Java.Lang.Math.ToDegrees(latitudeResult), Java.Lang.Math.ToDegrees(longitudeResult));
        }

        /// <summary>
        /// Replaces the single tracked circle with a new one at the point, then fits the camera to
        /// a box spanning the points radius plus 1 km east and west of the centre. Every non-zero
        /// radius from getSelectedRadius is one of the eight values below that animate the camera.
        /// </summary>
        public void DrawCircle(LatLng latlong, double radius_circle, bool filColor)
        {
            // remove the previous circle
            if (circle != null)
            {
                circle.Remove();
            }
            if (latlong != null && map_view != null)
            {
                int width = this.Resources.DisplayMetrics.WidthPixels;
                int height = this.Resources.DisplayMetrics.HeightPixels;
                // Padding is 12% of the screen width, for example 129 pixels on a screen 1080
                // pixels wide.
                int padding = (int)(width * 0.12f); // offset from edges of the map 12% of screen;

                CircleOptions circleOptions1 = new CircleOptions();
                circleOptions1.InvokeCenter(latlong);
                circleOptions1.InvokeRadius(radius_circle);
                circleOptions1.InvokeStrokeWidth(2f);
                circleOptions1.InvokeStrokeColor(Color.ParseColor("#1DA4FF"));
                if (filColor)
                {
                    // Fill alpha is 34 out of 255, about 13% opacity, so the map stays readable
                    // under the circle.
                    circleOptions1.InvokeFillColor(Color.Argb(34, 49, 186, 191));
                }
                circle = map_view.AddCircle(circleOptions1);
                LatLngBounds.Builder builder = new LatLngBounds.Builder();
                // Bearings 90 and 270 give the east and west points; with a 5000 m radius the box
                // spans about 12 km from west to east.
                builder.Include(movePoint(latlong.Latitude, latlong.Longitude, radius_circle, 90));
                builder.Include(movePoint(latlong.Latitude, latlong.Longitude, radius_circle, 270));
                LatLngBounds bounds = builder.Build();
                if (radius_circle == 1000)
                {
                    // The bounds overload with explicit width and height fits the box to the
                    // screen size rather than the map view's measured size.
                    map_view.AnimateCamera(CameraUpdateFactory.NewLatLngBounds(bounds, width, height, padding));
                }
                else if (radius_circle == 3000)
                {
                    map_view.AnimateCamera(CameraUpdateFactory.NewLatLngBounds(bounds, width, height, padding));
                }
                else if (radius_circle == 5000)
                {
                    map_view.AnimateCamera(CameraUpdateFactory.NewLatLngBounds(bounds, width, height, padding));
                }
                else if (radius_circle == 10000)
                {
                    map_view.AnimateCamera(CameraUpdateFactory.NewLatLngBounds(bounds, width, height, padding));
                }
                else if (radius_circle == 20000)
                {
                    map_view.AnimateCamera(CameraUpdateFactory.NewLatLngBounds(bounds, width, height, padding));
                }
                else if (radius_circle == 30000)
                {
                    map_view.AnimateCamera(CameraUpdateFactory.NewLatLngBounds(bounds, width, height, padding));
                }
                else if (radius_circle == 40000)
                {
                    map_view.AnimateCamera(CameraUpdateFactory.NewLatLngBounds(bounds, width, height, padding));
                }
                else if (radius_circle == 50000)
                {
                    map_view.AnimateCamera(CameraUpdateFactory.NewLatLngBounds(bounds, width, height, padding));
                }
            }
        }

        /// <summary>
        /// Takes the dropped position as the new centre and custom point, saves it, redraws the
        /// circle, reloads the list, then plays a short bounce on the marker.
        /// </summary>
        public async void OnMarkerDragEnd(Marker marker)
        {
            Android.Util.Log.Debug("MonoQuavaVan", this.Class.Name + ":: OnMarkerDragEnd get lat lng =>  lat:" + marker.Position.Latitude.ToString() + ", lng:" + marker.Position.Longitude.ToString() + "  ");

            latLngSource = new LatLng(marker.Position.Latitude, marker.Position.Longitude);
            final_track_lat = marker.Position.Latitude;
            final_track_lng = marker.Position.Longitude;
            selectedCustomLatLng = final_track_lat.ToString(CultureInfo.InvariantCulture) + "|" + final_track_lng.ToString(CultureInfo.InvariantCulture);
            // Saved before checkData, because checkData reloads selectedCustomLatLng from
            // preferences.
            using (ISharedPreferences settings = PreferenceManager.GetDefaultSharedPreferences(this))
            {
                using (ISharedPreferencesEditor editor = settings.Edit())
                {
                    editor.PutString("QuavaVanSetCustomLocation", selectedCustomLatLng);
                    editor.Apply();
                }
            }

            double selectedRadius = getSelectedRadius(selectedMaxDistanceIndex);
            if (selectedRadius != 0)
            {
                DrawCircle(latLngSource, selectedRadius, true);
            }
            else
            {
                if (circle != null)
                {
                    circle.Remove();
                }
                CameraUpdate zoom = CameraUpdateFactory.NewLatLngZoom(latLngSource, 14);
                map_view.AnimateCamera(zoom);
            }

            // In custom mode, set_final_track_settings rebuilds the same centre from the saved
            // point. In other modes it replaces final_track_lat and final_track_lng with that
            // mode's centre, while the dropped point stays saved.
            bool chkBool = await checkData();
            if (chkBool)
            {
                chkBool = await set_final_track_settings(this);
            }
            if (chkBool)
            {
                _progress.Visibility = ViewStates.Gone;
                await loadTeamList();
            }

            //animate the marker back to the original position
            Android.OS.Handler handler = new Android.OS.Handler();
            // Bounce: the marker starts 50 pixels above the drop point on screen and falls back
            // over 1500 ms along a BounceInterpolator curve.
            long start = SystemClock.UptimeMillis();
            Projection proj = map_view.Projection;
            Android.Graphics.Point startPoint = proj.ToScreenLocation(latLngSource);
            startPoint.Offset(0, -50);
            LatLng startLatLng = proj.FromScreenLocation(startPoint);
            long duration = 1500;

            IInterpolator interpolator = new BounceInterpolator();
            Java.Lang.Runnable run = null;
            run = new Java.Lang.Runnable(() =>
            {
                long elapsed = SystemClock.UptimeMillis() - start;
                float t = interpolator.GetInterpolation((float)elapsed / duration);
                // Linear blend between start and target: t = 0 is the raised point and t = 1 the
                // drop point, so at t = 0.5 the marker is halfway down.
                double lng = t * latLngSource.Longitude + (1 - t) * startLatLng.Longitude;
                double lat = t * latLngSource.Latitude + (1 - t) * startLatLng.Latitude;
                marker.Position = new LatLng(lat, lng);
                // Re-posts itself every 16 ms until the interpolated value reaches 1.
                if (t < 1.0)
                {// Post again 16ms later.
                    handler.PostDelayed(run, 16);
                }
            });
            handler.Post(run);
            ToastUtils.show(this, " get lat lng =>  lat:" + final_track_lat.ToString() + ", lng:" + final_track_lng.ToString() + " ", ToastLength.Long);
        }

        /// <summary>
        /// Logs the start position only.
        /// </summary>
        public void OnMarkerDragStart(Marker marker)
        {
            Android.Util.Log.Debug("MonoQuavaVan", this.Class.Name + ":: OnMarkerDragStart get lat lng =>  lat:" + marker.Position.Latitude.ToString() + ", lng:" + marker.Position.Longitude.ToString() + " ");
        }

        /// <summary>
        /// Draws the text onto a mutable copy of the marker drawable in anti-aliased,
        /// wheat-coloured, 17-pixel type, starting one third of the way across and roughly centred
        /// vertically, then wraps the result for the map.
        /// </summary>
        private Android.Gms.Maps.Model.BitmapDescriptor GetCustomBitmapDescriptor(string text)
        {
            using (Android.Graphics.Rect bounds = new Android.Graphics.Rect())
            {
                using (Android.Graphics.Bitmap image = BitmapFactory.DecodeResource(Resources, Resource.Drawable.marker))
                {
                    Android.Graphics.Bitmap bitmap;
                    bitmap = image.Copy(Android.Graphics.Bitmap.Config.Argb8888, true);

                    Android.Graphics.Paint paint = new Android.Graphics.Paint(PaintFlags.AntiAlias);
                    paint.SetStyle(Android.Graphics.Paint.Style.Fill);
                    paint.Color = Android.Graphics.Color.Wheat;
                    paint.TextSize = 17;

                    float xPos = (bitmap.Width / 3f);

                    // Descent plus ascent is negative, so subtracting it moves the baseline below
                    // the centre line; for an ascent of -16 and a descent of 4, yPos is height / 2
                    // + 12.
                    float yPos = (bitmap.Height / 2f) - (paint.Descent() + paint.Ascent());

                    Android.Graphics.Canvas canvas1 = new Android.Graphics.Canvas(bitmap);
                    canvas1.DrawText(text, xPos, yPos, paint);
                    return BitmapDescriptorFactory.FromBitmap(bitmap);
                }
            }
        }

        /// <summary>
        /// Returns a mutable copy of the drawable with the text drawn in its centre, or null on any
        /// failure. The text size scales with density: 17 × 2.0 gives 34 pixels on a density-2
        /// screen.
        /// </summary>
        public Android.Graphics.Bitmap GetBitmapMarker(Context mContext, int resourceId, string mText)
        {
            try
            {
                Android.Content.Res.Resources resources = mContext.Resources;
                float scale = resources.DisplayMetrics.Density;

                Android.Graphics.Bitmap bitmap =
                    BitmapFactory.DecodeResource(resources, resourceId);

                Android.Graphics.Bitmap.Config bitmapConfig =
                    bitmap.GetConfig();
                // set default bitmap config if none
                if (bitmapConfig == null)
                {
                    bitmapConfig = Android.Graphics.Bitmap.Config.Argb8888;
                }
                // resource bitmaps are imutable, 
                // so we need to convert it to mutable one
                bitmap = bitmap.Copy(bitmapConfig, true);

                Android.Graphics.Paint paint = new Android.Graphics.Paint(PaintFlags.AntiAlias);
                paint.SetStyle(Android.Graphics.Paint.Style.Fill);
                paint.Color = Android.Graphics.Color.White;
                paint.TextSize = (int)(17 * scale);
                paint.SetShadowLayer(1f, 1f, 1f, Android.Graphics.Color.DarkGray);

                // draw text to the Canvas center
                Android.Graphics.Rect bounds = new Android.Graphics.Rect();
                paint.GetTextBounds(mText, 0, mText.Length, bounds);
                // Centring: a bitmap 120 pixels wide and text 40 pixels wide give x = 40. y adds
                // the text height, so the baseline sits half the text height below the centre.
                int x = (bitmap.Width - bounds.Width()) / 2;
                int y = (bitmap.Height + bounds.Height()) / 2;

                Android.Graphics.Canvas canvas = new Android.Graphics.Canvas(bitmap);
                canvas.DrawText(mText, x, y, paint);

                return bitmap;
            }
            catch (Exception e)
            {
                Android.Util.Log.Debug("MonoQuavaVan", this.Class.Name + "::  convert bitmap " + e + " ");
                return null;
            }
        }

        /// <summary>
        /// Maps an index to its "within n km" phrase: "8" gives Anywhere and any other value an
        /// empty string.
        /// </summary>
        public String getPresetLocationDistance(String index)
        {
            switch (index)
            {
                case "0":
                    Android.Util.Log.Debug("MonoQuavaVan", "TeamStatusActivity:: getPresetLocationDistance deteceted pre set max distance : within 1 km");
                    return "within 1 km";
                case "1":
                    Android.Util.Log.Debug("MonoQuavaVan", "TeamStatusActivity:: getPresetLocationDistance deteceted pre set max distance : within 3 km");
                    return "within 3 km";
                case "2":
                    Android.Util.Log.Debug("MonoQuavaVan", "TeamStatusActivity:: getPresetLocationDistance deteceted pre set max distance : within 5 km");
                    return "within 5 km";
                case "3":
                    Android.Util.Log.Debug("MonoQuavaVan", "TeamStatusActivity:: getPresetLocationDistance deteceted pre set max distance : within 10 km");
                    return "within 10 km";
                case "4":
                    Android.Util.Log.Debug("MonoQuavaVan", "TeamStatusActivity:: getPresetLocationDistance deteceted pre set max distance : within 20 km");
                    return "within 20 km";
                case "5":
                    Android.Util.Log.Debug("MonoQuavaVan", "TeamStatusActivity:: getPresetLocationDistance deteceted pre set max distance : within 30 km");
                    return "within 30 km";
                case "6":
                    Android.Util.Log.Debug("MonoQuavaVan", "TeamStatusActivity:: getPresetLocationDistance deteceted pre set max distance : within 40 km");
                    return "within 40 km";
                case "7":
                    Android.Util.Log.Debug("MonoQuavaVan", "TeamStatusActivity:: getPresetLocationDistance deteceted pre set max distance : within 50 km");
                    return "within 50 km";
                case "8":
                    Android.Util.Log.Debug("MonoQuavaVan", "TeamStatusActivity:: getPresetLocationDistance deteceted pre set max distance : Anywhere");
                    return "Anywhere";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Registered as the map click listener in setupMap and after a geocoded search; taps on
        /// the map do nothing.
        /// </summary>
        public void OnMapClick(LatLng point)
        {
        }

        /// <summary>
        /// Down and Move stop _scrollview_map from intercepting and return false, so the touched
        /// view still handles the gesture. Up releases the block and returns true; other actions
        /// also return true.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    _scrollview_map.RequestDisallowInterceptTouchEvent(true);
                    return false;
                case MotionEventActions.Up:
                    _scrollview_map.RequestDisallowInterceptTouchEvent(false);
                    return true;
                case MotionEventActions.Move:
                    _scrollview_map.RequestDisallowInterceptTouchEvent(true);
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Single-choice dialog of the four map types. The current type is pre-checked, and a
        /// choice sets the type and closes the dialog.
        /// </summary>
        private void showMapTypeSelectorDialog()
        {
            // Prepare the dialog by setting up a Builder.
            string fDialogTitle = "Select Map Type";
            Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
            builder.SetTitle(fDialogTitle);

            // Find the current map type to pre-check the item representing the current state.
            int checkItem = Array.IndexOf(new[] { GoogleMap.MapTypeNormal, GoogleMap.MapTypeHybrid, GoogleMap.MapTypeTerrain, GoogleMap.MapTypeSatellite }, map_view.MapType);

            // Add an OnClickListener to the dialog, so that the selection will be handled.
            builder.SetSingleChoiceItems(
                    MAP_TYPE_ITEMS,
                    checkItem,
                    (sender, e) =>
                    {
                        // Perform an action depending on which item was selected.
                        switch (e.Which)
                        {
                            // Item positions follow MAP_TYPE_ITEMS; position 0 and any unexpected
                            // value fall back to the normal map.
                            case 1:
                                map_view.MapType = GoogleMap.MapTypeHybrid;
                                break;
                            case 2:
                                map_view.MapType = GoogleMap.MapTypeTerrain;
                                break;
                            case 3:
                                map_view.MapType = GoogleMap.MapTypeSatellite;
                                break;
                            default:
                                map_view.MapType = GoogleMap.MapTypeNormal;
                                break;
                        }
                        // The dialog arrives as the sender, so it can dismiss itself.
                        Android.App.AlertDialog fDialog = sender as Android.App.AlertDialog;
                        fDialog.Dismiss();
                    });

            // Build the dialog and show it.
            Android.App.AlertDialog fMapTypeDialog = builder.Create();
            fMapTypeDialog.SetCanceledOnTouchOutside(true);
            fMapTypeDialog.Show();
        }

        /// <summary>
        /// Reloads account, location and feature settings from the default preferences into fields.
        /// This overwrites the in-memory mode, distance index and custom point with their saved
        /// values, which is why handlers save before calling it. It always returns true.
        /// </summary>
        public async Task<bool> checkData()
        {
            using (ISharedPreferences settings = PreferenceManager.GetDefaultSharedPreferences(this))
            {
                // The display name falls back to the registered name when the user name is empty.
                username = (settings.GetString("QuavaVanUserName", "").Equals("")) ? settings.GetString("QuavaVanRegisteredName", "") : settings.GetString("QuavaVanUserName", "");
                email = settings.GetString("QuavaVanEmail", null);
                callCount = settings.GetInt("QuavaVanCallCount", 0);
                smsCount = settings.GetInt("QuavaVanSmsCount", 0);
                companyName = settings.GetString("QuavaVanCompanyName", null);
                registeredName = settings.GetString("QuavaVanRegisteredName", null);
                clockInLocationLatLng = settings.GetString("QuavaVanClockInLatLng", "");
                clockOutLocationLatLng = settings.GetString("QuavaVanClockOutLatLng", "");
                userLevel = settings.GetString("QuavaVanUserLevel", "User");
                selectedMaxDistanceIndex = settings.GetString("QuavaVanSetLocationDistanceInKm", "0");
                selectedLocationMode = settings.GetString("QuavaVanSetLocationDistanceMode", "0");
                selectedCustomLatLng = settings.GetString("QuavaVanSetCustomLocation", "-1");
                QuavaVanLoginSession = settings.GetString("QuavaVanLoginSession", "");
                phoneNum = settings.GetString("QuavaVanPhoneNo", null);
                jobRescheduleEnabled = settings.GetInt("QuavaVanAllowRescheduleJob", 0);
                PlanName = settings.GetString("QuavaVanPlanName", "Free");
                UserType = settings.GetString("QuavaVanUserType", "");
                IsVerifyOTP = settings.GetInt("QuavaVanIsVerify ", 0);

                BreakType = settings.GetString("QuavaVanBreakType", "-1");
                ClockStatus = settings.GetInt("QuavaVanClockStatus", 0);
                ClockTime = settings.GetString("QuavaVanClockTime", "");
                AttendantId = settings.GetString("QuavaVanAttendantId", "");
                startedSyncClockData = settings.GetBoolean("VePstartedSyncClockData", false);

                // Feature flags are stored as ints where 1 means on. SMS tag and geo track default
                // to on, and call tag and job track default to off.
                if (settings.GetInt("QuavaVanEnableSMSTag", 1) == 1)
                {
                    EnableSMSTag = true;
                }
                else
                {
                    EnableSMSTag = false;
                }
                if (settings.GetInt("QuavaVanEnableGeoTrack", 1) == 1)
                {
                    EnableGeoTrack = true;
                }
                else
                {
                    EnableGeoTrack = false;
                }
                if (settings.GetInt("QuavaVanEnableCallTag", 0) == 1)
                {
                    EnableCallTag = true;
                }
                else
                {
                    EnableCallTag = false;
                }
                if (settings.GetInt("QuavaVanEnableJobTrack", 0) == 1)
                {
                    EnableJobTrack = true;
                }
                else
                {
                    EnableJobTrack = false;
                }
            }

            // AttendantId_has_value is true only when the stored id is non-empty and contains
            // "Clock".
            if (!string.IsNullOrEmpty(AttendantId) && AttendantId.Contains("Clock"))
            {
                AttendantId_has_value = true;
                Android.Util.Log.Debug("MonoQuavaVan", "StaffMapActivity: AttendantId has value");
            }
            else
            {
                AttendantId_has_value = false;
            }
            return true;
        }

        /// <summary>
        /// Static one-button dialog shown after an assignment attempt. OK dismisses it and passes
        /// self to ActivitiesKiller.activityKiller, so it relies on self still being set.
        /// </summary>
        public static void ShowCustomDialogEnd_msg(string message, Context ctx)
        {
            View view = (((LayoutInflater)Application.Context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.ConfirmWindow_, null));
            RelativeLayout Loadinglayout = view.FindViewById<RelativeLayout>(Resource.Id.mylayout_confirm);
            Loadinglayout.Visibility = ViewStates.Visible;
            TextView txt1 = view.FindViewById<TextView>(Resource.Id.txt_dialog);
            txt1.Text = message;
            Button ok = view.FindViewById<Button>(Resource.Id.btn_confirm_ok);
            Android.App.AlertDialog builder = new Android.App.AlertDialog.Builder(ctx, Android.App.AlertDialog.ThemeDeviceDefaultLight).Create();
            builder.RequestWindowFeature((int)WindowFeatures.NoTitle);
            builder.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));
            builder.Window.Attributes.Gravity = GravityFlags.Center;
            builder.SetView(view);
            builder.SetCanceledOnTouchOutside(false);
            builder.Show();
            ok.Click += delegate
            {
                builder.Dismiss();
                ActivitiesKiller.activityKiller(self);
            };
        }

        /// <summary>
        /// Static confirm dialog for assigning the pending job to a tapped member, with an optional
        /// message. Yes calls job_assign with directFromAssignJob_id as an integer, removes that id
        /// from the saved unread job list on success, and shows the result dialog.
        /// </summary>
        public static void ShowAssignJobWindow(string username, string useremail, Context ctx)
        {
            View view = (((LayoutInflater)Application.Context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.AssignJobConfirmWindow, null));
            LinearLayout Loadinglayout = view.FindViewById<LinearLayout>(Resource.Id.confirmlayout2);
            Loadinglayout.Visibility = ViewStates.Visible;
            TextView txt1 = view.FindViewById<TextView>(Resource.Id.txt_dialog);
            txt1.Text = "Are you sure to assign Job[" + directFromAssignJob_num + "] to " + username + "?";
            EditText txtMessage = view.FindViewById<EditText>(Resource.Id.txtMessage);
            Button ok = view.FindViewById<Button>(Resource.Id.btn_confirm_yes);
            Button no = view.FindViewById<Button>(Resource.Id.btn_confirm_no);
            Android.App.AlertDialog builder = new Android.App.AlertDialog.Builder(ctx, Android.App.AlertDialog.ThemeDeviceDefaultLight).Create();
            builder.RequestWindowFeature((int)WindowFeatures.NoTitle);
            builder.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));
            builder.Window.Attributes.Gravity = GravityFlags.Center;
            builder.SetView(view);
            builder.SetCanceledOnTouchOutside(false);
            builder.Show();
            ok.Click += async delegate
            {//assign the job to the selected user
                String message = txtMessage.Text;
                String assignEmailAddress = useremail;
                String userName = username;
                String jobId = directFromAssignJob_id;
                String jobNum = directFromAssignJob_num;
                showProgress();
                // The job id must be an integer string, because int.Parse runs before the request
                // is made.
                if (await job_assign(int.Parse(jobId), assignEmailAddress, message, ctx))
                {//removing existing id
                    using (ISharedPreferences settings = PreferenceManager.GetDefaultSharedPreferences(ctx))
                    {
                        String unreadIds = settings.GetString("QuavaVanUnreadJobId", "");
                        String cmpId = jobId;
                        // Unread ids are comma-separated, so for "12,34,56" and job 34 the saved
                        // value becomes "12,56". List.Remove drops the first match, and the loop
                        // stops after it.
                        String[] tmp = unreadIds.Split(',');
                        foreach (String unreadId in tmp)
                        {
                            if (unreadId.Equals(cmpId))
                            {
                                List<String> unreadIdList = new List<String>(tmp);
                                unreadIdList.Remove(cmpId);
                                String[] arrUnreadIds = unreadIdList.ToArray();
                                string formattedUnreadIds = String.Join(",", arrUnreadIds);
                                using (ISharedPreferencesEditor editor = settings.Edit())
                                {
                                    editor.PutString("QuavaVanUnreadJobId", formattedUnreadIds);
                                    editor.Apply();
                                }
                                break;
                            }
                        }
                    }
                    ShowCustomDialogEnd_msg("You have assigned Job[" + jobNum + "] to " + userName + " successfully! ", ctx);
                    hideProgress();
                }
                else
                {
                    ShowCustomDialogEnd_msg("Assign Job[" + jobNum + "] to " + userName + " failed! Please try again!", ctx);
                    hideProgress();
                }
                // The confirm dialog closes after the result dialog has been shown.
                builder.Dismiss();
            };
            no.Click += delegate
            {
                //called to close
                builder.Dismiss();
            };
        }

        /// <summary>
        /// Posts the job id, assignee email and message to AssignJob together with the stored
        /// email, device id and session. It returns true only for a reply with Status "1"; any
        /// failure returns false after the exception is passed to Utils.sendExceptionToCMS.
        /// </summary>
        public static async Task<bool> job_assign(int jobID, string assignEmailAddress, string assignMessage, Context ctx)
        {
            bool resultResponse = false;
            try
            {
                // Uses the second configured port and no path prefix, unlike RequestUserGroups.
                String requestURI = "https://" + PrefUtils.getCMS_web_API_address(ctx) + PrefUtils.getCMS_web_API_address_Port_2nd(ctx) + "/MobileJobTracker/AssignJob";
                String email = null, QuavaVanLoginSession = null;
                using (var prefs = PreferenceManager.GetDefaultSharedPreferences(ctx))
                {
                    email = prefs.GetString("QuavaVanEmail", null);
                    QuavaVanLoginSession = prefs.GetString("QuavaVanLoginSession", null);
                }

                var cur_user = email;
                var pushtoken = DeviceUtils.DeviceId(ctx);
                var datenow = DateTime.Now;
                string strdate = datenow.ToString("yyyy-MM-dd");

                // As in grabData, the anonymous type names become the JSON keys, here with jobID,
                // assignEmailAddress and assignMessage added.
                var jsonText = JsonConvert.SerializeObject(new
                {
                    cur_user,
                    pushtoken,
                    QuavaVanLoginSession,
                    jobID,
                    assignEmailAddress,
                    assignMessage,
                });

                var requestPost = WebRequest.CreateHttp(requestURI);
                Android.Util.Log.Debug("MonoQuavaVan", "job_assign() REQUEST URI: " + requestURI);
                requestPost.Method = "POST";
                requestPost.ContentType = "application/json";

                var buffer = Encoding.UTF8.GetBytes(jsonText);
                Android.Util.Log.Debug("MonoQuavaVan", "job_assign() send data json length : " + buffer.Length);
                requestPost.ContentLength = buffer.Length;
                using var upOutStream = await requestPost.GetRequestStreamAsync();
                await upOutStream.WriteAsync(buffer, 0, buffer.Length);

                using var response = await requestPost.GetResponseAsync();
                using var sr = new StreamReader(response.GetResponseStream());
                var result = await sr.ReadToEndAsync();
                var jo = JObject.Parse(result);
                // The raw reply is logged after parsing, so a reply that is not JSON goes to the
                // catch without being logged.
                if (jo.HasValues && jo["Status"].ToString().Equals("1"))
                {
                    resultResponse = true;
                }
                else
                {
                    resultResponse = false;
                }

                Android.Util.Log.Debug("MonoQuavaVan", "job_assign() GET data json response raw : " + result);
            }
            catch (TimeoutException e)
            {
                // Timeouts get the same handling as other exceptions: false, a log line and a
                // report.
                Android.Util.Log.Debug("MonoQuavaVan", "job_assign() exception: " + e.Message);
                resultResponse = false;
                if (await Utils.sendExceptionToCMS("JobActivity:job_assign():   threw an    exception: " + e, ctx))
                {
                    Android.Util.Log.Debug("MonoQuavaVan", "JobActivity:job_assign():   threw an    exception msg SUCCESSFULLY sent to CMS");
                }
            }
            catch (Exception ex)
            {
                resultResponse = false;
                Android.Util.Log.Debug("MonoQuavaVan", "job_assign() exception: " + ex.Message);

                if (await Utils.sendExceptionToCMS("JobActivity:job_assign():   threw an    exception: " + ex, ctx))
                {
                    Android.Util.Log.Debug("MonoQuavaVan", "JobActivity:job_assign():   threw an    exception msg SUCCESSFULLY sent to CMS");
                }
            }
            return resultResponse;
        }

        /// <summary>
        /// Dialog listing the team names for up to five slots from teamIdList. Failures, such as a
        /// missing view, are logged.
        /// </summary>
        public void ShowInfoDialog_msg(string message)
        {
            try
            {
                View view = (((LayoutInflater)Application.Context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.ConfirmWindow_team, null));
                LinearLayout Loadinglayout = view.FindViewById<LinearLayout>(Resource.Id.confirmlayout3);
                Loadinglayout.Visibility = ViewStates.Visible;

                LinearLayout team_btn_layout_1 = view.FindViewById<LinearLayout>(Resource.Id.team_btn_layout_1);
                LinearLayout team_btn_layout_2 = view.FindViewById<LinearLayout>(Resource.Id.team_btn_layout_2);
                LinearLayout team_btn_layout_3 = view.FindViewById<LinearLayout>(Resource.Id.team_btn_layout_3);
                LinearLayout team_btn_layout_4 = view.FindViewById<LinearLayout>(Resource.Id.team_btn_layout_4);
                LinearLayout team_btn_layout_5 = view.FindViewById<LinearLayout>(Resource.Id.team_btn_layout_5);

                TextView team_1_text = view.FindViewById<TextView>(Resource.Id.team_1_text);
                TextView team_2_text = view.FindViewById<TextView>(Resource.Id.team_2_text);
                TextView team_3_text = view.FindViewById<TextView>(Resource.Id.team_3_text);
                TextView team_4_text = view.FindViewById<TextView>(Resource.Id.team_4_text);
                TextView team_5_text = view.FindViewById<TextView>(Resource.Id.team_5_text);

                if (teamIdList != null && teamIdList.Count > 0)
                {
                    // Five or more ids show five rows; fewer show that many rows and hide the
                    // rest. Names come from the part after the first '|', so "7|North" shows "Team
                    // North", and a name that itself contains '|' is cut at that character.
                    if (teamIdList.Count >= 5)
                    {
                        //show all 5
                        team_btn_layout_1.Visibility = ViewStates.Visible;
                        team_btn_layout_2.Visibility = ViewStates.Visible;
                        team_btn_layout_3.Visibility = ViewStates.Visible;
                        team_btn_layout_4.Visibility = ViewStates.Visible;
                        team_btn_layout_5.Visibility = ViewStates.Visible;
                        team_1_text.Text = "Team " + teamIdList[0].Split('|')[1];
                        team_2_text.Text = "Team " + teamIdList[1].Split('|')[1];
                        team_3_text.Text = "Team " + teamIdList[2].Split('|')[1];
                        team_4_text.Text = "Team " + teamIdList[3].Split('|')[1];
                        team_5_text.Text = "Team " + teamIdList[4].Split('|')[1];
                    }
                    else if (teamIdList.Count == 4)
                    {
                        team_btn_layout_1.Visibility = ViewStates.Visible;
                        team_btn_layout_2.Visibility = ViewStates.Visible;
                        team_btn_layout_3.Visibility = ViewStates.Visible;
                        team_btn_layout_4.Visibility = ViewStates.Visible;
                        team_btn_layout_5.Visibility = ViewStates.Gone;
                        team_1_text.Text = "Team " + teamIdList[0].Split('|')[1];
                        team_2_text.Text = "Team " + teamIdList[1].Split('|')[1];
                        team_3_text.Text = "Team " + teamIdList[2].Split('|')[1];
                        team_4_text.Text = "Team " + teamIdList[3].Split('|')[1];
                    }
                    else if (teamIdList.Count == 3)
                    {
                        team_btn_layout_1.Visibility = ViewStates.Visible;
                        team_btn_layout_2.Visibility = ViewStates.Visible;
                        team_btn_layout_3.Visibility = ViewStates.Visible;
                        team_btn_layout_4.Visibility = ViewStates.Gone;
                        team_btn_layout_5.Visibility = ViewStates.Gone;
                        team_1_text.Text = "Team " + teamIdList[0].Split('|')[1];
                        team_2_text.Text = "Team " + teamIdList[1].Split('|')[1];
                        team_3_text.Text = "Team " + teamIdList[2].Split('|')[1];
                    }
                    else if (teamIdList.Count == 2)
                    {
                        team_btn_layout_1.Visibility = ViewStates.Visible;
                        team_btn_layout_2.Visibility = ViewStates.Visible;
                        team_btn_layout_3.Visibility = ViewStates.Gone;
                        team_btn_layout_4.Visibility = ViewStates.Gone;
                        team_btn_layout_5.Visibility = ViewStates.Gone;
                        team_1_text.Text = "Team " + teamIdList[0].Split('|')[1];
                        team_2_text.Text = "Team " + teamIdList[1].Split('|')[1];
                    }
                    else if (teamIdList.Count == 1)
                    {
                        team_btn_layout_1.Visibility = ViewStates.Visible;
                        team_btn_layout_2.Visibility = ViewStates.Gone;
                        team_btn_layout_3.Visibility = ViewStates.Gone;
                        team_btn_layout_4.Visibility = ViewStates.Gone;
                        team_btn_layout_5.Visibility = ViewStates.Gone;
                        team_1_text.Text = "Team " + teamIdList[0].Split('|')[1];
                    }
                }
                Button back = view.FindViewById<Button>(Resource.Id.btn_team_setting_back);
                Android.App.AlertDialog builder = new Android.App.AlertDialog.Builder(this, Android.App.AlertDialog.ThemeDeviceDefaultLight).Create();
                builder.RequestWindowFeature((int)WindowFeatures.NoTitle);
                builder.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));
                builder.Window.Attributes.Gravity = GravityFlags.Center;
                builder.SetView(view);
                builder.SetCanceledOnTouchOutside(false);
                builder.Show();
                back.Click += delegate
                {
                    builder.Dismiss();
                };
            }
            catch (Exception e)
            {
                Android.Util.Log.Debug("MonoQuavavan", "TeamStatusActivity::ShowInfoDialog_msg Exception: " + e.Message);
                Console.WriteLine("TeamStatusActivity::ShowInfoDialog_msg Exception: " + e.Message);
            }
        }

        /// <summary>
        /// Distance in metres from the given point to the device. It uses the newest tracked point
        /// when there is exactly one, the mean over points from the last 10 minutes when there are
        /// several, and -1 when there are none.
        /// </summary>
        public double meanDistanceToDevice(double customerLat, double customerLng)
        {
            double distInMetre = -1;
            if (GeoLocationJobTracker._geoLocationDataPoints.Count >= 1)
            {
                if (GeoLocationJobTracker._geoLocationDataPoints.Count == 1)
                {
                    return distanceBtw(customerLat, customerLng, GeoLocationJobTracker._geoLocationDataPoints[GeoLocationJobTracker._geoLocationDataPoints.Count - 1].Lat,
                                GeoLocationJobTracker._geoLocationDataPoints[GeoLocationJobTracker._geoLocationDataPoints.Count - 1].Lon);
                }
                else if (GeoLocationJobTracker._geoLocationDataPoints.Count > 1)
                {
                    List<double> distance = new List<double>();
                    for (int x = 0; x < GeoLocationJobTracker._geoLocationDataPoints.Count; x++)
                    {
                        // Points older than 10 minutes are skipped; with points 2, 5 and 30
                        // minutes old, only the first two count.
                        if ((DateTime.Now.Subtract(GeoLocationJobTracker._geoLocationDataPoints[x].TS).TotalMinutes) < 10)
                        {//get all in 10 mins
                            distance.Add(distanceBtw(customerLat, customerLng, GeoLocationJobTracker._geoLocationDataPoints[x].Lat, GeoLocationJobTracker._geoLocationDataPoints[x].Lon));
                        }
                    }
                    double count = distance.Count;
                    double tempTotal = 0;
                    foreach (double eachDis in distance)
                        tempTotal += eachDis;
                    return tempTotal / count; //mean value
                }
            }
            return distInMetre;
        }

        /// <summary>
        /// Haversine distance in metres on a sphere of radius 6378137 m. One degree of latitude at
        /// the same longitude gives about 111,319 m, so the 1 km picker setting spans roughly 0.009
        /// degrees.
        /// </summary>
        public double distanceBtw(double firstLat, double firstLng, double secondLat, double secondLng)
        {//do the calc to return meter
            double R = 6378137; // Earth’s mean radius in meter
            double pLat = firstLat, pLng = firstLng;
            Android.Util.Log.Debug("MonoQuavaVan", "GeoLocationMonitoringServiceForCall: _location_list.Count == 0, get data from sqlite last location => lat:" + pLat.ToString() + " | lng:" + pLng.ToString() + "");
            double dLat = (Math.PI * (secondLat - pLat) / 180);
            double dLong = (Math.PI * (secondLng - pLng) / 180);
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                    Math.Cos(Math.PI * (secondLat) / 180) * Math.Cos(Math.PI * (pLat) / 180) *
                    Math.Sin(dLong / 2) * Math.Sin(dLong / 2);
            // c is the central angle in radians, and the distance is R × c.
            double c = 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
            double d = R * c;
            return d; // returns the distance in meter
        }

        /// <summary>
        /// Leaves the screen, asks the handler to drop the sync callback, nulls TeamAllList and
        /// clears the assign-job flag, id and number. OnCreate sets all five assign-job values
        /// again from the intent.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            synHandler?.RemoveCallbacks(syncDataInterval);
            if (TeamAllList != null)
            {
                TeamAllList = null;
            }
            directFromAssignJob = ""; directFromAssignJob_id = ""; directFromAssignJob_num = "";
        }

        /// <summary>
        /// Same cleanup as OnBackPressed, plus clearing self, because the static fields outlive
        /// this instance.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            synHandler?.RemoveCallbacks(syncDataInterval);
            if (self != null)
            {
                self = null;
            }
            if (TeamAllList != null)
            {
                TeamAllList = null;
            }
            directFromAssignJob = ""; directFromAssignJob_id = ""; directFromAssignJob_num = "";
        }
        protected override void OnResume()
        {
            base.OnResume();
        }

        protected override void OnStart()
        {
            base.OnStart();
        }

        /// <summary>
        /// Adapter for one team list. Each row shows a member's name, email and job count coloured
        /// by job status. Tapping the name, separator or count opens either the assign-job dialog
        /// or that member's job list.
        /// </summary>
        public class RecyclerAdapter : RecyclerView.Adapter//This is an inner class that can catch the inflate call
        {
            /// <summary>
            /// Holder that caches the row's views, so binding does not repeat FindViewById.
            /// </summary>
            public class MyView : RecyclerView.ViewHolder
            {
                public View mainview { get; set; }
                public TextView mtxt_username { get; set; }
                public Button mbtn_jobCount { get; set; }
                public View mmiddleSeparator { get; set; }
                public TextView mtxt_useremail { get; set; }
                public TextView mtxt_usershow { get; set; }
                public TextView mtxt_userteamid { get; set; }
                public TextView mtxt_userstatus { get; set; }
                public TextView mtxt_userjobstatus { get; set; }
                public TextView mtxt_userlat { get; set; }
                public TextView mtxt_userlng { get; set; }
                public EventHandler ClickHandler { get; set; }
                public MyView(View view) : base(view)
                {
                    mainview = view;
                }
            }
            /// <summary>
            /// Collection supplied by bindView; ItemCount and OnBindViewHolder read it by position.
            /// </summary>
            private JobListAdapter<TeamList> Mitems;
            public RecyclerAdapter(JobListAdapter<TeamList> Mitems)
            {
                this.Mitems = Mitems;
                NotifyDataSetChanged();
            }
            private Context context;
            /// <summary>
            /// Inflates team_status_row without attaching it to the parent, since RecyclerView
            /// attaches it, and caches its views in a MyView.
            /// </summary>
            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {   //bind the view with viewholder so that the item that has been clicked can trigger onclick method
                View main = LayoutInflater.From(parent.Context)
                            .Inflate(Resource.Layout.team_status_row, parent, false);
                var txt_username = main.FindViewById<TextView>(Resource.Id.txt_username);
                var btn_jobCount = main.FindViewById<Button>(Resource.Id.btn_jobCount);
                var middleSeparator = main.FindViewById<View>(Resource.Id.middleSeparator);
                TextView txt_useremail = main.FindViewById<TextView>(Resource.Id.txt_useremail);
                TextView txt_usershow = main.FindViewById<TextView>(Resource.Id.txt_usershow);
                TextView txt_userteamid = main.FindViewById<TextView>(Resource.Id.txt_userteamid);
                TextView txt_userstatus = main.FindViewById<TextView>(Resource.Id.txt_userstatus);
                TextView txt_userjobstatus = main.FindViewById<TextView>(Resource.Id.txt_userjobstatus);
                TextView txt_userlat = main.FindViewById<TextView>(Resource.Id.txt_userlat);
                TextView txt_userlng = main.FindViewById<TextView>(Resource.Id.txt_userlng);
                return new MyView(main) { mtxt_username = txt_username, mbtn_jobCount = btn_jobCount, mmiddleSeparator = middleSeparator,
                    mtxt_useremail = txt_useremail, mtxt_usershow = txt_usershow, mtxt_userteamid = txt_userteamid, mtxt_userstatus = txt_userstatus,
                    mtxt_userjobstatus = txt_userjobstatus, mtxt_userlat = txt_userlat, mtxt_userlng = txt_userlng };
            }

            /// <summary>
            /// Yes/no dialog shown in the row's context; both buttons only dismiss it.
            /// </summary>
            public void ShowSubmitConfirmDialog(string message, MyView myholder)
            {
                View view = (((LayoutInflater)Application.Context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.ConfirmWindow3, null));
                LinearLayout Loadinglayout = view.FindViewById<LinearLayout>(Resource.Id.confirmlayout2);
                Loadinglayout.Visibility = ViewStates.Visible;
                TextView txt1 = view.FindViewById<TextView>(Resource.Id.txt_dialog);
                txt1.Text = message;
                Button ok = view.FindViewById<Button>(Resource.Id.btn_confirm_yes);
                Button no = view.FindViewById<Button>(Resource.Id.btn_confirm_no);
                Android.App.AlertDialog builder = new Android.App.AlertDialog.Builder(myholder.mbtn_jobCount.Context, Android.App.AlertDialog.ThemeDeviceDefaultLight).Create();
                builder.RequestWindowFeature((int)WindowFeatures.NoTitle);
                builder.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));
                builder.Window.Attributes.Gravity = GravityFlags.Center;
                builder.SetView(view);
                builder.SetCanceledOnTouchOutside(false);
                builder.Show();
                ok.Click += async delegate
                {
                    builder.Dismiss();
                };
                no.Click += delegate
                {
                    //called to close
                    builder.Dismiss();
                };
            }

            /// <summary>
            /// Fills a recycled row for its position. Hidden text views carry the member's fields,
            /// the name falls back to the part of the email before '@', and the colours follow the
            /// job status code.
            /// </summary>
            public override async void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                var myholder = holder as MyView;
                myholder.mtxt_useremail.Text = (Mitems[position].EmailAddress).ToString();
                if (string.IsNullOrEmpty((Mitems[position].UserName).ToString()))
                {
                    myholder.mtxt_username.Text = (myholder.mtxt_useremail.Text).ToString().Split('@')[0];
                }
                else
                {
                    myholder.mtxt_username.Text = (Mitems[position].UserName).ToString();
                }
                myholder.mtxt_usershow.Text = (Mitems[position].Show) ? "1" : "0";
                myholder.mtxt_userteamid.Text = (Mitems[position].TeamId).ToString();
                myholder.mtxt_userstatus.Text = (Mitems[position].UserStatus).ToString();
                myholder.mtxt_userjobstatus.Text = (Mitems[position].JobStatus).ToString();
                myholder.mtxt_userlat.Text = (Mitems[position].UserLatestLat).ToString();
                myholder.mtxt_userlng.Text = (Mitems[position].UserLatestLng).ToString();

                myholder.mbtn_jobCount.Text = (Mitems[position].JobCount).ToString();
                Android.Util.Log.Debug("MonoQuavaVan", "StaffMapActivity:: oncreate view holder " + myholder.mtxt_username.Text + " ");

                // Codes "0" to "3" each set a colour; any other code keeps whatever colour the
                // recycled row had last.
                if (myholder.mtxt_userjobstatus.Text.Equals("0"))
                {//Idle
                    myholder.mtxt_username.SetTextColor(Android.Graphics.Color.ParseColor("#196E01"));
                    myholder.mbtn_jobCount.SetTextColor(Android.Graphics.Color.ParseColor("#196E01"));
                }
                else if (myholder.mtxt_userjobstatus.Text.Equals("1"))
                { //Enroute
                    myholder.mtxt_username.SetTextColor(Android.Graphics.Color.ParseColor("#57C3D3"));
                    myholder.mbtn_jobCount.SetTextColor(Android.Graphics.Color.ParseColor("#57C3D3"));
                }
                else if (myholder.mtxt_userjobstatus.Text.Equals("2"))
                {//Onsite
                    myholder.mtxt_username.SetTextColor(Android.Graphics.Color.ParseColor("#B72305"));
                    myholder.mbtn_jobCount.SetTextColor(Android.Graphics.Color.ParseColor("#B72305"));
                }
                else if (myholder.mtxt_userjobstatus.Text.Equals("3"))
                { //N/A
                    myholder.mtxt_username.SetTextColor(Android.Graphics.Color.ParseColor("#95989A"));
                    myholder.mbtn_jobCount.SetTextColor(Android.Graphics.Color.ParseColor("#95989A"));
                }

                // Binding any row hides the shared progress bar.
                if (TeamStatusActivity._progress.Visibility == ViewStates.Visible)
                    TeamStatusActivity._progress.Visibility = ViewStates.Gone;
                // Handlers are added only once per holder, and each reads the holder's current
                // text when tapped, so a recycled holder acts on the member bound to it last
                // rather than the first one.
                if (!myholder.mmiddleSeparator.HasOnClickListeners)
                {
                    myholder.mmiddleSeparator.Click += async (object sender, EventArgs e) =>
                    {
                        // Assign-job mode needs the flag "true" and a non-empty job id; otherwise
                        // the tap opens TeamMemberJobActivity with the member's email and name.
                        if (TeamStatusActivity.directFromAssignJob.Equals("true") && !string.IsNullOrEmpty(TeamStatusActivity.directFromAssignJob_id))
                        {
                            ToastUtils.show(myholder.mmiddleSeparator.Context, "Assign job to " + myholder.mtxt_username.Text, ToastLength.Short);
                            TeamStatusActivity.ShowAssignJobWindow(myholder.mtxt_username.Text.ToString().Trim(), myholder.mtxt_useremail.Text.ToString().Trim(), myholder.mmiddleSeparator.Context);
                        }
                        else
                        {
                            Intent clock = new Intent(myholder.mtxt_useremail.Context, typeof(TeamMemberJobActivity));
                            clock.PutExtra("UserEmail", myholder.mtxt_useremail.Text);
                            clock.PutExtra("UserName", myholder.mtxt_username.Text);
                            clock.SetFlags(ActivityFlags.NoAnimation);
                            myholder.mtxt_useremail.Context.StartActivity(clock);
                        }
                    };
                }

                if (!myholder.mtxt_username.HasOnClickListeners)
                {
                    myholder.mtxt_username.Click += async (object sender, EventArgs e) =>
                    {
                        if (TeamStatusActivity.directFromAssignJob.Equals("true") && !string.IsNullOrEmpty(TeamStatusActivity.directFromAssignJob_id))
                        {
                            ToastUtils.show(myholder.mtxt_useremail.Context, "Assign job to " + myholder.mtxt_username.Text, ToastLength.Short);
                            TeamStatusActivity.ShowAssignJobWindow(myholder.mtxt_username.Text.ToString().Trim(), myholder.mtxt_useremail.Text.ToString().Trim(), myholder.mtxt_useremail.Context);
                        }
                        else
                        {
                            Intent clock = new Intent(myholder.mtxt_useremail.Context, typeof(TeamMemberJobActivity));
                            clock.PutExtra("UserEmail", myholder.mtxt_useremail.Text);
                            clock.PutExtra("UserName", myholder.mtxt_username.Text);
                            clock.SetFlags(ActivityFlags.NoAnimation);
                            myholder.mtxt_useremail.Context.StartActivity(clock);
                        }
                    };
                }

                if (!myholder.mbtn_jobCount.HasOnClickListeners)
                {
                    myholder.mbtn_jobCount.Click += async (object sender, EventArgs e) =>
                    {
                        if (TeamStatusActivity.directFromAssignJob.Equals("true") && !string.IsNullOrEmpty(TeamStatusActivity.directFromAssignJob_id))
                        {
                            ToastUtils.show(myholder.mbtn_jobCount.Context, "Assign job to " + myholder.mtxt_username.Text, ToastLength.Short);
                            TeamStatusActivity.ShowAssignJobWindow(myholder.mtxt_username.Text.ToString().Trim(), myholder.mtxt_useremail.Text.ToString().Trim(), myholder.mbtn_jobCount.Context);
                        }
                        else
                        {
                            Intent clock = new Intent(myholder.mtxt_useremail.Context, typeof(TeamMemberJobActivity));
                            clock.PutExtra("UserEmail", myholder.mtxt_useremail.Text);
                            clock.PutExtra("UserName", myholder.mtxt_username.Text);
                            clock.SetFlags(ActivityFlags.NoAnimation);
                            myholder.mtxt_useremail.Context.StartActivity(clock);
                        }
                    };
                }
            }
            public override int ItemCount
            {
                get { return Mitems.Count; }
            }
        }
    }
}
