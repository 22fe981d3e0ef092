#pragma warning disable 1591
// Generated from the resources by Resources/make-designer.sh (aapt assigns the ids).

[assembly: global::Android.Runtime.ResourceDesignerAttribute("lorriDex.CitizenPublic.Resource", IsApplication=true)]

namespace lorriDex.CitizenPublic
{
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues()
		{
		}
		
		public partial class Array
		{
			
			// aapt resource value: 0x7F040000
			public const int user_setting_names_array = 2130968576;
			
			static Array()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array()
			{
			}
		}
		
		public partial class Attribute
		{
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public partial class Drawable
		{
			
			// aapt resource value: 0x7F020000
			public const int backwhiteblueblue_design = 2130837504;
			
			// aapt resource value: 0x7F020001
			public const int btn_black = 2130837505;
			
			// aapt resource value: 0x7F020002
			public const int btn_setLocBlue = 2130837506;
			
			// aapt resource value: 0x7F020003
			public const int btn_setLocBlueRight = 2130837507;
			
			// aapt resource value: 0x7F020004
			public const int btn_setLocGray = 2130837508;
			
			// aapt resource value: 0x7F020005
			public const int btn_white = 2130837509;
			
			// aapt resource value: 0x7F020006
			public const int ic_arrow_down = 2130837510;
			
			// aapt resource value: 0x7F020007
			public const int ic_arrow_up = 2130837511;
			
			// aapt resource value: 0x7F020008
			public const int marker = 2130837512;
			
			// aapt resource value: 0x7F020009
			public const int mySpot = 2130837513;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public partial class Id
		{
			
			// aapt resource value: 0x7F070042
			public const int JobDetailActivityTitle_lbl = 2131165250;
			
			// aapt resource value: 0x7F070038
			public const int add_imp_jobnum = 2131165240;
			
			// aapt resource value: 0x7F07003E
			public const int allDialogCloseButton = 2131165246;
			
			// aapt resource value: 0x7F070031
			public const int btn_apply_filter = 2131165233;
			
			// aapt resource value: 0x7F07007F
			public const int btn_arrow = 2131165311;
			
			// aapt resource value: 0x7F07009C
			public const int btn_arrow_expand_team_1 = 2131165340;
			
			// aapt resource value: 0x7F0700A0
			public const int btn_arrow_expand_team_2 = 2131165344;
			
			// aapt resource value: 0x7F0700A4
			public const int btn_arrow_expand_team_3 = 2131165348;
			
			// aapt resource value: 0x7F0700A8
			public const int btn_arrow_expand_team_4 = 2131165352;
			
			// aapt resource value: 0x7F0700AC
			public const int btn_arrow_expand_team_5 = 2131165356;
			
			// aapt resource value: 0x7F07007D
			public const int btn_back = 2131165309;
			
			// aapt resource value: 0x7F070024
			public const int btn_company_contact = 2131165220;
			
			// aapt resource value: 0x7F070025
			public const int btn_company_person_contact = 2131165221;
			
			// aapt resource value: 0x7F070003
			public const int btn_confirm_no = 2131165187;
			
			// aapt resource value: 0x7F070006
			public const int btn_confirm_ok = 2131165190;
			
			// aapt resource value: 0x7F070004
			public const int btn_confirm_yes = 2131165188;
			
			// aapt resource value: 0x7F070087
			public const int btn_customLocation = 2131165319;
			
			// aapt resource value: 0x7F07004E
			public const int btn_emergency_action_trigger = 2131165262;
			
			// aapt resource value: 0x7F070071
			public const int btn_emergency_broadcast = 2131165297;
			
			// aapt resource value: 0x7F07006F
			public const int btn_emergency_save = 2131165295;
			
			// aapt resource value: 0x7F070070
			public const int btn_emergency_share = 2131165296;
			
			// aapt resource value: 0x7F07006E
			public const int btn_emergency_update = 2131165294;
			
			// aapt resource value: 0x7F070089
			public const int btn_empty_1 = 2131165321;
			
			// aapt resource value: 0x7F070072
			public const int btn_end_evacuation = 2131165298;
			
			// aapt resource value: 0x7F070027
			public const int btn_enroute = 2131165223;
			
			// aapt resource value: 0x7F070049
			public const int btn_evacuate_mode_drill = 2131165257;
			
			// aapt resource value: 0x7F07004A
			public const int btn_evacuate_mode_real = 2131165258;
			
			// aapt resource value: 0x7F070015
			public const int btn_exit_filter = 2131165205;
			
			// aapt resource value: 0x7F070016
			public const int btn_filter = 2131165206;
			
			// aapt resource value: 0x7F070080
			public const int btn_info = 2131165312;
			
			// aapt resource value: 0x7F07007C
			public const int btn_jobCount = 2131165308;
			
			// aapt resource value: 0x7F070019
			public const int btn_job_detail = 2131165209;
			
			// aapt resource value: 0x7F07008D
			public const int btn_map_change = 2131165325;
			
			// aapt resource value: 0x7F070085
			public const int btn_myLocation = 2131165317;
			
			// aapt resource value: 0x7F070086
			public const int btn_officeLocation = 2131165318;
			
			// aapt resource value: 0x7F070032
			public const int btn_reload = 2131165234;
			
			// aapt resource value: 0x7F070026
			public const int btn_reschedule = 2131165222;
			
			// aapt resource value: 0x7F070091
			public const int btn_save_setting = 2131165329;
			
			// aapt resource value: 0x7F070043
			public const int btn_sectoinnav_logout = 2131165251;
			
			// aapt resource value: 0x7F070012
			public const int btn_team_setting_back = 2131165202;
			
			// aapt resource value: 0x7F070081
			public const int btn_team_status_to_chat = 2131165313;
			
			// aapt resource value: 0x7F070096
			public const int btn_view_all = 2131165334;
			
			// aapt resource value: 0x7F070095
			public const int btn_view_in_map = 2131165333;
			
			// aapt resource value: 0x7F07003A
			public const int btnok = 2131165242;
			
			// aapt resource value: 0x7F070055
			public const int chartview = 2131165269;
			
			// aapt resource value: 0x7F070094
			public const int chk_search_filter = 2131165332;
			
			// aapt resource value: 0x7F070013
			public const int confirmlayout = 2131165203;
			
			// aapt resource value: 0x7F070000
			public const int confirmlayout2 = 2131165184;
			
			// aapt resource value: 0x7F070007
			public const int confirmlayout3 = 2131165191;
			
			// aapt resource value: 0x7F070097
			public const int confirmlayout5 = 2131165335;
			
			// aapt resource value: 0x7F07003B
			public const int dataLayoutHolder = 2131165243;
			
			// aapt resource value: 0x7F070047
			public const int editText_loggedInUserCount = 2131165255;
			
			// aapt resource value: 0x7F07005C
			public const int emergency_row_in_danger = 2131165276;
			
			// aapt resource value: 0x7F07005F
			public const int emergency_row_indanger_injured = 2131165279;
			
			// aapt resource value: 0x7F070062
			public const int emergency_row_noReply = 2131165282;
			
			// aapt resource value: 0x7F070068
			public const int emergency_row_presumedDead = 2131165288;
			
			// aapt resource value: 0x7F070056
			public const int emergency_row_safe = 2131165270;
			
			// aapt resource value: 0x7F070059
			public const int emergency_row_safe_injured = 2131165273;
			
			// aapt resource value: 0x7F07006B
			public const int emergency_row_total = 2131165291;
			
			// aapt resource value: 0x7F070065
			public const int emergency_row_unknown = 2131165285;
			
			// aapt resource value: 0x7F070099
			public const int frame_team_1 = 2131165337;
			
			// aapt resource value: 0x7F07009D
			public const int frame_team_2 = 2131165341;
			
			// aapt resource value: 0x7F0700A1
			public const int frame_team_3 = 2131165345;
			
			// aapt resource value: 0x7F0700A5
			public const int frame_team_4 = 2131165349;
			
			// aapt resource value: 0x7F0700A9
			public const int frame_team_5 = 2131165353;
			
			// aapt resource value: 0x7F070046
			public const int img_work_order = 2131165254;
			
			// aapt resource value: 0x7F070036
			public const int job_recyclerview = 2131165238;
			
			// aapt resource value: 0x7F070051
			public const int layout_chart_status_saveView = 2131165265;
			
			// aapt resource value: 0x7F070088
			public const int layout_custom_map = 2131165320;
			
			// aapt resource value: 0x7F07004F
			public const int layout_emergency_monitorMode = 2131165263;
			
			// aapt resource value: 0x7F070084
			public const int layout_location_type = 2131165316;
			
			// aapt resource value: 0x7F070048
			public const int layout_map_top_list_content = 2131165256;
			
			// aapt resource value: 0x7F07002A
			public const int layout_uploading = 2131165226;
			
			// aapt resource value: 0x7F07008E
			public const int linearLayout3 = 2131165326;
			
			// aapt resource value: 0x7F070092
			public const int main_team_top_bar_filter = 2131165330;
			
			// aapt resource value: 0x7F070083
			public const int main_team_top_bar_setting = 2131165315;
			
			// aapt resource value: 0x7F07008B
			public const int map = 2131165323;
			
			// aapt resource value: 0x7F070074
			public const int middleSeparator = 2131165300;
			
			// aapt resource value: 0x7F070005
			public const int mylayout_confirm = 2131165189;
			
			// aapt resource value: 0x7F070090
			public const int npckr = 2131165328;
			
			// aapt resource value: 0x7F070044
			public const int parentLayout = 2131165252;
			
			// aapt resource value: 0x7F070033
			public const int pgrs_job = 2131165235;
			
			// aapt resource value: 0x7F070082
			public const int pgrs_staff = 2131165314;
			
			// aapt resource value: 0x7F070045
			public const int progress_loader = 2131165253;
			
			// aapt resource value: 0x7F070035
			public const int refresher = 2131165237;
			
			// aapt resource value: 0x7F070098
			public const int scrollView_all_team = 2131165336;
			
			// aapt resource value: 0x7F070050
			public const int scrollView_emergency_monitorMode = 2131165264;
			
			// aapt resource value: 0x7F07008A
			public const int scrollviewx_custom = 2131165322;
			
			// aapt resource value: 0x7F070037
			public const int single_impediemnt_layout = 2131165239;
			
			// aapt resource value: 0x7F07004C
			public const int spinner_emergency_location = 2131165260;
			
			// aapt resource value: 0x7F07004D
			public const int spinner_emergency_musterpoint = 2131165261;
			
			// aapt resource value: 0x7F07004B
			public const int spinner_emergency_reason = 2131165259;
			
			// aapt resource value: 0x7F0700AD
			public const int status_cancel = 2131165357;
			
			// aapt resource value: 0x7F0700AE
			public const int status_checkin = 2131165358;
			
			// aapt resource value: 0x7F0700AF
			public const int status_enroute = 2131165359;
			
			// aapt resource value: 0x7F07009A
			public const int team_1_recyclerview = 2131165338;
			
			// aapt resource value: 0x7F070009
			public const int team_1_text = 2131165193;
			
			// aapt resource value: 0x7F07009E
			public const int team_2_recyclerview = 2131165342;
			
			// aapt resource value: 0x7F07000B
			public const int team_2_text = 2131165195;
			
			// aapt resource value: 0x7F0700A2
			public const int team_3_recyclerview = 2131165346;
			
			// aapt resource value: 0x7F07000D
			public const int team_3_text = 2131165197;
			
			// aapt resource value: 0x7F0700A6
			public const int team_4_recyclerview = 2131165350;
			
			// aapt resource value: 0x7F07000F
			public const int team_4_text = 2131165199;
			
			// aapt resource value: 0x7F0700AA
			public const int team_5_recyclerview = 2131165354;
			
			// aapt resource value: 0x7F070011
			public const int team_5_text = 2131165201;
			
			// aapt resource value: 0x7F070008
			public const int team_btn_layout_1 = 2131165192;
			
			// aapt resource value: 0x7F07000A
			public const int team_btn_layout_2 = 2131165194;
			
			// aapt resource value: 0x7F07000C
			public const int team_btn_layout_3 = 2131165196;
			
			// aapt resource value: 0x7F07000E
			public const int team_btn_layout_4 = 2131165198;
			
			// aapt resource value: 0x7F070010
			public const int team_btn_layout_5 = 2131165200;
			
			// aapt resource value: 0x7F07003C
			public const int text = 2131165244;
			
			// aapt resource value: 0x7F07008C
			public const int transparent_image = 2131165324;
			
			// aapt resource value: 0x7F07009B
			public const int transparent_image_1 = 2131165339;
			
			// aapt resource value: 0x7F07009F
			public const int transparent_image_2 = 2131165343;
			
			// aapt resource value: 0x7F0700A3
			public const int transparent_image_3 = 2131165347;
			
			// aapt resource value: 0x7F0700A7
			public const int transparent_image_4 = 2131165351;
			
			// aapt resource value: 0x7F0700AB
			public const int transparent_image_5 = 2131165355;
			
			// aapt resource value: 0x7F070002
			public const int txtMessage = 2131165186;
			
			// aapt resource value: 0x7F070052
			public const int txt_chart_header = 2131165266;
			
			// aapt resource value: 0x7F070053
			public const int txt_chart_mainlbl = 2131165267;
			
			// aapt resource value: 0x7F070054
			public const int txt_chart_mainlbl_safe = 2131165268;
			
			// aapt resource value: 0x7F070022
			public const int txt_company_address = 2131165218;
			
			// aapt resource value: 0x7F07001B
			public const int txt_company_name = 2131165211;
			
			// aapt resource value: 0x7F070023
			public const int txt_company_person = 2131165219;
			
			// aapt resource value: 0x7F070034
			public const int txt_default = 2131165236;
			
			// aapt resource value: 0x7F070001
			public const int txt_dialog = 2131165185;
			
			// aapt resource value: 0x7F07001E
			public const int txt_end_date = 2131165214;
			
			// aapt resource value: 0x7F07001F
			public const int txt_end_time = 2131165215;
			
			// aapt resource value: 0x7F070014
			public const int txt_filter = 2131165204;
			
			// aapt resource value: 0x7F07008F
			public const int txt_filter_displayer = 2131165327;
			
			// aapt resource value: 0x7F07002F
			public const int txt_filter_end = 2131165231;
			
			// aapt resource value: 0x7F07002D
			public const int txt_filter_keyword = 2131165229;
			
			// aapt resource value: 0x7F07002E
			public const int txt_filter_start = 2131165230;
			
			// aapt resource value: 0x7F070030
			public const int txt_filter_status = 2131165232;
			
			// aapt resource value: 0x7F070061
			public const int txt_inDangerInjured_count = 2131165281;
			
			// aapt resource value: 0x7F070060
			public const int txt_inDangerInjured_lbl = 2131165280;
			
			// aapt resource value: 0x7F07005E
			public const int txt_inDanger_count = 2131165278;
			
			// aapt resource value: 0x7F07005D
			public const int txt_inDanger_lbl = 2131165277;
			
			// aapt resource value: 0x7F07001A
			public const int txt_job_details = 2131165210;
			
			// aapt resource value: 0x7F070020
			public const int txt_job_id = 2131165216;
			
			// aapt resource value: 0x7F070028
			public const int txt_job_lat = 2131165224;
			
			// aapt resource value: 0x7F070029
			public const int txt_job_lon = 2131165225;
			
			// aapt resource value: 0x7F070017
			public const int txt_job_num = 2131165207;
			
			// aapt resource value: 0x7F070018
			public const int txt_job_status = 2131165208;
			
			// aapt resource value: 0x7F070021
			public const int txt_job_type = 2131165217;
			
			// aapt resource value: 0x7F070064
			public const int txt_noReply_count = 2131165284;
			
			// aapt resource value: 0x7F070063
			public const int txt_noReply_lbl = 2131165283;
			
			// aapt resource value: 0x7F07006A
			public const int txt_presumedDead_count = 2131165290;
			
			// aapt resource value: 0x7F070069
			public const int txt_presumedDead_lbl = 2131165289;
			
			// aapt resource value: 0x7F07005B
			public const int txt_safeInjured_count = 2131165275;
			
			// aapt resource value: 0x7F07005A
			public const int txt_safeInjured_lbl = 2131165274;
			
			// aapt resource value: 0x7F070058
			public const int txt_safe_count = 2131165272;
			
			// aapt resource value: 0x7F070057
			public const int txt_safe_lbl = 2131165271;
			
			// aapt resource value: 0x7F07001C
			public const int txt_start_date = 2131165212;
			
			// aapt resource value: 0x7F07001D
			public const int txt_start_time = 2131165213;
			
			// aapt resource value: 0x7F070093
			public const int txt_teamLocateFilter = 2131165331;
			
			// aapt resource value: 0x7F07007E
			public const int txt_teamStatustitle = 2131165310;
			
			// aapt resource value: 0x7F07006D
			public const int txt_total_count = 2131165293;
			
			// aapt resource value: 0x7F07006C
			public const int txt_total_lbl = 2131165292;
			
			// aapt resource value: 0x7F070067
			public const int txt_unknown_count = 2131165287;
			
			// aapt resource value: 0x7F070066
			public const int txt_unknown_lbl = 2131165286;
			
			// aapt resource value: 0x7F07002C
			public const int txt_uploading = 2131165228;
			
			// aapt resource value: 0x7F07002B
			public const int txt_uploading_jobid = 2131165227;
			
			// aapt resource value: 0x7F070075
			public const int txt_useremail = 2131165301;
			
			// aapt resource value: 0x7F070079
			public const int txt_userjobstatus = 2131165305;
			
			// aapt resource value: 0x7F07007A
			public const int txt_userlat = 2131165306;
			
			// aapt resource value: 0x7F07007B
			public const int txt_userlng = 2131165307;
			
			// aapt resource value: 0x7F070073
			public const int txt_username = 2131165299;
			
			// aapt resource value: 0x7F070076
			public const int txt_usershow = 2131165302;
			
			// aapt resource value: 0x7F070078
			public const int txt_userstatus = 2131165304;
			
			// aapt resource value: 0x7F070077
			public const int txt_userteamid = 2131165303;
			
			// aapt resource value: 0x7F070039
			public const int txtjobdetail = 2131165241;
			
			// aapt resource value: 0x7F07003D
			public const int typeMessage_txt = 2131165245;
			
			// aapt resource value: 0x7F07003F
			public const int yesNoLayoutHolder = 2131165247;
			
			// aapt resource value: 0x7F070040
			public const int yesNoOption_NoBtn = 2131165248;
			
			// aapt resource value: 0x7F070041
			public const int yesNoOption_YesBtn = 2131165249;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7F030000
			public const int AssignJobConfirmWindow = 2130903040;
			
			// aapt resource value: 0x7F030001
			public const int ConfirmWindow3 = 2130903041;
			
			// aapt resource value: 0x7F030002
			public const int ConfirmWindow_ = 2130903042;
			
			// aapt resource value: 0x7F030003
			public const int ConfirmWindow_team = 2130903043;
			
			// aapt resource value: 0x7F030004
			public const int FilterWindow = 2130903044;
			
			// aapt resource value: 0x7F030005
			public const int job_row = 2130903045;
			
			// aapt resource value: 0x7F030006
			public const int JobFilterWindow = 2130903046;
			
			// aapt resource value: 0x7F030007
			public const int JobXml = 2130903047;
			
			// aapt resource value: 0x7F030008
			public const int layout_job_description = 2130903048;
			
			// aapt resource value: 0x7F030009
			public const int my_alert_dialog_layout_0 = 2130903049;
			
			// aapt resource value: 0x7F03000A
			public const int my_alert_dialog_layout_1 = 2130903050;
			
			// aapt resource value: 0x7F03000B
			public const int set_actionbar_layout = 2130903051;
			
			// aapt resource value: 0x7F03000C
			public const int set_emergencyactionmyactivity_layout = 2130903052;
			
			// aapt resource value: 0x7F03000D
			public const int support_simple_spinner_dropdown_item = 2130903053;
			
			// aapt resource value: 0x7F03000E
			public const int team_status_row = 2130903054;
			
			// aapt resource value: 0x7F03000F
			public const int TeamStatusTopBar = 2130903055;
			
			// aapt resource value: 0x7F030010
			public const int TeamStatusXml = 2130903056;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public partial class Menu
		{
			
			// aapt resource value: 0x7F060000
			public const int status_change = 2131099648;
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu()
			{
			}
		}
		
		public partial class Style
		{
			
			// aapt resource value: 0x7F050000
			public const int AppTheme = 2131034112;
			
			// aapt resource value: 0x7F050001
			public const int MenuItem = 2131034113;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
	}
}
#pragma warning restore 1591
