#pragma warning disable 1591

namespace fenlaNex.Android {
	
	
	/// <summary>
	/// Class containing all references to resources in Resources project
	/// </summary>
	public partial class Resource {


        /// <summary>
        /// Class containing all references to resources in Resources project.DRAWABLE
        /// </summary>
        public class Drawable {
			
			/// <summary>
			/// Drawable abc_ab_share_pack_mtrl_alpha
			/// </summary>
			public const int abc_ab_share_pack_mtrl_alpha = 2131165190;
			
			/// <summary>
			/// Drawable abc_action_bar_item_background_material
			/// </summary>
			public const int abc_action_bar_item_background_material = 2131165191;
			
			/// <summary>
			/// Drawable abc_btn_borderless_material
			/// </summary>
			public const int abc_btn_borderless_material = 2131165192;
			
			/// <summary>
			/// Drawable abc_btn_check_material
			/// </summary>
			public const int abc_btn_check_material = 2131165193;
			
			/// <summary>
			/// Drawable abc_btn_check_material_anim
			/// </summary>
			public const int abc_btn_check_material_anim = 2131165194;
			
			/// <summary>
			/// Drawable abc_btn_check_to_on_mtrl_000
			/// </summary>
			public const int abc_btn_check_to_on_mtrl_000 = 2131165195;
			
			/// <summary>
			/// Drawable abc_btn_check_to_on_mtrl_015
			/// </summary>
			public const int abc_btn_check_to_on_mtrl_015 = 2131165196;
			
			/// <summary>
			/// Drawable abc_btn_colored_material
			/// </summary>
			public const int abc_btn_colored_material = 2131165197;
			
			/// <summary>
			/// Drawable abc_btn_default_mtrl_shape
			/// </summary>
			public const int abc_btn_default_mtrl_shape = 2131165198;
			
			/// <summary>
			/// Drawable abc_btn_radio_material
			/// </summary>
			public const int abc_btn_radio_material = 2131165199;
			
			/// <summary>
			/// Drawable abc_btn_radio_material_anim
			/// </summary>
			public const int abc_btn_radio_material_anim = 2131165200;
			
			/// <summary>
			/// Drawable abc_btn_radio_to_on_mtrl_000
			/// </summary>
			public const int abc_btn_radio_to_on_mtrl_000 = 2131165201;
			
			/// <summary>
			/// Drawable abc_btn_radio_to_on_mtrl_015
			/// </summary>
			public const int abc_btn_radio_to_on_mtrl_015 = 2131165202;
			
			/// <summary>
			/// Drawable abc_btn_switch_to_on_mtrl_00001
			/// </summary>
			public const int abc_btn_switch_to_on_mtrl_00001 = 2131165203;
			
			/// <summary>
			/// Drawable abc_btn_switch_to_on_mtrl_00012
			/// </summary>
			public const int abc_btn_switch_to_on_mtrl_00012 = 2131165204;
			
			/// <summary>
			/// Drawable abc_cab_background_internal_bg
			/// </summary>
			public const int abc_cab_background_internal_bg = 2131165205;
			
			/// <summary>
			/// Drawable abc_cab_background_top_material
			/// </summary>
			public const int abc_cab_background_top_material = 2131165206;
			
			/// <summary>
			/// Drawable abc_cab_background_top_mtrl_alpha
			/// </summary>
			public const int abc_cab_background_top_mtrl_alpha = 2131165207;
			
			/// <summary>
			/// Drawable abc_control_background_material
			/// </summary>
			public const int abc_control_background_material = 2131165208;
			
			/// <summary>
			/// Drawable abc_dialog_material_background
			/// </summary>
			public const int abc_dialog_material_background = 2131165209;
			
			/// <summary>
			/// Drawable abc_edit_text_material
			/// </summary>
			public const int abc_edit_text_material = 2131165210;
			
			/// <summary>
			/// Drawable abc_ic_ab_back_material
			/// </summary>
			public const int abc_ic_ab_back_material = 2131165211;
			
			/// <summary>
			/// Drawable abc_ic_arrow_drop_right_black_24dp
			/// </summary>
			public const int abc_ic_arrow_drop_right_black_24dp = 2131165212;
			
			/// <summary>
			/// Drawable abc_ic_clear_material
			/// </summary>
			public const int abc_ic_clear_material = 2131165213;
			
			/// <summary>
			/// Drawable abc_ic_commit_search_api_mtrl_alpha
			/// </summary>
			public const int abc_ic_commit_search_api_mtrl_alpha = 2131165214;
			
			/// <summary>
			/// Drawable abc_ic_go_search_api_material
			/// </summary>
			public const int abc_ic_go_search_api_material = 2131165215;
			
			/// <summary>
			/// Drawable abc_ic_menu_copy_mtrl_am_alpha
			/// </summary>
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2131165216;
			
			/// <summary>
			/// Drawable abc_ic_menu_cut_mtrl_alpha
			/// </summary>
			public const int abc_ic_menu_cut_mtrl_alpha = 2131165217;
			
			/// <summary>
			/// Drawable abc_ic_menu_overflow_material
			/// </summary>
			public const int abc_ic_menu_overflow_material = 2131165218;
			
			/// <summary>
			/// Drawable abc_ic_menu_paste_mtrl_am_alpha
			/// </summary>
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2131165219;
			
			/// <summary>
			/// Drawable abc_ic_menu_selectall_mtrl_alpha
			/// </summary>
			public const int abc_ic_menu_selectall_mtrl_alpha = 2131165220;
			
			/// <summary>
			/// Drawable abc_ic_menu_share_mtrl_alpha
			/// </summary>
			public const int abc_ic_menu_share_mtrl_alpha = 2131165221;
			
			/// <summary>
			/// Drawable abc_ic_search_api_material
			/// </summary>
			public const int abc_ic_search_api_material = 2131165222;
			
			/// <summary>
			/// Drawable abc_ic_star_black_16dp
			/// </summary>
			public const int abc_ic_star_black_16dp = 2131165223;
			
			/// <summary>
			/// Drawable abc_ic_star_black_36dp
			/// </summary>
			public const int abc_ic_star_black_36dp = 2131165224;
			
			/// <summary>
			/// Drawable abc_ic_star_black_48dp
			/// </summary>
			public const int abc_ic_star_black_48dp = 2131165225;
			
			/// <summary>
			/// Drawable abc_ic_star_half_black_16dp
			/// </summary>
			public const int abc_ic_star_half_black_16dp = 2131165226;
			
			/// <summary>
			/// Drawable abc_ic_star_half_black_36dp
			/// </summary>
			public const int abc_ic_star_half_black_36dp = 2131165227;
			
			/// <summary>
			/// Drawable abc_ic_star_half_black_48dp
			/// </summary>
			public const int abc_ic_star_half_black_48dp = 2131165228;
			
			/// <summary>
			/// Drawable abc_ic_voice_search_api_material
			/// </summary>
			public const int abc_ic_voice_search_api_material = 2131165229;
			
			/// <summary>
			/// Drawable abc_item_background_holo_dark
			/// </summary>
			public const int abc_item_background_holo_dark = 2131165230;
			
			/// <summary>
			/// Drawable abc_item_background_holo_light
			/// </summary>
			public const int abc_item_background_holo_light = 2131165231;
			
			/// <summary>
			/// Drawable abc_list_divider_material
			/// </summary>
			public const int abc_list_divider_material = 2131165232;
			
			/// <summary>
			/// Drawable abc_list_divider_mtrl_alpha
			/// </summary>
			public const int abc_list_divider_mtrl_alpha = 2131165233;
			
			/// <summary>
			/// Drawable abc_list_focused_holo
			/// </summary>
			public const int abc_list_focused_holo = 2131165234;
			
			/// <summary>
			/// Drawable abc_list_longpressed_holo
			/// </summary>
			public const int abc_list_longpressed_holo = 2131165235;
			
			/// <summary>
			/// Drawable abc_list_pressed_holo_dark
			/// </summary>
			public const int abc_list_pressed_holo_dark = 2131165236;
			
			/// <summary>
			/// Drawable abc_list_pressed_holo_light
			/// </summary>
			public const int abc_list_pressed_holo_light = 2131165237;
			
			/// <summary>
			/// Drawable abc_list_selector_background_transition_holo_dark
			/// </summary>
			public const int abc_list_selector_background_transition_holo_dark = 2131165238;
			
			/// <summary>
			/// Drawable abc_list_selector_background_transition_holo_light
			/// </summary>
			public const int abc_list_selector_background_transition_holo_light = 2131165239;
			
			/// <summary>
			/// Drawable abc_list_selector_disabled_holo_dark
			/// </summary>
			public const int abc_list_selector_disabled_holo_dark = 2131165240;
			
			/// <summary>
			/// Drawable abc_list_selector_disabled_holo_light
			/// </summary>
			public const int abc_list_selector_disabled_holo_light = 2131165241;
			
			/// <summary>
			/// Drawable abc_list_selector_holo_dark
			/// </summary>
			public const int abc_list_selector_holo_dark = 2131165242;
			
			/// <summary>
			/// Drawable abc_list_selector_holo_light
			/// </summary>
			public const int abc_list_selector_holo_light = 2131165243;
			
			/// <summary>
			/// Drawable abc_menu_hardkey_panel_mtrl_mult
			/// </summary>
			public const int abc_menu_hardkey_panel_mtrl_mult = 2131165244;
			
			/// <summary>
			/// Drawable abc_popup_background_mtrl_mult
			/// </summary>
			public const int abc_popup_background_mtrl_mult = 2131165245;
			
			/// <summary>
			/// Drawable abc_ratingbar_indicator_material
			/// </summary>
			public const int abc_ratingbar_indicator_material = 2131165246;
			
			/// <summary>
			/// Drawable abc_ratingbar_material
			/// </summary>
			public const int abc_ratingbar_material = 2131165247;
			
			/// <summary>
			/// Drawable abc_ratingbar_small_material
			/// </summary>
			public const int abc_ratingbar_small_material = 2131165248;
			
			/// <summary>
			/// Drawable abc_scrubber_control_off_mtrl_alpha
			/// </summary>
			public const int abc_scrubber_control_off_mtrl_alpha = 2131165249;
			
			/// <summary>
			/// Drawable abc_scrubber_control_to_pressed_mtrl_000
			/// </summary>
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2131165250;
			
			/// <summary>
			/// Drawable abc_scrubber_control_to_pressed_mtrl_005
			/// </summary>
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2131165251;
			
			/// <summary>
			/// Drawable abc_scrubber_primary_mtrl_alpha
			/// </summary>
			public const int abc_scrubber_primary_mtrl_alpha = 2131165252;
			
			/// <summary>
			/// Drawable abc_scrubber_track_mtrl_alpha
			/// </summary>
			public const int abc_scrubber_track_mtrl_alpha = 2131165253;
			
			/// <summary>
			/// Drawable abc_seekbar_thumb_material
			/// </summary>
			public const int abc_seekbar_thumb_material = 2131165254;
			
			/// <summary>
			/// Drawable abc_seekbar_tick_mark_material
			/// </summary>
			public const int abc_seekbar_tick_mark_material = 2131165255;
			
			/// <summary>
			/// Drawable abc_seekbar_track_material
			/// </summary>
			public const int abc_seekbar_track_material = 2131165256;
			
			/// <summary>
			/// Drawable abc_spinner_mtrl_am_alpha
			/// </summary>
			public const int abc_spinner_mtrl_am_alpha = 2131165257;
			
			/// <summary>
			/// Drawable abc_spinner_textfield_background_material
			/// </summary>
			public const int abc_spinner_textfield_background_material = 2131165258;
			
			/// <summary>
			/// Drawable abc_switch_thumb_material
			/// </summary>
			public const int abc_switch_thumb_material = 2131165259;
			
			/// <summary>
			/// Drawable abc_switch_track_mtrl_alpha
			/// </summary>
			public const int abc_switch_track_mtrl_alpha = 2131165260;
			
			/// <summary>
			/// Drawable abc_tab_indicator_material
			/// </summary>
			public const int abc_tab_indicator_material = 2131165261;
			
			/// <summary>
			/// Drawable abc_tab_indicator_mtrl_alpha
			/// </summary>
			public const int abc_tab_indicator_mtrl_alpha = 2131165262;
			
			/// <summary>
			/// Drawable abc_textfield_activated_mtrl_alpha
			/// </summary>
			public const int abc_textfield_activated_mtrl_alpha = 2131165270;
			
			/// <summary>
			/// Drawable abc_textfield_default_mtrl_alpha
			/// </summary>
			public const int abc_textfield_default_mtrl_alpha = 2131165271;
			
			/// <summary>
			/// Drawable abc_textfield_search_activated_mtrl_alpha
			/// </summary>
			public const int abc_textfield_search_activated_mtrl_alpha = 2131165272;
			
			/// <summary>
			/// Drawable abc_textfield_search_default_mtrl_alpha
			/// </summary>
			public const int abc_textfield_search_default_mtrl_alpha = 2131165273;
			
			/// <summary>
			/// Drawable abc_textfield_search_material
			/// </summary>
			public const int abc_textfield_search_material = 2131165274;
			
			/// <summary>
			/// Drawable abc_text_cursor_material
			/// </summary>
			public const int abc_text_cursor_material = 2131165263;
			
			/// <summary>
			/// Drawable abc_text_select_handle_left_mtrl_dark
			/// </summary>
			public const int abc_text_select_handle_left_mtrl_dark = 2131165264;
			
			/// <summary>
			/// Drawable abc_text_select_handle_left_mtrl_light
			/// </summary>
			public const int abc_text_select_handle_left_mtrl_light = 2131165265;
			
			/// <summary>
			/// Drawable abc_text_select_handle_middle_mtrl_dark
			/// </summary>
			public const int abc_text_select_handle_middle_mtrl_dark = 2131165266;
			
			/// <summary>
			/// Drawable abc_text_select_handle_middle_mtrl_light
			/// </summary>
			public const int abc_text_select_handle_middle_mtrl_light = 2131165267;
			
			/// <summary>
			/// Drawable abc_text_select_handle_right_mtrl_dark
			/// </summary>
			public const int abc_text_select_handle_right_mtrl_dark = 2131165268;
			
			/// <summary>
			/// Drawable abc_text_select_handle_right_mtrl_light
			/// </summary>
			public const int abc_text_select_handle_right_mtrl_light = 2131165269;
			
			/// <summary>
			/// Drawable abc_vector_test
			/// </summary>
			public const int abc_vector_test = 2131165275;
			
			/// <summary>
			/// Drawable archive
			/// </summary>
			public const int archive = 2131165276;
			
			/// <summary>
			/// Drawable avd_hide_password
			/// </summary>
			public const int avd_hide_password = 2131165277;
			
			/// <summary>
			/// Drawable avd_show_password
			/// </summary>
			public const int avd_show_password = 2131165278;
			
			/// <summary>
			/// Drawable background
			/// </summary>
			public const int background = 2131165279;
			
			/// <summary>
			/// Drawable btn_checkbox_checked_mtrl
			/// </summary>
			public const int btn_checkbox_checked_mtrl = 2131165280;
			
			/// <summary>
			/// Drawable btn_checkbox_checked_to_unchecked_mtrl_animation
			/// </summary>
			public const int btn_checkbox_checked_to_unchecked_mtrl_animation = 2131165281;
			
			/// <summary>
			/// Drawable btn_checkbox_unchecked_mtrl
			/// </summary>
			public const int btn_checkbox_unchecked_mtrl = 2131165282;
			
			/// <summary>
			/// Drawable btn_checkbox_unchecked_to_checked_mtrl_animation
			/// </summary>
			public const int btn_checkbox_unchecked_to_checked_mtrl_animation = 2131165283;
			
			/// <summary>
			/// Drawable btn_radio_off_mtrl
			/// </summary>
			public const int btn_radio_off_mtrl = 2131165284;
			
			/// <summary>
			/// Drawable btn_radio_off_to_on_mtrl_animation
			/// </summary>
			public const int btn_radio_off_to_on_mtrl_animation = 2131165285;
			
			/// <summary>
			/// Drawable btn_radio_on_mtrl
			/// </summary>
			public const int btn_radio_on_mtrl = 2131165286;
			
			/// <summary>
			/// Drawable btn_radio_on_to_off_mtrl_animation
			/// </summary>
			public const int btn_radio_on_to_off_mtrl_animation = 2131165287;
			
			/// <summary>
			/// Drawable common_full_open_on_phone
			/// </summary>
			public const int common_full_open_on_phone = 2131165288;
			
			/// <summary>
			/// Drawable common_google_signin_btn_icon_dark
			/// </summary>
			public const int common_google_signin_btn_icon_dark = 2131165289;
			
			/// <summary>
			/// Drawable common_google_signin_btn_icon_dark_focused
			/// </summary>
			public const int common_google_signin_btn_icon_dark_focused = 2131165290;
			
			/// <summary>
			/// Drawable common_google_signin_btn_icon_dark_normal
			/// </summary>
			public const int common_google_signin_btn_icon_dark_normal = 2131165291;
			
			/// <summary>
			/// Drawable common_google_signin_btn_icon_dark_normal_background
			/// </summary>
			public const int common_google_signin_btn_icon_dark_normal_background = 2131165292;
			
			/// <summary>
			/// Drawable common_google_signin_btn_icon_disabled
			/// </summary>
			public const int common_google_signin_btn_icon_disabled = 2131165293;
			
			/// <summary>
			/// Drawable common_google_signin_btn_icon_light
			/// </summary>
			public const int common_google_signin_btn_icon_light = 2131165294;
			
			/// <summary>
			/// Drawable common_google_signin_btn_icon_light_focused
			/// </summary>
			public const int common_google_signin_btn_icon_light_focused = 2131165295;
			
			/// <summary>
			/// Drawable common_google_signin_btn_icon_light_normal
			/// </summary>
			public const int common_google_signin_btn_icon_light_normal = 2131165296;
			
			/// <summary>
			/// Drawable common_google_signin_btn_icon_light_normal_background
			/// </summary>
			public const int common_google_signin_btn_icon_light_normal_background = 2131165297;
			
			/// <summary>
			/// Drawable common_google_signin_btn_text_dark
			/// </summary>
			public const int common_google_signin_btn_text_dark = 2131165298;
			
			/// <summary>
			/// Drawable common_google_signin_btn_text_dark_focused
			/// </summary>
			public const int common_google_signin_btn_text_dark_focused = 2131165299;
			
			/// <summary>
			/// Drawable common_google_signin_btn_text_dark_normal
			/// </summary>
			public const int common_google_signin_btn_text_dark_normal = 2131165300;
			
			/// <summary>
			/// Drawable common_google_signin_btn_text_dark_normal_background
			/// </summary>
			public const int common_google_signin_btn_text_dark_normal_background = 2131165301;
			
			/// <summary>
			/// Drawable common_google_signin_btn_text_disabled
			/// </summary>
			public const int common_google_signin_btn_text_disabled = 2131165302;
			
			/// <summary>
			/// Drawable common_google_signin_btn_text_light
			/// </summary>
			public const int common_google_signin_btn_text_light = 2131165303;
			
			/// <summary>
			/// Drawable common_google_signin_btn_text_light_focused
			/// </summary>
			public const int common_google_signin_btn_text_light_focused = 2131165304;
			
			/// <summary>
			/// Drawable common_google_signin_btn_text_light_normal
			/// </summary>
			public const int common_google_signin_btn_text_light_normal = 2131165305;
			
			/// <summary>
			/// Drawable common_google_signin_btn_text_light_normal_background
			/// </summary>
			public const int common_google_signin_btn_text_light_normal_background = 2131165306;
			
			/// <summary>
			/// Drawable dashboad_section
			/// </summary>
			public const int dashboad_section = 2131165307;
			
			/// <summary>
			/// Drawable dashboard_row
			/// </summary>
			public const int dashboard_row = 2131165308;
			
			/// <summary>
			/// Drawable dashboard_row_click
			/// </summary>
			public const int dashboard_row_click = 2131165309;
			
			/// <summary>
			/// Drawable design_bottom_navigation_item_background
			/// </summary>
			public const int design_bottom_navigation_item_background = 2131165310;
			
			/// <summary>
			/// Drawable design_fab_background
			/// </summary>
			public const int design_fab_background = 2131165311;
			
			/// <summary>
			/// Drawable design_ic_visibility
			/// </summary>
			public const int design_ic_visibility = 2131165312;
			
			/// <summary>
			/// Drawable design_ic_visibility_off
			/// </summary>
			public const int design_ic_visibility_off = 2131165313;
			
			/// <summary>
			/// Drawable design_password_eye
			/// </summary>
			public const int design_password_eye = 2131165314;
			
			/// <summary>
			/// Drawable design_snackbar_background
			/// </summary>
			public const int design_snackbar_background = 2131165315;
			
			/// <summary>
			/// Drawable Divider
			/// </summary>
			public const int Divider = 2131165316;
			
			/// <summary>
			/// Drawable EditTextStyle
			/// </summary>
			public const int EditTextStyle = 2131165317;
			
			/// <summary>
			/// Drawable filter
			/// </summary>
			public const int filter = 2131165318;
			
			/// <summary>
			/// Drawable googleg_disabled_color_18
			/// </summary>
			public const int googleg_disabled_color_18 = 2131165319;
			
			/// <summary>
			/// Drawable googleg_standard_color_18
			/// </summary>
			public const int googleg_standard_color_18 = 2131165320;
			
			/// <summary>
			/// Drawable ic_action_chat
			/// </summary>
			public const int ic_action_chat = 2131165321;
			
			/// <summary>
			/// Drawable ic_action_collapse
			/// </summary>
			public const int ic_action_collapse = 2131165322;
			
			/// <summary>
			/// Drawable ic_action_download
			/// </summary>
			public const int ic_action_download = 2131165323;
			
			/// <summary>
			/// Drawable ic_action_edit
			/// </summary>
			public const int ic_action_edit = 2131165324;
			
			/// <summary>
			/// Drawable ic_action_expand
			/// </summary>
			public const int ic_action_expand = 2131165325;
			
			/// <summary>
			/// Drawable ic_action_labels
			/// </summary>
			public const int ic_action_labels = 2131165326;
			
			/// <summary>
			/// Drawable ic_action_next_item
			/// </summary>
			public const int ic_action_next_item = 2131165327;
			
			/// <summary>
			/// Drawable ic_action_person
			/// </summary>
			public const int ic_action_person = 2131165328;
			
			/// <summary>
			/// Drawable ic_action_upload
			/// </summary>
			public const int ic_action_upload = 2131165329;
			
			/// <summary>
			/// Drawable ic_arrow_back
			/// </summary>
			public const int ic_arrow_back = 2131165330;
			
			/// <summary>
			/// Drawable ic_assignment_black_24dp
			/// </summary>
			public const int ic_assignment_black_24dp = 2131165331;
			
			/// <summary>
			/// Drawable ic_clock_black_24dp
			/// </summary>
			public const int ic_clock_black_24dp = 2131165332;
			
			/// <summary>
			/// Drawable ic_fingerprint_black_24dp
			/// </summary>
			public const int ic_fingerprint_black_24dp = 2131165333;
			
			/// <summary>
			/// Drawable ic_fingerprint_error
			/// </summary>
			public const int ic_fingerprint_error = 2131165334;
			
			/// <summary>
			/// Drawable ic_fingerprint_success
			/// </summary>
			public const int ic_fingerprint_success = 2131165335;
			
			/// <summary>
			/// Drawable ic_fp_40px
			/// </summary>
			public const int ic_fp_40px = 2131165336;
			
			/// <summary>
			/// Drawable ic_history_black_24dp
			/// </summary>
			public const int ic_history_black_24dp = 2131165337;
			
			/// <summary>
			/// Drawable ic_keyboard_black_24dp
			/// </summary>
			public const int ic_keyboard_black_24dp = 2131165338;
			
			/// <summary>
			/// Drawable ic_launcher
			/// </summary>
			public const int ic_launcher = 2131165339;
			
			/// <summary>
			/// Drawable ic_menu_black_24dp
			/// </summary>
			public const int ic_menu_black_24dp = 2131165340;
			
			/// <summary>
			/// Drawable ic_menu_white_24dp
			/// </summary>
			public const int ic_menu_white_24dp = 2131165341;
			
			/// <summary>
			/// Drawable ic_mtrl_checked_circle
			/// </summary>
			public const int ic_mtrl_checked_circle = 2131165342;
			
			/// <summary>
			/// Drawable ic_mtrl_chip_checked_black
			/// </summary>
			public const int ic_mtrl_chip_checked_black = 2131165343;
			
			/// <summary>
			/// Drawable ic_mtrl_chip_checked_circle
			/// </summary>
			public const int ic_mtrl_chip_checked_circle = 2131165344;
			
			/// <summary>
			/// Drawable ic_mtrl_chip_close_circle
			/// </summary>
			public const int ic_mtrl_chip_close_circle = 2131165345;
			
			/// <summary>
			/// Drawable ic_refresh_black_24dp
			/// </summary>
			public const int ic_refresh_black_24dp = 2131165346;
			
			/// <summary>
			/// Drawable img
			/// </summary>
			public const int img = 2131165347;
			
			/// <summary>
			/// Drawable inbox
			/// </summary>
			public const int inbox = 2131165348;
			
			/// <summary>
			/// Drawable labGateIcon
			/// </summary>
			public const int labGateIcon = 2131165349;
			
			/// <summary>
			/// Drawable mail
			/// </summary>
			public const int mail = 2131165350;
			
			/// <summary>
			/// Drawable material_cursor_drawable
			/// </summary>
			public const int material_cursor_drawable = 2131165351;
			
			/// <summary>
			/// Drawable material_ic_calendar_black_24dp
			/// </summary>
			public const int material_ic_calendar_black_24dp = 2131165352;
			
			/// <summary>
			/// Drawable material_ic_clear_black_24dp
			/// </summary>
			public const int material_ic_clear_black_24dp = 2131165353;
			
			/// <summary>
			/// Drawable material_ic_edit_black_24dp
			/// </summary>
			public const int material_ic_edit_black_24dp = 2131165354;
			
			/// <summary>
			/// Drawable material_ic_keyboard_arrow_left_black_24dp
			/// </summary>
			public const int material_ic_keyboard_arrow_left_black_24dp = 2131165355;
			
			/// <summary>
			/// Drawable material_ic_keyboard_arrow_next_black_24dp
			/// </summary>
			public const int material_ic_keyboard_arrow_next_black_24dp = 2131165356;
			
			/// <summary>
			/// Drawable material_ic_keyboard_arrow_previous_black_24dp
			/// </summary>
			public const int material_ic_keyboard_arrow_previous_black_24dp = 2131165357;
			
			/// <summary>
			/// Drawable material_ic_keyboard_arrow_right_black_24dp
			/// </summary>
			public const int material_ic_keyboard_arrow_right_black_24dp = 2131165358;
			
			/// <summary>
			/// Drawable material_ic_menu_arrow_down_black_24dp
			/// </summary>
			public const int material_ic_menu_arrow_down_black_24dp = 2131165359;
			
			/// <summary>
			/// Drawable material_ic_menu_arrow_up_black_24dp
			/// </summary>
			public const int material_ic_menu_arrow_up_black_24dp = 2131165360;
			
			/// <summary>
			/// Drawable mtrl_dialog_background
			/// </summary>
			public const int mtrl_dialog_background = 2131165361;
			
			/// <summary>
			/// Drawable mtrl_dropdown_arrow
			/// </summary>
			public const int mtrl_dropdown_arrow = 2131165362;
			
			/// <summary>
			/// Drawable mtrl_ic_arrow_drop_down
			/// </summary>
			public const int mtrl_ic_arrow_drop_down = 2131165363;
			
			/// <summary>
			/// Drawable mtrl_ic_arrow_drop_up
			/// </summary>
			public const int mtrl_ic_arrow_drop_up = 2131165364;
			
			/// <summary>
			/// Drawable mtrl_ic_cancel
			/// </summary>
			public const int mtrl_ic_cancel = 2131165365;
			
			/// <summary>
			/// Drawable mtrl_ic_error
			/// </summary>
			public const int mtrl_ic_error = 2131165366;
			
			/// <summary>
			/// Drawable mtrl_popupmenu_background
			/// </summary>
			public const int mtrl_popupmenu_background = 2131165367;
			
			/// <summary>
			/// Drawable mtrl_popupmenu_background_dark
			/// </summary>
			public const int mtrl_popupmenu_background_dark = 2131165368;
			
			/// <summary>
			/// Drawable mtrl_tabs_default_indicator
			/// </summary>
			public const int mtrl_tabs_default_indicator = 2131165369;
			
			/// <summary>
			/// Drawable navigation_empty_icon
			/// </summary>
			public const int navigation_empty_icon = 2131165371;
			
			/// <summary>
			/// Drawable nav_item_background
			/// </summary>
			public const int nav_item_background = 2131165370;
			
			/// <summary>
			/// Drawable notification_action_background
			/// </summary>
			public const int notification_action_background = 2131165372;
			
			/// <summary>
			/// Drawable notification_bg
			/// </summary>
			public const int notification_bg = 2131165373;
			
			/// <summary>
			/// Drawable notification_bg_low
			/// </summary>
			public const int notification_bg_low = 2131165374;
			
			/// <summary>
			/// Drawable notification_bg_low_normal
			/// </summary>
			public const int notification_bg_low_normal = 2131165375;
			
			/// <summary>
			/// Drawable notification_bg_low_pressed
			/// </summary>
			public const int notification_bg_low_pressed = 2131165376;
			
			/// <summary>
			/// Drawable notification_bg_normal
			/// </summary>
			public const int notification_bg_normal = 2131165377;
			
			/// <summary>
			/// Drawable notification_bg_normal_pressed
			/// </summary>
			public const int notification_bg_normal_pressed = 2131165378;
			
			/// <summary>
			/// Drawable notification_icon_background
			/// </summary>
			public const int notification_icon_background = 2131165379;
			
			/// <summary>
			/// Drawable notification_template_icon_bg
			/// </summary>
			public const int notification_template_icon_bg = 2131165380;
			
			/// <summary>
			/// Drawable notification_template_icon_low_bg
			/// </summary>
			public const int notification_template_icon_low_bg = 2131165381;
			
			/// <summary>
			/// Drawable notification_tile_bg
			/// </summary>
			public const int notification_tile_bg = 2131165382;
			
			/// <summary>
			/// Drawable notify_panel_notification_icon_bg
			/// </summary>
			public const int notify_panel_notification_icon_bg = 2131165383;
			
			/// <summary>
			/// Drawable outbox
			/// </summary>
			public const int outbox = 2131165384;
			
			/// <summary>
			/// Drawable patient_file
			/// </summary>
			public const int patient_file = 2131165385;
			
			/// <summary>
			/// Drawable patient_folder
			/// </summary>
			public const int patient_folder = 2131165386;
			
			/// <summary>
			/// Drawable pdf
			/// </summary>
			public const int pdf = 2131165387;
			
			/// <summary>
			/// Drawable pw_default_loading_view_background
			/// </summary>
			public const int pw_default_loading_view_background = 2131165388;
			
			/// <summary>
			/// Drawable result_detail_background
			/// </summary>
			public const int result_detail_background = 2131165389;
			
			/// <summary>
			/// Drawable roundBackground
			/// </summary>
			public const int roundBackground = 2131165390;
			
			/// <summary>
			/// Drawable RoundButton
			/// </summary>
			public const int RoundButton = 2131165391;
			
			/// <summary>
			/// Drawable RoundedCorner
			/// </summary>
			public const int RoundedCorner = 2131165392;
			
			/// <summary>
			/// Drawable splash
			/// </summary>
			public const int splash = 2131165393;
			
			/// <summary>
			/// Drawable test_custom_background
			/// </summary>
			public const int test_custom_background = 2131165394;
			
			/// <summary>
			/// Drawable titlebar
			/// </summary>
			public const int titlebar = 2131165395;
			
			/// <summary>
			/// Drawable tooltip_frame_dark
			/// </summary>
			public const int tooltip_frame_dark = 2131165396;
			
			/// <summary>
			/// Drawable tooltip_frame_light
			/// </summary>
			public const int tooltip_frame_light = 2131165397;
			
			/// <summary>
			/// Drawable virus
			/// </summary>
			public const int virus = 2131165398;
			
			/// <summary>
			/// Drawable warning
			/// </summary>
			public const int warning = 2131165399;
			
			/// <summary>
			/// Drawable welcome1
			/// </summary>
			public const int welcome1 = 2131165400;
			
			/// <summary>
			/// Drawable welcome1_
			/// </summary>
			public const int welcome1_ = 2131165401;
			
			/// <summary>
			/// Drawable welcome2
			/// </summary>
			public const int welcome2 = 2131165402;
			
			/// <summary>
			/// Drawable welcome3
			/// </summary>
			public const int welcome3 = 2131165403;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
	}
}
#pragma warning restore 1591
