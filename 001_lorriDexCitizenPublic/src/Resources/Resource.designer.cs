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
			public const int btn_black = 2130837504;
			
			// aapt resource value: 0x7F020001
			public const int btn_setLocBlue = 2130837505;
			
			// aapt resource value: 0x7F020002
			public const int btn_setLocGray = 2130837506;
			
			// aapt resource value: 0x7F020003
			public const int btn_white = 2130837507;
			
			// aapt resource value: 0x7F020004
			public const int ic_arrow_down = 2130837508;
			
			// aapt resource value: 0x7F020005
			public const int ic_arrow_up = 2130837509;
			
			// aapt resource value: 0x7F020006
			public const int marker = 2130837510;
			
			// aapt resource value: 0x7F020007
			public const int mySpot = 2130837511;
			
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
			
			// aapt resource value: 0x7F060038
			public const int add_imp_jobnum = 2131099704;
			
			// aapt resource value: 0x7F060031
			public const int btn_apply_filter = 2131099697;
			
			// aapt resource value: 0x7F060047
			public const int btn_arrow = 2131099719;
			
			// aapt resource value: 0x7F060064
			public const int btn_arrow_expand_team_1 = 2131099748;
			
			// aapt resource value: 0x7F060068
			public const int btn_arrow_expand_team_2 = 2131099752;
			
			// aapt resource value: 0x7F06006C
			public const int btn_arrow_expand_team_3 = 2131099756;
			
			// aapt resource value: 0x7F060070
			public const int btn_arrow_expand_team_4 = 2131099760;
			
			// aapt resource value: 0x7F060074
			public const int btn_arrow_expand_team_5 = 2131099764;
			
			// aapt resource value: 0x7F060045
			public const int btn_back = 2131099717;
			
			// aapt resource value: 0x7F060024
			public const int btn_company_contact = 2131099684;
			
			// aapt resource value: 0x7F060025
			public const int btn_company_person_contact = 2131099685;
			
			// aapt resource value: 0x7F060003
			public const int btn_confirm_no = 2131099651;
			
			// aapt resource value: 0x7F060006
			public const int btn_confirm_ok = 2131099654;
			
			// aapt resource value: 0x7F060004
			public const int btn_confirm_yes = 2131099652;
			
			// aapt resource value: 0x7F06004F
			public const int btn_customLocation = 2131099727;
			
			// aapt resource value: 0x7F060051
			public const int btn_empty_1 = 2131099729;
			
			// aapt resource value: 0x7F060027
			public const int btn_enroute = 2131099687;
			
			// aapt resource value: 0x7F060015
			public const int btn_exit_filter = 2131099669;
			
			// aapt resource value: 0x7F060016
			public const int btn_filter = 2131099670;
			
			// aapt resource value: 0x7F060048
			public const int btn_info = 2131099720;
			
			// aapt resource value: 0x7F060044
			public const int btn_jobCount = 2131099716;
			
			// aapt resource value: 0x7F060019
			public const int btn_job_detail = 2131099673;
			
			// aapt resource value: 0x7F060055
			public const int btn_map_change = 2131099733;
			
			// aapt resource value: 0x7F06004D
			public const int btn_myLocation = 2131099725;
			
			// aapt resource value: 0x7F06004E
			public const int btn_officeLocation = 2131099726;
			
			// aapt resource value: 0x7F060032
			public const int btn_reload = 2131099698;
			
			// aapt resource value: 0x7F060026
			public const int btn_reschedule = 2131099686;
			
			// aapt resource value: 0x7F060059
			public const int btn_save_setting = 2131099737;
			
			// aapt resource value: 0x7F060012
			public const int btn_team_setting_back = 2131099666;
			
			// aapt resource value: 0x7F060049
			public const int btn_team_status_to_chat = 2131099721;
			
			// aapt resource value: 0x7F06005E
			public const int btn_view_all = 2131099742;
			
			// aapt resource value: 0x7F06005D
			public const int btn_view_in_map = 2131099741;
			
			// aapt resource value: 0x7F06003A
			public const int btnok = 2131099706;
			
			// aapt resource value: 0x7F06005C
			public const int chk_search_filter = 2131099740;
			
			// aapt resource value: 0x7F060013
			public const int confirmlayout = 2131099667;
			
			// aapt resource value: 0x7F060000
			public const int confirmlayout2 = 2131099648;
			
			// aapt resource value: 0x7F060007
			public const int confirmlayout3 = 2131099655;
			
			// aapt resource value: 0x7F06005F
			public const int confirmlayout5 = 2131099743;
			
			// aapt resource value: 0x7F060061
			public const int frame_team_1 = 2131099745;
			
			// aapt resource value: 0x7F060065
			public const int frame_team_2 = 2131099749;
			
			// aapt resource value: 0x7F060069
			public const int frame_team_3 = 2131099753;
			
			// aapt resource value: 0x7F06006D
			public const int frame_team_4 = 2131099757;
			
			// aapt resource value: 0x7F060071
			public const int frame_team_5 = 2131099761;
			
			// aapt resource value: 0x7F060036
			public const int job_recyclerview = 2131099702;
			
			// aapt resource value: 0x7F060050
			public const int layout_custom_map = 2131099728;
			
			// aapt resource value: 0x7F06004C
			public const int layout_location_type = 2131099724;
			
			// aapt resource value: 0x7F06002A
			public const int layout_uploading = 2131099690;
			
			// aapt resource value: 0x7F060056
			public const int linearLayout3 = 2131099734;
			
			// aapt resource value: 0x7F06005A
			public const int main_team_top_bar_filter = 2131099738;
			
			// aapt resource value: 0x7F06004B
			public const int main_team_top_bar_setting = 2131099723;
			
			// aapt resource value: 0x7F060053
			public const int map = 2131099731;
			
			// aapt resource value: 0x7F06003C
			public const int middleSeparator = 2131099708;
			
			// aapt resource value: 0x7F060005
			public const int mylayout_confirm = 2131099653;
			
			// aapt resource value: 0x7F060058
			public const int npckr = 2131099736;
			
			// aapt resource value: 0x7F060033
			public const int pgrs_job = 2131099699;
			
			// aapt resource value: 0x7F06004A
			public const int pgrs_staff = 2131099722;
			
			// aapt resource value: 0x7F060035
			public const int refresher = 2131099701;
			
			// aapt resource value: 0x7F060060
			public const int scrollView_all_team = 2131099744;
			
			// aapt resource value: 0x7F060052
			public const int scrollviewx_custom = 2131099730;
			
			// aapt resource value: 0x7F060037
			public const int single_impediemnt_layout = 2131099703;
			
			// aapt resource value: 0x7F060075
			public const int status_cancel = 2131099765;
			
			// aapt resource value: 0x7F060076
			public const int status_checkin = 2131099766;
			
			// aapt resource value: 0x7F060077
			public const int status_enroute = 2131099767;
			
			// aapt resource value: 0x7F060062
			public const int team_1_recyclerview = 2131099746;
			
			// aapt resource value: 0x7F060009
			public const int team_1_text = 2131099657;
			
			// aapt resource value: 0x7F060066
			public const int team_2_recyclerview = 2131099750;
			
			// aapt resource value: 0x7F06000B
			public const int team_2_text = 2131099659;
			
			// aapt resource value: 0x7F06006A
			public const int team_3_recyclerview = 2131099754;
			
			// aapt resource value: 0x7F06000D
			public const int team_3_text = 2131099661;
			
			// aapt resource value: 0x7F06006E
			public const int team_4_recyclerview = 2131099758;
			
			// aapt resource value: 0x7F06000F
			public const int team_4_text = 2131099663;
			
			// aapt resource value: 0x7F060072
			public const int team_5_recyclerview = 2131099762;
			
			// aapt resource value: 0x7F060011
			public const int team_5_text = 2131099665;
			
			// aapt resource value: 0x7F060008
			public const int team_btn_layout_1 = 2131099656;
			
			// aapt resource value: 0x7F06000A
			public const int team_btn_layout_2 = 2131099658;
			
			// aapt resource value: 0x7F06000C
			public const int team_btn_layout_3 = 2131099660;
			
			// aapt resource value: 0x7F06000E
			public const int team_btn_layout_4 = 2131099662;
			
			// aapt resource value: 0x7F060010
			public const int team_btn_layout_5 = 2131099664;
			
			// aapt resource value: 0x7F060054
			public const int transparent_image = 2131099732;
			
			// aapt resource value: 0x7F060063
			public const int transparent_image_1 = 2131099747;
			
			// aapt resource value: 0x7F060067
			public const int transparent_image_2 = 2131099751;
			
			// aapt resource value: 0x7F06006B
			public const int transparent_image_3 = 2131099755;
			
			// aapt resource value: 0x7F06006F
			public const int transparent_image_4 = 2131099759;
			
			// aapt resource value: 0x7F060073
			public const int transparent_image_5 = 2131099763;
			
			// aapt resource value: 0x7F060002
			public const int txtMessage = 2131099650;
			
			// aapt resource value: 0x7F060022
			public const int txt_company_address = 2131099682;
			
			// aapt resource value: 0x7F06001B
			public const int txt_company_name = 2131099675;
			
			// aapt resource value: 0x7F060023
			public const int txt_company_person = 2131099683;
			
			// aapt resource value: 0x7F060034
			public const int txt_default = 2131099700;
			
			// aapt resource value: 0x7F060001
			public const int txt_dialog = 2131099649;
			
			// aapt resource value: 0x7F06001E
			public const int txt_end_date = 2131099678;
			
			// aapt resource value: 0x7F06001F
			public const int txt_end_time = 2131099679;
			
			// aapt resource value: 0x7F060014
			public const int txt_filter = 2131099668;
			
			// aapt resource value: 0x7F060057
			public const int txt_filter_displayer = 2131099735;
			
			// aapt resource value: 0x7F06002F
			public const int txt_filter_end = 2131099695;
			
			// aapt resource value: 0x7F06002D
			public const int txt_filter_keyword = 2131099693;
			
			// aapt resource value: 0x7F06002E
			public const int txt_filter_start = 2131099694;
			
			// aapt resource value: 0x7F060030
			public const int txt_filter_status = 2131099696;
			
			// aapt resource value: 0x7F06001A
			public const int txt_job_details = 2131099674;
			
			// aapt resource value: 0x7F060020
			public const int txt_job_id = 2131099680;
			
			// aapt resource value: 0x7F060028
			public const int txt_job_lat = 2131099688;
			
			// aapt resource value: 0x7F060029
			public const int txt_job_lon = 2131099689;
			
			// aapt resource value: 0x7F060017
			public const int txt_job_num = 2131099671;
			
			// aapt resource value: 0x7F060018
			public const int txt_job_status = 2131099672;
			
			// aapt resource value: 0x7F060021
			public const int txt_job_type = 2131099681;
			
			// aapt resource value: 0x7F06001C
			public const int txt_start_date = 2131099676;
			
			// aapt resource value: 0x7F06001D
			public const int txt_start_time = 2131099677;
			
			// aapt resource value: 0x7F06005B
			public const int txt_teamLocateFilter = 2131099739;
			
			// aapt resource value: 0x7F060046
			public const int txt_teamStatustitle = 2131099718;
			
			// aapt resource value: 0x7F06002C
			public const int txt_uploading = 2131099692;
			
			// aapt resource value: 0x7F06002B
			public const int txt_uploading_jobid = 2131099691;
			
			// aapt resource value: 0x7F06003D
			public const int txt_useremail = 2131099709;
			
			// aapt resource value: 0x7F060041
			public const int txt_userjobstatus = 2131099713;
			
			// aapt resource value: 0x7F060042
			public const int txt_userlat = 2131099714;
			
			// aapt resource value: 0x7F060043
			public const int txt_userlng = 2131099715;
			
			// aapt resource value: 0x7F06003B
			public const int txt_username = 2131099707;
			
			// aapt resource value: 0x7F06003E
			public const int txt_usershow = 2131099710;
			
			// aapt resource value: 0x7F060040
			public const int txt_userstatus = 2131099712;
			
			// aapt resource value: 0x7F06003F
			public const int txt_userteamid = 2131099711;
			
			// aapt resource value: 0x7F060039
			public const int txtjobdetail = 2131099705;
			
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
			public const int support_simple_spinner_dropdown_item = 2130903049;
			
			// aapt resource value: 0x7F03000A
			public const int team_status_row = 2130903050;
			
			// aapt resource value: 0x7F03000B
			public const int TeamStatusTopBar = 2130903051;
			
			// aapt resource value: 0x7F03000C
			public const int TeamStatusXml = 2130903052;
			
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
			
			// aapt resource value: 0x7F050000
			public const int status_change = 2131034112;
			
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
			
			// aapt resource value: 0x7F040000
			public const int AppTheme = 2130968576;
			
			// aapt resource value: 0x7F040001
			public const int MenuItem = 2130968577;
			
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
