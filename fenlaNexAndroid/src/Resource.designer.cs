[assembly: Android.Runtime.ResourceDesigner("fenlaNex.Android.Resource", IsApplication = true)]
#pragma warning disable 1591

namespace fenlaNex.Android {
	
	
	/// <summary>Auto generated resource class</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		public partial class Animation {
			
			// aapt resource value: 0x7f010000
			public const int abc_fade_in = 2130771968;
			
			// aapt resource value: 0x7f010001
			public const int abc_fade_out = 2130771969;
			
			// aapt resource value: 0x7f010002
			public const int abc_grow_fade_in_from_bottom = 2130771970;
			
			// aapt resource value: 0x7f010003
			public const int abc_popup_enter = 2130771971;
			
			// aapt resource value: 0x7f010004
			public const int abc_popup_exit = 2130771972;
			
			// aapt resource value: 0x7f010005
			public const int abc_shrink_fade_out_from_bottom = 2130771973;
			
			// aapt resource value: 0x7f010006
			public const int abc_slide_in_bottom = 2130771974;
			
			// aapt resource value: 0x7f010007
			public const int abc_slide_in_top = 2130771975;
			
			// aapt resource value: 0x7f010008
			public const int abc_slide_out_bottom = 2130771976;
			
			// aapt resource value: 0x7f010009
			public const int abc_slide_out_top = 2130771977;
			
			// aapt resource value: 0x7f01000a
			public const int abc_tooltip_enter = 2130771978;
			
			// aapt resource value: 0x7f01000b
			public const int abc_tooltip_exit = 2130771979;
			
			// aapt resource value: 0x7f01000c
			public const int btn_checkbox_to_checked_box_inner_merged_animation = 2130771980;
			
			// aapt resource value: 0x7f01000d
			public const int btn_checkbox_to_checked_box_outer_merged_animation = 2130771981;
			
			// aapt resource value: 0x7f01000e
			public const int btn_checkbox_to_checked_icon_null_animation = 2130771982;
			
			// aapt resource value: 0x7f01000f
			public const int btn_checkbox_to_unchecked_box_inner_merged_animation = 2130771983;
			
			// aapt resource value: 0x7f010010
			public const int btn_checkbox_to_unchecked_check_path_merged_animation = 2130771984;
			
			// aapt resource value: 0x7f010011
			public const int btn_checkbox_to_unchecked_icon_null_animation = 2130771985;
			
			// aapt resource value: 0x7f010012
			public const int btn_radio_to_off_mtrl_dot_group_animation = 2130771986;
			
			// aapt resource value: 0x7f010013
			public const int btn_radio_to_off_mtrl_ring_outer_animation = 2130771987;
			
			// aapt resource value: 0x7f010014
			public const int btn_radio_to_off_mtrl_ring_outer_path_animation = 2130771988;
			
			// aapt resource value: 0x7f010015
			public const int btn_radio_to_on_mtrl_dot_group_animation = 2130771989;
			
			// aapt resource value: 0x7f010016
			public const int btn_radio_to_on_mtrl_ring_outer_animation = 2130771990;
			
			// aapt resource value: 0x7f010017
			public const int btn_radio_to_on_mtrl_ring_outer_path_animation = 2130771991;
			
			// aapt resource value: 0x7f010018
			public const int data_flyin = 2130771992;
			
			// aapt resource value: 0x7f010019
			public const int data_flyin_fast = 2130771993;
			
			// aapt resource value: 0x7f01001a
			public const int data_flyout = 2130771994;
			
			// aapt resource value: 0x7f01001b
			public const int data_flyout_right = 2130771995;
			
			// aapt resource value: 0x7f01001c
			public const int design_bottom_sheet_slide_in = 2130771996;
			
			// aapt resource value: 0x7f01001d
			public const int design_bottom_sheet_slide_out = 2130771997;
			
			// aapt resource value: 0x7f01001e
			public const int design_snackbar_in = 2130771998;
			
			// aapt resource value: 0x7f01001f
			public const int design_snackbar_out = 2130771999;
			
			// aapt resource value: 0x7f010020
			public const int fragment_fast_out_extra_slow_in = 2130772000;
			
			// aapt resource value: 0x7f010021
			public const int mtrl_bottom_sheet_slide_in = 2130772001;
			
			// aapt resource value: 0x7f010022
			public const int mtrl_bottom_sheet_slide_out = 2130772002;
			
			// aapt resource value: 0x7f010023
			public const int mtrl_card_lowers_interpolator = 2130772003;
			
			// aapt resource value: 0x7f010024
			public const int slide_in_left = 2130772004;
			
			// aapt resource value: 0x7f010025
			public const int slide_in_right = 2130772005;
			
			// aapt resource value: 0x7f010026
			public const int slide_out_left = 2130772006;
			
			// aapt resource value: 0x7f010027
			public const int slide_out_right = 2130772007;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public partial class Animator {
			
			// aapt resource value: 0x7f020000
			public const int design_appbar_state_list_animator = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int design_fab_hide_motion_spec = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int design_fab_show_motion_spec = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int fragment_close_enter = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int fragment_close_exit = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int fragment_fade_enter = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int fragment_fade_exit = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int fragment_open_enter = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int fragment_open_exit = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int linear_indeterminate_line1_head_interpolator = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int linear_indeterminate_line1_tail_interpolator = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int linear_indeterminate_line2_head_interpolator = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int linear_indeterminate_line2_tail_interpolator = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int mtrl_btn_state_list_anim = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int mtrl_btn_unelevated_state_list_anim = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int mtrl_card_state_list_anim = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int mtrl_chip_state_list_anim = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int mtrl_extended_fab_change_size_collapse_motion_spec = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int mtrl_extended_fab_change_size_expand_motion_spec = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int mtrl_extended_fab_hide_motion_spec = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int mtrl_extended_fab_show_motion_spec = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int mtrl_extended_fab_state_list_animator = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int mtrl_fab_hide_motion_spec = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int mtrl_fab_show_motion_spec = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int mtrl_fab_transformation_sheet_collapse_spec = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int mtrl_fab_transformation_sheet_expand_spec = 2130837529;
			
			static Animator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animator() {
			}
		}
        
        public partial class Attribute {
            
            static Attribute() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Attribute() {
            }
        }
        
        public class Boolean {
            
            public const int abc_action_bar_embed_tabs = 2130968576;
            
            public const int abc_allow_stacked_button_bar = 2130968577;
            
            public const int abc_config_actionMenuItemAllCaps = 2130968578;
            
            public const int enable_system_alarm_service_default = 2130968579;
            
            public const int enable_system_job_service_default = 2130968580;
            
            public const int mtrl_btn_textappearance_all_caps = 2130968581;
            
            public const int portrait_only = 2130968582;
            
            public const int workmanager_test_configuration = 2130968583;
            
            static Boolean() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Boolean() {
            }
        }
        
        public class Color {
            
            public const int abc_background_cache_hint_selector_material_dark = 2131034125;
            
            public const int abc_background_cache_hint_selector_material_light = 2131034126;
            
            public const int abc_btn_colored_borderless_text_material = 2131034127;
            
            public const int abc_btn_colored_text_material = 2131034128;
            
            public const int abc_color_highlight_material = 2131034129;
            
            public const int abc_decor_view_status_guard = 2131034130;
            
            public const int abc_decor_view_status_guard_light = 2131034131;
            
            public const int abc_hint_foreground_material_dark = 2131034132;
            
            public const int abc_hint_foreground_material_light = 2131034133;
            
            public const int abc_primary_text_disable_only_material_dark = 2131034134;
            
            public const int abc_primary_text_disable_only_material_light = 2131034135;
            
            public const int abc_primary_text_material_dark = 2131034136;
            
            public const int abc_primary_text_material_light = 2131034137;
            
            public const int abc_search_url_text = 2131034138;
            
            public const int abc_search_url_text_normal = 2131034139;
            
            public const int abc_search_url_text_pressed = 2131034140;
            
            public const int abc_search_url_text_selected = 2131034141;
            
            public const int abc_secondary_text_material_dark = 2131034142;
            
            public const int abc_secondary_text_material_light = 2131034143;
            
            public const int abc_tint_btn_checkable = 2131034144;
            
            public const int abc_tint_default = 2131034145;
            
            public const int abc_tint_edittext = 2131034146;
            
            public const int abc_tint_seek_thumb = 2131034147;
            
            public const int abc_tint_spinner = 2131034148;
            
            public const int abc_tint_switch_track = 2131034149;
            
            public const int about_data = 2131034150;
            
            public const int about_data_font = 2131034151;
            
            public const int accent_material_dark = 2131034152;
            
            public const int accent_material_light = 2131034153;
            
            public const int active_filter = 2131034154;
            
            public const int androidx_core_ripple_material_light = 2131034155;
            
            public const int androidx_core_secondary_text_default_material_light = 2131034156;
            
            public const int archive = 2131034157;
            
            public const int background = 2131034158;
            
            public const int background_floating_material_dark = 2131034159;
            
            public const int background_floating_material_light = 2131034160;
            
            public const int background_material_dark = 2131034161;
            
            public const int background_material_light = 2131034162;
            
            public const int bright_foreground_disabled_material_dark = 2131034163;
            
            public const int bright_foreground_disabled_material_light = 2131034164;
            
            public const int bright_foreground_inverse_material_dark = 2131034165;
            
            public const int bright_foreground_inverse_material_light = 2131034166;
            
            public const int bright_foreground_material_dark = 2131034167;
            
            public const int bright_foreground_material_light = 2131034168;
            
            public const int browser_actions_bg_grey = 2131034169;
            
            public const int browser_actions_divider_color = 2131034170;
            
            public const int browser_actions_text_color = 2131034171;
            
            public const int browser_actions_title_color = 2131034172;
            
            public const int button_material_dark = 2131034173;
            
            public const int button_material_light = 2131034174;
            
            public const int cardview_dark_background = 2131034175;
            
            public const int cardview_light_background = 2131034176;
            
            public const int cardview_shadow_end_color = 2131034177;
            
            public const int cardview_shadow_start_color = 2131034178;
            
            public const int checkbox_themeable_attribute_color = 2131034179;
            
            public const int common_google_signin_btn_text_dark = 2131034180;
            
            public const int common_google_signin_btn_text_dark_default = 2131034181;
            
            public const int common_google_signin_btn_text_dark_disabled = 2131034182;
            
            public const int common_google_signin_btn_text_dark_focused = 2131034183;
            
            public const int common_google_signin_btn_text_dark_pressed = 2131034184;
            
            public const int common_google_signin_btn_text_light = 2131034185;
            
            public const int common_google_signin_btn_text_light_default = 2131034186;
            
            public const int common_google_signin_btn_text_light_disabled = 2131034187;
            
            public const int common_google_signin_btn_text_light_focused = 2131034188;
            
            public const int common_google_signin_btn_text_light_pressed = 2131034189;
            
            public const int common_google_signin_btn_tint = 2131034190;
            
            public const int cumresult = 2131034191;
            
            public const int CumResult_tableHead_background = 2131034112;
            
            public const int CumResult_table_background = 2131034113;
            
            public const int design_bottom_navigation_shadow_color = 2131034192;
            
            public const int design_box_stroke_color = 2131034193;
            
            public const int design_dark_default_color_background = 2131034194;
            
            public const int design_dark_default_color_error = 2131034195;
            
            public const int design_dark_default_color_on_background = 2131034196;
            
            public const int design_dark_default_color_on_error = 2131034197;
            
            public const int design_dark_default_color_on_primary = 2131034198;
            
            public const int design_dark_default_color_on_secondary = 2131034199;
            
            public const int design_dark_default_color_on_surface = 2131034200;
            
            public const int design_dark_default_color_primary = 2131034201;
            
            public const int design_dark_default_color_primary_dark = 2131034202;
            
            public const int design_dark_default_color_primary_variant = 2131034203;
            
            public const int design_dark_default_color_secondary = 2131034204;
            
            public const int design_dark_default_color_secondary_variant = 2131034205;
            
            public const int design_dark_default_color_surface = 2131034206;
            
            public const int design_default_color_background = 2131034207;
            
            public const int design_default_color_error = 2131034208;
            
            public const int design_default_color_on_background = 2131034209;
            
            public const int design_default_color_on_error = 2131034210;
            
            public const int design_default_color_on_primary = 2131034211;
            
            public const int design_default_color_on_secondary = 2131034212;
            
            public const int design_default_color_on_surface = 2131034213;
            
            public const int design_default_color_primary = 2131034214;
            
            public const int design_default_color_primary_dark = 2131034215;
            
            public const int design_default_color_primary_variant = 2131034216;
            
            public const int design_default_color_secondary = 2131034217;
            
            public const int design_default_color_secondary_variant = 2131034218;
            
            public const int design_default_color_surface = 2131034219;
            
            public const int design_error = 2131034220;
            
            public const int design_fab_shadow_end_color = 2131034221;
            
            public const int design_fab_shadow_mid_color = 2131034222;
            
            public const int design_fab_shadow_start_color = 2131034223;
            
            public const int design_fab_stroke_end_inner_color = 2131034224;
            
            public const int design_fab_stroke_end_outer_color = 2131034225;
            
            public const int design_fab_stroke_top_inner_color = 2131034226;
            
            public const int design_fab_stroke_top_outer_color = 2131034227;
            
            public const int design_icon_tint = 2131034228;
            
            public const int design_snackbar_background_color = 2131034229;
            
            public const int dim_foreground_disabled_material_dark = 2131034230;
            
            public const int dim_foreground_disabled_material_light = 2131034231;
            
            public const int dim_foreground_material_dark = 2131034232;
            
            public const int dim_foreground_material_light = 2131034233;
            
            public const int error_color_material_dark = 2131034234;
            
            public const int error_color_material_light = 2131034235;
            
            public const int faq_answer = 2131034236;
            
            public const int faq_answer_font = 2131034237;
            
            public const int faq_question = 2131034238;
            
            public const int faq_question_font = 2131034239;
            
            public const int foreground_material_dark = 2131034240;
            
            public const int foreground_material_light = 2131034241;
            
            public const int graph_background = 2131034242;
            
            public const int graph_background_orange = 2131034243;
            
            public const int graph_background_red = 2131034244;
            
            public const int highlighted_text_material_dark = 2131034245;
            
            public const int highlighted_text_material_light = 2131034246;
            
            public const int IFLBOnline = 2131034114;
            
            public const int IFLOnline = 2131034115;
            
            public const int inactive_filter = 2131034247;
            
            public const int info_txt = 2131034248;
            
            public const int LABBefund = 2131034116;
            
            public const int labGate = 2131034249;
            
            public const int LabOnline = 2131034117;
            
            public const int Laborbefund = 2131034118;
            
            public const int lab_info_header = 2131034250;
            
            public const int lab_info_text = 2131034251;
            
            public const int lightGray = 2131034252;
            
            public const int login_background = 2131034253;
            
            public const int material_blue_grey_800 = 2131034254;
            
            public const int material_blue_grey_900 = 2131034255;
            
            public const int material_blue_grey_950 = 2131034256;
            
            public const int material_cursor_color = 2131034257;
            
            public const int material_deep_teal_200 = 2131034258;
            
            public const int material_deep_teal_500 = 2131034259;
            
            public const int material_grey_100 = 2131034260;
            
            public const int material_grey_300 = 2131034261;
            
            public const int material_grey_50 = 2131034262;
            
            public const int material_grey_600 = 2131034263;
            
            public const int material_grey_800 = 2131034264;
            
            public const int material_grey_850 = 2131034265;
            
            public const int material_grey_900 = 2131034266;
            
            public const int material_on_background_disabled = 2131034267;
            
            public const int material_on_background_emphasis_high_type = 2131034268;
            
            public const int material_on_background_emphasis_medium = 2131034269;
            
            public const int material_on_primary_disabled = 2131034270;
            
            public const int material_on_primary_emphasis_high_type = 2131034271;
            
            public const int material_on_primary_emphasis_medium = 2131034272;
            
            public const int material_on_surface_disabled = 2131034273;
            
            public const int material_on_surface_emphasis_high_type = 2131034274;
            
            public const int material_on_surface_emphasis_medium = 2131034275;
            
            public const int material_on_surface_stroke = 2131034276;
            
            public const int material_slider_active_tick_marks_color = 2131034277;
            
            public const int material_slider_active_track_color = 2131034278;
            
            public const int material_slider_halo_color = 2131034279;
            
            public const int material_slider_inactive_tick_marks_color = 2131034280;
            
            public const int material_slider_inactive_track_color = 2131034281;
            
            public const int material_slider_thumb_color = 2131034282;
            
            public const int material_timepicker_button_background = 2131034283;
            
            public const int material_timepicker_button_stroke = 2131034284;
            
            public const int material_timepicker_clockface = 2131034286;
            
            public const int material_timepicker_clock_text_color = 2131034285;
            
            public const int material_timepicker_modebutton_tint = 2131034287;
            
            public const int MLHonline = 2131034119;
            
            public const int mtrl_bottom_nav_colored_item_tint = 2131034288;
            
            public const int mtrl_bottom_nav_colored_ripple_color = 2131034289;
            
            public const int mtrl_bottom_nav_item_tint = 2131034290;
            
            public const int mtrl_bottom_nav_ripple_color = 2131034291;
            
            public const int mtrl_btn_bg_color_selector = 2131034292;
            
            public const int mtrl_btn_ripple_color = 2131034293;
            
            public const int mtrl_btn_stroke_color_selector = 2131034294;
            
            public const int mtrl_btn_text_btn_bg_color_selector = 2131034295;
            
            public const int mtrl_btn_text_btn_ripple_color = 2131034296;
            
            public const int mtrl_btn_text_color_disabled = 2131034297;
            
            public const int mtrl_btn_text_color_selector = 2131034298;
            
            public const int mtrl_btn_transparent_bg_color = 2131034299;
            
            public const int mtrl_calendar_item_stroke_color = 2131034300;
            
            public const int mtrl_calendar_selected_range = 2131034301;
            
            public const int mtrl_card_view_foreground = 2131034302;
            
            public const int mtrl_card_view_ripple = 2131034303;
            
            public const int mtrl_chip_background_color = 2131034304;
            
            public const int mtrl_chip_close_icon_tint = 2131034305;
            
            public const int mtrl_chip_surface_color = 2131034306;
            
            public const int mtrl_chip_text_color = 2131034307;
            
            public const int mtrl_choice_chip_background_color = 2131034308;
            
            public const int mtrl_choice_chip_ripple_color = 2131034309;
            
            public const int mtrl_choice_chip_text_color = 2131034310;
            
            public const int mtrl_error = 2131034311;
            
            public const int mtrl_fab_bg_color_selector = 2131034312;
            
            public const int mtrl_fab_icon_text_color_selector = 2131034313;
            
            public const int mtrl_fab_ripple_color = 2131034314;
            
            public const int mtrl_filled_background_color = 2131034315;
            
            public const int mtrl_filled_icon_tint = 2131034316;
            
            public const int mtrl_filled_stroke_color = 2131034317;
            
            public const int mtrl_indicator_text_color = 2131034318;
            
            public const int mtrl_navigation_item_background_color = 2131034319;
            
            public const int mtrl_navigation_item_icon_tint = 2131034320;
            
            public const int mtrl_navigation_item_text_color = 2131034321;
            
            public const int mtrl_on_primary_text_btn_text_color_selector = 2131034322;
            
            public const int mtrl_on_surface_ripple_color = 2131034323;
            
            public const int mtrl_outlined_icon_tint = 2131034324;
            
            public const int mtrl_outlined_stroke_color = 2131034325;
            
            public const int mtrl_popupmenu_overlay_color = 2131034326;
            
            public const int mtrl_scrim_color = 2131034327;
            
            public const int mtrl_tabs_colored_ripple_color = 2131034328;
            
            public const int mtrl_tabs_icon_color_selector = 2131034329;
            
            public const int mtrl_tabs_icon_color_selector_colored = 2131034330;
            
            public const int mtrl_tabs_legacy_text_color_selector = 2131034331;
            
            public const int mtrl_tabs_ripple_color = 2131034332;
            
            public const int mtrl_textinput_default_box_stroke_color = 2131034334;
            
            public const int mtrl_textinput_disabled_color = 2131034335;
            
            public const int mtrl_textinput_filled_box_default_background_color = 2131034336;
            
            public const int mtrl_textinput_focused_box_stroke_color = 2131034337;
            
            public const int mtrl_textinput_hovered_box_stroke_color = 2131034338;
            
            public const int mtrl_text_btn_text_color_selector = 2131034333;
            
            public const int notification_action_color_filter = 2131034339;
            
            public const int notification_icon_bg_color = 2131034340;
            
            public const int notification_material_background_media_default_color = 2131034341;
            
            public const int order_fav = 2131034342;
            
            public const int order_gray = 2131034343;
            
            public const int order_new = 2131034344;
            
            public const int order_patho = 2131034345;
            
            public const int order_urgent = 2131034346;
            
            public const int patho_value = 2131034351;
            
            public const int path_high = 2131034349;
            
            public const int path_very_high = 2131034350;
            
            public const int patientdata = 2131034352;
            
            public const int pat_info_header = 2131034347;
            
            public const int pat_info_text = 2131034348;
            
            public const int primary_dark_material_dark = 2131034353;
            
            public const int primary_dark_material_light = 2131034354;
            
            public const int primary_material_dark = 2131034355;
            
            public const int primary_material_light = 2131034356;
            
            public const int primary_text_default_material_dark = 2131034357;
            
            public const int primary_text_default_material_light = 2131034358;
            
            public const int primary_text_disabled_material_dark = 2131034359;
            
            public const int primary_text_disabled_material_light = 2131034360;
            
            public const int radiobutton_themeable_attribute_color = 2131034361;
            
            public const int RequestGroupIndicator = 2131034120;
            
            public const int ripple_material_dark = 2131034362;
            
            public const int ripple_material_light = 2131034363;
            
            public const int SearchBarHint = 2131034121;
            
            public const int secondary_text_default_material_dark = 2131034364;
            
            public const int secondary_text_default_material_light = 2131034365;
            
            public const int secondary_text_disabled_material_dark = 2131034366;
            
            public const int secondary_text_disabled_material_light = 2131034367;
            
            public const int section_background = 2131034368;
            
            public const int section_lineColor = 2131034369;
            
            public const int section_text = 2131034370;
            
            public const int settings_font = 2131034373;
            
            public const int setting_row_background = 2131034371;
            
            public const int setting_seperator = 2131034372;
            
            public const int start_background_body = 2131034374;
            
            public const int start_background_body_font = 2131034375;
            
            public const int start_background_head = 2131034376;
            
            public const int start_background_head_font = 2131034377;
            
            public const int start_button_font = 2131034378;
            
            public const int start_button_login = 2131034379;
            
            public const int start_button_request = 2131034380;
            
            public const int switch_thumb_disabled_material_dark = 2131034381;
            
            public const int switch_thumb_disabled_material_light = 2131034382;
            
            public const int switch_thumb_material_dark = 2131034383;
            
            public const int switch_thumb_material_light = 2131034384;
            
            public const int switch_thumb_normal_material_dark = 2131034385;
            
            public const int switch_thumb_normal_material_light = 2131034386;
            
            public const int test_mtrl_calendar_day = 2131034387;
            
            public const int test_mtrl_calendar_day_selected = 2131034388;
            
            public const int textfiled_background = 2131034389;
            
            public const int Tierlabor = 2131034122;
            
            public const int tooltip_background_dark = 2131034390;
            
            public const int tooltip_background_light = 2131034391;
            
            public const int touch = 2131034392;
            
            public const int ViewHeaderDataFont = 2131034123;
            
            public const int ViewHeaderLabelFont = 2131034124;
            
            public const int ALVIVIAOnline = 2131034393;
            
            public const int MELRIRIXOnline = 2131034394;
            
            static Color() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Color() {
            }
        }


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
		public partial class Id
		{
			
			public const int accelerate = 2131230760;
			
			public const int accessibility_action_clickable_span = 2131230761;
			
			public const int accessibility_custom_action_0 = 2131230762;
			
			public const int accessibility_custom_action_1 = 2131230763;
			
			public const int accessibility_custom_action_10 = 2131230764;
			
			public const int accessibility_custom_action_11 = 2131230765;
			
			public const int accessibility_custom_action_12 = 2131230766;
			
			public const int accessibility_custom_action_13 = 2131230767;
			
			public const int accessibility_custom_action_14 = 2131230768;
			
			public const int accessibility_custom_action_15 = 2131230769;
			
			public const int accessibility_custom_action_16 = 2131230770;
			
			public const int accessibility_custom_action_17 = 2131230771;
			
			public const int accessibility_custom_action_18 = 2131230772;
			
			public const int accessibility_custom_action_19 = 2131230773;
			
			public const int accessibility_custom_action_2 = 2131230774;
			
			public const int accessibility_custom_action_20 = 2131230775;
			
			public const int accessibility_custom_action_21 = 2131230776;
			
			public const int accessibility_custom_action_22 = 2131230777;
			
			public const int accessibility_custom_action_23 = 2131230778;
			
			public const int accessibility_custom_action_24 = 2131230779;
			
			public const int accessibility_custom_action_25 = 2131230780;
			
			public const int accessibility_custom_action_26 = 2131230781;
			
			public const int accessibility_custom_action_27 = 2131230782;
			
			public const int accessibility_custom_action_28 = 2131230783;
			
			public const int accessibility_custom_action_29 = 2131230784;
			
			public const int accessibility_custom_action_3 = 2131230785;
			
			public const int accessibility_custom_action_30 = 2131230786;
			
			public const int accessibility_custom_action_31 = 2131230787;
			
			public const int accessibility_custom_action_4 = 2131230788;
			
			public const int accessibility_custom_action_5 = 2131230789;
			
			public const int accessibility_custom_action_6 = 2131230790;
			
			public const int accessibility_custom_action_7 = 2131230791;
			
			public const int accessibility_custom_action_8 = 2131230792;
			
			public const int accessibility_custom_action_9 = 2131230793;
			
			public const int accessory = 2131230794;
			
			public const int accreqHeader = 2131230795;
			
			public const int accreqView = 2131230796;
			
			public const int action0 = 2131230797;
			
			public const int actions = 2131230817;
			
			public const int action_bar = 2131230798;
			
			public const int action_bar_activity_content = 2131230799;
			
			public const int action_bar_container = 2131230800;
			
			public const int action_bar_root = 2131230801;
			
			public const int action_bar_spinner = 2131230802;
			
			public const int action_bar_subtitle = 2131230803;
			
			public const int action_bar_title = 2131230804;
			
			public const int action_container = 2131230805;
			
			public const int action_context_bar = 2131230806;
			
			public const int action_divider = 2131230807;
			
			public const int action_image = 2131230808;
			
			public const int action_laodCard = 2131230809;
			
			public const int action_menu_divider = 2131230810;
			
			public const int action_menu_presenter = 2131230811;
			
			public const int action_mode_bar = 2131230812;
			
			public const int action_mode_bar_stub = 2131230813;
			
			public const int action_mode_close_button = 2131230814;
			
			public const int action_refreshReaderState = 2131230815;
			
			public const int action_text = 2131230816;
			
			public const int activity_chooser_view_content = 2131230818;
			
			public const int add = 2131230819;
			
			public const int adjust_height = 2131230820;
			
			public const int adjust_width = 2131230821;
			
			public const int alertTitle = 2131230822;
			
			public const int aligned = 2131230823;
			
			public const int all = 2131230824;
			
			public const int ALT = 2131230720;
			
			public const int always = 2131230825;
			
			public const int animateToEnd = 2131230826;
			
			public const int animateToStart = 2131230827;
			
			public const int asConfigured = 2131230828;
			
			public const int async = 2131230829;
			
			public const int auto = 2131230830;
			
			public const int autoComplete = 2131230831;
			
			public const int autoCompleteToEnd = 2131230832;
			
			public const int autoCompleteToStart = 2131230833;
			
			public const int barrier = 2131230834;
			
			public const int baseline = 2131230835;
			
			public const int beginning = 2131230837;
			
			public const int beginOnFirstDraw = 2131230836;
			
			public const int BirthdateLabel = 2131230723;
			
			public const int BirthdateText = 2131230724;
			
			public const int blocking = 2131230838;
			
			public const int bottom = 2131230839;
			
			public const int BOTTOM_END = 2131230721;
			
			public const int BOTTOM_START = 2131230722;
			
			public const int bounce = 2131230840;
			
			public const int browser_actions_header_text = 2131230841;
			
			public const int browser_actions_menu_items = 2131230844;
			
			public const int browser_actions_menu_item_icon = 2131230842;
			
			public const int browser_actions_menu_item_text = 2131230843;
			
			public const int browser_actions_menu_view = 2131230845;
			
			public const int btn_cancel = 2131230846;
			
			public const int btn_login = 2131230847;
			
			public const int buForgotPassword = 2131230848;
			
			public const int buttonPanel = 2131230858;
			
			public const int bu_accreq = 2131230849;
			
			public const int bu_config_change = 2131230850;
			
			public const int bu_cp_cancel = 2131230851;
			
			public const int bu_cp_save = 2131230852;
			
			public const int bu_login = 2131230853;
			
			public const int bu_scroll_login = 2131230854;
			
			public const int bu_scroll_request = 2131230855;
			
			public const int bu_search_cancel = 2131230856;
			
			public const int bu_send_lab_message = 2131230857;
			
			public const int cache_measures = 2131230859;
			
			public const int cancel_action = 2131230860;
			
			public const int cancel_button = 2131230861;
			
			public const int cb_DataPrivacy = 2131230862;
			
			public const int center = 2131230863;
			
			public const int center_horizontal = 2131230864;
			
			public const int center_vertical = 2131230865;
			
			public const int chain = 2131230866;
			
			public const int chains = 2131230867;
			
			public const int checkbox = 2131230868;
			
			public const int @checked = 2131230869;
			
			public const int chip = 2131230870;
			
			public const int chip1 = 2131230871;
			
			public const int chip2 = 2131230872;
			
			public const int chip3 = 2131230873;
			
			public const int chip_group = 2131230874;
			
			public const int chronometer = 2131230875;
			
			public const int circle_center = 2131230876;
			
			public const int clear_text = 2131230877;
			
			public const int clickIndicator = 2131230878;
			
			public const int click_email_lab = 2131230879;
			
			public const int click_phone_lab = 2131230880;
			
			public const int click_website_lab = 2131230881;
			
			public const int clip_horizontal = 2131230882;
			
			public const int clip_vertical = 2131230883;
			
			public const int clockwise = 2131230884;
			
			public const int collapseActionView = 2131230885;
			
			public const int commentText = 2131230886;
			
			public const int confirm_button = 2131230887;
			
			public const int contact_list = 2131230888;
			
			public const int container = 2131230889;
			
			public const int content = 2131230890;
			
			public const int contentPanel = 2131230891;
			
			public const int contentView = 2131230892;
			
			public const int contiguous = 2131230893;
			
			public const int coordinator = 2131230894;
			
			public const int cos = 2131230895;
			
			public const int counterclockwise = 2131230896;
			
			public const int CounterText = 2131230726;
			
			public const int CTRL = 2131230725;
			
			public const int cumResultProgressBar = 2131230897;
			
			public const int cumSec = 2131230898;
			
			public const int custom = 2131230899;
			
			public const int customPanel = 2131230900;
			
			public const int cut = 2131230901;
			
			public const int dark = 2131230902;
			
			public const int dashList = 2131230903;
			
			public const int dashScroll = 2131230904;
			
			public const int dashSearch = 2131230905;
			
			public const int data_row_click_indicator = 2131230906;
			
			public const int Date = 2131230727;
			
			public const int date_picker_actions = 2131230907;
			
			public const int decelerate = 2131230908;
			
			public const int decelerateAndComplete = 2131230909;
			
			public const int decor_content_parent = 2131230910;
			
			public const int default_activity_button = 2131230911;
			
			public const int deltaRelative = 2131230912;
			
			public const int dependency_ordering = 2131230913;
			
			public const int design_bottom_sheet = 2131230914;
			
			public const int design_menu_item_action_area = 2131230915;
			
			public const int design_menu_item_action_area_stub = 2131230916;
			
			public const int design_menu_item_text = 2131230917;
			
			public const int design_navigation_view = 2131230918;
			
			public const int diagnosisText = 2131230919;
			
			public const int dialog_button = 2131230920;
			
			public const int dimensions = 2131230921;
			
			public const int direct = 2131230922;
			
			public const int disableHome = 2131230923;
			
			public const int disablePostScroll = 2131230924;
			
			public const int disableScroll = 2131230925;
			
			public const int disjoint = 2131230926;
			
			public const int docImage = 2131230927;
			
			public const int docName = 2131230928;
			
			public const int docShort = 2131230929;
			
			public const int dragDown = 2131230930;
			
			public const int dragEnd = 2131230931;
			
			public const int dragLeft = 2131230932;
			
			public const int dragRight = 2131230933;
			
			public const int dragStart = 2131230934;
			
			public const int dragUp = 2131230935;
			
			public const int drawer_layout = 2131230936;
			
			public const int dropdown_menu = 2131230937;
			
			public const int easeIn = 2131230938;
			
			public const int easeInOut = 2131230939;
			
			public const int easeOut = 2131230940;
			
			public const int edit_query = 2131230941;
			
			public const int elastic = 2131230942;
			
			public const int elvAssessment = 2131230943;
			
			public const int elvClinicalIndication = 2131230944;
			
			public const int elvdetails = 2131230959;
			
			public const int elvInitialDays = 2131230945;
			
			public const int elvLabSection = 2131230946;
			
			public const int elvList = 2131230947;
			
			public const int elvMaterialTable = 2131230948;
			
			public const int elvMethodTable = 2131230949;
			
			public const int elvName = 2131230950;
			
			public const int elvPreAnalytic = 2131230951;
			
			public const int elvProgress = 2131230952;
			
			public const int elvRangesTable = 2131230953;
			
			public const int elvScroll = 2131230954;
			
			public const int elvSearch = 2131230955;
			
			public const int elvServiceLocation = 2131230956;
			
			public const int elvTakingHint = 2131230957;
			
			public const int elvTestTable = 2131230958;
			
			public const int emailText = 2131230960;
			
			public const int end = 2131230961;
			
			public const int endToStart = 2131230962;
			
			public const int end_padder = 2131230963;
			
			public const int enterAccount = 2131230964;
			
			public const int enterAlways = 2131230965;
			
			public const int enterAlwaysCollapsed = 2131230966;
			
			public const int enterEmail = 2131230967;
			
			public const int et_cp_new_password = 2131230968;
			
			public const int et_cp_new_password_rep = 2131230969;
			
			public const int et_cp_old_password = 2131230970;
			
			public const int et_default_user = 2131230971;
			
			public const int et_lab_message = 2131230972;
			
			public const int et_mail = 2131230973;
			
			public const int et_medicalOffice = 2131230974;
			
			public const int et_name = 2131230975;
			
			public const int et_password = 2131230976;
			
			public const int et_phone = 2131230977;
			
			public const int et_search = 2131230978;
			
			public const int et_surname = 2131230979;
			
			public const int et_user = 2131230980;
			
			public const int et_webservice_url = 2131230981;
			
			public const int exitUntilCollapsed = 2131230982;
			
			public const int expanded_menu = 2131230984;
			
			public const int expand_activities_button = 2131230983;
			
			public const int fade = 2131230985;
			
			public const int favProgress = 2131230986;
			
			public const int fill = 2131230987;
			
			public const int filled = 2131230990;
			
			public const int fill_horizontal = 2131230988;
			
			public const int fill_vertical = 2131230989;
			
			public const int filterBadge = 2131230991;
			
			public const int filterBadgeBackground = 2131230992;
			
			public const int filterIcon = 2131230993;
			
			public const int fingerprint_container = 2131230994;
			
			public const int fingerprint_description = 2131230995;
			
			public const int fingerprint_icon = 2131230996;
			
			public const int fingerprint_status = 2131230997;
			
			public const int FirstnameLabel = 2131230730;
			
			public const int FirstNameText = 2131230729;
			
			public const int fitToContents = 2131230998;
			
			public const int @fixed = 2131230999;
			
			public const int flip = 2131231000;
			
			public const int floating = 2131231001;
			
			public const int forever = 2131231002;
			
			public const int fragment_container_view_tag = 2131231003;
			
			public const int FUNCTION = 2131230728;
			
			public const int GenderLabel = 2131230731;
			
			public const int GenderText = 2131230732;
			
			public const int ghost_view = 2131231004;
			
			public const int ghost_view_holder = 2131231005;
			
			public const int gone = 2131231006;
			
			public const int graph = 2131231007;
			
			public const int graph_wrap = 2131231008;
			
			public const int group_divider = 2131231009;
			
			public const int grouping = 2131231010;
			
			public const int groups = 2131231011;
			
			public const int guideline = 2131231012;
			
			public const int header_appname = 2131231013;
			
			public const int header_title = 2131231014;
			
			public const int header_username = 2131231015;
			
			public const int hideable = 2131231016;
			
			public const int historyButton = 2131231017;
			
			public const int historyTable = 2131231018;
			
			public const int home = 2131231019;
			
			public const int homeAsUp = 2131231020;
			
			public const int honorRequest = 2131231021;
			
			public const int hybrid = 2131231022;
			
			public const int icon = 2131231023;
			
			public const int icon_group = 2131231024;
			
			public const int icon_only = 2131231025;
			
			public const int ifRoom = 2131231026;
			
			public const int ignore = 2131231027;
			
			public const int ignoreRequest = 2131231028;
			
			public const int image = 2131231029;
			
			public const int image1 = 2131231030;
			
			public const int image2 = 2131231031;
			
			public const int imageView1 = 2131231032;
			
			public const int img_faq_question_right = 2131231033;
			
			public const int info = 2131231034;
			
			public const int infoImage = 2131231035;
			
			public const int input_twoFactor = 2131231036;
			
			public const int insertHealthCard = 2131231037;
			
			public const int insertState = 2131231038;
			
			public const int InsertStateRow = 2131230733;
			
			public const int insuranceDataLabel = 2131231039;
			
			public const int insuranceList = 2131231040;
			
			public const int insuranceListView = 2131231041;
			
			public const int InsuranceProviderLabel = 2131230734;
			
			public const int InsuranceProviderText = 2131230735;
			
			public const int InsuranceProviderText2 = 2131230736;
			
			public const int InsuranceReimbursementLabel = 2131230737;
			
			public const int InsuranceReimbursementText = 2131230738;
			
			public const int InsuranceReimbursementText2 = 2131230739;
			
			public const int InsuranceReimbursementText3 = 2131230740;
			
			public const int InsuranceReimbursementText4 = 2131230741;
			
			public const int InsurantIdLabel = 2131230742;
			
			public const int InsurantIdText = 2131230743;
			
			public const int invisible = 2131231042;
			
			public const int inward = 2131231043;
			
			public const int italic = 2131231044;
			
			public const int itemDetailContainer = 2131231045;
			
			public const int item_touch_helper_previous_elevation = 2131231046;
			
			public const int iv_labContact = 2131231047;
			
			public const int iv_results = 2131231048;
			
			public const int jumpToEnd = 2131231049;
			
			public const int jumpToStart = 2131231050;
			
			public const int labeled = 2131231057;
			
			public const int labelGroup = 2131231056;
			
			public const int laboratory_click_indicator = 2131231058;
			
			public const int labProgress = 2131231051;
			
			public const int lab_contactl = 2131231053;
			
			public const int lab_contact_info_line_view = 2131231052;
			
			public const int lab_info_line_view = 2131231054;
			
			public const int lab_info_scroll = 2131231055;
			
			public const int largeLabel = 2131231059;
			
			public const int layout = 2131231060;
			
			public const int left = 2131231061;
			
			public const int leftImage = 2131231062;
			
			public const int leftToRight = 2131231063;
			
			public const int light = 2131231064;
			
			public const int line1 = 2131231065;
			
			public const int line3 = 2131231066;
			
			public const int linear = 2131231067;
			
			public const int linearLayout1 = 2131231068;
			
			public const int linearLayout2 = 2131231069;
			
			public const int linearLayout3 = 2131231070;
			
			public const int linearLayout4 = 2131231071;
			
			public const int linearLayout5 = 2131231072;
			
			public const int linearLayout6 = 2131231073;
			
			public const int linearLayout7 = 2131231074;
			
			public const int linearLayoutNew = 2131231075;
			
			public const int linearLayoutOrders = 2131231076;
			
			public const int linearLayoutPatho = 2131231077;
			
			public const int linearLayoutUrgent = 2131231078;
			
			public const int linearLayout_progressBar = 2131231079;
			
			public const int listClickIndicator = 2131231080;
			
			public const int listCumResults = 2131231081;
			
			public const int listLabs = 2131231082;
			
			public const int listMode = 2131231083;
			
			public const int listPats = 2131231084;
			
			public const int list_item = 2131231085;
			
			public const int llDiagnosis = 2131231086;
			
			public const int llRightData = 2131231087;
			
			public const int llTrendData = 2131231088;
			
			public const int llTrendGraph = 2131231089;
			
			public const int ll_about = 2131231092;
			
			public const int ll_analytComment = 2131231093;
			
			public const int ll_analytName = 2131231094;
			
			public const int ll_AnalytReferenceRange = 2131231090;
			
			public const int ll_AnalytValue = 2131231091;
			
			public const int ll_change_password = 2131231095;
			
			public const int ll_cp_buttons = 2131231096;
			
			public const int ll_diagnosis = 2131231097;
			
			public const int ll_faq = 2131231098;
			
			public const int ll_generalSettings = 2131231099;
			
			public const int ll_header_nav = 2131231100;
			
			public const int ll_patient = 2131231101;
			
			public const int ll_process = 2131231102;
			
			public const int ll_reset_password = 2131231103;
			
			public const int ll_results = 2131231104;
			
			public const int ll_results2 = 2131231105;
			
			public const int ll_settings = 2131231106;
			
			public const int ll_touch_id = 2131231107;
			
			public const int loginHeader = 2131231108;
			
			public const int loginView = 2131231109;
			
			public const int masked = 2131231110;
			
			public const int material_clock_display = 2131231113;
			
			public const int material_clock_face = 2131231114;
			
			public const int material_clock_hand = 2131231115;
			
			public const int material_clock_period_am_button = 2131231116;
			
			public const int material_clock_period_pm_button = 2131231117;
			
			public const int material_clock_period_toggle = 2131231118;
			
			public const int material_hour_text_input = 2131231119;
			
			public const int material_hour_tv = 2131231120;
			
			public const int material_label = 2131231121;
			
			public const int material_minute_text_input = 2131231122;
			
			public const int material_minute_tv = 2131231123;
			
			public const int material_textinput_timepicker = 2131231124;
			
			public const int material_timepicker_cancel_button = 2131231125;
			
			public const int material_timepicker_container = 2131231126;
			
			public const int material_timepicker_edit_text = 2131231127;
			
			public const int material_timepicker_mode_button = 2131231128;
			
			public const int material_timepicker_ok_button = 2131231129;
			
			public const int material_timepicker_view = 2131231130;
			
			public const int material_value_index = 2131231131;
			
			public const int matName = 2131231111;
			
			public const int matShort = 2131231112;
			
			public const int media_actions = 2131231132;
			
			public const int media_controller_compat_view_tag = 2131231133;
			
			public const int menu_about = 2131231134;
			
			public const int menu_elv = 2131231135;
			
			public const int menu_faq = 2131231136;
			
			public const int menu_laboratory = 2131231137;
			
			public const int menu_logout = 2131231138;
			
			public const int menu_news = 2131231139;
			
			public const int menu_orders_all = 2131231140;
			
			public const int menu_orders_archive = 2131231141;
			
			public const int menu_orders_month = 2131231142;
			
			public const int menu_orders_today = 2131231143;
			
			public const int menu_orders_week = 2131231144;
			
			public const int menu_patients_all = 2131231145;
			
			public const int menu_settings = 2131231146;
			
			public const int message = 2131231147;
			
			public const int messageText = 2131231148;
			
			public const int META = 2131230744;
			
			public const int middle = 2131231149;
			
			public const int mini = 2131231150;
			
			public const int month_grid = 2131231151;
			
			public const int month_navigation_bar = 2131231152;
			
			public const int month_navigation_fragment_toggle = 2131231153;
			
			public const int month_navigation_next = 2131231154;
			
			public const int month_navigation_previous = 2131231155;
			
			public const int month_title = 2131231156;
			
			public const int motion_base = 2131231157;
			
			public const int mtrl_anchor_parent = 2131231158;
			
			public const int mtrl_calendar_days_of_week = 2131231160;
			
			public const int mtrl_calendar_day_selector_frame = 2131231159;
			
			public const int mtrl_calendar_frame = 2131231161;
			
			public const int mtrl_calendar_main_pane = 2131231162;
			
			public const int mtrl_calendar_months = 2131231163;
			
			public const int mtrl_calendar_selection_frame = 2131231164;
			
			public const int mtrl_calendar_text_input_frame = 2131231165;
			
			public const int mtrl_calendar_year_selector_frame = 2131231166;
			
			public const int mtrl_card_checked_layer_id = 2131231167;
			
			public const int mtrl_child_content_container = 2131231168;
			
			public const int mtrl_internal_children_alpha_tag = 2131231169;
			
			public const int mtrl_motion_snapshot_view = 2131231170;
			
			public const int mtrl_picker_fullscreen = 2131231171;
			
			public const int mtrl_picker_header = 2131231172;
			
			public const int mtrl_picker_header_selection_text = 2131231173;
			
			public const int mtrl_picker_header_title_and_selection = 2131231174;
			
			public const int mtrl_picker_header_toggle = 2131231175;
			
			public const int mtrl_picker_text_input_date = 2131231176;
			
			public const int mtrl_picker_text_input_range_end = 2131231177;
			
			public const int mtrl_picker_text_input_range_start = 2131231178;
			
			public const int mtrl_picker_title_text = 2131231179;
			
			public const int mtrl_view_tag_bottom_padding = 2131231180;
			
			public const int multiply = 2131231181;
			
			public const int myTitle = 2131231182;
			
			public const int nameText = 2131231183;
			
			public const int navigation_header_container = 2131231185;
			
			public const int nav_view = 2131231184;
			
			public const int never = 2131231186;
			
			public const int newBidDocumentList = 2131231187;
			
			public const int newDashProgress = 2131231188;
			
			public const int newElvProgress = 2131231189;
			
			public const int newsContent = 2131231191;
			
			public const int newsContentProgress = 2131231192;
			
			public const int newsCreater = 2131231193;
			
			public const int newsDate = 2131231194;
			
			public const int newsProgress = 2131231195;
			
			public const int newsTable = 2131231196;
			
			public const int newsTitle = 2131231197;
			
			public const int new_data_click_indicator = 2131231190;
			
			public const int none = 2131231201;
			
			public const int noNews = 2131231198;
			
			public const int noRequests = 2131231199;
			
			public const int normal = 2131231202;
			
			public const int noScroll = 2131231200;
			
			public const int notification_background = 2131231203;
			
			public const int notification_main_column = 2131231204;
			
			public const int notification_main_column_container = 2131231205;
			
			public const int nowRowSelected = 2131231206;
			
			public const int NO_DEBUG = 2131230745;
			
			public const int off = 2131231207;
			
			public const int on = 2131231208;
			
			public const int openPdfButton = 2131231209;
			
			public const int outline = 2131231210;
			
			public const int outward = 2131231211;
			
			public const int packed = 2131231212;
			
			public const int parallax = 2131231213;
			
			public const int parent = 2131231214;
			
			public const int parentPanel = 2131231215;
			
			public const int parentRelative = 2131231216;
			
			public const int parent_matrix = 2131231217;
			
			public const int password_toggle = 2131231218;
			
			public const int path = 2131231220;
			
			public const int pathRelative = 2131231221;
			
			public const int patientData = 2131231222;
			
			public const int patientName = 2131231223;
			
			public const int patient_info_line_view = 2131231224;
			
			public const int patsProgress = 2131231225;
			
			public const int patsSideBar = 2131231226;
			
			public const int patsTxtSearch = 2131231227;
			
			public const int pat_info_ctl = 2131231219;
			
			public const int pb_load_data = 2131231228;
			
			public const int pb_load_faq = 2131231229;
			
			public const int pb_wait_for_order = 2131231230;
			
			public const int peekHeight = 2131231231;
			
			public const int percent = 2131231232;
			
			public const int personalDataLabel = 2131231233;
			
			public const int personalList = 2131231234;
			
			public const int personalListView = 2131231235;
			
			public const int phoneText = 2131231236;
			
			public const int pin = 2131231237;
			
			public const int position = 2131231238;
			
			public const int PostaladdressLabel = 2131230746;
			
			public const int PostaladdressText = 2131230747;
			
			public const int PostaladdressText2 = 2131230748;
			
			public const int postLayout = 2131231239;
			
			public const int progBar1 = 2131231240;
			
			public const int progressBarLoadTrendData = 2131231241;
			
			public const int progressBar_loadContatcs = 2131231242;
			
			public const int progressBar_orders = 2131231243;
			
			public const int progress_circular = 2131231244;
			
			public const int progress_horizontal = 2131231245;
			
			public const int radio = 2131231246;
			
			public const int ratio = 2131231247;
			
			public const int rectangles = 2131231248;
			
			public const int relativeLayout1 = 2131231249;
			
			public const int relativeLayout2 = 2131231250;
			
			public const int relativeLayout3 = 2131231251;
			
			public const int reverseSawtooth = 2131231252;
			
			public const int right = 2131231253;
			
			public const int rightToLeft = 2131231254;
			
			public const int right_icon = 2131231255;
			
			public const int right_side = 2131231256;
			
			public const int rl_change_password = 2131231257;
			
			public const int rl_cp_title = 2131231258;
			
			public const int rl_faq_question = 2131231259;
			
			public const int rl_generalSettings_showRefGraph = 2131231260;
			
			public const int rl_push_confirmable_result = 2131231261;
			
			public const int rl_push_highPatho_result = 2131231262;
			
			public const int rl_push_news = 2131231263;
			
			public const int rl_push_normal_result = 2131231264;
			
			public const int rl_push_patho_result = 2131231265;
			
			public const int rl_push_urgent_result = 2131231266;
			
			public const int rl_touch_id = 2131231267;
			
			public const int rounded = 2131231268;
			
			public const int row1 = 2131231269;
			
			public const int row2 = 2131231270;
			
			public const int row3 = 2131231271;
			
			public const int row4 = 2131231272;
			
			public const int row5 = 2131231273;
			
			public const int row6 = 2131231274;
			
			public const int row7 = 2131231275;
			
			public const int row8 = 2131231276;
			
			public const int row_index_key = 2131231277;
			
			public const int satellite = 2131231278;
			
			public const int save_non_transition_alpha = 2131231279;
			
			public const int save_overlay_view = 2131231280;
			
			public const int sawtooth = 2131231281;
			
			public const int scale = 2131231282;
			
			public const int screen = 2131231283;
			
			public const int scroll = 2131231284;
			
			public const int scrollable = 2131231289;
			
			public const int scrollIndicatorDown = 2131231285;
			
			public const int scrollIndicatorUp = 2131231286;
			
			public const int scrollView = 2131231287;
			
			public const int scrollView1 = 2131231288;
			
			public const int searchFilterLine = 2131231290;
			
			public const int search_badge = 2131231291;
			
			public const int search_bar = 2131231292;
			
			public const int search_button = 2131231293;
			
			public const int search_close_btn = 2131231294;
			
			public const int search_edit_frame = 2131231295;
			
			public const int search_go_btn = 2131231296;
			
			public const int search_mag_icon = 2131231297;
			
			public const int search_plate = 2131231298;
			
			public const int search_src_text = 2131231299;
			
			public const int search_voice_btn = 2131231300;
			
			public const int sectionImage = 2131231301;
			
			public const int section_flag = 2131231302;
			
			public const int section_flag1 = 2131231303;
			
			public const int section_flag2 = 2131231304;
			
			public const int selected = 2131231306;
			
			public const int selection_type = 2131231307;
			
			public const int select_dialog_listview = 2131231305;
			
			public const int SHIFT = 2131230749;
			
			public const int shortcut = 2131231308;
			
			public const int showCustom = 2131231309;
			
			public const int showHome = 2131231310;
			
			public const int showTitle = 2131231311;
			
			public const int SHOW_ALL = 2131230750;
			
			public const int SHOW_PATH = 2131230751;
			
			public const int SHOW_PROGRESS = 2131230752;
			
			public const int simpleSpinnerTextView = 2131231312;
			
			public const int sin = 2131231313;
			
			public const int skipCollapsed = 2131231314;
			
			public const int slide = 2131231315;
			
			public const int smallLabel = 2131231316;
			
			public const int snackbar_action = 2131231317;
			
			public const int snackbar_text = 2131231318;
			
			public const int snap = 2131231319;
			
			public const int snapMargins = 2131231320;
			
			public const int spacer = 2131231321;
			
			public const int special_effects_controller_view_tag = 2131231322;
			
			public const int spline = 2131231323;
			
			public const int split_action_bar = 2131231324;
			
			public const int spread = 2131231325;
			
			public const int spread_inside = 2131231326;
			
			public const int square = 2131231327;
			
			public const int src_atop = 2131231328;
			
			public const int src_in = 2131231329;
			
			public const int src_over = 2131231330;
			
			public const int standard = 2131231331;
			
			public const int start = 2131231332;
			
			public const int startHorizontal = 2131231333;
			
			public const int startToEnd = 2131231334;
			
			public const int startVertical = 2131231335;
			
			public const int staticLayout = 2131231336;
			
			public const int staticPostLayout = 2131231337;
			
			public const int status_bar_latest_event_content = 2131231338;
			
			public const int stop = 2131231339;
			
			public const int StreetaddressLabel = 2131230754;
			
			public const int StreetaddressText = 2131230755;
			
			public const int streetaddressText2 = 2131231340;
			
			public const int stretch = 2131231341;
			
			public const int submenuarrow = 2131231342;
			
			public const int submit_area = 2131231343;
			
			public const int sv_faq = 2131231344;
			
			public const int switch_showRefGraph = 2131231345;
			
			public const int switch_trusted = 2131231346;
			
			public const int SYM = 2131230753;
			
			public const int tableLayout1 = 2131231348;
			
			public const int tableLayout2 = 2131231349;
			
			public const int tableRow1 = 2131231350;
			
			public const int tableRow2 = 2131231351;
			
			public const int table_archiv = 2131231352;
			
			public const int table_comment = 2131231353;
			
			public const int table_cumresult = 2131231354;
			
			public const int table_diagnosis = 2131231355;
			
			public const int table_document = 2131231356;
			
			public const int table_laboratory = 2131231357;
			
			public const int table_material = 2131231358;
			
			public const int table_orders = 2131231359;
			
			public const int table_patient = 2131231360;
			
			public const int table_result = 2131231361;
			
			public const int tabMode = 2131231347;
			
			public const int tag_accessibility_actions = 2131231362;
			
			public const int tag_accessibility_clickable_spans = 2131231363;
			
			public const int tag_accessibility_heading = 2131231364;
			
			public const int tag_accessibility_pane_title = 2131231365;
			
			public const int tag_screen_reader_focusable = 2131231366;
			
			public const int tag_transition_group = 2131231367;
			
			public const int tag_unhandled_key_event_manager = 2131231368;
			
			public const int tag_unhandled_key_listeners = 2131231369;
			
			public const int tb_change_password = 2131231370;
			
			public const int tb_confirmable_result = 2131231371;
			
			public const int tb_confirmation_result = 2131231372;
			
			public const int tb_highPatho_result = 2131231373;
			
			public const int tb_news = 2131231374;
			
			public const int tb_normal_result = 2131231375;
			
			public const int tb_patho_result = 2131231376;
			
			public const int tb_touch_id = 2131231377;
			
			public const int tb_urgent_result = 2131231378;
			
			public const int terrain = 2131231379;
			
			public const int test_checkbox_android_button_tint = 2131231380;
			
			public const int test_checkbox_app_button_tint = 2131231381;
			
			public const int test_radiobutton_android_button_tint = 2131231382;
			
			public const int test_radiobutton_app_button_tint = 2131231383;
			
			public const int text = 2131231384;
			
			public const int text2 = 2131231385;
			
			public const int textEnd = 2131231386;
			
			public const int textImage = 2131231387;
			
			public const int textinput_counter = 2131231415;
			
			public const int textinput_error = 2131231416;
			
			public const int textinput_helper_text = 2131231417;
			
			public const int textinput_placeholder = 2131231418;
			
			public const int textinput_prefix_text = 2131231419;
			
			public const int textinput_suffix_text = 2131231420;
			
			public const int textMaterial = 2131231388;
			
			public const int textMethod = 2131231389;
			
			public const int textOnFlag = 2131231390;
			
			public const int textRanges = 2131231391;
			
			public const int textRow = 2131231392;
			
			public const int textRowDetail = 2131231393;
			
			public const int textSection = 2131231394;
			
			public const int textSpacerNoButtons = 2131231395;
			
			public const int textSpacerNoTitle = 2131231396;
			
			public const int textStart = 2131231397;
			
			public const int textTest = 2131231398;
			
			public const int textTop = 2131231399;
			
			public const int textView1 = 2131231400;
			
			public const int textView10 = 2131231401;
			
			public const int textView2 = 2131231402;
			
			public const int textView3 = 2131231403;
			
			public const int textView4 = 2131231404;
			
			public const int textView5 = 2131231405;
			
			public const int textView6 = 2131231406;
			
			public const int textView7 = 2131231407;
			
			public const int textView8 = 2131231408;
			
			public const int textView9 = 2131231409;
			
			public const int text_input_end_icon = 2131231410;
			
			public const int text_input_error_icon = 2131231411;
			
			public const int text_input_start_icon = 2131231412;
			
			public const int text_title = 2131231413;
			
			public const int text_value = 2131231414;
			
			public const int time = 2131231421;
			
			public const int title = 2131231422;
			
			public const int titleDividerNoCustom = 2131231423;
			
			public const int title_template = 2131231424;
			
			public const int toggle = 2131231425;
			
			public const int top = 2131231426;
			
			public const int topPanel = 2131231427;
			
			public const int TOP_END = 2131230756;
			
			public const int TOP_START = 2131230757;
			
			public const int touchIdButton = 2131231428;
			
			public const int touch_outside = 2131231429;
			
			public const int transitionToEnd = 2131231430;
			
			public const int transitionToStart = 2131231431;
			
			public const int transition_current_scene = 2131231432;
			
			public const int transition_layout_save = 2131231433;
			
			public const int transition_position = 2131231434;
			
			public const int transition_scene_layoutid_cache = 2131231435;
			
			public const int transition_transform = 2131231436;
			
			public const int triangle = 2131231437;
			
			public const int tv1 = 2131231438;
			
			public const int tv2 = 2131231439;
			
			public const int tv3 = 2131231440;
			
			public const int tv4 = 2131231441;
			
			public const int tvDeliveryData = 2131231442;
			
			public const int tvDeliveryLabel = 2131231443;
			
			public const int tvHeader = 2131231444;
			
			public const int tvLeftData = 2131231445;
			
			public const int tvLeftLabel = 2131231446;
			
			public const int tvOrderData = 2131231447;
			
			public const int tvOrderLabel = 2131231448;
			
			public const int tvReportData = 2131231449;
			
			public const int tvReportLabel = 2131231450;
			
			public const int tvRightData = 2131231451;
			
			public const int tvRightHeader = 2131231452;
			
			public const int tvRightLabel = 2131231453;
			
			public const int tvSectionText = 2131231454;
			
			public const int tvText = 2131231455;
			
			public const int tv_about_data = 2131231457;
			
			public const int tv_accreq_header1 = 2131231458;
			
			public const int tv_counter_fav = 2131231459;
			
			public const int tv_counter_new = 2131231460;
			
			public const int tv_counter_orders = 2131231461;
			
			public const int tv_counter_patho = 2131231462;
			
			public const int tv_counter_urgent = 2131231463;
			
			public const int tv_cp_new_password = 2131231464;
			
			public const int tv_cp_new_password_rep = 2131231465;
			
			public const int tv_cp_old_password = 2131231466;
			
			public const int tv_DataPrivacyLink = 2131231456;
			
			public const int tv_data_barcode = 2131231467;
			
			public const int tv_data_entry = 2131231468;
			
			public const int tv_data_order = 2131231469;
			
			public const int tv_data_result = 2131231470;
			
			public const int tv_faq_answer = 2131231471;
			
			public const int tv_faq_question = 2131231472;
			
			public const int tv_fav_icon = 2131231473;
			
			public const int tv_header = 2131231474;
			
			public const int tv_hint_no_contacts = 2131231475;
			
			public const int tv_lab = 2131231476;
			
			public const int tv_labContact_Name = 2131231477;
			
			public const int tv_labContact_phone = 2131231478;
			
			public const int tv_labContact_position = 2131231479;
			
			public const int tv_label_entry = 2131231494;
			
			public const int tv_label_new = 2131231495;
			
			public const int tv_label_order = 2131231496;
			
			public const int tv_label_order_fav = 2131231497;
			
			public const int tv_label_patho = 2131231498;
			
			public const int tv_label_result = 2131231499;
			
			public const int tv_label_urgent = 2131231500;
			
			public const int tv_fenlaNexDataPrivacy = 2131231480;
			
			public const int tv_labInfo01 = 2131231481;
			
			public const int tv_labInfo02 = 2131231482;
			
			public const int tv_labInfo03 = 2131231483;
			
			public const int tv_labInfo04 = 2131231484;
			
			public const int tv_labInfo05 = 2131231485;
			
			public const int tv_labInfo06 = 2131231486;
			
			public const int tv_labInfo07 = 2131231487;
			
			public const int tv_labInfo08 = 2131231488;
			
			public const int tv_labInfo09 = 2131231489;
			
			public const int tv_labInfo10 = 2131231490;
			
			public const int tv_labInfo11 = 2131231491;
			
			public const int tv_labInfo12 = 2131231492;
			
			public const int tv_lab_name = 2131231493;
			
			public const int tv_login_header = 2131231501;
			
			public const int tv_login_info = 2131231502;
			
			public const int tv_patAddName = 2131231503;
			
			public const int tv_patAddNameLabel = 2131231504;
			
			public const int tv_patAddress1 = 2131231505;
			
			public const int tv_patAddress2 = 2131231506;
			
			public const int tv_patAddressLabel = 2131231507;
			
			public const int tv_patDateOfBirth = 2131231508;
			
			public const int tv_patDateOfBirthLabel = 2131231509;
			
			public const int tv_patFirstName = 2131231510;
			
			public const int tv_patFirstNameLabel = 2131231511;
			
			public const int tv_patGender = 2131231512;
			
			public const int tv_patGenderLabel = 2131231513;
			
			public const int tv_patLastName = 2131231514;
			
			public const int tv_patLastNameLabel = 2131231515;
			
			public const int tv_patPatientLabel = 2131231516;
			
			public const int tv_patPostbox1 = 2131231517;
			
			public const int tv_patPostbox2 = 2131231518;
			
			public const int tv_patPostboxLabel = 2131231519;
			
			public const int tv_patPreWord = 2131231520;
			
			public const int tv_patPreWordLabel = 2131231521;
			
			public const int tv_patSenderLabel = 2131231522;
			
			public const int tv_patSenderName = 2131231523;
			
			public const int tv_patTitle = 2131231524;
			
			public const int tv_patTitleLabel = 2131231525;
			
			public const int tv_results = 2131231526;
			
			public const int tv_resultsTitle = 2131231527;
			
			public const int tv_trustedDescription = 2131231528;
			
			public const int TypeOfResultView = 2131230758;
			
			public const int @unchecked = 2131231529;
			
			public const int uniform = 2131231530;
			
			public const int unlabeled = 2131231531;
			
			public const int up = 2131231532;
			
			public const int useLogo = 2131231533;
			
			public const int UserName = 2131230759;
			
			public const int viewFlipperIntro = 2131231534;
			
			public const int viewSmallTrendGraph = 2131231535;
			
			public const int view_offset_helper = 2131231536;
			
			public const int view_tree_lifecycle_owner = 2131231537;
			
			public const int view_tree_saved_state_registry_owner = 2131231538;
			
			public const int view_tree_view_model_store_owner = 2131231539;
			
			public const int visible = 2131231540;
			
			public const int visible_removing_fragment_view_tag = 2131231541;
			
			public const int webview = 2131231542;
			
			public const int wide = 2131231543;
			
			public const int withinBounds = 2131231545;
			
			public const int withText = 2131231544;
			
			public const int wrap = 2131231546;
			
			public const int wrap_content = 2131231547;
			
			public const int zero_corner_chip = 2131231548;
		}
		
		public partial class Id {
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			// aapt resource value: 0x7f090000
			public const int abc_config_activityDefaultDur = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int abc_config_activityShortDur = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int app_bar_elevation_anim_duration = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int bottom_sheet_slide_duration = 2131296259;
			
			// aapt resource value: 0x7f090004
			public const int cancel_button_image_alpha = 2131296260;
			
			// aapt resource value: 0x7f090005
			public const int config_tooltipAnimTime = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int design_snackbar_text_max_lines = 2131296262;
			
			// aapt resource value: 0x7f090007
			public const int design_tab_indicator_anim_duration_ms = 2131296263;
			
			// aapt resource value: 0x7f090008
			public const int google_play_services_version = 2131296264;
			
			// aapt resource value: 0x7f090009
			public const int hide_password_duration = 2131296265;
			
			// aapt resource value: 0x7f09000a
			public const int mtrl_badge_max_character_count = 2131296266;
			
			// aapt resource value: 0x7f09000b
			public const int mtrl_btn_anim_delay_ms = 2131296267;
			
			// aapt resource value: 0x7f09000c
			public const int mtrl_btn_anim_duration_ms = 2131296268;
			
			// aapt resource value: 0x7f09000d
			public const int mtrl_calendar_header_orientation = 2131296269;
			
			// aapt resource value: 0x7f09000e
			public const int mtrl_calendar_selection_text_lines = 2131296270;
			
			// aapt resource value: 0x7f09000f
			public const int mtrl_calendar_year_selector_span = 2131296271;
			
			// aapt resource value: 0x7f090010
			public const int mtrl_card_anim_delay_ms = 2131296272;
			
			// aapt resource value: 0x7f090011
			public const int mtrl_card_anim_duration_ms = 2131296273;
			
			// aapt resource value: 0x7f090012
			public const int mtrl_chip_anim_duration = 2131296274;
			
			// aapt resource value: 0x7f090013
			public const int mtrl_tab_indicator_anim_duration_ms = 2131296275;
			
			// aapt resource value: 0x7f090014
			public const int show_password_duration = 2131296276;
			
			// aapt resource value: 0x7f090015
			public const int status_bar_notification_info_maxnum = 2131296277;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Interpolator {
			// aapt resource value: 0x7f0a0000
			public const int btn_checkbox_checked_mtrl_animation_interpolator_0 = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int btn_checkbox_checked_mtrl_animation_interpolator_1 = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_0 = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_1 = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int btn_radio_to_off_mtrl_animation_interpolator_0 = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int btn_radio_to_on_mtrl_animation_interpolator_0 = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int fast_out_slow_in = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int mtrl_fast_out_linear_in = 2131361799;
			
			// aapt resource value: 0x7f0a0008
			public const int mtrl_fast_out_slow_in = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public const int mtrl_linear = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public const int mtrl_linear_out_slow_in = 2131361802;
			
			static Interpolator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator() {
			}
		}
		
		public class Layout {
			// aapt resource value: 0x7f0b0000
			public const int abc_action_bar_title_item = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int abc_action_bar_up_container = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int abc_action_menu_item_layout = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int abc_action_menu_layout = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int abc_action_mode_bar = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int abc_action_mode_close_item_material = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int abc_activity_chooser_view = 2131427334;
			
			// aapt resource value: 0x7f0b0007
			public const int abc_activity_chooser_view_list_item = 2131427335;
			
			// aapt resource value: 0x7f0b0008
			public const int abc_alert_dialog_button_bar_material = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public const int abc_alert_dialog_material = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public const int abc_alert_dialog_title_material = 2131427338;
			
			// aapt resource value: 0x7f0b000b
			public const int abc_cascading_menu_item_layout = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public const int abc_dialog_title_material = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int abc_expanded_menu_layout = 2131427341;
			
			// aapt resource value: 0x7f0b000e
			public const int abc_list_menu_item_checkbox = 2131427342;
			
			// aapt resource value: 0x7f0b000f
			public const int abc_list_menu_item_icon = 2131427343;
			
			// aapt resource value: 0x7f0b0010
			public const int abc_list_menu_item_layout = 2131427344;
			
			// aapt resource value: 0x7f0b0011
			public const int abc_list_menu_item_radio = 2131427345;
			
			// aapt resource value: 0x7f0b0012
			public const int abc_popup_menu_header_item_layout = 2131427346;
			
			// aapt resource value: 0x7f0b0013
			public const int abc_popup_menu_item_layout = 2131427347;
			
			// aapt resource value: 0x7f0b0014
			public const int abc_screen_content_include = 2131427348;
			
			// aapt resource value: 0x7f0b0015
			public const int abc_screen_simple = 2131427349;
			
			// aapt resource value: 0x7f0b0016
			public const int abc_screen_simple_overlay_action_mode = 2131427350;
			
			// aapt resource value: 0x7f0b0017
			public const int abc_screen_toolbar = 2131427351;
			
			// aapt resource value: 0x7f0b0018
			public const int abc_search_dropdown_item_icons_2line = 2131427352;
			
			// aapt resource value: 0x7f0b0019
			public const int abc_search_view = 2131427353;
			
			// aapt resource value: 0x7f0b001a
			public const int abc_select_dialog_material = 2131427354;
			
			// aapt resource value: 0x7f0b001b
			public const int abc_tooltip = 2131427355;
			
			// aapt resource value: 0x7f0b001c
			public const int about = 2131427356;
			
			// aapt resource value: 0x7f0b001d
			public const int about_row = 2131427357;
			
			// aapt resource value: 0x7f0b001e
			public const int activity_webview = 2131427358;
			
			// aapt resource value: 0x7f0b001f
			public const int AnalytView = 2131427359;
			
			// aapt resource value: 0x7f0b0020
			public const int AppIdKeyDemoLayout = 2131427360;
			
			// aapt resource value: 0x7f0b0021
			public const int AppIdKeyInsuranceData = 2131427361;
			
			// aapt resource value: 0x7f0b0022
			public const int AppIdKeyPersonalData = 2131427362;
			
			// aapt resource value: 0x7f0b0023
			public const int archive = 2131427363;
			
			// aapt resource value: 0x7f0b0024
			public const int BidDocumentContentLayout = 2131427364;
			
			// aapt resource value: 0x7f0b0025
			public const int BidDocumentLayout = 2131427365;
			
			// aapt resource value: 0x7f0b0026
			public const int browser_actions_context_menu_page = 2131427366;
			
			// aapt resource value: 0x7f0b0027
			public const int browser_actions_context_menu_row = 2131427367;
			
			// aapt resource value: 0x7f0b0028
			public const int change_password = 2131427368;
			
			// aapt resource value: 0x7f0b0029
			public const int comment_row = 2131427369;
			
			// aapt resource value: 0x7f0b002a
			public const int ContainerActivity = 2131427370;
			
			// aapt resource value: 0x7f0b002c
			public const int CumulativeResultFragment = 2131427372;
			
			// aapt resource value: 0x7f0b002d
			public const int CumulativeResultSection_row = 2131427373;
			
			// aapt resource value: 0x7f0b002e
			public const int CumulativeResultTable_row = 2131427374;
			
			// aapt resource value: 0x7f0b002b
			public const int cum_result_row = 2131427371;
			
			// aapt resource value: 0x7f0b002f
			public const int custom_dialog = 2131427375;
			
			// aapt resource value: 0x7f0b0030
			public const int Dashboard = 2131427376;
			
			// aapt resource value: 0x7f0b0033
			public const int DataRow = 2131427379;
			
			// aapt resource value: 0x7f0b0031
			public const int data_row = 2131427377;
			
			// aapt resource value: 0x7f0b0032
			public const int data_row_2 = 2131427378;
			
			// aapt resource value: 0x7f0b0034
			public const int design_bottom_navigation_item = 2131427380;
			
			// aapt resource value: 0x7f0b0035
			public const int design_bottom_sheet_dialog = 2131427381;
			
			// aapt resource value: 0x7f0b0036
			public const int design_layout_snackbar = 2131427382;
			
			// aapt resource value: 0x7f0b0037
			public const int design_layout_snackbar_include = 2131427383;
			
			// aapt resource value: 0x7f0b0038
			public const int design_layout_tab_icon = 2131427384;
			
			// aapt resource value: 0x7f0b0039
			public const int design_layout_tab_text = 2131427385;
			
			// aapt resource value: 0x7f0b003a
			public const int design_menu_item_action_area = 2131427386;
			
			// aapt resource value: 0x7f0b003b
			public const int design_navigation_item = 2131427387;
			
			// aapt resource value: 0x7f0b003c
			public const int design_navigation_item_header = 2131427388;
			
			// aapt resource value: 0x7f0b003d
			public const int design_navigation_item_separator = 2131427389;
			
			// aapt resource value: 0x7f0b003e
			public const int design_navigation_item_subheader = 2131427390;
			
			// aapt resource value: 0x7f0b003f
			public const int design_navigation_menu = 2131427391;
			
			// aapt resource value: 0x7f0b0040
			public const int design_navigation_menu_item = 2131427392;
			
			// aapt resource value: 0x7f0b0041
			public const int design_text_input_end_icon = 2131427393;
			
			// aapt resource value: 0x7f0b0042
			public const int design_text_input_start_icon = 2131427394;
			
			// aapt resource value: 0x7f0b0043
			public const int diagnosis_row = 2131427395;
			
			// aapt resource value: 0x7f0b0044
			public const int dialogLoad = 2131427396;
			
			// aapt resource value: 0x7f0b0045
			public const int DialogScanningForFingerPrint = 2131427397;
			
			// aapt resource value: 0x7f0b0047
			public const int DocumentView = 2131427399;
			
			// aapt resource value: 0x7f0b0046
			public const int document_row = 2131427398;
			
			// aapt resource value: 0x7f0b0048
			public const int faq = 2131427400;
			
			// aapt resource value: 0x7f0b0049
			public const int faq_question = 2131427401;
			
			// aapt resource value: 0x7f0b004a
			public const int FilterImageBadgeLayout = 2131427402;
			
			// aapt resource value: 0x7f0b004b
			public const int generalSettings = 2131427403;
			
			// aapt resource value: 0x7f0b004c
			public const int groupListItem1 = 2131427404;
			
			// aapt resource value: 0x7f0b004d
			public const int groupListItem2 = 2131427405;
			
			// aapt resource value: 0x7f0b004e
			public const int InsuranceDataTab = 2131427406;
			
			// aapt resource value: 0x7f0b0050
			public const int LabContact = 2131427408;
			
			// aapt resource value: 0x7f0b0051
			public const int LabContactInfo = 2131427409;
			
			// aapt resource value: 0x7f0b004f
			public const int lab_contact = 2131427407;
			
			// aapt resource value: 0x7f0b0052
			public const int laboratory = 2131427410;
			
			// aapt resource value: 0x7f0b0053
			public const int laboratory_info = 2131427411;
			
			// aapt resource value: 0x7f0b0054
			public const int laboratory_info_contacts_tab = 2131427412;
			
			// aapt resource value: 0x7f0b0055
			public const int laboratory_info_message_history = 2131427413;
			
			// aapt resource value: 0x7f0b0056
			public const int laboratory_info_message_tab = 2131427414;
			
			// aapt resource value: 0x7f0b0057
			public const int laboratory_info_tab = 2131427415;
			
			// aapt resource value: 0x7f0b0058
			public const int ListItemDataEntry = 2131427416;
			
			// aapt resource value: 0x7f0b0059
			public const int ListItemDataSection = 2131427417;
			
			// aapt resource value: 0x7f0b005a
			public const int Main = 2131427418;
			
			// aapt resource value: 0x7f0b005b
			public const int main_nav = 2131427419;
			
			// aapt resource value: 0x7f0b005c
			public const int material_chip_input_combo = 2131427420;
			
			// aapt resource value: 0x7f0b0061
			public const int material_clockface_textview = 2131427425;
			
			// aapt resource value: 0x7f0b0062
			public const int material_clockface_view = 2131427426;
			
			// aapt resource value: 0x7f0b005d
			public const int material_clock_display = 2131427421;
			
			// aapt resource value: 0x7f0b005e
			public const int material_clock_display_divider = 2131427422;
			
			// aapt resource value: 0x7f0b005f
			public const int material_clock_period_toggle = 2131427423;
			
			// aapt resource value: 0x7f0b0060
			public const int material_clock_period_toggle_land = 2131427424;
			
			// aapt resource value: 0x7f0b0063
			public const int material_radial_view_group = 2131427427;
			
			// aapt resource value: 0x7f0b0064
			public const int material_row = 2131427428;
			
			// aapt resource value: 0x7f0b0065
			public const int material_textinput_timepicker = 2131427429;
			
			// aapt resource value: 0x7f0b0066
			public const int material_time_chip = 2131427430;
			
			// aapt resource value: 0x7f0b0067
			public const int material_time_input = 2131427431;
			
			// aapt resource value: 0x7f0b0068
			public const int material_timepicker = 2131427432;
			
			// aapt resource value: 0x7f0b0069
			public const int material_timepicker_dialog = 2131427433;
			
			// aapt resource value: 0x7f0b006a
			public const int material_timepicker_textinput_display = 2131427434;
			
			// aapt resource value: 0x7f0b006b
			public const int messageDataRow = 2131427435;
			
			// aapt resource value: 0x7f0b006c
			public const int mtrl_alert_dialog = 2131427436;
			
			// aapt resource value: 0x7f0b006d
			public const int mtrl_alert_dialog_actions = 2131427437;
			
			// aapt resource value: 0x7f0b006e
			public const int mtrl_alert_dialog_title = 2131427438;
			
			// aapt resource value: 0x7f0b006f
			public const int mtrl_alert_select_dialog_item = 2131427439;
			
			// aapt resource value: 0x7f0b0070
			public const int mtrl_alert_select_dialog_multichoice = 2131427440;
			
			// aapt resource value: 0x7f0b0071
			public const int mtrl_alert_select_dialog_singlechoice = 2131427441;
			
			// aapt resource value: 0x7f0b0072
			public const int mtrl_calendar_day = 2131427442;
			
			// aapt resource value: 0x7f0b0073
			public const int mtrl_calendar_day_of_week = 2131427443;
			
			// aapt resource value: 0x7f0b0074
			public const int mtrl_calendar_days_of_week = 2131427444;
			
			// aapt resource value: 0x7f0b0075
			public const int mtrl_calendar_horizontal = 2131427445;
			
			// aapt resource value: 0x7f0b0076
			public const int mtrl_calendar_month = 2131427446;
			
			// aapt resource value: 0x7f0b0077
			public const int mtrl_calendar_month_labeled = 2131427447;
			
			// aapt resource value: 0x7f0b0078
			public const int mtrl_calendar_month_navigation = 2131427448;
			
			// aapt resource value: 0x7f0b0079
			public const int mtrl_calendar_months = 2131427449;
			
			// aapt resource value: 0x7f0b007a
			public const int mtrl_calendar_vertical = 2131427450;
			
			// aapt resource value: 0x7f0b007b
			public const int mtrl_calendar_year = 2131427451;
			
			// aapt resource value: 0x7f0b007c
			public const int mtrl_layout_snackbar = 2131427452;
			
			// aapt resource value: 0x7f0b007d
			public const int mtrl_layout_snackbar_include = 2131427453;
			
			// aapt resource value: 0x7f0b007e
			public const int mtrl_picker_actions = 2131427454;
			
			// aapt resource value: 0x7f0b007f
			public const int mtrl_picker_dialog = 2131427455;
			
			// aapt resource value: 0x7f0b0080
			public const int mtrl_picker_fullscreen = 2131427456;
			
			// aapt resource value: 0x7f0b0081
			public const int mtrl_picker_header_dialog = 2131427457;
			
			// aapt resource value: 0x7f0b0082
			public const int mtrl_picker_header_fullscreen = 2131427458;
			
			// aapt resource value: 0x7f0b0083
			public const int mtrl_picker_header_selection_text = 2131427459;
			
			// aapt resource value: 0x7f0b0084
			public const int mtrl_picker_header_title_text = 2131427460;
			
			// aapt resource value: 0x7f0b0085
			public const int mtrl_picker_header_toggle = 2131427461;
			
			// aapt resource value: 0x7f0b0086
			public const int mtrl_picker_text_input_date = 2131427462;
			
			// aapt resource value: 0x7f0b0087
			public const int mtrl_picker_text_input_date_range = 2131427463;
			
			// aapt resource value: 0x7f0b0088
			public const int nav_header = 2131427464;
			
			// aapt resource value: 0x7f0b0089
			public const int new_data_row = 2131427465;
			
			// aapt resource value: 0x7f0b008a
			public const int NewBidDocumentLayout = 2131427466;
			
			// aapt resource value: 0x7f0b008b
			public const int NewDashboardLayout = 2131427467;
			
			// aapt resource value: 0x7f0b008c
			public const int NewsContent = 2131427468;
			
			// aapt resource value: 0x7f0b008d
			public const int NewsLayout = 2131427469;
			
			// aapt resource value: 0x7f0b008e
			public const int notification_action = 2131427470;
			
			// aapt resource value: 0x7f0b008f
			public const int notification_action_tombstone = 2131427471;
			
			// aapt resource value: 0x7f0b0090
			public const int notification_media_action = 2131427472;
			
			// aapt resource value: 0x7f0b0091
			public const int notification_media_cancel_action = 2131427473;
			
			// aapt resource value: 0x7f0b0092
			public const int notification_template_big_media = 2131427474;
			
			// aapt resource value: 0x7f0b0093
			public const int notification_template_big_media_custom = 2131427475;
			
			// aapt resource value: 0x7f0b0094
			public const int notification_template_big_media_narrow = 2131427476;
			
			// aapt resource value: 0x7f0b0095
			public const int notification_template_big_media_narrow_custom = 2131427477;
			
			// aapt resource value: 0x7f0b0096
			public const int notification_template_custom_big = 2131427478;
			
			// aapt resource value: 0x7f0b0097
			public const int notification_template_icon_group = 2131427479;
			
			// aapt resource value: 0x7f0b0098
			public const int notification_template_lines_media = 2131427480;
			
			// aapt resource value: 0x7f0b0099
			public const int notification_template_media = 2131427481;
			
			// aapt resource value: 0x7f0b009a
			public const int notification_template_media_custom = 2131427482;
			
			// aapt resource value: 0x7f0b009b
			public const int notification_template_part_chronometer = 2131427483;
			
			// aapt resource value: 0x7f0b009c
			public const int notification_template_part_time = 2131427484;
			
			// aapt resource value: 0x7f0b009d
			public const int patient_info_tab = 2131427485;
			
			// aapt resource value: 0x7f0b009e
			public const int patient_row = 2131427486;
			
			// aapt resource value: 0x7f0b009f
			public const int PatientInfo = 2131427487;
			
			// aapt resource value: 0x7f0b00a0
			public const int Patients = 2131427488;
			
			// aapt resource value: 0x7f0b00a1
			public const int PersonalDataTab = 2131427489;
			
			// aapt resource value: 0x7f0b00a2
			public const int PopupWindow = 2131427490;
			
			// aapt resource value: 0x7f0b00a3
			public const int ProcessView = 2131427491;
			
			// aapt resource value: 0x7f0b00a4
			public const int pw_default_loading_view = 2131427492;
			
			// aapt resource value: 0x7f0b00a5
			public const int resetPassword = 2131427493;
			
			// aapt resource value: 0x7f0b00a6
			public const int ResultDetailView = 2131427494;
			
			// aapt resource value: 0x7f0b00a7
			public const int section = 2131427495;
			
			// aapt resource value: 0x7f0b00a8
			public const int sectionWithPicture = 2131427496;
			
			// aapt resource value: 0x7f0b00a9
			public const int select_dialog_item_material = 2131427497;
			
			// aapt resource value: 0x7f0b00aa
			public const int select_dialog_multichoice_material = 2131427498;
			
			// aapt resource value: 0x7f0b00ab
			public const int select_dialog_singlechoice_material = 2131427499;
			
			// aapt resource value: 0x7f0b00ac
			public const int settings = 2131427500;
			
			// aapt resource value: 0x7f0b00ad
			public const int show_result_row = 2131427501;
			
			// aapt resource value: 0x7f0b00ae
			public const int simpleListItem1 = 2131427502;
			
			// aapt resource value: 0x7f0b00af
			public const int SimpleSpinnerDropDownItem = 2131427503;
			
			// aapt resource value: 0x7f0b00b0
			public const int SimpleSpinnerItem = 2131427504;
			
			// aapt resource value: 0x7f0b00b1
			public const int SmallTrendGraph = 2131427505;
			
			// aapt resource value: 0x7f0b00b2
			public const int support_simple_spinner_dropdown_item = 2131427506;
			
			// aapt resource value: 0x7f0b00b3
			public const int test_action_chip = 2131427507;
			
			// aapt resource value: 0x7f0b00b4
			public const int test_chip_zero_corner_radius = 2131427508;
			
			// aapt resource value: 0x7f0b00b5
			public const int test_design_checkbox = 2131427509;
			
			// aapt resource value: 0x7f0b00b6
			public const int test_design_radiobutton = 2131427510;
			
			// aapt resource value: 0x7f0b00b7
			public const int test_reflow_chipgroup = 2131427511;
			
			// aapt resource value: 0x7f0b00b8
			public const int test_toolbar = 2131427512;
			
			// aapt resource value: 0x7f0b00b9
			public const int test_toolbar_custom_background = 2131427513;
			
			// aapt resource value: 0x7f0b00ba
			public const int test_toolbar_elevation = 2131427514;
			
			// aapt resource value: 0x7f0b00bb
			public const int test_toolbar_surface = 2131427515;
			
			// aapt resource value: 0x7f0b00bc
			public const int text_view_with_line_height_from_appearance = 2131427516;
			
			// aapt resource value: 0x7f0b00bd
			public const int text_view_with_line_height_from_layout = 2131427517;
			
			// aapt resource value: 0x7f0b00be
			public const int text_view_with_line_height_from_style = 2131427518;
			
			// aapt resource value: 0x7f0b00bf
			public const int text_view_with_theme_line_height = 2131427519;
			
			// aapt resource value: 0x7f0b00c0
			public const int text_view_without_line_height = 2131427520;
			
			// aapt resource value: 0x7f0b00c1
			public const int Titlebar = 2131427521;
			
			// aapt resource value: 0x7f0b00c2
			public const int touch_id = 2131427522;
			
			// aapt resource value: 0x7f0b00c3
			public const int TrendGraph = 2131427523;
			
			// aapt resource value: 0x7f0b00c4
			public const int TwoFactorView = 2131427524;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			// aapt resource value: 0x7f0c0000
			public const int action_menu = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int nav_menu = 2131492865;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class Plurals {
			// aapt resource value: 0x7f0d0000
			public const int mtrl_badge_content_description = 2131558400;
			
			static Plurals() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Plurals() {
			}
		}
		
		public class String
		{
			public const int abc_action_bar_home_description = 2131623991;
			
			public const int abc_action_bar_up_description = 2131623992;
			
			public const int abc_action_menu_overflow_description = 2131623993;
			
			public const int abc_action_mode_done = 2131623994;
			
			public const int abc_activity_chooser_view_see_all = 2131623995;
			
			public const int abc_activitychooserview_choose_application = 2131623996;
			
			public const int abc_capital_off = 2131623997;
			
			public const int abc_capital_on = 2131623998;
			
			public const int abc_menu_alt_shortcut_label = 2131623999;
			
			public const int abc_menu_ctrl_shortcut_label = 2131624000;
			
			public const int abc_menu_delete_shortcut_label = 2131624001;
			
			public const int abc_menu_enter_shortcut_label = 2131624002;
			
			public const int abc_menu_function_shortcut_label = 2131624003;
			
			public const int abc_menu_meta_shortcut_label = 2131624004;
			
			public const int abc_menu_shift_shortcut_label = 2131624005;
			
			public const int abc_menu_space_shortcut_label = 2131624006;
			
			public const int abc_menu_sym_shortcut_label = 2131624007;
			
			public const int abc_prepend_shortcut_label = 2131624008;
			
			public const int abc_search_hint = 2131624009;
			
			public const int abc_searchview_description_clear = 2131624010;
			
			public const int abc_searchview_description_query = 2131624011;
			
			public const int abc_searchview_description_search = 2131624012;
			
			public const int abc_searchview_description_submit = 2131624013;
			
			public const int abc_searchview_description_voice = 2131624014;
			
			public const int abc_shareactionprovider_share_with = 2131624015;
			
			public const int abc_shareactionprovider_share_with_application = 2131624016;
			
			public const int abc_toolbar_collapse_description = 2131624017;
			
			public const int about_activity_label = 2131624018;
			
			public const int access_request = 2131624019;
			
			public const int access_request2 = 2131624020;
			
			public const int account = 2131624021;
			
			public const int accreq_fail = 2131624022;
			
			public const int accreq_header1 = 2131624023;
			
			public const int accreq_header2 = 2131624024;
			
			public const int accreq_hint_DataPrivacy = 2131624025;
			
			public const int accreq_hint_mail = 2131624026;
			
			public const int accreq_hint_mail2 = 2131624027;
			
			public const int accreq_hint_name = 2131624028;
			
			public const int accreq_hint_phone = 2131624029;
			
			public const int accreq_hint_surname = 2131624030;
			
			public const int accreq_ph_mail = 2131624031;
			
			public const int accreq_ph_medicalOffice = 2131624032;
			
			public const int accreq_ph_name = 2131624033;
			
			public const int accreq_ph_phone = 2131624034;
			
			public const int accreq_ph_surname = 2131624035;
			
			public const int accreq_success = 2131624036;
			
			public const int addedFav = 2131624037;
			
			public const int additionalRequestIndicator = 2131624038;
			
			public const int additional_request = 2131624039;
			
			public const int addname = 2131624040;
			
			public const int address = 2131624041;
			
			public const int alert_change_webserive_text = 2131624042;
			
			public const int alert_change_webserive_title = 2131624043;
			
			public const int all = 2131624044;
			
			public const int analytInformation = 2131624045;
			
			public const int analytValue = 2131624046;
			
			public const int ApplicationName = 2131623936;
			
			public const int app_name = 2131624047;
			
			public const int appbar_scrolling_view_behavior = 2131624048;
			
			public const int archiv = 2131624049;
			
			public const int Archiv_Result_Question = 2131623937;
			
			public const int Archivbefund = 2131623938;
			
			public const int Archive_Result = 2131623939;
			
			public const int archiv_descr = 2131624051;
			
			public const int archiv_error = 2131624052;
			
			public const int archiv_result = 2131624053;
			
			public const int archivResultIndicator = 2131624050;
			
			public const int archiv_success = 2131624054;
			
			public const int assessment = 2131624055;
			
			public const int Attention = 2131623940;
			
			public const int attention = 2131624056;
			
			public const int authentication_failed_message = 2131624057;
			
			public const int barcode = 2131624058;
			
			public const int bmaterials = 2131624059;
			
			public const int bottom_sheet_behavior = 2131624060;
			
			public const int bottomsheet_action_expand_halfway = 2131624061;
			
			public const int bu_accreq = 2131624062;
			
			public const int call_lab = 2131624063;
			
			public const int call_name = 2131624064;
			
			public const int cancel = 2131624065;
			
			public const int Cancel = 2131623941;
			
			public const int changePassword = 2131624066;
			
			public const int ChangePassword = 2131623942;
			
			public const int ChangePasswordAccountInvalid = 2131623943;
			
			public const int ChangePasswordFail = 2131623944;
			
			public const int ChangePasswordNewPasswordInvalid = 2131623945;
			
			public const int ChangePasswordOldPasswordInvalid = 2131623946;
			
			public const int ChangePasswordSuccessful = 2131623947;
			
			public const int character_counter_content_description = 2131624067;
			
			public const int character_counter_overflowed_content_description = 2131624068;
			
			public const int character_counter_pattern = 2131624069;
			
			public const int chip_text = 2131624070;
			
			public const int clear_text_end_icon_content_description = 2131624071;
			
			public const int clinicalIndication = 2131624072;
			
			public const int comment = 2131624073;
			
			public const int common_google_play_services_enable_button = 2131624074;
			
			public const int common_google_play_services_enable_text = 2131624075;
			
			public const int common_google_play_services_enable_title = 2131624076;
			
			public const int common_google_play_services_install_button = 2131624077;
			
			public const int common_google_play_services_install_text = 2131624078;
			
			public const int common_google_play_services_install_title = 2131624079;
			
			public const int common_google_play_services_notification_channel_name = 2131624080;
			
			public const int common_google_play_services_notification_ticker = 2131624081;
			
			public const int common_google_play_services_unknown_issue = 2131624082;
			
			public const int common_google_play_services_unsupported_text = 2131624083;
			
			public const int common_google_play_services_update_button = 2131624084;
			
			public const int common_google_play_services_update_text = 2131624085;
			
			public const int common_google_play_services_update_title = 2131624086;
			
			public const int common_google_play_services_updating_text = 2131624087;
			
			public const int common_google_play_services_wear_update_text = 2131624088;
			
			public const int common_open_on_phone = 2131624089;
			
			public const int common_signin_button_text = 2131624090;
			
			public const int common_signin_button_text_long = 2131624091;
			
			public const int configure = 2131624092;
			
			public const int configure_change = 2131624093;
			
			public const int confirmableResult = 2131624094;
			
			public const int confirmableResult_expl = 2131624095;
			
			public const int ConfirmAdvancedPDFOptions = 2131623948;
			
			public const int connectionError = 2131624096;
			
			public const int contacts = 2131624097;
			
			public const int copy_toast_msg = 2131624098;
			
			public const int cum_result = 2131624099;
			
			public const int cum_result_desc = 2131624100;
			
			public const int cum_result_fth_test = 2131624101;
			
			public const int cum_result_fth_unit = 2131624102;
			
			public const int cum_result_fth_valueRange = 2131624103;
			
			public const int dataPrivacyMessage = 2131624104;
			
			public const int dataPrivacyMessageLink = 2131624105;
			
			public const int date = 2131624106;
			
			public const int dateOfBirth = 2131624107;
			
			public const int day = 2131624108;
			
			public const int days = 2131624109;
			
			public const int days_2 = 2131624110;
			
			public const int default_user = 2131624111;
			
			public const int default_web_client_id = 2131624112;
			
			public const int Delivery = 2131623949;
			
			public const int developer = 2131624113;
			
			public const int developer_data = 2131624114;
			
			public const int developerwebsite = 2131624115;
			
			public const int developerwebsite_data = 2131624116;
			
			public const int diagnosis = 2131624117;
			
			public const int doctorsPhone = 2131624118;
			
			public const int documents = 2131624119;
			
			public const int elv = 2131624120;
			
			public const int Email = 2131623950;
			
			public const int Endbefund = 2131623951;
			
			public const int enterMail = 2131624121;
			
			public const int enterUsername = 2131624122;
			
			public const int entry = 2131624123;
			
			public const int error = 2131624124;
			
			public const int error_icon_content_description = 2131624125;
			
			public const int examination = 2131624126;
			
			public const int expiredPassword = 2131624127;
			
			public const int exposed_dropdown_menu_content_description = 2131624128;
			
			public const int fa_icon_envelope = 2131624129;
			
			public const int fa_icon_file_pdf = 2131624130;
			
			public const int fa_icon_group = 2131624131;
			
			public const int fa_icon_hospital = 2131624132;
			
			public const int fa_icon_newspaper = 2131624133;
			
			public const int fa_icon_user_md = 2131624134;
			
			public const int fab_transformation_scrim_behavior = 2131624135;
			
			public const int fab_transformation_sheet_behavior = 2131624136;
			
			public const int Facharzt = 2131623952;
			
			public const int failedHistory = 2131624137;
			
			public const int failedToCreateDocument = 2131624138;
			
			public const int fallback_menu_item_copy_link = 2131624139;
			
			public const int fallback_menu_item_open_in_browser = 2131624140;
			
			public const int fallback_menu_item_share_link = 2131624141;
			
			public const int faq_activity_label = 2131624142;
			
			public const int faq_load_faild = 2131624143;
			
			public const int fav = 2131624144;
			
			public const int fax = 2131624145;
			
			public const int fcm_fallback_notification_channel_label = 2131624146;
			
			public const int fcm_sender_id = 2131624147;
			
			public const int fillTextFields = 2131624148;
			
			public const int final_result = 2131624150;
			
			public const int finalResultIndicator = 2131624149;
			
			public const int fingerprint_delete_error = 2131624151;
			
			public const int fingerprint_delete_success = 2131624152;
			
			public const int fingerprint_description = 2131624153;
			
			public const int fingerprint_error = 2131624154;
			
			public const int fingerprint_hint = 2131624155;
			
			public const int fingerprint_mismatch_user = 2131624156;
			
			public const int fingerprint_not_enrolled = 2131624157;
			
			public const int fingerprint_not_found = 2131624158;
			
			public const int fingerprint_permission_denied = 2131624159;
			
			public const int fingerprint_success = 2131624160;
			
			public const int fingerprint_success_save = 2131624161;
			
			public const int fingerprint_touch_activate = 2131624162;
			
			public const int fingerprint_unknown_user = 2131624163;
			
			public const int fingerprint_user_not_match = 2131624164;
			
			public const int firebase_database_url = 2131624165;
			
			public const int firstname = 2131624166;
			
			public const int ForgotPassword = 2131623953;
			
			public const int gcm_defaultSenderId = 2131624167;
			
			public const int gcm_fallback_notification_channel_label = 2131624168;
			
			public const int gender = 2131624169;
			
			public const int gender_female = 2131624170;
			
			public const int gender_male = 2131624171;
			
			public const int gender_unknown = 2131624172;
			
			public const int generalSettings_sectionTitle = 2131624173;
			
			public const int gi_icon_creditcard = 2131624174;
			
			public const int gi_icon_home = 2131624175;
			
			public const int gi_icon_list = 2131624176;
			
			public const int google_api_key = 2131624177;
			
			public const int google_app_id = 2131624178;
			
			public const int google_crash_reporting_api_key = 2131624179;
			
			public const int google_storage_bucket = 2131624180;
			
			public const int Hello = 2131623954;
			
			public const int hide_bottom_view_on_scroll_behavior = 2131624181;
			
			public const int highPathoResult = 2131624182;
			
			public const int highPathoResult_expl = 2131624183;
			
			public const int icon_content_description = 2131624184;
			
			public const int independent = 2131624185;
			
			public const int Information = 2131623955;
			
			public const int initialDays = 2131624186;
			
			public const int interim_result = 2131624188;
			
			public const int interimResultIndicator = 2131624187;
			
			public const int invalid_credentials = 2131624189;
			
			public const int item_view_role_description = 2131624190;
			
			public const int labGateDataPrivacyText = 2131624191;
			
			public const int labInfo = 2131624192;
			
			public const int lab_contact = 2131624193;
			
			public const int lab_contact_failed = 2131624194;
			
			public const int lab_contact_info_line_view = 2131624195;
			
			public const int laboratory = 2131624196;
			
			public const int Laboratory_Contact = 2131623956;
			
			public const int laboratorySection = 2131624197;
			
			public const int Laborgemeinschaft = 2131623957;
			
			public const int lastname = 2131624198;
			
			public const int Later = 2131623958;
			
			public const int load_fail = 2131624200;
			
			public const int loadTrendValueError = 2131624199;
			
			public const int login = 2131624201;
			
			public const int LoginID = 2131623959;
			
			public const int login_config = 2131624202;
			
			public const int login_fail = 2131624203;
			
			public const int login_header = 2131624204;
			
			public const int login_ph_password = 2131624205;
			
			public const int login_ph_user = 2131624206;
			
			public const int login_to = 2131624207;
			
			public const int logout_fail = 2131624208;
			
			public const int mail = 2131624209;
			
			public const int MarkDeviceAsTrusted = 2131623960;
			
			public const int Mark_Result = 2131623961;
			
			public const int material = 2131624210;
			
			public const int material_clock_display_divider = 2131624211;
			
			public const int material_clock_toggle_content_description = 2131624212;
			
			public const int material_hour_selection = 2131624213;
			
			public const int material_hour_suffix = 2131624214;
			
			public const int material_minute_selection = 2131624215;
			
			public const int material_minute_suffix = 2131624216;
			
			public const int material_slider_range_end = 2131624217;
			
			public const int material_slider_range_start = 2131624218;
			
			public const int material_timepicker_am = 2131624219;
			
			public const int material_timepicker_clock_mode_description = 2131624220;
			
			public const int material_timepicker_hour = 2131624221;
			
			public const int material_timepicker_minute = 2131624222;
			
			public const int material_timepicker_pm = 2131624223;
			
			public const int material_timepicker_select_time = 2131624224;
			
			public const int material_timepicker_text_input_mode_description = 2131624225;
			
			public const int materials = 2131624226;
			
			public const int men_entry_about = 2131624227;
			
			public const int men_entry_faq = 2131624228;
			
			public const int men_entry_logout = 2131624229;
			
			public const int men_entry_orders_all = 2131624230;
			
			public const int men_entry_orders_archive = 2131624231;
			
			public const int men_entry_orders_month = 2131624232;
			
			public const int men_entry_orders_today = 2131624233;
			
			public const int men_entry_orders_week = 2131624234;
			
			public const int men_entry_push_settings = 2131624235;
			
			public const int men_entry_settings = 2131624236;
			
			public const int men_group_appName = 2131624239;
			
			public const int men_group_Info = 2131624237;
			
			public const int men_group_Settings = 2131624238;
			
			public const int message = 2131624240;
			
			public const int messageHint = 2131624241;
			
			public const int messages = 2131624242;
			
			public const int methods = 2131624243;
			
			public const int Mikrobiologie = 2131623962;
			
			public const int missing_webservice_url = 2131624244;
			
			public const int months = 2131624245;
			
			public const int mtrl_badge_numberless_content_description = 2131624246;
			
			public const int mtrl_chip_close_icon_content_description = 2131624247;
			
			public const int mtrl_exceed_max_badge_number_content_description = 2131624248;
			
			public const int mtrl_exceed_max_badge_number_suffix = 2131624249;
			
			public const int mtrl_picker_a11y_next_month = 2131624250;
			
			public const int mtrl_picker_a11y_prev_month = 2131624251;
			
			public const int mtrl_picker_announce_current_selection = 2131624252;
			
			public const int mtrl_picker_cancel = 2131624253;
			
			public const int mtrl_picker_confirm = 2131624254;
			
			public const int mtrl_picker_date_header_selected = 2131624255;
			
			public const int mtrl_picker_date_header_title = 2131624256;
			
			public const int mtrl_picker_date_header_unselected = 2131624257;
			
			public const int mtrl_picker_day_of_week_column_header = 2131624258;
			
			public const int mtrl_picker_invalid_format = 2131624259;
			
			public const int mtrl_picker_invalid_format_example = 2131624260;
			
			public const int mtrl_picker_invalid_format_use = 2131624261;
			
			public const int mtrl_picker_invalid_range = 2131624262;
			
			public const int mtrl_picker_navigate_to_year_description = 2131624263;
			
			public const int mtrl_picker_out_of_range = 2131624264;
			
			public const int mtrl_picker_range_header_only_end_selected = 2131624265;
			
			public const int mtrl_picker_range_header_only_start_selected = 2131624266;
			
			public const int mtrl_picker_range_header_selected = 2131624267;
			
			public const int mtrl_picker_range_header_title = 2131624268;
			
			public const int mtrl_picker_range_header_unselected = 2131624269;
			
			public const int mtrl_picker_save = 2131624270;
			
			public const int mtrl_picker_text_input_date_hint = 2131624271;
			
			public const int mtrl_picker_text_input_date_range_end_hint = 2131624272;
			
			public const int mtrl_picker_text_input_date_range_start_hint = 2131624273;
			
			public const int mtrl_picker_text_input_day_abbr = 2131624274;
			
			public const int mtrl_picker_text_input_month_abbr = 2131624275;
			
			public const int mtrl_picker_text_input_year_abbr = 2131624276;
			
			public const int mtrl_picker_toggle_to_calendar_input_mode = 2131624277;
			
			public const int mtrl_picker_toggle_to_day_selection = 2131624278;
			
			public const int mtrl_picker_toggle_to_text_input_mode = 2131624279;
			
			public const int mtrl_picker_toggle_to_year_selection = 2131624280;
			
			public const int my_bid_label = 2131624281;
			
			public const int my_labgate = 2131624282;
			
			public const int my_laboratories = 2131624283;
			
			public const int my_laboratories_label = 2131624284;
			
			public const int my_laboratory = 2131624285;
			
			public const int my_patients = 2131624286;
			
			public const int my_profile = 2131624287;
			
			public const int my_results = 2131624288;
			
			public const int new_password = 2131624289;
			
			public const int new_password_rep = 2131624290;
			
			public const int new_text = 2131624291;
			
			public const int Nachforderung = 2131623963;
			
			public const int Name = 2131623964;
			
			public const int news = 2131624292;
			
			public const int newsExpl = 2131624293;
			
			public const int no = 2131624294;
			
			public const int No = 2131623965;
			
			public const int noApp = 2131624295;
			
			public const int noContactsAvailable = 2131624296;
			
			public const int noEntry = 2131624297;
			
			public const int noHistory = 2131624298;
			
			public const int noInternet = 2131624299;
			
			public const int noMaterial = 2131624300;
			
			public const int noNews = 2131624301;
			
			public const int noRowSelected = 2131624302;
			
			public const int noRowSelected2 = 2131624303;
			
			public const int noRowSelected3 = 2131624304;
			
			public const int noRowSelected4 = 2131624305;
			
			public const int noRowSelected5 = 2131624306;
			
			public const int no_Patients = 2131624307;
			
			public const int no_result = 2131624308;
			
			public const int nopatientselected = 2131624309;
			
			public const int NoResultHint = 2131623966;
			
			public const int normal = 2131624310;
			
			public const int normalRanges = 2131624311;
			
			public const int normalResult = 2131624312;
			
			public const int normalResult_expl = 2131624313;
			
			public const int notAvailable = 2131624314;
			
			public const int ok = 2131624315;
			
			public const int old_password = 2131624316;
			
			public const int open_url = 2131624317;
			
			public const int order = 2131624318;
			
			public const int Order = 2131623967;
			
			public const int order_dashboard = 2131624319;
			
			public const int order_detail_activity_label = 2131624320;
			
			public const int orders = 2131624321;
			
			public const int orders_load_fail = 2131624322;
			
			public const int others = 2131624323;
			
			public const int password_toggle_content_description = 2131624324;
			
			public const int patInfo = 2131624325;
			
			public const int path_password_eye = 2131624326;
			
			public const int path_password_eye_mask_strike_through = 2131624327;
			
			public const int path_password_eye_mask_visible = 2131624328;
			
			public const int path_password_strike_through = 2131624329;
			
			public const int patho = 2131624330;
			
			public const int pathoResult = 2131624331;
			
			public const int pathoResult_expl = 2131624332;
			
			public const int patho_push = 2131624333;
			
			public const int patient = 2131624334;
			
			public const int patient_data = 2131624335;
			
			public const int patients_all = 2131624336;
			
			public const int patients_all_title = 2131624337;
			
			public const int patients_new = 2131624338;
			
			public const int patients_new_title = 2131624339;
			
			public const int phone = 2131624340;
			
			public const int PleaseConfigureTwoFactorOnWebsite = 2131623968;
			
			public const int postbox = 2131624341;
			
			public const int preAnalytic = 2131624342;
			
			public const int pre_result = 2131624344;
			
			public const int preResultIndicator = 2131624343;
			
			public const int preword = 2131624345;
			
			public const int process = 2131624346;
			
			public const int project_id = 2131624347;
			
			public const int pushSettingsGetError = 2131624348;
			
			public const int pushSettingsSetError = 2131624349;
			
			public const int push_messages = 2131624350;
			
			public const int push_notification_otd = 2131624351;
			
			public const int push_notification_otd_expl = 2131624352;
			
			public const int read = 2131624353;
			
			public const int ReconfigurePushSettings = 2131623969;
			
			public const int removedFav = 2131624354;
			
			public const int Report = 2131623970;
			
			public const int request_access = 2131624355;
			
			public const int requiredQuantity = 2131624356;
			
			public const int ResetPasswordResponseAccountInvalid = 2131623971;
			
			public const int ResetPasswordResponseStatusEmailAddressInvalid = 2131623972;
			
			public const int ResetPasswordResponseStatusEmailCouldNotBeSent = 2131623973;
			
			public const int ResetPasswordResponseStatusSuccessful = 2131623974;
			
			public const int ResetPasswordResponseStatusUserEmailConfigurationNotFound = 2131623975;
			
			public const int result = 2131624357;
			
			public const int resultCounterCouldNotLoad = 2131624358;
			
			public const int resultdetails = 2131624359;
			
			public const int ResultForPatient = 2131623976;
			
			public const int results = 2131624360;
			
			public const int save = 2131624361;
			
			public const int scan_cancelled_by_user = 2131624362;
			
			public const int search = 2131624363;
			
			public const int searchPlaceHolder = 2131624364;
			
			public const int search_menu_title = 2131624365;
			
			public const int search_patient = 2131624366;
			
			public const int send = 2131624367;
			
			public const int send_error = 2131624368;
			
			public const int send_success = 2131624369;
			
			public const int sender = 2131624370;
			
			public const int SendMessageToLaborytory = 2131623977;
			
			public const int serviceLocation = 2131624371;
			
			public const int session_timeout = 2131624372;
			
			public const int settings = 2131624373;
			
			public const int ShowDaysInPast = 2131623978;
			
			public const int show_patient_results = 2131624376;
			
			public const int show_patient_resultsdetails = 2131624377;
			
			public const int showRefGraph_detail = 2131624374;
			
			public const int showRefGraph_title = 2131624375;
			
			public const int status_bar_notification_info_overflow = 2131624378;
			
			public const int tankingHint = 2131624379;
			
			public const int Teilbefund = 2131623979;
			
			public const int Test = 2131623980;
			
			public const int Tests = 2131623981;
			
			public const int title = 2131624380;
			
			public const int title_activity_webview = 2131624381;
			
			public const int ToSettings = 2131623982;
			
			public const int touchId = 2131624382;
			
			public const int transport = 2131624383;
			
			public const int TwoFactorDescription = 2131623983;
			
			public const int TwoFactorHeader = 2131623984;
			
			public const int Unit = 2131623985;
			
			public const int unknown = 2131624384;
			
			public const int urgent = 2131624385;
			
			public const int urgentResult = 2131624386;
			
			public const int urgentResult_expl = 2131624387;
			
			public const int urgent_and_patho = 2131624388;
			
			public const int valueRange = 2131624389;
			
			public const int valueRanges = 2131624390;
			
			public const int version = 2131624391;
			
			public const int VorläufigerBefund = 2131623986;
			
			public const int wait = 2131624392;
			
			public const int webPortal = 2131624393;
			
			public const int Website = 2131623987;
			
			public const int webserviceError = 2131624394;
			
			public const int webservice_url = 2131624395;
			
			public const int weeks = 2131624396;
			
			public const int welcome1_line1 = 2131624397;
			
			public const int welcome1_line2 = 2131624398;
			
			public const int welcome1_line3 = 2131624399;
			
			public const int welcome2_line1 = 2131624400;
			
			public const int welcome2_line2 = 2131624401;
			
			public const int welcome2_line3 = 2131624402;
			
			public const int welcome3_line1 = 2131624403;
			
			public const int welcome3_line2 = 2131624404;
			
			public const int welcome3_line3 = 2131624405;
			
			public const int WrongTwoFactorCode = 2131623988;
			
			public const int write_mail = 2131624406;
			
			public const int _Unknown = 2131623990;
			
			public const int Yes = 2131623989;
			
			public const int years = 2131624407;
			
			public const int yes = 2131624408;
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f0f0000
			public const int AppTheme = 2131689472;
			
			// aapt resource value: 0x7f0f0001
			public const int TextAppearance_AppCompat_Medium = 2131689473;
			
			// aapt resource value: 0x7f0f0002
			public const int TextAppearance_AppCompat_Small = 2131689474;
			
			// aapt resource value: 0x7f0f0003
			public const int Theme_Holo_Dialog_Alert = 2131689475;
			
			// aapt resource value: 0x7f0f0004
			public const int Theme_Splash = 2131689476;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
