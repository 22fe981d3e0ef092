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
			
			// aapt resource value: 0x7F050023
			public const int btn_arrow = 2131034147;
			
			// aapt resource value: 0x7F050041
			public const int btn_arrow_expand_team_1 = 2131034177;
			
			// aapt resource value: 0x7F050045
			public const int btn_arrow_expand_team_2 = 2131034181;
			
			// aapt resource value: 0x7F050049
			public const int btn_arrow_expand_team_3 = 2131034185;
			
			// aapt resource value: 0x7F05004D
			public const int btn_arrow_expand_team_4 = 2131034189;
			
			// aapt resource value: 0x7F050051
			public const int btn_arrow_expand_team_5 = 2131034193;
			
			// aapt resource value: 0x7F050021
			public const int btn_back = 2131034145;
			
			// aapt resource value: 0x7F050003
			public const int btn_confirm_no = 2131034115;
			
			// aapt resource value: 0x7F050006
			public const int btn_confirm_ok = 2131034118;
			
			// aapt resource value: 0x7F050004
			public const int btn_confirm_yes = 2131034116;
			
			// aapt resource value: 0x7F05002B
			public const int btn_customLocation = 2131034155;
			
			// aapt resource value: 0x7F05002D
			public const int btn_empty_1 = 2131034157;
			
			// aapt resource value: 0x7F050015
			public const int btn_exit_filter = 2131034133;
			
			// aapt resource value: 0x7F050016
			public const int btn_filter = 2131034134;
			
			// aapt resource value: 0x7F050024
			public const int btn_info = 2131034148;
			
			// aapt resource value: 0x7F050020
			public const int btn_jobCount = 2131034144;
			
			// aapt resource value: 0x7F050031
			public const int btn_map_change = 2131034161;
			
			// aapt resource value: 0x7F050029
			public const int btn_myLocation = 2131034153;
			
			// aapt resource value: 0x7F05002A
			public const int btn_officeLocation = 2131034154;
			
			// aapt resource value: 0x7F050035
			public const int btn_save_setting = 2131034165;
			
			// aapt resource value: 0x7F050012
			public const int btn_team_setting_back = 2131034130;
			
			// aapt resource value: 0x7F050025
			public const int btn_team_status_to_chat = 2131034149;
			
			// aapt resource value: 0x7F05003A
			public const int btn_view_all = 2131034170;
			
			// aapt resource value: 0x7F050039
			public const int btn_view_in_map = 2131034169;
			
			// aapt resource value: 0x7F050038
			public const int chk_search_filter = 2131034168;
			
			// aapt resource value: 0x7F050013
			public const int confirmlayout = 2131034131;
			
			// aapt resource value: 0x7F050000
			public const int confirmlayout2 = 2131034112;
			
			// aapt resource value: 0x7F050007
			public const int confirmlayout3 = 2131034119;
			
			// aapt resource value: 0x7F05003B
			public const int confirmlayout5 = 2131034171;
			
			// aapt resource value: 0x7F05003E
			public const int frame_team_1 = 2131034174;
			
			// aapt resource value: 0x7F050042
			public const int frame_team_2 = 2131034178;
			
			// aapt resource value: 0x7F050046
			public const int frame_team_3 = 2131034182;
			
			// aapt resource value: 0x7F05004A
			public const int frame_team_4 = 2131034186;
			
			// aapt resource value: 0x7F05004E
			public const int frame_team_5 = 2131034190;
			
			// aapt resource value: 0x7F05002C
			public const int layout_custom_map = 2131034156;
			
			// aapt resource value: 0x7F050028
			public const int layout_location_type = 2131034152;
			
			// aapt resource value: 0x7F050032
			public const int linearLayout3 = 2131034162;
			
			// aapt resource value: 0x7F050036
			public const int main_team_top_bar_filter = 2131034166;
			
			// aapt resource value: 0x7F050027
			public const int main_team_top_bar_setting = 2131034151;
			
			// aapt resource value: 0x7F05002F
			public const int map = 2131034159;
			
			// aapt resource value: 0x7F050018
			public const int middleSeparator = 2131034136;
			
			// aapt resource value: 0x7F050005
			public const int mylayout_confirm = 2131034117;
			
			// aapt resource value: 0x7F050034
			public const int npckr = 2131034164;
			
			// aapt resource value: 0x7F050026
			public const int pgrs_staff = 2131034150;
			
			// aapt resource value: 0x7F05003D
			public const int scrollView_all_team = 2131034173;
			
			// aapt resource value: 0x7F05002E
			public const int scrollviewx_custom = 2131034158;
			
			// aapt resource value: 0x7F05003F
			public const int team_1_recyclerview = 2131034175;
			
			// aapt resource value: 0x7F050009
			public const int team_1_text = 2131034121;
			
			// aapt resource value: 0x7F050043
			public const int team_2_recyclerview = 2131034179;
			
			// aapt resource value: 0x7F05000B
			public const int team_2_text = 2131034123;
			
			// aapt resource value: 0x7F050047
			public const int team_3_recyclerview = 2131034183;
			
			// aapt resource value: 0x7F05000D
			public const int team_3_text = 2131034125;
			
			// aapt resource value: 0x7F05004B
			public const int team_4_recyclerview = 2131034187;
			
			// aapt resource value: 0x7F05000F
			public const int team_4_text = 2131034127;
			
			// aapt resource value: 0x7F05004F
			public const int team_5_recyclerview = 2131034191;
			
			// aapt resource value: 0x7F050011
			public const int team_5_text = 2131034129;
			
			// aapt resource value: 0x7F050008
			public const int team_btn_layout_1 = 2131034120;
			
			// aapt resource value: 0x7F05000A
			public const int team_btn_layout_2 = 2131034122;
			
			// aapt resource value: 0x7F05000C
			public const int team_btn_layout_3 = 2131034124;
			
			// aapt resource value: 0x7F05000E
			public const int team_btn_layout_4 = 2131034126;
			
			// aapt resource value: 0x7F050010
			public const int team_btn_layout_5 = 2131034128;
			
			// aapt resource value: 0x7F050030
			public const int transparent_image = 2131034160;
			
			// aapt resource value: 0x7F050040
			public const int transparent_image_1 = 2131034176;
			
			// aapt resource value: 0x7F050044
			public const int transparent_image_2 = 2131034180;
			
			// aapt resource value: 0x7F050048
			public const int transparent_image_3 = 2131034184;
			
			// aapt resource value: 0x7F05004C
			public const int transparent_image_4 = 2131034188;
			
			// aapt resource value: 0x7F050050
			public const int transparent_image_5 = 2131034192;
			
			// aapt resource value: 0x7F050002
			public const int txtMessage = 2131034114;
			
			// aapt resource value: 0x7F05003C
			public const int txt_default = 2131034172;
			
			// aapt resource value: 0x7F050001
			public const int txt_dialog = 2131034113;
			
			// aapt resource value: 0x7F050014
			public const int txt_filter = 2131034132;
			
			// aapt resource value: 0x7F050033
			public const int txt_filter_displayer = 2131034163;
			
			// aapt resource value: 0x7F050037
			public const int txt_teamLocateFilter = 2131034167;
			
			// aapt resource value: 0x7F050022
			public const int txt_teamStatustitle = 2131034146;
			
			// aapt resource value: 0x7F050019
			public const int txt_useremail = 2131034137;
			
			// aapt resource value: 0x7F05001D
			public const int txt_userjobstatus = 2131034141;
			
			// aapt resource value: 0x7F05001E
			public const int txt_userlat = 2131034142;
			
			// aapt resource value: 0x7F05001F
			public const int txt_userlng = 2131034143;
			
			// aapt resource value: 0x7F050017
			public const int txt_username = 2131034135;
			
			// aapt resource value: 0x7F05001A
			public const int txt_usershow = 2131034138;
			
			// aapt resource value: 0x7F05001C
			public const int txt_userstatus = 2131034140;
			
			// aapt resource value: 0x7F05001B
			public const int txt_userteamid = 2131034139;
			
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
			public const int support_simple_spinner_dropdown_item = 2130903045;
			
			// aapt resource value: 0x7F030006
			public const int team_status_row = 2130903046;
			
			// aapt resource value: 0x7F030007
			public const int TeamStatusTopBar = 2130903047;
			
			// aapt resource value: 0x7F030008
			public const int TeamStatusXml = 2130903048;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public partial class Style
		{
			
			// aapt resource value: 0x7F040000
			public const int AppTheme = 2130968576;
			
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
