#pragma warning disable 1591

namespace SharedAndroid {
	
	
	/// <summary>
	///  Wrapper class for Resource ids embedded inside this Android library
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
	public partial class Resource {
		
		public partial class Drawable {
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			// aapt resource value: 0x7f060006
			public static int abc_ab_share_pack_mtrl_alpha = 2131165190;
			
			// aapt resource value: 0x7f060007
			public static int abc_action_bar_item_background_material = 2131165191;
			
			// aapt resource value: 0x7f060008
			public static int abc_btn_borderless_material = 2131165192;
			
			// aapt resource value: 0x7f060009
			public static int abc_btn_check_material = 2131165193;
			
			// aapt resource value: 0x7f06000a
			public static int abc_btn_check_material_anim = 2131165194;
			
			// aapt resource value: 0x7f06000b
			public static int abc_btn_check_to_on_mtrl_000 = 2131165195;
			
			// aapt resource value: 0x7f06000c
			public static int abc_btn_check_to_on_mtrl_015 = 2131165196;
			
			// aapt resource value: 0x7f06000d
			public static int abc_btn_colored_material = 2131165197;
			
			// aapt resource value: 0x7f06000e
			public static int abc_btn_default_mtrl_shape = 2131165198;
			
			// aapt resource value: 0x7f06000f
			public static int abc_btn_radio_material = 2131165199;
			
			// aapt resource value: 0x7f060010
			public static int abc_btn_radio_material_anim = 2131165200;
			
			// aapt resource value: 0x7f060011
			public static int abc_btn_radio_to_on_mtrl_000 = 2131165201;
			
			// aapt resource value: 0x7f060012
			public static int abc_btn_radio_to_on_mtrl_015 = 2131165202;
			
			// aapt resource value: 0x7f060013
			public static int abc_btn_switch_to_on_mtrl_00001 = 2131165203;
			
			// aapt resource value: 0x7f060014
			public static int abc_btn_switch_to_on_mtrl_00012 = 2131165204;
			
			// aapt resource value: 0x7f060015
			public static int abc_cab_background_internal_bg = 2131165205;
			
			// aapt resource value: 0x7f060016
			public static int abc_cab_background_top_material = 2131165206;
			
			// aapt resource value: 0x7f060017
			public static int abc_cab_background_top_mtrl_alpha = 2131165207;
			
			// aapt resource value: 0x7f060018
			public static int abc_control_background_material = 2131165208;
			
			// aapt resource value: 0x7f060019
			public static int abc_dialog_material_background = 2131165209;
			
			// aapt resource value: 0x7f06001a
			public static int abc_edit_text_material = 2131165210;
			
			// aapt resource value: 0x7f06001b
			public static int abc_ic_ab_back_material = 2131165211;
			
			// aapt resource value: 0x7f06001c
			public static int abc_ic_arrow_drop_right_black_24dp = 2131165212;
			
			// aapt resource value: 0x7f06001d
			public static int abc_ic_clear_material = 2131165213;
			
			// aapt resource value: 0x7f06001e
			public static int abc_ic_commit_search_api_mtrl_alpha = 2131165214;
			
			// aapt resource value: 0x7f06001f
			public static int abc_ic_go_search_api_material = 2131165215;
			
			// aapt resource value: 0x7f060020
			public static int abc_ic_menu_copy_mtrl_am_alpha = 2131165216;
			
			// aapt resource value: 0x7f060021
			public static int abc_ic_menu_cut_mtrl_alpha = 2131165217;
			
			// aapt resource value: 0x7f060022
			public static int abc_ic_menu_overflow_material = 2131165218;
			
			// aapt resource value: 0x7f060023
			public static int abc_ic_menu_paste_mtrl_am_alpha = 2131165219;
			
			// aapt resource value: 0x7f060024
			public static int abc_ic_menu_selectall_mtrl_alpha = 2131165220;
			
			// aapt resource value: 0x7f060025
			public static int abc_ic_menu_share_mtrl_alpha = 2131165221;
			
			// aapt resource value: 0x7f060026
			public static int abc_ic_search_api_material = 2131165222;
			
			// aapt resource value: 0x7f060027
			public static int abc_ic_star_black_16dp = 2131165223;
			
			// aapt resource value: 0x7f060028
			public static int abc_ic_star_black_36dp = 2131165224;
			
			// aapt resource value: 0x7f060029
			public static int abc_ic_star_black_48dp = 2131165225;
			
			// aapt resource value: 0x7f06002a
			public static int abc_ic_star_half_black_16dp = 2131165226;
			
			// aapt resource value: 0x7f06002b
			public static int abc_ic_star_half_black_36dp = 2131165227;
			
			// aapt resource value: 0x7f06002c
			public static int abc_ic_star_half_black_48dp = 2131165228;
			
			// aapt resource value: 0x7f06002d
			public static int abc_ic_voice_search_api_material = 2131165229;
			
			// aapt resource value: 0x7f06002e
			public static int abc_item_background_holo_dark = 2131165230;
			
			// aapt resource value: 0x7f06002f
			public static int abc_item_background_holo_light = 2131165231;
			
			// aapt resource value: 0x7f060030
			public static int abc_list_divider_material = 2131165232;
			
			// aapt resource value: 0x7f060031
			public static int abc_list_divider_mtrl_alpha = 2131165233;
			
			// aapt resource value: 0x7f060032
			public static int abc_list_focused_holo = 2131165234;
			
			// aapt resource value: 0x7f060033
			public static int abc_list_longpressed_holo = 2131165235;
			
			// aapt resource value: 0x7f060034
			public static int abc_list_pressed_holo_dark = 2131165236;
			
			// aapt resource value: 0x7f060035
			public static int abc_list_pressed_holo_light = 2131165237;
			
			// aapt resource value: 0x7f060036
			public static int abc_list_selector_background_transition_holo_dark = 2131165238;
			
			// aapt resource value: 0x7f060037
			public static int abc_list_selector_background_transition_holo_light = 2131165239;
			
			// aapt resource value: 0x7f060038
			public static int abc_list_selector_disabled_holo_dark = 2131165240;
			
			// aapt resource value: 0x7f060039
			public static int abc_list_selector_disabled_holo_light = 2131165241;
			
			// aapt resource value: 0x7f06003a
			public static int abc_list_selector_holo_dark = 2131165242;
			
			// aapt resource value: 0x7f06003b
			public static int abc_list_selector_holo_light = 2131165243;
			
			// aapt resource value: 0x7f06003c
			public static int abc_menu_hardkey_panel_mtrl_mult = 2131165244;
			
			// aapt resource value: 0x7f06003d
			public static int abc_popup_background_mtrl_mult = 2131165245;
			
			// aapt resource value: 0x7f06003e
			public static int abc_ratingbar_indicator_material = 2131165246;
			
			// aapt resource value: 0x7f06003f
			public static int abc_ratingbar_material = 2131165247;
			
			// aapt resource value: 0x7f060040
			public static int abc_ratingbar_small_material = 2131165248;
			
			// aapt resource value: 0x7f060041
			public static int abc_scrubber_control_off_mtrl_alpha = 2131165249;
			
			// aapt resource value: 0x7f060042
			public static int abc_scrubber_control_to_pressed_mtrl_000 = 2131165250;
			
			// aapt resource value: 0x7f060043
			public static int abc_scrubber_control_to_pressed_mtrl_005 = 2131165251;
			
			// aapt resource value: 0x7f060044
			public static int abc_scrubber_primary_mtrl_alpha = 2131165252;
			
			// aapt resource value: 0x7f060045
			public static int abc_scrubber_track_mtrl_alpha = 2131165253;
			
			// aapt resource value: 0x7f060046
			public static int abc_seekbar_thumb_material = 2131165254;
			
			// aapt resource value: 0x7f060047
			public static int abc_seekbar_tick_mark_material = 2131165255;
			
			// aapt resource value: 0x7f060048
			public static int abc_seekbar_track_material = 2131165256;
			
			// aapt resource value: 0x7f060049
			public static int abc_spinner_mtrl_am_alpha = 2131165257;
			
			// aapt resource value: 0x7f06004a
			public static int abc_spinner_textfield_background_material = 2131165258;
			
			// aapt resource value: 0x7f06004b
			public static int abc_star_black_48dp = 2131165259;
			
			// aapt resource value: 0x7f06004c
			public static int abc_star_half_black_48dp = 2131165260;
			
			// aapt resource value: 0x7f06004d
			public static int abc_switch_thumb_material = 2131165261;
			
			// aapt resource value: 0x7f06004e
			public static int abc_switch_track_mtrl_alpha = 2131165262;
			
			// aapt resource value: 0x7f06004f
			public static int abc_tab_indicator_material = 2131165263;
			
			// aapt resource value: 0x7f060050
			public static int abc_tab_indicator_mtrl_alpha = 2131165264;
			
			// aapt resource value: 0x7f06005b
			public static int abc_textfield_activated_mtrl_alpha = 2131165275;
			
			// aapt resource value: 0x7f06005c
			public static int abc_textfield_default_mtrl_alpha = 2131165276;
			
			// aapt resource value: 0x7f06005d
			public static int abc_textfield_search_activated_mtrl_alpha = 2131165277;
			
			// aapt resource value: 0x7f06005e
			public static int abc_textfield_search_default_mtrl_alpha = 2131165278;
			
			// aapt resource value: 0x7f06005f
			public static int abc_textfield_search_material = 2131165279;
			
			// aapt resource value: 0x7f060051
			public static int abc_text_cursor_material = 2131165265;
			
			// aapt resource value: 0x7f060052
			public static int abc_text_select_handle_left_mtrl = 2131165266;
			
			// aapt resource value: 0x7f060053
			public static int abc_text_select_handle_left_mtrl_dark = 2131165267;
			
			// aapt resource value: 0x7f060054
			public static int abc_text_select_handle_left_mtrl_light = 2131165268;
			
			// aapt resource value: 0x7f060055
			public static int abc_text_select_handle_middle_mtrl = 2131165269;
			
			// aapt resource value: 0x7f060056
			public static int abc_text_select_handle_middle_mtrl_dark = 2131165270;
			
			// aapt resource value: 0x7f060057
			public static int abc_text_select_handle_middle_mtrl_light = 2131165271;
			
			// aapt resource value: 0x7f060058
			public static int abc_text_select_handle_right_mtrl = 2131165272;
			
			// aapt resource value: 0x7f060059
			public static int abc_text_select_handle_right_mtrl_dark = 2131165273;
			
			// aapt resource value: 0x7f06005a
			public static int abc_text_select_handle_right_mtrl_light = 2131165274;
			
			// aapt resource value: 0x7f060060
			public static int abc_vector_test = 2131165280;
			
			// aapt resource value: 0x7f060061
			public static int AddDevicePhoto = 2131165281;
			
			// aapt resource value: 0x7f060062
			public static int AlertViewDialogBottomLine = 2131165282;
			
			// aapt resource value: 0x7f060063
			public static int Annotation = 2131165283;
			
			// aapt resource value: 0x7f060064
			public static int Avatar1 = 2131165284;
			
			// aapt resource value: 0x7f060065
			public static int Avatar10 = 2131165285;
			
			// aapt resource value: 0x7f060066
			public static int Avatar11 = 2131165286;
			
			// aapt resource value: 0x7f060067
			public static int Avatar12 = 2131165287;
			
			// aapt resource value: 0x7f060068
			public static int Avatar13 = 2131165288;
			
			// aapt resource value: 0x7f060069
			public static int Avatar14 = 2131165289;
			
			// aapt resource value: 0x7f06006a
			public static int Avatar15 = 2131165290;
			
			// aapt resource value: 0x7f06006b
			public static int Avatar16 = 2131165291;
			
			// aapt resource value: 0x7f06006c
			public static int Avatar17 = 2131165292;
			
			// aapt resource value: 0x7f06006d
			public static int Avatar18 = 2131165293;
			
			// aapt resource value: 0x7f06006e
			public static int Avatar19 = 2131165294;
			
			// aapt resource value: 0x7f06006f
			public static int Avatar2 = 2131165295;
			
			// aapt resource value: 0x7f060070
			public static int Avatar20 = 2131165296;
			
			// aapt resource value: 0x7f060071
			public static int Avatar21 = 2131165297;
			
			// aapt resource value: 0x7f060072
			public static int Avatar22 = 2131165298;
			
			// aapt resource value: 0x7f060073
			public static int Avatar23 = 2131165299;
			
			// aapt resource value: 0x7f060074
			public static int Avatar24 = 2131165300;
			
			// aapt resource value: 0x7f060075
			public static int Avatar25 = 2131165301;
			
			// aapt resource value: 0x7f060076
			public static int Avatar26 = 2131165302;
			
			// aapt resource value: 0x7f060077
			public static int Avatar27 = 2131165303;
			
			// aapt resource value: 0x7f060078
			public static int Avatar28 = 2131165304;
			
			// aapt resource value: 0x7f060079
			public static int Avatar29 = 2131165305;
			
			// aapt resource value: 0x7f06007a
			public static int Avatar3 = 2131165306;
			
			// aapt resource value: 0x7f06007b
			public static int Avatar30 = 2131165307;
			
			// aapt resource value: 0x7f06007c
			public static int Avatar4 = 2131165308;
			
			// aapt resource value: 0x7f06007d
			public static int Avatar5 = 2131165309;
			
			// aapt resource value: 0x7f06007e
			public static int Avatar6 = 2131165310;
			
			// aapt resource value: 0x7f06007f
			public static int Avatar7 = 2131165311;
			
			// aapt resource value: 0x7f060080
			public static int Avatar8 = 2131165312;
			
			// aapt resource value: 0x7f060081
			public static int Avatar9 = 2131165313;
			
			// aapt resource value: 0x7f060082
			public static int avd_hide_password = 2131165314;
			
			// aapt resource value: 0x7f060083
			public static int avd_show_password = 2131165315;
			
			// aapt resource value: 0x7f060084
			public static int BlurOverlay = 2131165316;
			
			// aapt resource value: 0x7f060085
			public static int Bookmark = 2131165317;
			
			// aapt resource value: 0x7f060086
			public static int btn_checkbox_checked_mtrl = 2131165318;
			
			// aapt resource value: 0x7f060087
			public static int btn_checkbox_checked_to_unchecked_mtrl_animation = 2131165319;
			
			// aapt resource value: 0x7f060088
			public static int btn_checkbox_unchecked_mtrl = 2131165320;
			
			// aapt resource value: 0x7f060089
			public static int btn_checkbox_unchecked_to_checked_mtrl_animation = 2131165321;
			
			// aapt resource value: 0x7f06008a
			public static int btn_radio_off_mtrl = 2131165322;
			
			// aapt resource value: 0x7f06008b
			public static int btn_radio_off_to_on_mtrl_animation = 2131165323;
			
			// aapt resource value: 0x7f06008c
			public static int btn_radio_on_mtrl = 2131165324;
			
			// aapt resource value: 0x7f06008d
			public static int btn_radio_on_to_off_mtrl_animation = 2131165325;
			
			// aapt resource value: 0x7f06008e
			public static int CheckableMaterialColor = 2131165326;
			
			// aapt resource value: 0x7f06008f
			public static int ChecklistPdfExample = 2131165327;
			
			// aapt resource value: 0x7f060090
			public static int clear_button_icon = 2131165328;
			
			// aapt resource value: 0x7f0600a8
			public static int common_full_open_on_phone = 2131165352;
			
			// aapt resource value: 0x7f0600a9
			public static int common_google_signin_btn_icon_dark = 2131165353;
			
			// aapt resource value: 0x7f0600aa
			public static int common_google_signin_btn_icon_dark_focused = 2131165354;
			
			// aapt resource value: 0x7f0600ab
			public static int common_google_signin_btn_icon_dark_normal = 2131165355;
			
			// aapt resource value: 0x7f0600ac
			public static int common_google_signin_btn_icon_dark_normal_background = 2131165356;
			
			// aapt resource value: 0x7f0600ad
			public static int common_google_signin_btn_icon_disabled = 2131165357;
			
			// aapt resource value: 0x7f0600ae
			public static int common_google_signin_btn_icon_light = 2131165358;
			
			// aapt resource value: 0x7f0600af
			public static int common_google_signin_btn_icon_light_focused = 2131165359;
			
			// aapt resource value: 0x7f0600b0
			public static int common_google_signin_btn_icon_light_normal = 2131165360;
			
			// aapt resource value: 0x7f0600b1
			public static int common_google_signin_btn_icon_light_normal_background = 2131165361;
			
			// aapt resource value: 0x7f0600b2
			public static int common_google_signin_btn_text_dark = 2131165362;
			
			// aapt resource value: 0x7f0600b3
			public static int common_google_signin_btn_text_dark_focused = 2131165363;
			
			// aapt resource value: 0x7f0600b4
			public static int common_google_signin_btn_text_dark_normal = 2131165364;
			
			// aapt resource value: 0x7f0600b5
			public static int common_google_signin_btn_text_dark_normal_background = 2131165365;
			
			// aapt resource value: 0x7f0600b6
			public static int common_google_signin_btn_text_disabled = 2131165366;
			
			// aapt resource value: 0x7f0600b7
			public static int common_google_signin_btn_text_light = 2131165367;
			
			// aapt resource value: 0x7f0600b8
			public static int common_google_signin_btn_text_light_focused = 2131165368;
			
			// aapt resource value: 0x7f0600b9
			public static int common_google_signin_btn_text_light_normal = 2131165369;
			
			// aapt resource value: 0x7f0600ba
			public static int common_google_signin_btn_text_light_normal_background = 2131165370;
			
			// aapt resource value: 0x7f060091
			public static int com_facebook_auth_dialog_background = 2131165329;
			
			// aapt resource value: 0x7f060092
			public static int com_facebook_auth_dialog_cancel_background = 2131165330;
			
			// aapt resource value: 0x7f060093
			public static int com_facebook_auth_dialog_header_background = 2131165331;
			
			// aapt resource value: 0x7f060094
			public static int com_facebook_button_background = 2131165332;
			
			// aapt resource value: 0x7f060095
			public static int com_facebook_button_icon = 2131165333;
			
			// aapt resource value: 0x7f060096
			public static int com_facebook_button_like_background = 2131165334;
			
			// aapt resource value: 0x7f060097
			public static int com_facebook_button_like_icon_selected = 2131165335;
			
			// aapt resource value: 0x7f060098
			public static int com_facebook_button_send_background = 2131165336;
			
			// aapt resource value: 0x7f060099
			public static int com_facebook_button_send_icon_blue = 2131165337;
			
			// aapt resource value: 0x7f06009a
			public static int com_facebook_button_send_icon_white = 2131165338;
			
			// aapt resource value: 0x7f06009b
			public static int com_facebook_close = 2131165339;
			
			// aapt resource value: 0x7f06009c
			public static int com_facebook_favicon_blue = 2131165340;
			
			// aapt resource value: 0x7f06009d
			public static int com_facebook_profile_picture_blank_portrait = 2131165341;
			
			// aapt resource value: 0x7f06009e
			public static int com_facebook_profile_picture_blank_square = 2131165342;
			
			// aapt resource value: 0x7f06009f
			public static int com_facebook_send_button_icon = 2131165343;
			
			// aapt resource value: 0x7f0600a0
			public static int com_facebook_tooltip_black_background = 2131165344;
			
			// aapt resource value: 0x7f0600a1
			public static int com_facebook_tooltip_black_bottomnub = 2131165345;
			
			// aapt resource value: 0x7f0600a2
			public static int com_facebook_tooltip_black_topnub = 2131165346;
			
			// aapt resource value: 0x7f0600a3
			public static int com_facebook_tooltip_black_xout = 2131165347;
			
			// aapt resource value: 0x7f0600a4
			public static int com_facebook_tooltip_blue_background = 2131165348;
			
			// aapt resource value: 0x7f0600a5
			public static int com_facebook_tooltip_blue_bottomnub = 2131165349;
			
			// aapt resource value: 0x7f0600a6
			public static int com_facebook_tooltip_blue_topnub = 2131165350;
			
			// aapt resource value: 0x7f0600a7
			public static int com_facebook_tooltip_blue_xout = 2131165351;
			
			// aapt resource value: 0x7f0600bb
			public static int delete = 2131165371;
			
			// aapt resource value: 0x7f0600bc
			public static int design_fab_background = 2131165372;
			
			// aapt resource value: 0x7f0600bd
			public static int design_ic_visibility = 2131165373;
			
			// aapt resource value: 0x7f0600be
			public static int design_ic_visibility_off = 2131165374;
			
			// aapt resource value: 0x7f0600bf
			public static int design_password_eye = 2131165375;
			
			// aapt resource value: 0x7f0600c0
			public static int design_snackbar_background = 2131165376;
			
			// aapt resource value: 0x7f0600c1
			public static int DownButton = 2131165377;
			
			// aapt resource value: 0x7f0600c2
			public static int editTextPageCount = 2131165378;
			
			// aapt resource value: 0x7f0600c3
			public static int FormFieldCheckbox = 2131165379;
			
			// aapt resource value: 0x7f0600c4
			public static int FormFieldCheckbox_Checked = 2131165380;
			
			// aapt resource value: 0x7f0600c5
			public static int FormFieldCheckbox_UnChecked = 2131165381;
			
			// aapt resource value: 0x7f0600c6
			public static int formfieldradiobuttonstyle = 2131165382;
			
			// aapt resource value: 0x7f0600c7
			public static int formfieldtextboxcursorcolor = 2131165383;
			
			// aapt resource value: 0x7f0600c8
			public static int FullScreenSlideshow = 2131165384;
			
			// aapt resource value: 0x7f0600ca
			public static int googleg_disabled_color_18 = 2131165386;
			
			// aapt resource value: 0x7f0600cb
			public static int googleg_standard_color_18 = 2131165387;
			
			// aapt resource value: 0x7f0600c9
			public static int google_on_white = 2131165385;
			
			// aapt resource value: 0x7f0600cc
			public static int help_icon = 2131165388;
			
			// aapt resource value: 0x7f0600cd
			public static int ic_arrow_down_24dp = 2131165389;
			
			// aapt resource value: 0x7f0600ce
			public static int ic_audiotrack_dark = 2131165390;
			
			// aapt resource value: 0x7f0600cf
			public static int ic_audiotrack_light = 2131165391;
			
			// aapt resource value: 0x7f0600d0
			public static int ic_checked_checkbox = 2131165392;
			
			// aapt resource value: 0x7f0600d1
			public static int ic_clock_black_24dp = 2131165393;
			
			// aapt resource value: 0x7f0600d2
			public static int ic_dialog_close_dark = 2131165394;
			
			// aapt resource value: 0x7f0600d3
			public static int ic_dialog_close_light = 2131165395;
			
			// aapt resource value: 0x7f0600d4
			public static int ic_group_collapse_00 = 2131165396;
			
			// aapt resource value: 0x7f0600d5
			public static int ic_group_collapse_01 = 2131165397;
			
			// aapt resource value: 0x7f0600d6
			public static int ic_group_collapse_02 = 2131165398;
			
			// aapt resource value: 0x7f0600d7
			public static int ic_group_collapse_03 = 2131165399;
			
			// aapt resource value: 0x7f0600d8
			public static int ic_group_collapse_04 = 2131165400;
			
			// aapt resource value: 0x7f0600d9
			public static int ic_group_collapse_05 = 2131165401;
			
			// aapt resource value: 0x7f0600da
			public static int ic_group_collapse_06 = 2131165402;
			
			// aapt resource value: 0x7f0600db
			public static int ic_group_collapse_07 = 2131165403;
			
			// aapt resource value: 0x7f0600dc
			public static int ic_group_collapse_08 = 2131165404;
			
			// aapt resource value: 0x7f0600dd
			public static int ic_group_collapse_09 = 2131165405;
			
			// aapt resource value: 0x7f0600de
			public static int ic_group_collapse_10 = 2131165406;
			
			// aapt resource value: 0x7f0600df
			public static int ic_group_collapse_11 = 2131165407;
			
			// aapt resource value: 0x7f0600e0
			public static int ic_group_collapse_12 = 2131165408;
			
			// aapt resource value: 0x7f0600e1
			public static int ic_group_collapse_13 = 2131165409;
			
			// aapt resource value: 0x7f0600e2
			public static int ic_group_collapse_14 = 2131165410;
			
			// aapt resource value: 0x7f0600e3
			public static int ic_group_collapse_15 = 2131165411;
			
			// aapt resource value: 0x7f0600e4
			public static int ic_group_expand_00 = 2131165412;
			
			// aapt resource value: 0x7f0600e5
			public static int ic_group_expand_01 = 2131165413;
			
			// aapt resource value: 0x7f0600e6
			public static int ic_group_expand_02 = 2131165414;
			
			// aapt resource value: 0x7f0600e7
			public static int ic_group_expand_03 = 2131165415;
			
			// aapt resource value: 0x7f0600e8
			public static int ic_group_expand_04 = 2131165416;
			
			// aapt resource value: 0x7f0600e9
			public static int ic_group_expand_05 = 2131165417;
			
			// aapt resource value: 0x7f0600ea
			public static int ic_group_expand_06 = 2131165418;
			
			// aapt resource value: 0x7f0600eb
			public static int ic_group_expand_07 = 2131165419;
			
			// aapt resource value: 0x7f0600ec
			public static int ic_group_expand_08 = 2131165420;
			
			// aapt resource value: 0x7f0600ed
			public static int ic_group_expand_09 = 2131165421;
			
			// aapt resource value: 0x7f0600ee
			public static int ic_group_expand_10 = 2131165422;
			
			// aapt resource value: 0x7f0600ef
			public static int ic_group_expand_11 = 2131165423;
			
			// aapt resource value: 0x7f0600f0
			public static int ic_group_expand_12 = 2131165424;
			
			// aapt resource value: 0x7f0600f1
			public static int ic_group_expand_13 = 2131165425;
			
			// aapt resource value: 0x7f0600f2
			public static int ic_group_expand_14 = 2131165426;
			
			// aapt resource value: 0x7f0600f3
			public static int ic_group_expand_15 = 2131165427;
			
			// aapt resource value: 0x7f0600f4
			public static int ic_keyboard_black_24dp = 2131165428;
			
			// aapt resource value: 0x7f0600f5
			public static int ic_location = 2131165429;
			
			// aapt resource value: 0x7f0600f6
			public static int ic_location_red = 2131165430;
			
			// aapt resource value: 0x7f0600f7
			public static int ic_media_pause_dark = 2131165431;
			
			// aapt resource value: 0x7f0600f8
			public static int ic_media_pause_light = 2131165432;
			
			// aapt resource value: 0x7f0600f9
			public static int ic_media_play_dark = 2131165433;
			
			// aapt resource value: 0x7f0600fa
			public static int ic_media_play_light = 2131165434;
			
			// aapt resource value: 0x7f0600fb
			public static int ic_media_stop_dark = 2131165435;
			
			// aapt resource value: 0x7f0600fc
			public static int ic_media_stop_light = 2131165436;
			
			// aapt resource value: 0x7f0600fd
			public static int ic_mr_button_connected_00_dark = 2131165437;
			
			// aapt resource value: 0x7f0600fe
			public static int ic_mr_button_connected_00_light = 2131165438;
			
			// aapt resource value: 0x7f0600ff
			public static int ic_mr_button_connected_01_dark = 2131165439;
			
			// aapt resource value: 0x7f060100
			public static int ic_mr_button_connected_01_light = 2131165440;
			
			// aapt resource value: 0x7f060101
			public static int ic_mr_button_connected_02_dark = 2131165441;
			
			// aapt resource value: 0x7f060102
			public static int ic_mr_button_connected_02_light = 2131165442;
			
			// aapt resource value: 0x7f060103
			public static int ic_mr_button_connected_03_dark = 2131165443;
			
			// aapt resource value: 0x7f060104
			public static int ic_mr_button_connected_03_light = 2131165444;
			
			// aapt resource value: 0x7f060105
			public static int ic_mr_button_connected_04_dark = 2131165445;
			
			// aapt resource value: 0x7f060106
			public static int ic_mr_button_connected_04_light = 2131165446;
			
			// aapt resource value: 0x7f060107
			public static int ic_mr_button_connected_05_dark = 2131165447;
			
			// aapt resource value: 0x7f060108
			public static int ic_mr_button_connected_05_light = 2131165448;
			
			// aapt resource value: 0x7f060109
			public static int ic_mr_button_connected_06_dark = 2131165449;
			
			// aapt resource value: 0x7f06010a
			public static int ic_mr_button_connected_06_light = 2131165450;
			
			// aapt resource value: 0x7f06010b
			public static int ic_mr_button_connected_07_dark = 2131165451;
			
			// aapt resource value: 0x7f06010c
			public static int ic_mr_button_connected_07_light = 2131165452;
			
			// aapt resource value: 0x7f06010d
			public static int ic_mr_button_connected_08_dark = 2131165453;
			
			// aapt resource value: 0x7f06010e
			public static int ic_mr_button_connected_08_light = 2131165454;
			
			// aapt resource value: 0x7f06010f
			public static int ic_mr_button_connected_09_dark = 2131165455;
			
			// aapt resource value: 0x7f060110
			public static int ic_mr_button_connected_09_light = 2131165456;
			
			// aapt resource value: 0x7f060111
			public static int ic_mr_button_connected_10_dark = 2131165457;
			
			// aapt resource value: 0x7f060112
			public static int ic_mr_button_connected_10_light = 2131165458;
			
			// aapt resource value: 0x7f060113
			public static int ic_mr_button_connected_11_dark = 2131165459;
			
			// aapt resource value: 0x7f060114
			public static int ic_mr_button_connected_11_light = 2131165460;
			
			// aapt resource value: 0x7f060115
			public static int ic_mr_button_connected_12_dark = 2131165461;
			
			// aapt resource value: 0x7f060116
			public static int ic_mr_button_connected_12_light = 2131165462;
			
			// aapt resource value: 0x7f060117
			public static int ic_mr_button_connected_13_dark = 2131165463;
			
			// aapt resource value: 0x7f060118
			public static int ic_mr_button_connected_13_light = 2131165464;
			
			// aapt resource value: 0x7f060119
			public static int ic_mr_button_connected_14_dark = 2131165465;
			
			// aapt resource value: 0x7f06011a
			public static int ic_mr_button_connected_14_light = 2131165466;
			
			// aapt resource value: 0x7f06011b
			public static int ic_mr_button_connected_15_dark = 2131165467;
			
			// aapt resource value: 0x7f06011c
			public static int ic_mr_button_connected_15_light = 2131165468;
			
			// aapt resource value: 0x7f06011d
			public static int ic_mr_button_connected_16_dark = 2131165469;
			
			// aapt resource value: 0x7f06011e
			public static int ic_mr_button_connected_16_light = 2131165470;
			
			// aapt resource value: 0x7f06011f
			public static int ic_mr_button_connected_17_dark = 2131165471;
			
			// aapt resource value: 0x7f060120
			public static int ic_mr_button_connected_17_light = 2131165472;
			
			// aapt resource value: 0x7f060121
			public static int ic_mr_button_connected_18_dark = 2131165473;
			
			// aapt resource value: 0x7f060122
			public static int ic_mr_button_connected_18_light = 2131165474;
			
			// aapt resource value: 0x7f060123
			public static int ic_mr_button_connected_19_dark = 2131165475;
			
			// aapt resource value: 0x7f060124
			public static int ic_mr_button_connected_19_light = 2131165476;
			
			// aapt resource value: 0x7f060125
			public static int ic_mr_button_connected_20_dark = 2131165477;
			
			// aapt resource value: 0x7f060126
			public static int ic_mr_button_connected_20_light = 2131165478;
			
			// aapt resource value: 0x7f060127
			public static int ic_mr_button_connected_21_dark = 2131165479;
			
			// aapt resource value: 0x7f060128
			public static int ic_mr_button_connected_21_light = 2131165480;
			
			// aapt resource value: 0x7f060129
			public static int ic_mr_button_connected_22_dark = 2131165481;
			
			// aapt resource value: 0x7f06012a
			public static int ic_mr_button_connected_22_light = 2131165482;
			
			// aapt resource value: 0x7f06012b
			public static int ic_mr_button_connected_23_dark = 2131165483;
			
			// aapt resource value: 0x7f06012c
			public static int ic_mr_button_connected_23_light = 2131165484;
			
			// aapt resource value: 0x7f06012d
			public static int ic_mr_button_connected_24_dark = 2131165485;
			
			// aapt resource value: 0x7f06012e
			public static int ic_mr_button_connected_24_light = 2131165486;
			
			// aapt resource value: 0x7f06012f
			public static int ic_mr_button_connected_25_dark = 2131165487;
			
			// aapt resource value: 0x7f060130
			public static int ic_mr_button_connected_25_light = 2131165488;
			
			// aapt resource value: 0x7f060131
			public static int ic_mr_button_connected_26_dark = 2131165489;
			
			// aapt resource value: 0x7f060132
			public static int ic_mr_button_connected_26_light = 2131165490;
			
			// aapt resource value: 0x7f060133
			public static int ic_mr_button_connected_27_dark = 2131165491;
			
			// aapt resource value: 0x7f060134
			public static int ic_mr_button_connected_27_light = 2131165492;
			
			// aapt resource value: 0x7f060135
			public static int ic_mr_button_connected_28_dark = 2131165493;
			
			// aapt resource value: 0x7f060136
			public static int ic_mr_button_connected_28_light = 2131165494;
			
			// aapt resource value: 0x7f060137
			public static int ic_mr_button_connected_29_dark = 2131165495;
			
			// aapt resource value: 0x7f060138
			public static int ic_mr_button_connected_29_light = 2131165496;
			
			// aapt resource value: 0x7f060139
			public static int ic_mr_button_connected_30_dark = 2131165497;
			
			// aapt resource value: 0x7f06013a
			public static int ic_mr_button_connected_30_light = 2131165498;
			
			// aapt resource value: 0x7f06013b
			public static int ic_mr_button_connecting_00_dark = 2131165499;
			
			// aapt resource value: 0x7f06013c
			public static int ic_mr_button_connecting_00_light = 2131165500;
			
			// aapt resource value: 0x7f06013d
			public static int ic_mr_button_connecting_01_dark = 2131165501;
			
			// aapt resource value: 0x7f06013e
			public static int ic_mr_button_connecting_01_light = 2131165502;
			
			// aapt resource value: 0x7f06013f
			public static int ic_mr_button_connecting_02_dark = 2131165503;
			
			// aapt resource value: 0x7f060140
			public static int ic_mr_button_connecting_02_light = 2131165504;
			
			// aapt resource value: 0x7f060141
			public static int ic_mr_button_connecting_03_dark = 2131165505;
			
			// aapt resource value: 0x7f060142
			public static int ic_mr_button_connecting_03_light = 2131165506;
			
			// aapt resource value: 0x7f060143
			public static int ic_mr_button_connecting_04_dark = 2131165507;
			
			// aapt resource value: 0x7f060144
			public static int ic_mr_button_connecting_04_light = 2131165508;
			
			// aapt resource value: 0x7f060145
			public static int ic_mr_button_connecting_05_dark = 2131165509;
			
			// aapt resource value: 0x7f060146
			public static int ic_mr_button_connecting_05_light = 2131165510;
			
			// aapt resource value: 0x7f060147
			public static int ic_mr_button_connecting_06_dark = 2131165511;
			
			// aapt resource value: 0x7f060148
			public static int ic_mr_button_connecting_06_light = 2131165512;
			
			// aapt resource value: 0x7f060149
			public static int ic_mr_button_connecting_07_dark = 2131165513;
			
			// aapt resource value: 0x7f06014a
			public static int ic_mr_button_connecting_07_light = 2131165514;
			
			// aapt resource value: 0x7f06014b
			public static int ic_mr_button_connecting_08_dark = 2131165515;
			
			// aapt resource value: 0x7f06014c
			public static int ic_mr_button_connecting_08_light = 2131165516;
			
			// aapt resource value: 0x7f06014d
			public static int ic_mr_button_connecting_09_dark = 2131165517;
			
			// aapt resource value: 0x7f06014e
			public static int ic_mr_button_connecting_09_light = 2131165518;
			
			// aapt resource value: 0x7f06014f
			public static int ic_mr_button_connecting_10_dark = 2131165519;
			
			// aapt resource value: 0x7f060150
			public static int ic_mr_button_connecting_10_light = 2131165520;
			
			// aapt resource value: 0x7f060151
			public static int ic_mr_button_connecting_11_dark = 2131165521;
			
			// aapt resource value: 0x7f060152
			public static int ic_mr_button_connecting_11_light = 2131165522;
			
			// aapt resource value: 0x7f060153
			public static int ic_mr_button_connecting_12_dark = 2131165523;
			
			// aapt resource value: 0x7f060154
			public static int ic_mr_button_connecting_12_light = 2131165524;
			
			// aapt resource value: 0x7f060155
			public static int ic_mr_button_connecting_13_dark = 2131165525;
			
			// aapt resource value: 0x7f060156
			public static int ic_mr_button_connecting_13_light = 2131165526;
			
			// aapt resource value: 0x7f060157
			public static int ic_mr_button_connecting_14_dark = 2131165527;
			
			// aapt resource value: 0x7f060158
			public static int ic_mr_button_connecting_14_light = 2131165528;
			
			// aapt resource value: 0x7f060159
			public static int ic_mr_button_connecting_15_dark = 2131165529;
			
			// aapt resource value: 0x7f06015a
			public static int ic_mr_button_connecting_15_light = 2131165530;
			
			// aapt resource value: 0x7f06015b
			public static int ic_mr_button_connecting_16_dark = 2131165531;
			
			// aapt resource value: 0x7f06015c
			public static int ic_mr_button_connecting_16_light = 2131165532;
			
			// aapt resource value: 0x7f06015d
			public static int ic_mr_button_connecting_17_dark = 2131165533;
			
			// aapt resource value: 0x7f06015e
			public static int ic_mr_button_connecting_17_light = 2131165534;
			
			// aapt resource value: 0x7f06015f
			public static int ic_mr_button_connecting_18_dark = 2131165535;
			
			// aapt resource value: 0x7f060160
			public static int ic_mr_button_connecting_18_light = 2131165536;
			
			// aapt resource value: 0x7f060161
			public static int ic_mr_button_connecting_19_dark = 2131165537;
			
			// aapt resource value: 0x7f060162
			public static int ic_mr_button_connecting_19_light = 2131165538;
			
			// aapt resource value: 0x7f060163
			public static int ic_mr_button_connecting_20_dark = 2131165539;
			
			// aapt resource value: 0x7f060164
			public static int ic_mr_button_connecting_20_light = 2131165540;
			
			// aapt resource value: 0x7f060165
			public static int ic_mr_button_connecting_21_dark = 2131165541;
			
			// aapt resource value: 0x7f060166
			public static int ic_mr_button_connecting_21_light = 2131165542;
			
			// aapt resource value: 0x7f060167
			public static int ic_mr_button_connecting_22_dark = 2131165543;
			
			// aapt resource value: 0x7f060168
			public static int ic_mr_button_connecting_22_light = 2131165544;
			
			// aapt resource value: 0x7f060169
			public static int ic_mr_button_connecting_23_dark = 2131165545;
			
			// aapt resource value: 0x7f06016a
			public static int ic_mr_button_connecting_23_light = 2131165546;
			
			// aapt resource value: 0x7f06016b
			public static int ic_mr_button_connecting_24_dark = 2131165547;
			
			// aapt resource value: 0x7f06016c
			public static int ic_mr_button_connecting_24_light = 2131165548;
			
			// aapt resource value: 0x7f06016d
			public static int ic_mr_button_connecting_25_dark = 2131165549;
			
			// aapt resource value: 0x7f06016e
			public static int ic_mr_button_connecting_25_light = 2131165550;
			
			// aapt resource value: 0x7f06016f
			public static int ic_mr_button_connecting_26_dark = 2131165551;
			
			// aapt resource value: 0x7f060170
			public static int ic_mr_button_connecting_26_light = 2131165552;
			
			// aapt resource value: 0x7f060171
			public static int ic_mr_button_connecting_27_dark = 2131165553;
			
			// aapt resource value: 0x7f060172
			public static int ic_mr_button_connecting_27_light = 2131165554;
			
			// aapt resource value: 0x7f060173
			public static int ic_mr_button_connecting_28_dark = 2131165555;
			
			// aapt resource value: 0x7f060174
			public static int ic_mr_button_connecting_28_light = 2131165556;
			
			// aapt resource value: 0x7f060175
			public static int ic_mr_button_connecting_29_dark = 2131165557;
			
			// aapt resource value: 0x7f060176
			public static int ic_mr_button_connecting_29_light = 2131165558;
			
			// aapt resource value: 0x7f060177
			public static int ic_mr_button_connecting_30_dark = 2131165559;
			
			// aapt resource value: 0x7f060178
			public static int ic_mr_button_connecting_30_light = 2131165560;
			
			// aapt resource value: 0x7f060179
			public static int ic_mr_button_disabled_dark = 2131165561;
			
			// aapt resource value: 0x7f06017a
			public static int ic_mr_button_disabled_light = 2131165562;
			
			// aapt resource value: 0x7f06017b
			public static int ic_mr_button_disconnected_dark = 2131165563;
			
			// aapt resource value: 0x7f06017c
			public static int ic_mr_button_disconnected_light = 2131165564;
			
			// aapt resource value: 0x7f06017d
			public static int ic_mr_button_grey = 2131165565;
			
			// aapt resource value: 0x7f06017e
			public static int ic_mtrl_checked_circle = 2131165566;
			
			// aapt resource value: 0x7f06017f
			public static int ic_mtrl_chip_checked_black = 2131165567;
			
			// aapt resource value: 0x7f060180
			public static int ic_mtrl_chip_checked_circle = 2131165568;
			
			// aapt resource value: 0x7f060181
			public static int ic_mtrl_chip_close_circle = 2131165569;
			
			// aapt resource value: 0x7f060182
			public static int ic_unchecked_checkbox = 2131165570;
			
			// aapt resource value: 0x7f060183
			public static int ic_vol_mute = 2131165571;
			
			// aapt resource value: 0x7f060184
			public static int ic_vol_type_speaker_dark = 2131165572;
			
			// aapt resource value: 0x7f060185
			public static int ic_vol_type_speaker_group_dark = 2131165573;
			
			// aapt resource value: 0x7f060186
			public static int ic_vol_type_speaker_group_light = 2131165574;
			
			// aapt resource value: 0x7f060187
			public static int ic_vol_type_speaker_light = 2131165575;
			
			// aapt resource value: 0x7f060188
			public static int ic_vol_type_tv_dark = 2131165576;
			
			// aapt resource value: 0x7f060189
			public static int ic_vol_type_tv_light = 2131165577;
			
			// aapt resource value: 0x7f06018a
			public static int ic_vol_unmute = 2131165578;
			
			// aapt resource value: 0x7f06018b
			public static int img_001 = 2131165579;
			
			// aapt resource value: 0x7f06018c
			public static int img_002 = 2131165580;
			
			// aapt resource value: 0x7f06018d
			public static int img_004 = 2131165581;
			
			// aapt resource value: 0x7f06018e
			public static int img_006 = 2131165582;
			
			// aapt resource value: 0x7f06018f
			public static int img_007 = 2131165583;
			
			// aapt resource value: 0x7f060190
			public static int img_008 = 2131165584;
			
			// aapt resource value: 0x7f060191
			public static int img_010 = 2131165585;
			
			// aapt resource value: 0x7f060192
			public static int img_013 = 2131165586;
			
			// aapt resource value: 0x7f060193
			public static int img_014 = 2131165587;
			
			// aapt resource value: 0x7f060194
			public static int img_015 = 2131165588;
			
			// aapt resource value: 0x7f060195
			public static int img_019 = 2131165589;
			
			// aapt resource value: 0x7f060196
			public static int img_020 = 2131165590;
			
			// aapt resource value: 0x7f060197
			public static int img_021 = 2131165591;
			
			// aapt resource value: 0x7f060198
			public static int img_022 = 2131165592;
			
			// aapt resource value: 0x7f060199
			public static int img_023 = 2131165593;
			
			// aapt resource value: 0x7f06019a
			public static int img_024 = 2131165594;
			
			// aapt resource value: 0x7f06019b
			public static int img_025 = 2131165595;
			
			// aapt resource value: 0x7f06019c
			public static int img_026 = 2131165596;
			
			// aapt resource value: 0x7f06019d
			public static int img_027 = 2131165597;
			
			// aapt resource value: 0x7f06019e
			public static int img_028 = 2131165598;
			
			// aapt resource value: 0x7f06019f
			public static int img_029 = 2131165599;
			
			// aapt resource value: 0x7f0601a0
			public static int img_031 = 2131165600;
			
			// aapt resource value: 0x7f0601a1
			public static int img_033 = 2131165601;
			
			// aapt resource value: 0x7f0601a2
			public static int img_035 = 2131165602;
			
			// aapt resource value: 0x7f0601a3
			public static int img_036 = 2131165603;
			
			// aapt resource value: 0x7f0601a4
			public static int img_038 = 2131165604;
			
			// aapt resource value: 0x7f0601a5
			public static int img_039 = 2131165605;
			
			// aapt resource value: 0x7f0601a6
			public static int img_101 = 2131165606;
			
			// aapt resource value: 0x7f0601a7
			public static int img_102 = 2131165607;
			
			// aapt resource value: 0x7f0601a8
			public static int img_103 = 2131165608;
			
			// aapt resource value: 0x7f0601a9
			public static int img_110 = 2131165609;
			
			// aapt resource value: 0x7f0601aa
			public static int img_112 = 2131165610;
			
			// aapt resource value: 0x7f0601ab
			public static int img_116 = 2131165611;
			
			// aapt resource value: 0x7f0601ac
			public static int img_117 = 2131165612;
			
			// aapt resource value: 0x7f0601ad
			public static int img_118 = 2131165613;
			
			// aapt resource value: 0x7f0601ae
			public static int img_119 = 2131165614;
			
			// aapt resource value: 0x7f0601af
			public static int img_121 = 2131165615;
			
			// aapt resource value: 0x7f0601b0
			public static int img_125 = 2131165616;
			
			// aapt resource value: 0x7f0601b1
			public static int img_126 = 2131165617;
			
			// aapt resource value: 0x7f0601b2
			public static int img_127 = 2131165618;
			
			// aapt resource value: 0x7f0601b3
			public static int img_131 = 2131165619;
			
			// aapt resource value: 0x7f0601b4
			public static int img_132 = 2131165620;
			
			// aapt resource value: 0x7f0601b5
			public static int img_138 = 2131165621;
			
			// aapt resource value: 0x7f0601b6
			public static int img_140 = 2131165622;
			
			// aapt resource value: 0x7f0601b7
			public static int img_143 = 2131165623;
			
			// aapt resource value: 0x7f0601b8
			public static int img_144 = 2131165624;
			
			// aapt resource value: 0x7f0601b9
			public static int img_145 = 2131165625;
			
			// aapt resource value: 0x7f0601ba
			public static int img_146 = 2131165626;
			
			// aapt resource value: 0x7f0601bb
			public static int img_2001 = 2131165627;
			
			// aapt resource value: 0x7f0601bc
			public static int img_2002 = 2131165628;
			
			// aapt resource value: 0x7f0601bd
			public static int img_2003 = 2131165629;
			
			// aapt resource value: 0x7f0601be
			public static int img_2004 = 2131165630;
			
			// aapt resource value: 0x7f0601bf
			public static int img_2005 = 2131165631;
			
			// aapt resource value: 0x7f0601c0
			public static int img_2006 = 2131165632;
			
			// aapt resource value: 0x7f0601c1
			public static int img_2007 = 2131165633;
			
			// aapt resource value: 0x7f0601c2
			public static int img_2008 = 2131165634;
			
			// aapt resource value: 0x7f0601c3
			public static int img_2009 = 2131165635;
			
			// aapt resource value: 0x7f0601c4
			public static int img_2010 = 2131165636;
			
			// aapt resource value: 0x7f0601c5
			public static int img_2012 = 2131165637;
			
			// aapt resource value: 0x7f0601c6
			public static int img_2013 = 2131165638;
			
			// aapt resource value: 0x7f0601c7
			public static int img_2014 = 2131165639;
			
			// aapt resource value: 0x7f0601c8
			public static int img_2015 = 2131165640;
			
			// aapt resource value: 0x7f0601c9
			public static int img_2016 = 2131165641;
			
			// aapt resource value: 0x7f0601ca
			public static int img_2017 = 2131165642;
			
			// aapt resource value: 0x7f0601cb
			public static int img_2018 = 2131165643;
			
			// aapt resource value: 0x7f0601cc
			public static int img_2020 = 2131165644;
			
			// aapt resource value: 0x7f0601cd
			public static int img_2021 = 2131165645;
			
			// aapt resource value: 0x7f0601ce
			public static int img_2022 = 2131165646;
			
			// aapt resource value: 0x7f0601cf
			public static int img_2023 = 2131165647;
			
			// aapt resource value: 0x7f0601d0
			public static int img_2024 = 2131165648;
			
			// aapt resource value: 0x7f0601d1
			public static int img_2025 = 2131165649;
			
			// aapt resource value: 0x7f0601d2
			public static int img_2026 = 2131165650;
			
			// aapt resource value: 0x7f0601d3
			public static int img_2027 = 2131165651;
			
			// aapt resource value: 0x7f0601d4
			public static int img_2028 = 2131165652;
			
			// aapt resource value: 0x7f0601d5
			public static int img_2032 = 2131165653;
			
			// aapt resource value: 0x7f0601d6
			public static int img_2033 = 2131165654;
			
			// aapt resource value: 0x7f0601d7
			public static int img_2034 = 2131165655;
			
			// aapt resource value: 0x7f0601d8
			public static int img_2035 = 2131165656;
			
			// aapt resource value: 0x7f0601d9
			public static int img_2036 = 2131165657;
			
			// aapt resource value: 0x7f0601da
			public static int img_3001 = 2131165658;
			
			// aapt resource value: 0x7f0601db
			public static int img_3002 = 2131165659;
			
			// aapt resource value: 0x7f0601dc
			public static int img_3003 = 2131165660;
			
			// aapt resource value: 0x7f0601dd
			public static int img_3004 = 2131165661;
			
			// aapt resource value: 0x7f0601de
			public static int img_3005 = 2131165662;
			
			// aapt resource value: 0x7f0601df
			public static int img_3006 = 2131165663;
			
			// aapt resource value: 0x7f0601e0
			public static int img_3007 = 2131165664;
			
			// aapt resource value: 0x7f0601e1
			public static int img_3008 = 2131165665;
			
			// aapt resource value: 0x7f0601e2
			public static int img_3009 = 2131165666;
			
			// aapt resource value: 0x7f0601e3
			public static int img_3010 = 2131165667;
			
			// aapt resource value: 0x7f0601e4
			public static int img_3011 = 2131165668;
			
			// aapt resource value: 0x7f0601e5
			public static int img_3012 = 2131165669;
			
			// aapt resource value: 0x7f0601e6
			public static int img_3013 = 2131165670;
			
			// aapt resource value: 0x7f0601e7
			public static int img_3014 = 2131165671;
			
			// aapt resource value: 0x7f0601e8
			public static int img_3015 = 2131165672;
			
			// aapt resource value: 0x7f0601e9
			public static int img_3016 = 2131165673;
			
			// aapt resource value: 0x7f0601ea
			public static int img_3017 = 2131165674;
			
			// aapt resource value: 0x7f0601eb
			public static int img_3018 = 2131165675;
			
			// aapt resource value: 0x7f0601ec
			public static int img_3019 = 2131165676;
			
			// aapt resource value: 0x7f0601ed
			public static int img_3020 = 2131165677;
			
			// aapt resource value: 0x7f0601ee
			public static int img_3021 = 2131165678;
			
			// aapt resource value: 0x7f0601ef
			public static int img_3022 = 2131165679;
			
			// aapt resource value: 0x7f0601f0
			public static int img_3023 = 2131165680;
			
			// aapt resource value: 0x7f0601f1
			public static int img_3024 = 2131165681;
			
			// aapt resource value: 0x7f0601f2
			public static int img_3025 = 2131165682;
			
			// aapt resource value: 0x7f0601f3
			public static int img_3026 = 2131165683;
			
			// aapt resource value: 0x7f0601f4
			public static int img_3027 = 2131165684;
			
			// aapt resource value: 0x7f0601f5
			public static int img_3028 = 2131165685;
			
			// aapt resource value: 0x7f0601f6
			public static int img_3029 = 2131165686;
			
			// aapt resource value: 0x7f0601f7
			public static int img_3030 = 2131165687;
			
			// aapt resource value: 0x7f0601f8
			public static int img_3031 = 2131165688;
			
			// aapt resource value: 0x7f0601f9
			public static int img_3032 = 2131165689;
			
			// aapt resource value: 0x7f0601fa
			public static int img_3033 = 2131165690;
			
			// aapt resource value: 0x7f0601fb
			public static int img_3034 = 2131165691;
			
			// aapt resource value: 0x7f0601fc
			public static int img_3035 = 2131165692;
			
			// aapt resource value: 0x7f0601fd
			public static int img_3036 = 2131165693;
			
			// aapt resource value: 0x7f0601fe
			public static int img_3037 = 2131165694;
			
			// aapt resource value: 0x7f0601ff
			public static int img_3038 = 2131165695;
			
			// aapt resource value: 0x7f060200
			public static int img_3039 = 2131165696;
			
			// aapt resource value: 0x7f060201
			public static int img_3040 = 2131165697;
			
			// aapt resource value: 0x7f060202
			public static int img_3041 = 2131165698;
			
			// aapt resource value: 0x7f060203
			public static int img_3042 = 2131165699;
			
			// aapt resource value: 0x7f060204
			public static int img_3043 = 2131165700;
			
			// aapt resource value: 0x7f060205
			public static int img_3044 = 2131165701;
			
			// aapt resource value: 0x7f060206
			public static int img_3045 = 2131165702;
			
			// aapt resource value: 0x7f060207
			public static int img_3046 = 2131165703;
			
			// aapt resource value: 0x7f060208
			public static int img_3047 = 2131165704;
			
			// aapt resource value: 0x7f060209
			public static int img_3048 = 2131165705;
			
			// aapt resource value: 0x7f06020a
			public static int img_3049 = 2131165706;
			
			// aapt resource value: 0x7f06020b
			public static int img_3050 = 2131165707;
			
			// aapt resource value: 0x7f06020c
			public static int img_3051 = 2131165708;
			
			// aapt resource value: 0x7f06020d
			public static int img_3052 = 2131165709;
			
			// aapt resource value: 0x7f06020e
			public static int img_3053 = 2131165710;
			
			// aapt resource value: 0x7f06020f
			public static int img_3054 = 2131165711;
			
			// aapt resource value: 0x7f060210
			public static int img_3055 = 2131165712;
			
			// aapt resource value: 0x7f060211
			public static int img_3056 = 2131165713;
			
			// aapt resource value: 0x7f060212
			public static int img_3057 = 2131165714;
			
			// aapt resource value: 0x7f060213
			public static int img_3058 = 2131165715;
			
			// aapt resource value: 0x7f060214
			public static int img_3059 = 2131165716;
			
			// aapt resource value: 0x7f060215
			public static int img_3060 = 2131165717;
			
			// aapt resource value: 0x7f060216
			public static int img_3061 = 2131165718;
			
			// aapt resource value: 0x7f060217
			public static int img_3062 = 2131165719;
			
			// aapt resource value: 0x7f060218
			public static int img_3063 = 2131165720;
			
			// aapt resource value: 0x7f060219
			public static int img_3064 = 2131165721;
			
			// aapt resource value: 0x7f06021a
			public static int img_3065 = 2131165722;
			
			// aapt resource value: 0x7f06021b
			public static int img_3066 = 2131165723;
			
			// aapt resource value: 0x7f06021c
			public static int img_3067 = 2131165724;
			
			// aapt resource value: 0x7f06021d
			public static int img_3068 = 2131165725;
			
			// aapt resource value: 0x7f06021e
			public static int img_3069 = 2131165726;
			
			// aapt resource value: 0x7f06021f
			public static int img_3070 = 2131165727;
			
			// aapt resource value: 0x7f060220
			public static int img_3071 = 2131165728;
			
			// aapt resource value: 0x7f060221
			public static int img_3072 = 2131165729;
			
			// aapt resource value: 0x7f060222
			public static int img_3073 = 2131165730;
			
			// aapt resource value: 0x7f060223
			public static int img_3074 = 2131165731;
			
			// aapt resource value: 0x7f060224
			public static int img_3075 = 2131165732;
			
			// aapt resource value: 0x7f060225
			public static int img_3076 = 2131165733;
			
			// aapt resource value: 0x7f060226
			public static int img_3077 = 2131165734;
			
			// aapt resource value: 0x7f060227
			public static int img_3078 = 2131165735;
			
			// aapt resource value: 0x7f060228
			public static int img_3079 = 2131165736;
			
			// aapt resource value: 0x7f060229
			public static int img_3080 = 2131165737;
			
			// aapt resource value: 0x7f06022a
			public static int img_3081 = 2131165738;
			
			// aapt resource value: 0x7f06022b
			public static int img_3082 = 2131165739;
			
			// aapt resource value: 0x7f06022c
			public static int img_3083 = 2131165740;
			
			// aapt resource value: 0x7f06022d
			public static int img_3084 = 2131165741;
			
			// aapt resource value: 0x7f06022e
			public static int img_3085 = 2131165742;
			
			// aapt resource value: 0x7f06022f
			public static int img_3086 = 2131165743;
			
			// aapt resource value: 0x7f060230
			public static int img_3087 = 2131165744;
			
			// aapt resource value: 0x7f060231
			public static int img_3088 = 2131165745;
			
			// aapt resource value: 0x7f060232
			public static int img_3089 = 2131165746;
			
			// aapt resource value: 0x7f060233
			public static int img_3090 = 2131165747;
			
			// aapt resource value: 0x7f060234
			public static int img_3091 = 2131165748;
			
			// aapt resource value: 0x7f060235
			public static int img_3092 = 2131165749;
			
			// aapt resource value: 0x7f060236
			public static int img_3093 = 2131165750;
			
			// aapt resource value: 0x7f060237
			public static int img_3094 = 2131165751;
			
			// aapt resource value: 0x7f060238
			public static int img_3095 = 2131165752;
			
			// aapt resource value: 0x7f060239
			public static int img_3096 = 2131165753;
			
			// aapt resource value: 0x7f06023a
			public static int img_3097 = 2131165754;
			
			// aapt resource value: 0x7f06023b
			public static int img_3098 = 2131165755;
			
			// aapt resource value: 0x7f06023c
			public static int img_3099 = 2131165756;
			
			// aapt resource value: 0x7f06023d
			public static int img_3100 = 2131165757;
			
			// aapt resource value: 0x7f06023e
			public static int img_3101 = 2131165758;
			
			// aapt resource value: 0x7f06023f
			public static int img_3102 = 2131165759;
			
			// aapt resource value: 0x7f060241
			public static int inputlayout_togglecollapseicon = 2131165761;
			
			// aapt resource value: 0x7f060242
			public static int inputlayout_togglevisibleicon = 2131165762;
			
			// aapt resource value: 0x7f060240
			public static int input_layout_drop_down_icon = 2131165760;
			
			// aapt resource value: 0x7f06024d
			public static int MaterialActivityIndicatorBackground = 2131165773;
			
			// aapt resource value: 0x7f06024e
			public static int MaterialProgressBar = 2131165774;
			
			// aapt resource value: 0x7f060243
			public static int material_cursor_drawable = 2131165763;
			
			// aapt resource value: 0x7f060244
			public static int material_ic_calendar_black_24dp = 2131165764;
			
			// aapt resource value: 0x7f060245
			public static int material_ic_clear_black_24dp = 2131165765;
			
			// aapt resource value: 0x7f060246
			public static int material_ic_edit_black_24dp = 2131165766;
			
			// aapt resource value: 0x7f060247
			public static int material_ic_keyboard_arrow_left_black_24dp = 2131165767;
			
			// aapt resource value: 0x7f060248
			public static int material_ic_keyboard_arrow_next_black_24dp = 2131165768;
			
			// aapt resource value: 0x7f060249
			public static int material_ic_keyboard_arrow_previous_black_24dp = 2131165769;
			
			// aapt resource value: 0x7f06024a
			public static int material_ic_keyboard_arrow_right_black_24dp = 2131165770;
			
			// aapt resource value: 0x7f06024b
			public static int material_ic_menu_arrow_down_black_24dp = 2131165771;
			
			// aapt resource value: 0x7f06024c
			public static int material_ic_menu_arrow_up_black_24dp = 2131165772;
			
			// aapt resource value: 0x7f06024f
			public static int messenger_bubble_large_blue = 2131165775;
			
			// aapt resource value: 0x7f060250
			public static int messenger_bubble_large_white = 2131165776;
			
			// aapt resource value: 0x7f060251
			public static int messenger_bubble_small_blue = 2131165777;
			
			// aapt resource value: 0x7f060252
			public static int messenger_bubble_small_white = 2131165778;
			
			// aapt resource value: 0x7f060253
			public static int messenger_button_blue_bg_round = 2131165779;
			
			// aapt resource value: 0x7f060254
			public static int messenger_button_blue_bg_selector = 2131165780;
			
			// aapt resource value: 0x7f060255
			public static int messenger_button_send_round_shadow = 2131165781;
			
			// aapt resource value: 0x7f060256
			public static int messenger_button_white_bg_round = 2131165782;
			
			// aapt resource value: 0x7f060257
			public static int messenger_button_white_bg_selector = 2131165783;
			
			// aapt resource value: 0x7f060258
			public static int More = 2131165784;
			
			// aapt resource value: 0x7f060259
			public static int mr_button_connected_dark = 2131165785;
			
			// aapt resource value: 0x7f06025a
			public static int mr_button_connected_light = 2131165786;
			
			// aapt resource value: 0x7f06025b
			public static int mr_button_connecting_dark = 2131165787;
			
			// aapt resource value: 0x7f06025c
			public static int mr_button_connecting_light = 2131165788;
			
			// aapt resource value: 0x7f06025d
			public static int mr_button_dark = 2131165789;
			
			// aapt resource value: 0x7f06025e
			public static int mr_button_dark_static = 2131165790;
			
			// aapt resource value: 0x7f06025f
			public static int mr_button_light = 2131165791;
			
			// aapt resource value: 0x7f060260
			public static int mr_button_light_static = 2131165792;
			
			// aapt resource value: 0x7f060261
			public static int mr_cast_checkbox = 2131165793;
			
			// aapt resource value: 0x7f060262
			public static int mr_cast_group_seekbar_track = 2131165794;
			
			// aapt resource value: 0x7f060263
			public static int mr_cast_mute_button = 2131165795;
			
			// aapt resource value: 0x7f060264
			public static int mr_cast_route_seekbar_track = 2131165796;
			
			// aapt resource value: 0x7f060265
			public static int mr_cast_stop = 2131165797;
			
			// aapt resource value: 0x7f060266
			public static int mr_cast_thumb = 2131165798;
			
			// aapt resource value: 0x7f060267
			public static int mr_dialog_close_dark = 2131165799;
			
			// aapt resource value: 0x7f060268
			public static int mr_dialog_close_light = 2131165800;
			
			// aapt resource value: 0x7f060269
			public static int mr_dialog_material_background_dark = 2131165801;
			
			// aapt resource value: 0x7f06026a
			public static int mr_dialog_material_background_light = 2131165802;
			
			// aapt resource value: 0x7f06026b
			public static int mr_group_collapse = 2131165803;
			
			// aapt resource value: 0x7f06026c
			public static int mr_group_expand = 2131165804;
			
			// aapt resource value: 0x7f06026d
			public static int mr_media_pause_dark = 2131165805;
			
			// aapt resource value: 0x7f06026e
			public static int mr_media_pause_light = 2131165806;
			
			// aapt resource value: 0x7f06026f
			public static int mr_media_play_dark = 2131165807;
			
			// aapt resource value: 0x7f060270
			public static int mr_media_play_light = 2131165808;
			
			// aapt resource value: 0x7f060271
			public static int mr_media_stop_dark = 2131165809;
			
			// aapt resource value: 0x7f060272
			public static int mr_media_stop_light = 2131165810;
			
			// aapt resource value: 0x7f060273
			public static int mr_vol_type_audiotrack_dark = 2131165811;
			
			// aapt resource value: 0x7f060274
			public static int mr_vol_type_audiotrack_light = 2131165812;
			
			// aapt resource value: 0x7f060275
			public static int mtrl_dialog_background = 2131165813;
			
			// aapt resource value: 0x7f060276
			public static int mtrl_dropdown_arrow = 2131165814;
			
			// aapt resource value: 0x7f060277
			public static int mtrl_ic_arrow_drop_down = 2131165815;
			
			// aapt resource value: 0x7f060278
			public static int mtrl_ic_arrow_drop_up = 2131165816;
			
			// aapt resource value: 0x7f060279
			public static int mtrl_ic_cancel = 2131165817;
			
			// aapt resource value: 0x7f06027a
			public static int mtrl_ic_error = 2131165818;
			
			// aapt resource value: 0x7f06027b
			public static int mtrl_navigation_bar_item_background = 2131165819;
			
			// aapt resource value: 0x7f06027c
			public static int mtrl_popupmenu_background = 2131165820;
			
			// aapt resource value: 0x7f06027d
			public static int mtrl_popupmenu_background_dark = 2131165821;
			
			// aapt resource value: 0x7f06027e
			public static int mtrl_tabs_default_indicator = 2131165822;
			
			// aapt resource value: 0x7f06027f
			public static int navigation_empty_icon = 2131165823;
			
			// aapt resource value: 0x7f060280
			public static int notification_action_background = 2131165824;
			
			// aapt resource value: 0x7f060281
			public static int notification_bg = 2131165825;
			
			// aapt resource value: 0x7f060282
			public static int notification_bg_low = 2131165826;
			
			// aapt resource value: 0x7f060283
			public static int notification_bg_low_normal = 2131165827;
			
			// aapt resource value: 0x7f060284
			public static int notification_bg_low_pressed = 2131165828;
			
			// aapt resource value: 0x7f060285
			public static int notification_bg_normal = 2131165829;
			
			// aapt resource value: 0x7f060286
			public static int notification_bg_normal_pressed = 2131165830;
			
			// aapt resource value: 0x7f060287
			public static int notification_icon = 2131165831;
			
			// aapt resource value: 0x7f060288
			public static int notification_icon_background = 2131165832;
			
			// aapt resource value: 0x7f060289
			public static int notification_template_icon_bg = 2131165833;
			
			// aapt resource value: 0x7f06028a
			public static int notification_template_icon_low_bg = 2131165834;
			
			// aapt resource value: 0x7f06028b
			public static int notification_tile_bg = 2131165835;
			
			// aapt resource value: 0x7f06028c
			public static int notify_panel_notification_icon_bg = 2131165836;
			
			// aapt resource value: 0x7f06028d
			public static int PasswordAlertDialogBottomLine = 2131165837;
			
			// aapt resource value: 0x7f06028e
			public static int PasswordAlertDialogCursorStyle = 2131165838;
			
			// aapt resource value: 0x7f06028f
			public static int PlaceHolderToRemoveAndPutBack1 = 2131165839;
			
			// aapt resource value: 0x7f060290
			public static int playstore_icon = 2131165840;
			
			// aapt resource value: 0x7f060291
			public static int preference_list_divider_material = 2131165841;
			
			// aapt resource value: 0x7f060292
			public static int Search = 2131165842;
			
			// aapt resource value: 0x7f060293
			public static int sfcheckbox_animation = 2131165843;
			
			// aapt resource value: 0x7f060294
			public static int sfcheckbox_checked = 2131165844;
			
			// aapt resource value: 0x7f060295
			public static int sfcheckbox_checked_indeterminate = 2131165845;
			
			// aapt resource value: 0x7f060296
			public static int sfcheckbox_checked_unchecked = 2131165846;
			
			// aapt resource value: 0x7f060297
			public static int sfcheckbox_indeterminate = 2131165847;
			
			// aapt resource value: 0x7f060298
			public static int sfcheckbox_indeterminate_checked = 2131165848;
			
			// aapt resource value: 0x7f060299
			public static int sfcheckbox_indeterminate_unchecked = 2131165849;
			
			// aapt resource value: 0x7f06029a
			public static int sfcheckbox_unchecked = 2131165850;
			
			// aapt resource value: 0x7f06029b
			public static int sfcheckbox_unchecked_checked = 2131165851;
			
			// aapt resource value: 0x7f06029c
			public static int sfcheckbox_unchecked_indeterminate = 2131165852;
			
			// aapt resource value: 0x7f06029d
			public static int sfprogressbar_determinate_linear = 2131165853;
			
			// aapt resource value: 0x7f06029e
			public static int sfprogressbar_indeterminate_circular = 2131165854;
			
			// aapt resource value: 0x7f06029f
			public static int sfprogressbar_indeterminate_linear = 2131165855;
			
			// aapt resource value: 0x7f0602a0
			public static int SignaturePadBottomCorner = 2131165856;
			
			// aapt resource value: 0x7f0602a1
			public static int SignaturepadRoundedCorners = 2131165857;
			
			// aapt resource value: 0x7f0602a2
			public static int SignaturePadTopCorner = 2131165858;
			
			// aapt resource value: 0x7f0602a4
			public static int SplashImage = 2131165860;
			
			// aapt resource value: 0x7f0602a3
			public static int splash_screen = 2131165859;
			
			// aapt resource value: 0x7f0602a5
			public static int DalroliaTry777 = 2131165861;
			
			// aapt resource value: 0x7f0602a6
			public static int test_custom_background = 2131165862;
			
			// aapt resource value: 0x7f0602a7
			public static int tooltip_frame_dark = 2131165863;
			
			// aapt resource value: 0x7f0602a8
			public static int tooltip_frame_light = 2131165864;
			
			// aapt resource value: 0x7f0602a9
			public static int UpButton = 2131165865;
			
			// aapt resource value: 0x7f0602aa
			public static int Viewmode = 2131165866;
			
			// aapt resource value: 0x7f0602ab
			public static int widget_horizontal = 2131165867;
			
			// aapt resource value: 0x7f0602ac
			public static int widget_vertical = 2131165868;
		}
	}
}
#pragma warning restore 1591
