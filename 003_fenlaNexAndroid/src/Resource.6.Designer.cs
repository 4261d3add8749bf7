#pragma warning disable 1591

namespace fenlaNex.Android {
	
	
	public partial class Resource {
		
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
	}
}
#pragma warning restore 1591
