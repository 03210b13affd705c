#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesignerAttribute("cz.evvilia.Evvilia.Resource", IsApplication=true)]

namespace cz.evvilia.Evvilia {
	
	
	/// <summary>Resource designer</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
		}
		
		public partial class Animation {
			
			// aapt resource value: 0x7f040000
			public const int abc_fade_in = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int abc_fade_out = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int abc_slide_in_bottom = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int abc_slide_in_top = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int abc_slide_out_bottom = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int abc_slide_out_top = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int fade_in = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int fade_out = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int scale_up = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int slide_in_bottom = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int slide_in_bottom_list = 2130968586;
			
			// aapt resource value: 0x7f040017
			public const int slide_in_down = 2130968599;
			
			// aapt resource value: 0x7f04000b
			public const int slide_in_from_bottom = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int slide_in_from_top = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int slide_in_left = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public const int slide_in_right = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public const int slide_in_top = 2130968591;
			
			// aapt resource value: 0x7f040018
			public const int slide_in_up = 2130968600;
			
			// aapt resource value: 0x7f040010
			public const int slide_out_bottom = 2130968592;
			
			// aapt resource value: 0x7f040019
			public const int slide_out_down = 2130968601;
			
			// aapt resource value: 0x7f040011
			public const int slide_out_left = 2130968593;
			
			// aapt resource value: 0x7f040012
			public const int slide_out_right = 2130968594;
			
			// aapt resource value: 0x7f040013
			public const int slide_out_to_bottom = 2130968595;
			
			// aapt resource value: 0x7f040014
			public const int slide_out_to_top = 2130968596;
			
			// aapt resource value: 0x7f040015
			public const int slide_out_top = 2130968597;
			
			// aapt resource value: 0x7f04001a
			public const int slide_out_up = 2130968602;
			
			// aapt resource value: 0x7f040016
			public const int task_list_item_anim = 2130968598;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public partial class Attribute {
			
			// aapt resource value: 0x7f01000b
			public const int actionBarDivider = 2130771979;
			
			// aapt resource value: 0x7f01000c
			public const int actionBarItemBackground = 2130771980;
			
			// aapt resource value: 0x7f01000a
			public const int actionBarSize = 2130771978;
			
			// aapt resource value: 0x7f010008
			public const int actionBarSplitStyle = 2130771976;
			
			// aapt resource value: 0x7f010007
			public const int actionBarStyle = 2130771975;
			
			// aapt resource value: 0x7f010004
			public const int actionBarTabBarStyle = 2130771972;
			
			// aapt resource value: 0x7f010003
			public const int actionBarTabStyle = 2130771971;
			
			// aapt resource value: 0x7f010005
			public const int actionBarTabTextStyle = 2130771973;
			
			// aapt resource value: 0x7f010009
			public const int actionBarWidgetTheme = 2130771977;
			
			// aapt resource value: 0x7f010012
			public const int actionButtonStyle = 2130771986;
			
			// aapt resource value: 0x7f010043
			public const int actionDropDownStyle = 2130772035;
			
			// aapt resource value: 0x7f01004a
			public const int actionLayout = 2130772042;
			
			// aapt resource value: 0x7f01000d
			public const int actionMenuTextAppearance = 2130771981;
			
			// aapt resource value: 0x7f01000e
			public const int actionMenuTextColor = 2130771982;
			
			// aapt resource value: 0x7f010038
			public const int actionModeBackground = 2130772024;
			
			// aapt resource value: 0x7f010037
			public const int actionModeCloseButtonStyle = 2130772023;
			
			// aapt resource value: 0x7f01003a
			public const int actionModeCloseDrawable = 2130772026;
			
			// aapt resource value: 0x7f01003c
			public const int actionModeCopyDrawable = 2130772028;
			
			// aapt resource value: 0x7f01003b
			public const int actionModeCutDrawable = 2130772027;
			
			// aapt resource value: 0x7f010040
			public const int actionModeFindDrawable = 2130772032;
			
			// aapt resource value: 0x7f01003d
			public const int actionModePasteDrawable = 2130772029;
			
			// aapt resource value: 0x7f010042
			public const int actionModePopupWindowStyle = 2130772034;
			
			// aapt resource value: 0x7f01003e
			public const int actionModeSelectAllDrawable = 2130772030;
			
			// aapt resource value: 0x7f01003f
			public const int actionModeShareDrawable = 2130772031;
			
			// aapt resource value: 0x7f010039
			public const int actionModeSplitBackground = 2130772025;
			
			// aapt resource value: 0x7f010036
			public const int actionModeStyle = 2130772022;
			
			// aapt resource value: 0x7f010041
			public const int actionModeWebSearchDrawable = 2130772033;
			
			// aapt resource value: 0x7f010006
			public const int actionOverflowButtonStyle = 2130771974;
			
			// aapt resource value: 0x7f01004c
			public const int actionProviderClass = 2130772044;
			
			// aapt resource value: 0x7f01004b
			public const int actionViewClass = 2130772043;
			
			// aapt resource value: 0x7f010068
			public const int activityChooserViewStyle = 2130772072;
			
			// aapt resource value: 0x7f01006a
			public const int adSize = 2130772074;
			
			// aapt resource value: 0x7f01006b
			public const int adUnitId = 2130772075;
			
			// aapt resource value: 0x7f01002b
			public const int background = 2130772011;
			
			// aapt resource value: 0x7f01002d
			public const int backgroundSplit = 2130772013;
			
			// aapt resource value: 0x7f01002c
			public const int backgroundStacked = 2130772012;
			
			// aapt resource value: 0x7f010014
			public const int buttonBarButtonStyle = 2130771988;
			
			// aapt resource value: 0x7f010013
			public const int buttonBarStyle = 2130771987;
			
			// aapt resource value: 0x7f01006d
			public const int cameraBearing = 2130772077;
			
			// aapt resource value: 0x7f01006e
			public const int cameraTargetLat = 2130772078;
			
			// aapt resource value: 0x7f01006f
			public const int cameraTargetLng = 2130772079;
			
			// aapt resource value: 0x7f010070
			public const int cameraTilt = 2130772080;
			
			// aapt resource value: 0x7f010071
			public const int cameraZoom = 2130772081;
			
			// aapt resource value: 0x7f010099
			public const int confirm_logout = 2130772121;
			
			// aapt resource value: 0x7f01002e
			public const int customNavigationLayout = 2130772014;
			
			// aapt resource value: 0x7f010050
			public const int disableChildrenWhenDisabled = 2130772048;
			
			// aapt resource value: 0x7f010024
			public const int displayOptions = 2130772004;
			
			// aapt resource value: 0x7f01002a
			public const int divider = 2130772010;
			
			// aapt resource value: 0x7f010017
			public const int dividerHorizontal = 2130771991;
			
			// aapt resource value: 0x7f010052
			public const int dividerPadding = 2130772050;
			
			// aapt resource value: 0x7f010016
			public const int dividerVertical = 2130771990;
			
			// aapt resource value: 0x7f010093
			public const int done_button_background = 2130772115;
			
			// aapt resource value: 0x7f010091
			public const int done_button_text = 2130772113;
			
			// aapt resource value: 0x7f01001d
			public const int dropDownListViewStyle = 2130771997;
			
			// aapt resource value: 0x7f010044
			public const int dropdownListPreferredItemHeight = 2130772036;
			
			// aapt resource value: 0x7f010067
			public const int expandActivityOverflowButtonDrawable = 2130772071;
			
			// aapt resource value: 0x7f01008e
			public const int extra_fields = 2130772110;
			
			// aapt resource value: 0x7f01009a
			public const int fetch_user_info = 2130772122;
			
			// aapt resource value: 0x7f010022
			public const int height = 2130772002;
			
			// aapt resource value: 0x7f01000f
			public const int homeAsUpIndicator = 2130771983;
			
			// aapt resource value: 0x7f01002f
			public const int homeLayout = 2130772015;
			
			// aapt resource value: 0x7f010028
			public const int icon = 2130772008;
			
			// aapt resource value: 0x7f010056
			public const int iconifiedByDefault = 2130772054;
			
			// aapt resource value: 0x7f010031
			public const int indeterminateProgressStyle = 2130772017;
			
			// aapt resource value: 0x7f010066
			public const int initialActivityCount = 2130772070;
			
			// aapt resource value: 0x7f010055
			public const int isLightTheme = 2130772053;
			
			// aapt resource value: 0x7f01009e
			public const int is_cropped = 2130772126;
			
			// aapt resource value: 0x7f010033
			public const int itemPadding = 2130772019;
			
			// aapt resource value: 0x7f010048
			public const int listChoiceBackgroundIndicator = 2130772040;
			
			// aapt resource value: 0x7f01001e
			public const int listPopupWindowStyle = 2130771998;
			
			// aapt resource value: 0x7f010018
			public const int listPreferredItemHeight = 2130771992;
			
			// aapt resource value: 0x7f01001a
			public const int listPreferredItemHeightLarge = 2130771994;
			
			// aapt resource value: 0x7f010019
			public const int listPreferredItemHeightSmall = 2130771993;
			
			// aapt resource value: 0x7f01001b
			public const int listPreferredItemPaddingLeft = 2130771995;
			
			// aapt resource value: 0x7f01001c
			public const int listPreferredItemPaddingRight = 2130771996;
			
			// aapt resource value: 0x7f01009b
			public const int login_text = 2130772123;
			
			// aapt resource value: 0x7f010029
			public const int logo = 2130772009;
			
			// aapt resource value: 0x7f01009c
			public const int logout_text = 2130772124;
			
			// aapt resource value: 0x7f01006c
			public const int mapType = 2130772076;
			
			// aapt resource value: 0x7f010094
			public const int multi_select = 2130772116;
			
			// aapt resource value: 0x7f010023
			public const int navigationMode = 2130772003;
			
			// aapt resource value: 0x7f010035
			public const int paddingEnd = 2130772021;
			
			// aapt resource value: 0x7f010034
			public const int paddingStart = 2130772020;
			
			// aapt resource value: 0x7f010047
			public const int panelMenuListTheme = 2130772039;
			
			// aapt resource value: 0x7f010046
			public const int panelMenuListWidth = 2130772038;
			
			// aapt resource value: 0x7f010045
			public const int popupMenuStyle = 2130772037;
			
			// aapt resource value: 0x7f01004f
			public const int popupPromptView = 2130772047;
			
			// aapt resource value: 0x7f01009d
			public const int preset_size = 2130772125;
			
			// aapt resource value: 0x7f010032
			public const int progressBarPadding = 2130772018;
			
			// aapt resource value: 0x7f010030
			public const int progressBarStyle = 2130772016;
			
			// aapt resource value: 0x7f01004d
			public const int prompt = 2130772045;
			
			// aapt resource value: 0x7f01008a
			public const int ptrAdapterViewBackground = 2130772106;
			
			// aapt resource value: 0x7f010086
			public const int ptrAnimationStyle = 2130772102;
			
			// aapt resource value: 0x7f010080
			public const int ptrDrawable = 2130772096;
			
			// aapt resource value: 0x7f01008c
			public const int ptrDrawableBottom = 2130772108;
			
			// aapt resource value: 0x7f010082
			public const int ptrDrawableEnd = 2130772098;
			
			// aapt resource value: 0x7f010081
			public const int ptrDrawableStart = 2130772097;
			
			// aapt resource value: 0x7f01008b
			public const int ptrDrawableTop = 2130772107;
			
			// aapt resource value: 0x7f01007b
			public const int ptrHeaderBackground = 2130772091;
			
			// aapt resource value: 0x7f01007d
			public const int ptrHeaderSubTextColor = 2130772093;
			
			// aapt resource value: 0x7f010084
			public const int ptrHeaderTextAppearance = 2130772100;
			
			// aapt resource value: 0x7f01007c
			public const int ptrHeaderTextColor = 2130772092;
			
			// aapt resource value: 0x7f010088
			public const int ptrListViewExtrasEnabled = 2130772104;
			
			// aapt resource value: 0x7f01007e
			public const int ptrMode = 2130772094;
			
			// aapt resource value: 0x7f010083
			public const int ptrOverScroll = 2130772099;
			
			// aapt resource value: 0x7f01007a
			public const int ptrRefreshableViewBackground = 2130772090;
			
			// aapt resource value: 0x7f010089
			public const int ptrRotateDrawableWhilePulling = 2130772105;
			
			// aapt resource value: 0x7f010087
			public const int ptrScrollingWhileRefreshingEnabled = 2130772103;
			
			// aapt resource value: 0x7f01007f
			public const int ptrShowIndicator = 2130772095;
			
			// aapt resource value: 0x7f010085
			public const int ptrSubHeaderTextAppearance = 2130772101;
			
			// aapt resource value: 0x7f010057
			public const int queryHint = 2130772055;
			
			// aapt resource value: 0x7f010095
			public const int radius_in_meters = 2130772117;
			
			// aapt resource value: 0x7f010096
			public const int results_limit = 2130772118;
			
			// aapt resource value: 0x7f010058
			public const int searchDropdownBackground = 2130772056;
			
			// aapt resource value: 0x7f010061
			public const int searchResultListItemHeight = 2130772065;
			
			// aapt resource value: 0x7f010065
			public const int searchViewAutoCompleteTextView = 2130772069;
			
			// aapt resource value: 0x7f010059
			public const int searchViewCloseIcon = 2130772057;
			
			// aapt resource value: 0x7f01005d
			public const int searchViewEditQuery = 2130772061;
			
			// aapt resource value: 0x7f01005e
			public const int searchViewEditQueryBackground = 2130772062;
			
			// aapt resource value: 0x7f01005a
			public const int searchViewGoIcon = 2130772058;
			
			// aapt resource value: 0x7f01005b
			public const int searchViewSearchIcon = 2130772059;
			
			// aapt resource value: 0x7f01005f
			public const int searchViewTextField = 2130772063;
			
			// aapt resource value: 0x7f010060
			public const int searchViewTextFieldRight = 2130772064;
			
			// aapt resource value: 0x7f01005c
			public const int searchViewVoiceIcon = 2130772060;
			
			// aapt resource value: 0x7f010097
			public const int search_text = 2130772119;
			
			// aapt resource value: 0x7f010015
			public const int selectableItemBackground = 2130771989;
			
			// aapt resource value: 0x7f010049
			public const int showAsAction = 2130772041;
			
			// aapt resource value: 0x7f010051
			public const int showDividers = 2130772049;
			
			// aapt resource value: 0x7f01008d
			public const int show_pictures = 2130772109;
			
			// aapt resource value: 0x7f010098
			public const int show_search_box = 2130772120;
			
			// aapt resource value: 0x7f01008f
			public const int show_title_bar = 2130772111;
			
			// aapt resource value: 0x7f010054
			public const int spinnerDropDownItemStyle = 2130772052;
			
			// aapt resource value: 0x7f01004e
			public const int spinnerMode = 2130772046;
			
			// aapt resource value: 0x7f010053
			public const int spinnerStyle = 2130772051;
			
			// aapt resource value: 0x7f010025
			public const int subtitle = 2130772005;
			
			// aapt resource value: 0x7f010027
			public const int subtitleTextStyle = 2130772007;
			
			// aapt resource value: 0x7f010069
			public const int textAllCaps = 2130772073;
			
			// aapt resource value: 0x7f010010
			public const int textAppearanceLargePopupMenu = 2130771984;
			
			// aapt resource value: 0x7f01001f
			public const int textAppearanceListItem = 2130771999;
			
			// aapt resource value: 0x7f010020
			public const int textAppearanceListItemSmall = 2130772000;
			
			// aapt resource value: 0x7f010063
			public const int textAppearanceSearchResultSubtitle = 2130772067;
			
			// aapt resource value: 0x7f010062
			public const int textAppearanceSearchResultTitle = 2130772066;
			
			// aapt resource value: 0x7f010011
			public const int textAppearanceSmallPopupMenu = 2130771985;
			
			// aapt resource value: 0x7f010064
			public const int textColorSearchUrl = 2130772068;
			
			// aapt resource value: 0x7f010021
			public const int title = 2130772001;
			
			// aapt resource value: 0x7f010026
			public const int titleTextStyle = 2130772006;
			
			// aapt resource value: 0x7f010092
			public const int title_bar_background = 2130772114;
			
			// aapt resource value: 0x7f010090
			public const int title_text = 2130772112;
			
			// aapt resource value: 0x7f010072
			public const int uiCompass = 2130772082;
			
			// aapt resource value: 0x7f010073
			public const int uiRotateGestures = 2130772083;
			
			// aapt resource value: 0x7f010074
			public const int uiScrollGestures = 2130772084;
			
			// aapt resource value: 0x7f010075
			public const int uiTiltGestures = 2130772085;
			
			// aapt resource value: 0x7f010076
			public const int uiZoomControls = 2130772086;
			
			// aapt resource value: 0x7f010077
			public const int uiZoomGestures = 2130772087;
			
			// aapt resource value: 0x7f010078
			public const int useViewLifecycle = 2130772088;
			
			// aapt resource value: 0x7f010000
			public const int windowActionBar = 2130771968;
			
			// aapt resource value: 0x7f010001
			public const int windowActionBarOverlay = 2130771969;
			
			// aapt resource value: 0x7f010002
			public const int windowSplitActionBar = 2130771970;
			
			// aapt resource value: 0x7f010079
			public const int zOrderOnTop = 2130772089;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public partial class Boolean {
			
			// aapt resource value: 0x7f070000
			public const int abc_action_bar_embed_tabs_pre_jb = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int abc_action_bar_expanded_action_views_exclusive = 2131165185;
			
			// aapt resource value: 0x7f070005
			public const int abc_config_actionMenuItemAllCaps = 2131165189;
			
			// aapt resource value: 0x7f070004
			public const int abc_config_allowActionMenuItemTextWithIcon = 2131165188;
			
			// aapt resource value: 0x7f070003
			public const int abc_config_showMenuShortcutsWhenKeyboardPresent = 2131165187;
			
			// aapt resource value: 0x7f070002
			public const int abc_split_action_bar_is_narrow = 2131165186;
			
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
		
		public partial class Color {
			
			// aapt resource value: 0x7f080021
			public const int abc_search_url_text_holo = 2131230753;
			
			// aapt resource value: 0x7f080000
			public const int abc_search_url_text_normal = 2131230720;
			
			// aapt resource value: 0x7f080002
			public const int abc_search_url_text_pressed = 2131230722;
			
			// aapt resource value: 0x7f080001
			public const int abc_search_url_text_selected = 2131230721;
			
			// aapt resource value: 0x7f080022
			public const int button_gray_selector = 2131230754;
			
			// aapt resource value: 0x7f08001e
			public const int button_text = 2131230750;
			
			// aapt resource value: 0x7f08000f
			public const int com_facebook_blue = 2131230735;
			
			// aapt resource value: 0x7f080013
			public const int com_facebook_loginview_text_color = 2131230739;
			
			// aapt resource value: 0x7f08000d
			public const int com_facebook_picker_search_bar_background = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int com_facebook_picker_search_bar_text = 2131230734;
			
			// aapt resource value: 0x7f080011
			public const int com_facebook_usersettingsfragment_connected_shadow_color = 2131230737;
			
			// aapt resource value: 0x7f080010
			public const int com_facebook_usersettingsfragment_connected_text_color = 2131230736;
			
			// aapt resource value: 0x7f080012
			public const int com_facebook_usersettingsfragment_not_connected_text_color = 2131230738;
			
			// aapt resource value: 0x7f08000c
			public const int common_action_bar_splitter = 2131230732;
			
			// aapt resource value: 0x7f080003
			public const int common_signin_btn_dark_text_default = 2131230723;
			
			// aapt resource value: 0x7f080005
			public const int common_signin_btn_dark_text_disabled = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int common_signin_btn_dark_text_focused = 2131230726;
			
			// aapt resource value: 0x7f080004
			public const int common_signin_btn_dark_text_pressed = 2131230724;
			
			// aapt resource value: 0x7f08000b
			public const int common_signin_btn_default_background = 2131230731;
			
			// aapt resource value: 0x7f080007
			public const int common_signin_btn_light_text_default = 2131230727;
			
			// aapt resource value: 0x7f080009
			public const int common_signin_btn_light_text_disabled = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int common_signin_btn_light_text_focused = 2131230730;
			
			// aapt resource value: 0x7f080008
			public const int common_signin_btn_light_text_pressed = 2131230728;
			
			// aapt resource value: 0x7f080023
			public const int common_signin_btn_text_dark = 2131230755;
			
			// aapt resource value: 0x7f080024
			public const int common_signin_btn_text_light = 2131230756;
			
			// aapt resource value: 0x7f080026
			public const int evvilia_green_alert_bar_text = 2131230758;
			
			// aapt resource value: 0x7f080027
			public const int evvilia_red = 2131230759;
			
			// aapt resource value: 0x7f080028
			public const int evvilia_time_bar_text = 2131230760;
			
			// aapt resource value: 0x7f080029
			public const int evvilia_top_bar_text = 2131230761;
			
			// aapt resource value: 0x7f080014
			public const int gray = 2131230740;
			
			// aapt resource value: 0x7f080016
			public const int green = 2131230742;
			
			// aapt resource value: 0x7f080017
			public const int green_a = 2131230743;
			
			// aapt resource value: 0x7f08002a
			public const int header_text = 2131230762;
			
			// aapt resource value: 0x7f08002b
			public const int light_gray_middle = 2131230763;
			
			// aapt resource value: 0x7f08002c
			public const int lightgrey = 2131230764;
			
			// aapt resource value: 0x7f08001c
			public const int menu_bg = 2131230748;
			
			// aapt resource value: 0x7f08001d
			public const int menu_text = 2131230749;
			
			// aapt resource value: 0x7f08002d
			public const int pink = 2131230765;
			
			// aapt resource value: 0x7f08001a
			public const int red = 2131230746;
			
			// aapt resource value: 0x7f08001b
			public const int red_a = 2131230747;
			
			// aapt resource value: 0x7f080015
			public const int separator = 2131230741;
			
			// aapt resource value: 0x7f08001f
			public const int text = 2131230751;
			
			// aapt resource value: 0x7f08002e
			public const int text_black = 2131230766;
			
			// aapt resource value: 0x7f08002f
			public const int text_holo_red_light = 2131230767;
			
			// aapt resource value: 0x7f080030
			public const int text_light_gray_middle = 2131230768;
			
			// aapt resource value: 0x7f080031
			public const int text_light_gray_sub = 2131230769;
			
			// aapt resource value: 0x7f080032
			public const int textblack = 2131230770;
			
			// aapt resource value: 0x7f080033
			public const int textgrey = 2131230771;
			
			// aapt resource value: 0x7f080020
			public const int transparent = 2131230752;
			
			// aapt resource value: 0x7f080025
			public const int user_level_selector = 2131230757;
			
			// aapt resource value: 0x7f080018
			public const int white = 2131230744;
			
			// aapt resource value: 0x7f080019
			public const int white_a = 2131230745;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public partial class Dimension {
			
			// aapt resource value: 0x7f090002
			public const int abc_action_bar_default_height = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int abc_action_bar_icon_vertical_padding = 2131296259;
			
			// aapt resource value: 0x7f090009
			public const int abc_action_bar_stacked_max_height = 2131296265;
			
			// aapt resource value: 0x7f090001
			public const int abc_action_bar_stacked_tab_max_width = 2131296257;
			
			// aapt resource value: 0x7f090007
			public const int abc_action_bar_subtitle_bottom_margin = 2131296263;
			
			// aapt resource value: 0x7f090005
			public const int abc_action_bar_subtitle_text_size = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int abc_action_bar_subtitle_top_margin = 2131296262;
			
			// aapt resource value: 0x7f090004
			public const int abc_action_bar_title_text_size = 2131296260;
			
			// aapt resource value: 0x7f090008
			public const int abc_action_button_min_width = 2131296264;
			
			// aapt resource value: 0x7f090000
			public const int abc_config_prefDialogWidth = 2131296256;
			
			// aapt resource value: 0x7f09000f
			public const int abc_dropdownitem_icon_width = 2131296271;
			
			// aapt resource value: 0x7f09000d
			public const int abc_dropdownitem_text_padding_left = 2131296269;
			
			// aapt resource value: 0x7f09000e
			public const int abc_dropdownitem_text_padding_right = 2131296270;
			
			// aapt resource value: 0x7f09000a
			public const int abc_panel_menu_list_width = 2131296266;
			
			// aapt resource value: 0x7f09000c
			public const int abc_search_view_preferred_width = 2131296268;
			
			// aapt resource value: 0x7f09000b
			public const int abc_search_view_text_min_width = 2131296267;
			
			// aapt resource value: 0x7f09001d
			public const int com_facebook_loginview_compound_drawable_padding = 2131296285;
			
			// aapt resource value: 0x7f09001c
			public const int com_facebook_loginview_padding_bottom = 2131296284;
			
			// aapt resource value: 0x7f090019
			public const int com_facebook_loginview_padding_left = 2131296281;
			
			// aapt resource value: 0x7f09001a
			public const int com_facebook_loginview_padding_right = 2131296282;
			
			// aapt resource value: 0x7f09001b
			public const int com_facebook_loginview_padding_top = 2131296283;
			
			// aapt resource value: 0x7f09001e
			public const int com_facebook_loginview_text_size = 2131296286;
			
			// aapt resource value: 0x7f090016
			public const int com_facebook_picker_divider_width = 2131296278;
			
			// aapt resource value: 0x7f090015
			public const int com_facebook_picker_place_image_size = 2131296277;
			
			// aapt resource value: 0x7f090021
			public const int com_facebook_profilepictureview_preset_size_large = 2131296289;
			
			// aapt resource value: 0x7f090020
			public const int com_facebook_profilepictureview_preset_size_normal = 2131296288;
			
			// aapt resource value: 0x7f09001f
			public const int com_facebook_profilepictureview_preset_size_small = 2131296287;
			
			// aapt resource value: 0x7f090022
			public const int com_facebook_tooltip_horizontal_padding = 2131296290;
			
			// aapt resource value: 0x7f090018
			public const int com_facebook_usersettingsfragment_profile_picture_height = 2131296280;
			
			// aapt resource value: 0x7f090017
			public const int com_facebook_usersettingsfragment_profile_picture_width = 2131296279;
			
			// aapt resource value: 0x7f090013
			public const int header_footer_left_right_padding = 2131296275;
			
			// aapt resource value: 0x7f090014
			public const int header_footer_top_bottom_padding = 2131296276;
			
			// aapt resource value: 0x7f090011
			public const int indicator_corner_radius = 2131296273;
			
			// aapt resource value: 0x7f090012
			public const int indicator_internal_padding = 2131296274;
			
			// aapt resource value: 0x7f090010
			public const int indicator_right_padding = 2131296272;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int abc_ab_bottom_solid_dark_holo = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int abc_ab_bottom_solid_light_holo = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int abc_ab_bottom_transparent_dark_holo = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int abc_ab_bottom_transparent_light_holo = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int abc_ab_share_pack_holo_dark = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int abc_ab_share_pack_holo_light = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int abc_ab_solid_dark_holo = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int abc_ab_solid_light_holo = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int abc_ab_stacked_solid_dark_holo = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int abc_ab_stacked_solid_light_holo = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int abc_ab_stacked_transparent_dark_holo = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int abc_ab_stacked_transparent_light_holo = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int abc_ab_transparent_dark_holo = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int abc_ab_transparent_light_holo = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int abc_cab_background_bottom_holo_dark = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int abc_cab_background_bottom_holo_light = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int abc_cab_background_top_holo_dark = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int abc_cab_background_top_holo_light = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int abc_ic_ab_back_holo_dark = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int abc_ic_ab_back_holo_light = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int abc_ic_cab_done_holo_dark = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int abc_ic_cab_done_holo_light = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int abc_ic_clear = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int abc_ic_clear_disabled = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int abc_ic_clear_holo_light = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int abc_ic_clear_normal = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int abc_ic_clear_search_api_disabled_holo_light = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int abc_ic_clear_search_api_holo_light = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int abc_ic_commit_search_api_holo_dark = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int abc_ic_commit_search_api_holo_light = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int abc_ic_go = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int abc_ic_go_search_api_holo_light = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int abc_ic_menu_moreoverflow_normal_holo_dark = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int abc_ic_menu_moreoverflow_normal_holo_light = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int abc_ic_menu_share_holo_dark = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int abc_ic_menu_share_holo_light = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int abc_ic_search = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int abc_ic_search_api_holo_light = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int abc_ic_voice_search = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int abc_ic_voice_search_api_holo_light = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int abc_item_background_holo_dark = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int abc_item_background_holo_light = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int abc_list_divider_holo_dark = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int abc_list_divider_holo_light = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int abc_list_focused_holo = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int abc_list_longpressed_holo = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int abc_list_pressed_holo_dark = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int abc_list_pressed_holo_light = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int abc_list_selector_background_transition_holo_dark = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int abc_list_selector_background_transition_holo_light = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int abc_list_selector_disabled_holo_dark = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int abc_list_selector_disabled_holo_light = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int abc_list_selector_holo_dark = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int abc_list_selector_holo_light = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int abc_menu_dropdown_panel_holo_dark = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int abc_menu_dropdown_panel_holo_light = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int abc_menu_hardkey_panel_holo_dark = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int abc_menu_hardkey_panel_holo_light = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int abc_search_dropdown_dark = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int abc_search_dropdown_light = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int abc_spinner_ab_default_holo_dark = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int abc_spinner_ab_default_holo_light = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int abc_spinner_ab_disabled_holo_dark = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int abc_spinner_ab_disabled_holo_light = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int abc_spinner_ab_focused_holo_dark = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int abc_spinner_ab_focused_holo_light = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int abc_spinner_ab_holo_dark = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int abc_spinner_ab_holo_light = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int abc_spinner_ab_pressed_holo_dark = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int abc_spinner_ab_pressed_holo_light = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int abc_tab_indicator_ab_holo = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int abc_tab_selected_focused_holo = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int abc_tab_selected_holo = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int abc_tab_selected_pressed_holo = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int abc_tab_unselected_pressed_holo = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int abc_textfield_search_default_holo_dark = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int abc_textfield_search_default_holo_light = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int abc_textfield_search_right_default_holo_dark = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int abc_textfield_search_right_default_holo_light = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int abc_textfield_search_right_selected_holo_dark = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int abc_textfield_search_right_selected_holo_light = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int abc_textfield_search_selected_holo_dark = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int abc_textfield_search_selected_holo_light = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int abc_textfield_searchview_holo_dark = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int abc_textfield_searchview_holo_light = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int abc_textfield_searchview_right_holo_dark = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int abc_textfield_searchview_right_holo_light = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int anim_loading = 2130837591;
			
			// aapt resource value: 0x7f020121
			public const int back_button_states = 2130837793;
			
			// aapt resource value: 0x7f020058
			public const int brokentrophy = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int button_add_comment_selector = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int button_back_a = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int button_back_na = 2130837595;
			
			// aapt resource value: 0x7f020122
			public const int button_back_right = 2130837794;
			
			// aapt resource value: 0x7f02005c
			public const int button_back_selector = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int button_clear_d = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int button_clear_na = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int button_comment_send_a = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int button_comment_send_na = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int button_edit_a = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int button_edit_na = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int button_edit_selector = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int button_finish_a = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int button_finish_na = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int button_finish_selector = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int button_login = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int button_menu_a = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int button_menu_na = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int button_menu_selector = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int button_more_d = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int button_more_menu = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int button_more_na = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int button_negative_bg_selector = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int button_new_selector = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int button_new_task_a = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int button_new_task_na = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int button_notification_a = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int button_notification_na = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int button_notification_none_a = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int button_notification_none_na = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int button_notification_none_selector = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int button_notification_selector = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int button_positive_bg_selector = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int button_reject_a = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int button_reject_all_a = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int button_reject_all_na = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int button_reject_all_selector = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int button_reject_na = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int button_reject_selector = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int button_save_a = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int button_save_na = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int button_save_selector = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int button_search_a = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int button_search_na = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int button_search_selector = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int button_sound_a = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int button_sound_na = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int button_vibrate_a = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int button_vibrate_na = 2130837640;
			
			// aapt resource value: 0x7f020123
			public const int circle_button_new_50 = 2130837795;
			
			// aapt resource value: 0x7f020124
			public const int circle_button_option_50 = 2130837796;
			
			// aapt resource value: 0x7f020125
			public const int circle_button_option_on_50 = 2130837797;
			
			// aapt resource value: 0x7f020089
			public const int com_facebook_button_blue = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int com_facebook_button_blue_focused = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int com_facebook_button_blue_normal = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int com_facebook_button_blue_pressed = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int com_facebook_button_check = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int com_facebook_button_check_off = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int com_facebook_button_check_on = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int com_facebook_button_grey_focused = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int com_facebook_button_grey_normal = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int com_facebook_button_grey_pressed = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int com_facebook_close = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int com_facebook_inverse_icon = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int com_facebook_list_divider = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int com_facebook_list_section_header_background = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int com_facebook_loginbutton_silver = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int com_facebook_logo = 2130837656;
			
			// aapt resource value: 0x7f020120
			public const int com_facebook_picker_default_separator_color = 2130837792;
			
			// aapt resource value: 0x7f020099
			public const int com_facebook_picker_item_background = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int com_facebook_picker_list_focused = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int com_facebook_picker_list_longpressed = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int com_facebook_picker_list_pressed = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int com_facebook_picker_list_selector = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int com_facebook_picker_list_selector_background_transition = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int com_facebook_picker_list_selector_disabled = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int com_facebook_picker_magnifier = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int com_facebook_picker_top_button = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int com_facebook_place_default_icon = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int com_facebook_profile_default_icon = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int com_facebook_profile_picture_blank_portrait = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int com_facebook_profile_picture_blank_square = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int com_facebook_tooltip_black_background = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int com_facebook_tooltip_black_bottomnub = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int com_facebook_tooltip_black_topnub = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int com_facebook_tooltip_black_xout = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int com_facebook_tooltip_blue_background = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int com_facebook_tooltip_blue_bottomnub = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int com_facebook_tooltip_blue_topnub = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int com_facebook_tooltip_blue_xout = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int com_facebook_top_background = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int com_facebook_top_button = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int com_facebook_usersettingsfragment_background_gradient = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int common_signin_btn_icon_dark = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public const int common_signin_btn_icon_disabled_dark = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public const int common_signin_btn_icon_disabled_focus_dark = 2130837683;
			
			// aapt resource value: 0x7f0200b4
			public const int common_signin_btn_icon_disabled_focus_light = 2130837684;
			
			// aapt resource value: 0x7f0200b5
			public const int common_signin_btn_icon_disabled_light = 2130837685;
			
			// aapt resource value: 0x7f0200b6
			public const int common_signin_btn_icon_focus_dark = 2130837686;
			
			// aapt resource value: 0x7f0200b7
			public const int common_signin_btn_icon_focus_light = 2130837687;
			
			// aapt resource value: 0x7f0200b8
			public const int common_signin_btn_icon_light = 2130837688;
			
			// aapt resource value: 0x7f0200b9
			public const int common_signin_btn_icon_normal_dark = 2130837689;
			
			// aapt resource value: 0x7f0200ba
			public const int common_signin_btn_icon_normal_light = 2130837690;
			
			// aapt resource value: 0x7f0200bb
			public const int common_signin_btn_icon_pressed_dark = 2130837691;
			
			// aapt resource value: 0x7f0200bc
			public const int common_signin_btn_icon_pressed_light = 2130837692;
			
			// aapt resource value: 0x7f0200bd
			public const int common_signin_btn_text_dark = 2130837693;
			
			// aapt resource value: 0x7f0200be
			public const int common_signin_btn_text_disabled_dark = 2130837694;
			
			// aapt resource value: 0x7f0200bf
			public const int common_signin_btn_text_disabled_focus_dark = 2130837695;
			
			// aapt resource value: 0x7f0200c0
			public const int common_signin_btn_text_disabled_focus_light = 2130837696;
			
			// aapt resource value: 0x7f0200c1
			public const int common_signin_btn_text_disabled_light = 2130837697;
			
			// aapt resource value: 0x7f0200c2
			public const int common_signin_btn_text_focus_dark = 2130837698;
			
			// aapt resource value: 0x7f0200c3
			public const int common_signin_btn_text_focus_light = 2130837699;
			
			// aapt resource value: 0x7f0200c4
			public const int common_signin_btn_text_light = 2130837700;
			
			// aapt resource value: 0x7f0200c5
			public const int common_signin_btn_text_normal_dark = 2130837701;
			
			// aapt resource value: 0x7f0200c6
			public const int common_signin_btn_text_normal_light = 2130837702;
			
			// aapt resource value: 0x7f0200c7
			public const int common_signin_btn_text_pressed_dark = 2130837703;
			
			// aapt resource value: 0x7f0200c8
			public const int common_signin_btn_text_pressed_light = 2130837704;
			
			// aapt resource value: 0x7f0200c9
			public const int default_ptr_flip = 2130837705;
			
			// aapt resource value: 0x7f0200ca
			public const int default_ptr_rotate = 2130837706;
			
			// aapt resource value: 0x7f0200cb
			public const int edit_text = 2130837707;
			
			// aapt resource value: 0x7f020126
			public const int empty_transparent_selector = 2130837798;
			
			// aapt resource value: 0x7f0200cc
			public const int evvilia = 2130837708;
			
			// aapt resource value: 0x7f0200cd
			public const int friends_a = 2130837709;
			
			// aapt resource value: 0x7f0200ce
			public const int friends_na = 2130837710;
			
			// aapt resource value: 0x7f020127
			public const int friends_notification_icon = 2130837799;
			
			// aapt resource value: 0x7f020128
			public const int green_plus = 2130837800;
			
			// aapt resource value: 0x7f0200cf
			public const int green_selector = 2130837711;
			
			// aapt resource value: 0x7f0200d0
			public const int help_1 = 2130837712;
			
			// aapt resource value: 0x7f0200d1
			public const int help_2 = 2130837713;
			
			// aapt resource value: 0x7f0200d2
			public const int help_3 = 2130837714;
			
			// aapt resource value: 0x7f0200d3
			public const int help_4 = 2130837715;
			
			// aapt resource value: 0x7f020129
			public const int help_date = 2130837801;
			
			// aapt resource value: 0x7f02012a
			public const int help_find = 2130837802;
			
			// aapt resource value: 0x7f02012b
			public const int help_location = 2130837803;
			
			// aapt resource value: 0x7f02012c
			public const int help_park = 2130837804;
			
			// aapt resource value: 0x7f02012d
			public const int ic_google_map = 2130837805;
			
			// aapt resource value: 0x7f02012e
			public const int ic_img_nophoto = 2130837806;
			
			// aapt resource value: 0x7f0200d4
			public const int ic_plusone_medium_off_client = 2130837716;
			
			// aapt resource value: 0x7f0200d5
			public const int ic_plusone_small_off_client = 2130837717;
			
			// aapt resource value: 0x7f0200d6
			public const int ic_plusone_standard_off_client = 2130837718;
			
			// aapt resource value: 0x7f0200d7
			public const int ic_plusone_tall_off_client = 2130837719;
			
			// aapt resource value: 0x7f02012f
			public const int ic_statusbar = 2130837807;
			
			// aapt resource value: 0x7f020130
			public const int ic_user_default = 2130837808;
			
			// aapt resource value: 0x7f0200d8
			public const int Icon = 2130837720;
			
			// aapt resource value: 0x7f0200d9
			public const int icon_add = 2130837721;
			
			// aapt resource value: 0x7f0200da
			public const int icon_add_na = 2130837722;
			
			// aapt resource value: 0x7f0200db
			public const int icon_alarm = 2130837723;
			
			// aapt resource value: 0x7f0200dc
			public const int icon_allfriends = 2130837724;
			
			// aapt resource value: 0x7f0200dd
			public const int icon_comment = 2130837725;
			
			// aapt resource value: 0x7f0200de
			public const int icon_date = 2130837726;
			
			// aapt resource value: 0x7f0200df
			public const int icon_friend = 2130837727;
			
			// aapt resource value: 0x7f0200e0
			public const int icon_location = 2130837728;
			
			// aapt resource value: 0x7f0200e1
			public const int icon_menu_friends = 2130837729;
			
			// aapt resource value: 0x7f0200e2
			public const int icon_menu_help = 2130837730;
			
			// aapt resource value: 0x7f0200e3
			public const int icon_menu_invite = 2130837731;
			
			// aapt resource value: 0x7f0200e4
			public const int icon_menu_myquests = 2130837732;
			
			// aapt resource value: 0x7f0200e5
			public const int icon_menu_notifications = 2130837733;
			
			// aapt resource value: 0x7f0200e6
			public const int icon_menu_profile = 2130837734;
			
			// aapt resource value: 0x7f0200e7
			public const int icon_menu_questsforall = 2130837735;
			
			// aapt resource value: 0x7f0200e8
			public const int icon_menu_sentquests = 2130837736;
			
			// aapt resource value: 0x7f0200e9
			public const int icon_menu_settings = 2130837737;
			
			// aapt resource value: 0x7f0200ea
			public const int icon_mic = 2130837738;
			
			// aapt resource value: 0x7f0200eb
			public const int icon_pending = 2130837739;
			
			// aapt resource value: 0x7f0200ec
			public const int icon_questforall = 2130837740;
			
			// aapt resource value: 0x7f0200ed
			public const int icon_receivers = 2130837741;
			
			// aapt resource value: 0x7f0200ee
			public const int icon_remove = 2130837742;
			
			// aapt resource value: 0x7f0200ef
			public const int icon_reward = 2130837743;
			
			// aapt resource value: 0x7f020131
			public const int icon_small = 2130837809;
			
			// aapt resource value: 0x7f0200f0
			public const int icon_status = 2130837744;
			
			// aapt resource value: 0x7f0200f1
			public const int indicator_arrow = 2130837745;
			
			// aapt resource value: 0x7f0200f2
			public const int indicator_bg_bottom = 2130837746;
			
			// aapt resource value: 0x7f0200f3
			public const int indicator_bg_top = 2130837747;
			
			// aapt resource value: 0x7f0200f4
			public const int list_highlight = 2130837748;
			
			// aapt resource value: 0x7f0200f5
			public const int list_selector = 2130837749;
			
			// aapt resource value: 0x7f020132
			public const int loading_anim = 2130837810;
			
			// aapt resource value: 0x7f020133
			public const int loading_animation = 2130837811;
			
			// aapt resource value: 0x7f0200f6
			public const int login = 2130837750;
			
			// aapt resource value: 0x7f0200f7
			public const int login_button = 2130837751;
			
			// aapt resource value: 0x7f0200f8
			public const int login_down = 2130837752;
			
			// aapt resource value: 0x7f0200f9
			public const int logo = 2130837753;
			
			// aapt resource value: 0x7f0200fa
			public const int logo_a = 2130837754;
			
			// aapt resource value: 0x7f0200fb
			public const int logo_na = 2130837755;
			
			// aapt resource value: 0x7f0200fc
			public const int logo_selector = 2130837756;
			
			// aapt resource value: 0x7f0200fd
			public const int logout = 2130837757;
			
			// aapt resource value: 0x7f0200fe
			public const int logout_button = 2130837758;
			
			// aapt resource value: 0x7f0200ff
			public const int logout_down = 2130837759;
			
			// aapt resource value: 0x7f020100
			public const int map_logo = 2130837760;
			
			// aapt resource value: 0x7f020134
			public const int marker = 2130837812;
			
			// aapt resource value: 0x7f020135
			public const int menu4 = 2130837813;
			
			// aapt resource value: 0x7f020101
			public const int menu_bg = 2130837761;
			
			// aapt resource value: 0x7f020102
			public const int menu_item_bg_a = 2130837762;
			
			// aapt resource value: 0x7f020103
			public const int menu_item_bg_na = 2130837763;
			
			// aapt resource value: 0x7f020104
			public const int menu_item_bg_selector = 2130837764;
			
			// aapt resource value: 0x7f020136
			public const int no_photo = 2130837814;
			
			// aapt resource value: 0x7f020137
			public const int no_photo_small = 2130837815;
			
			// aapt resource value: 0x7f020105
			public const int nophoto = 2130837765;
			
			// aapt resource value: 0x7f020106
			public const int not_synced = 2130837766;
			
			// aapt resource value: 0x7f020107
			public const int notifications_a = 2130837767;
			
			// aapt resource value: 0x7f020108
			public const int notifications_bg = 2130837768;
			
			// aapt resource value: 0x7f020109
			public const int notifications_na = 2130837769;
			
			// aapt resource value: 0x7f02010a
			public const int notifications_none_a = 2130837770;
			
			// aapt resource value: 0x7f02010b
			public const int notifications_none_na = 2130837771;
			
			// aapt resource value: 0x7f020138
			public const int orange_search = 2130837816;
			
			// aapt resource value: 0x7f02010c
			public const int red_selector = 2130837772;
			
			// aapt resource value: 0x7f02010d
			public const int row_selector = 2130837773;
			
			// aapt resource value: 0x7f020139
			public const int speach_notification_icon = 2130837817;
			
			// aapt resource value: 0x7f02010e
			public const int synchronization_01 = 2130837774;
			
			// aapt resource value: 0x7f02010f
			public const int synchronization_02 = 2130837775;
			
			// aapt resource value: 0x7f020110
			public const int synchronization_03 = 2130837776;
			
			// aapt resource value: 0x7f020111
			public const int synchronization_04 = 2130837777;
			
			// aapt resource value: 0x7f020112
			public const int synchronization_05 = 2130837778;
			
			// aapt resource value: 0x7f020113
			public const int tasks_in_a = 2130837779;
			
			// aapt resource value: 0x7f020114
			public const int tasks_in_na = 2130837780;
			
			// aapt resource value: 0x7f020115
			public const int tasks_out_a = 2130837781;
			
			// aapt resource value: 0x7f020116
			public const int tasks_out_na = 2130837782;
			
			// aapt resource value: 0x7f02013a
			public const int transparent_bg_list = 2130837818;
			
			// aapt resource value: 0x7f020117
			public const int trophy = 2130837783;
			
			// aapt resource value: 0x7f020118
			public const int user_points_progress_bar = 2130837784;
			
			// aapt resource value: 0x7f020119
			public const int user_profile_a = 2130837785;
			
			// aapt resource value: 0x7f02011a
			public const int user_profile_na = 2130837786;
			
			// aapt resource value: 0x7f02011b
			public const int wheel_bg = 2130837787;
			
			// aapt resource value: 0x7f02011c
			public const int wheel_val = 2130837788;
			
			// aapt resource value: 0x7f02011d
			public const int white_bg = 2130837789;
			
			// aapt resource value: 0x7f02011e
			public const int white_bg_with_border = 2130837790;
			
			// aapt resource value: 0x7f02011f
			public const int white_selector = 2130837791;
			
			// aapt resource value: 0x7f02013b
			public const int yellow_hour = 2130837819;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f060118
			public const int LayoutWheels = 2131099928;
			
			// aapt resource value: 0x7f06002b
			public const int action_bar = 2131099691;
			
			// aapt resource value: 0x7f060015
			public const int action_bar_activity_content = 2131099669;
			
			// aapt resource value: 0x7f06002a
			public const int action_bar_container = 2131099690;
			
			// aapt resource value: 0x7f06002e
			public const int action_bar_overlay_layout = 2131099694;
			
			// aapt resource value: 0x7f060029
			public const int action_bar_root = 2131099689;
			
			// aapt resource value: 0x7f060032
			public const int action_bar_subtitle = 2131099698;
			
			// aapt resource value: 0x7f060031
			public const int action_bar_title = 2131099697;
			
			// aapt resource value: 0x7f06002c
			public const int action_context_bar = 2131099692;
			
			// aapt resource value: 0x7f060016
			public const int action_menu_divider = 2131099670;
			
			// aapt resource value: 0x7f060017
			public const int action_menu_presenter = 2131099671;
			
			// aapt resource value: 0x7f060040
			public const int action_mode_bar = 2131099712;
			
			// aapt resource value: 0x7f06003f
			public const int action_mode_bar_stub = 2131099711;
			
			// aapt resource value: 0x7f060033
			public const int action_mode_close_button = 2131099699;
			
			// aapt resource value: 0x7f060034
			public const int activity_chooser_view_content = 2131099700;
			
			// aapt resource value: 0x7f06000b
			public const int always = 2131099659;
			
			// aapt resource value: 0x7f060011
			public const int beginning = 2131099665;
			
			// aapt resource value: 0x7f06001e
			public const int both = 2131099678;
			
			// aapt resource value: 0x7f0600f4
			public const int btnAddComment = 2131099892;
			
			// aapt resource value: 0x7f060076
			public const int btnCancel = 2131099766;
			
			// aapt resource value: 0x7f06008c
			public const int btnConfirm = 2131099788;
			
			// aapt resource value: 0x7f0600ea
			public const int btnSave = 2131099882;
			
			// aapt resource value: 0x7f060075
			public const int btnSet = 2131099765;
			
			// aapt resource value: 0x7f0600ed
			public const int btnTaskAccept = 2131099885;
			
			// aapt resource value: 0x7f0600eb
			public const int btnTaskDone = 2131099883;
			
			// aapt resource value: 0x7f0600ec
			public const int btnTaskReject = 2131099884;
			
			// aapt resource value: 0x7f0600ee
			public const int btnTaskRejectAll = 2131099886;
			
			// aapt resource value: 0x7f060119
			public const int button_filter_facebook = 2131099929;
			
			// aapt resource value: 0x7f06003c
			public const int checkbox = 2131099708;
			
			// aapt resource value: 0x7f06000d
			public const int collapseActionView = 2131099661;
			
			// aapt resource value: 0x7f060069
			public const int com_facebook_body_frame = 2131099753;
			
			// aapt resource value: 0x7f06006b
			public const int com_facebook_button_xout = 2131099755;
			
			// aapt resource value: 0x7f060059
			public const int com_facebook_login_activity_progress_bar = 2131099737;
			
			// aapt resource value: 0x7f060058
			public const int com_facebook_picker_activity_circle = 2131099736;
			
			// aapt resource value: 0x7f06005b
			public const int com_facebook_picker_checkbox = 2131099739;
			
			// aapt resource value: 0x7f06005f
			public const int com_facebook_picker_checkbox_stub = 2131099743;
			
			// aapt resource value: 0x7f060063
			public const int com_facebook_picker_divider = 2131099747;
			
			// aapt resource value: 0x7f060062
			public const int com_facebook_picker_done_button = 2131099746;
			
			// aapt resource value: 0x7f06005c
			public const int com_facebook_picker_image = 2131099740;
			
			// aapt resource value: 0x7f060060
			public const int com_facebook_picker_list_section_header = 2131099744;
			
			// aapt resource value: 0x7f060057
			public const int com_facebook_picker_list_view = 2131099735;
			
			// aapt resource value: 0x7f06005d
			public const int com_facebook_picker_profile_pic_stub = 2131099741;
			
			// aapt resource value: 0x7f06005a
			public const int com_facebook_picker_row_activity_circle = 2131099738;
			
			// aapt resource value: 0x7f060068
			public const int com_facebook_picker_search_text = 2131099752;
			
			// aapt resource value: 0x7f06005e
			public const int com_facebook_picker_title = 2131099742;
			
			// aapt resource value: 0x7f060065
			public const int com_facebook_picker_title_bar = 2131099749;
			
			// aapt resource value: 0x7f060064
			public const int com_facebook_picker_title_bar_stub = 2131099748;
			
			// aapt resource value: 0x7f060061
			public const int com_facebook_picker_top_bar = 2131099745;
			
			// aapt resource value: 0x7f060067
			public const int com_facebook_search_bar_view = 2131099751;
			
			// aapt resource value: 0x7f06006d
			public const int com_facebook_tooltip_bubble_view_bottom_pointer = 2131099757;
			
			// aapt resource value: 0x7f06006c
			public const int com_facebook_tooltip_bubble_view_text_body = 2131099756;
			
			// aapt resource value: 0x7f06006a
			public const int com_facebook_tooltip_bubble_view_top_pointer = 2131099754;
			
			// aapt resource value: 0x7f060070
			public const int com_facebook_usersettingsfragment_login_button = 2131099760;
			
			// aapt resource value: 0x7f06006e
			public const int com_facebook_usersettingsfragment_logo_image = 2131099758;
			
			// aapt resource value: 0x7f06006f
			public const int com_facebook_usersettingsfragment_profile_name = 2131099759;
			
			// aapt resource value: 0x7f06011a
			public const int content_frame = 2131099930;
			
			// aapt resource value: 0x7f060037
			public const int default_activity_button = 2131099703;
			
			// aapt resource value: 0x7f06000e
			public const int dialog = 2131099662;
			
			// aapt resource value: 0x7f060008
			public const int disableHome = 2131099656;
			
			// aapt resource value: 0x7f06001b
			public const int disabled = 2131099675;
			
			// aapt resource value: 0x7f06000f
			public const int dropdown = 2131099663;
			
			// aapt resource value: 0x7f060047
			public const int edit_query = 2131099719;
			
			// aapt resource value: 0x7f060013
			public const int end = 2131099667;
			
			// aapt resource value: 0x7f0600f3
			public const int etComment = 2131099891;
			
			// aapt resource value: 0x7f060088
			public const int etSearch = 2131099784;
			
			// aapt resource value: 0x7f0600d1
			public const int etTaskDescription = 2131099857;
			
			// aapt resource value: 0x7f060035
			public const int expand_activities_button = 2131099701;
			
			// aapt resource value: 0x7f06003b
			public const int expanded_menu = 2131099707;
			
			// aapt resource value: 0x7f0600a4
			public const int flFragmentContainer = 2131099812;
			
			// aapt resource value: 0x7f0600b6
			public const int fl_inner = 2131099830;
			
			// aapt resource value: 0x7f060023
			public const int flip = 2131099683;
			
			// aapt resource value: 0x7f06011b
			public const int friend_list_fragment_button_search_clear = 2131099931;
			
			// aapt resource value: 0x7f06011c
			public const int friend_list_fragment_edittext_search = 2131099932;
			
			// aapt resource value: 0x7f06011d
			public const int friend_list_fragment_layout_search = 2131099933;
			
			// aapt resource value: 0x7f06011e
			public const int friend_list_fragment_textview_page_header = 2131099934;
			
			// aapt resource value: 0x7f06011f
			public const int friend_list_fragment_view_horizontal_line = 2131099935;
			
			// aapt resource value: 0x7f060120
			public const int grid_view_friend = 2131099936;
			
			// aapt resource value: 0x7f060024
			public const int gridview = 2131099684;
			
			// aapt resource value: 0x7f06008b
			public const int gvFriends = 2131099787;
			
			// aapt resource value: 0x7f060121
			public const int gvReceivers = 2131099937;
			
			// aapt resource value: 0x7f0600e4
			public const int gvUsers = 2131099876;
			
			// aapt resource value: 0x7f060014
			public const int home = 2131099668;
			
			// aapt resource value: 0x7f060005
			public const int homeAsUp = 2131099653;
			
			// aapt resource value: 0x7f06001a
			public const int hybrid = 2131099674;
			
			// aapt resource value: 0x7f0600de
			public const int ibAlarmMore = 2131099870;
			
			// aapt resource value: 0x7f0600d3
			public const int ibBodyClear = 2131099859;
			
			// aapt resource value: 0x7f0600d7
			public const int ibIntervalMore = 2131099863;
			
			// aapt resource value: 0x7f06009f
			public const int ibLocationClear = 2131099807;
			
			// aapt resource value: 0x7f0600d9
			public const int ibLocationMore = 2131099865;
			
			// aapt resource value: 0x7f06008e
			public const int ibMenu = 2131099790;
			
			// aapt resource value: 0x7f060093
			public const int ibNew = 2131099795;
			
			// aapt resource value: 0x7f060089
			public const int ibSearchClear = 2131099785;
			
			// aapt resource value: 0x7f0600e3
			public const int ibUsersMore = 2131099875;
			
			// aapt resource value: 0x7f0600cf
			public const int ibVoiceRecognition = 2131099855;
			
			// aapt resource value: 0x7f060039
			public const int icon = 2131099705;
			
			// aapt resource value: 0x7f06000a
			public const int ifRoom = 2131099658;
			
			// aapt resource value: 0x7f060036
			public const int image = 2131099702;
			
			// aapt resource value: 0x7f0600dc
			public const int ivAlarmIcon = 2131099868;
			
			// aapt resource value: 0x7f0600c4
			public const int ivAuthor = 2131099844;
			
			// aapt resource value: 0x7f0600c7
			public const int ivCommentSync = 2131099847;
			
			// aapt resource value: 0x7f060122
			public const int ivEvvilia = 2131099938;
			
			// aapt resource value: 0x7f060084
			public const int ivFriendPic = 2131099780;
			
			// aapt resource value: 0x7f060099
			public const int ivHelp = 2131099801;
			
			// aapt resource value: 0x7f060072
			public const int ivImage = 2131099762;
			
			// aapt resource value: 0x7f0600d5
			public const int ivIntervalIcon = 2131099861;
			
			// aapt resource value: 0x7f06007a
			public const int ivLoadingAnim = 2131099770;
			
			// aapt resource value: 0x7f0600d8
			public const int ivLocationIcon = 2131099864;
			
			// aapt resource value: 0x7f060090
			public const int ivLogo = 2131099792;
			
			// aapt resource value: 0x7f0600ca
			public const int ivOriginator = 2131099850;
			
			// aapt resource value: 0x7f060123
			public const int ivPicture = 2131099939;
			
			// aapt resource value: 0x7f060080
			public const int ivPositionUserPic = 2131099776;
			
			// aapt resource value: 0x7f060105
			public const int ivProfilePic = 2131099909;
			
			// aapt resource value: 0x7f0600e6
			public const int ivRewardIcon = 2131099878;
			
			// aapt resource value: 0x7f0600ce
			public const int ivRewardNotSynced = 2131099854;
			
			// aapt resource value: 0x7f060124
			public const int ivSync = 2131099940;
			
			// aapt resource value: 0x7f060125
			public const int ivSynced = 2131099941;
			
			// aapt resource value: 0x7f0600f7
			public const int ivTaskSync = 2131099895;
			
			// aapt resource value: 0x7f0600b1
			public const int ivUser = 2131099825;
			
			// aapt resource value: 0x7f0600f2
			public const int ivUserProfilePic = 2131099890;
			
			// aapt resource value: 0x7f0600e1
			public const int ivUsersIcon = 2131099873;
			
			// aapt resource value: 0x7f060126
			public const int iwLine = 2131099942;
			
			// aapt resource value: 0x7f060127
			public const int iwUser = 2131099943;
			
			// aapt resource value: 0x7f060028
			public const int large = 2131099688;
			
			// aapt resource value: 0x7f060128
			public const int lbActionText = 2131099944;
			
			// aapt resource value: 0x7f0600a3
			public const int lbFacebookLogin = 2131099811;
			
			// aapt resource value: 0x7f060129
			public const int lbMainText = 2131099945;
			
			// aapt resource value: 0x7f06012a
			public const int lbPage = 2131099946;
			
			// aapt resource value: 0x7f06012b
			public const int lbSkip = 2131099947;
			
			// aapt resource value: 0x7f060042
			public const int left_icon = 2131099714;
			
			// aapt resource value: 0x7f060001
			public const int listMode = 2131099649;
			
			// aapt resource value: 0x7f06012c
			public const int listRowImage = 2131099948;
			
			// aapt resource value: 0x7f06012d
			public const int listRowName = 2131099949;
			
			// aapt resource value: 0x7f060038
			public const int list_item = 2131099704;
			
			// aapt resource value: 0x7f06012e
			public const int list_view_flinqboard = 2131099950;
			
			// aapt resource value: 0x7f06012f
			public const int listview_tasklist = 2131099951;
			
			// aapt resource value: 0x7f0600f1
			public const int llAddComment = 2131099889;
			
			// aapt resource value: 0x7f0600db
			public const int llAlarm = 2131099867;
			
			// aapt resource value: 0x7f060117
			public const int llBoard = 2131099927;
			
			// aapt resource value: 0x7f0600d0
			public const int llBody = 2131099856;
			
			// aapt resource value: 0x7f0600e9
			public const int llButtons = 2131099881;
			
			// aapt resource value: 0x7f060083
			public const int llCell = 2131099779;
			
			// aapt resource value: 0x7f0600f5
			public const int llComments = 2131099893;
			
			// aapt resource value: 0x7f06010a
			public const int llCompleted = 2131099914;
			
			// aapt resource value: 0x7f060102
			public const int llDeadline = 2131099906;
			
			// aapt resource value: 0x7f060071
			public const int llDialog = 2131099761;
			
			// aapt resource value: 0x7f060074
			public const int llDialogControl = 2131099764;
			
			// aapt resource value: 0x7f060086
			public const int llFriends = 2131099782;
			
			// aapt resource value: 0x7f0600d4
			public const int llInterval = 2131099860;
			
			// aapt resource value: 0x7f060079
			public const int llLoading = 2131099769;
			
			// aapt resource value: 0x7f060053
			public const int llLocation = 2131099731;
			
			// aapt resource value: 0x7f0600a1
			public const int llLogin = 2131099809;
			
			// aapt resource value: 0x7f0600a6
			public const int llMenu = 2131099814;
			
			// aapt resource value: 0x7f060130
			public const int llReceivers = 2131099952;
			
			// aapt resource value: 0x7f06010e
			public const int llRejected = 2131099918;
			
			// aapt resource value: 0x7f0600e5
			public const int llReward = 2131099877;
			
			// aapt resource value: 0x7f060087
			public const int llSearch = 2131099783;
			
			// aapt resource value: 0x7f060112
			public const int llSent = 2131099922;
			
			// aapt resource value: 0x7f0600fe
			public const int llStartDate = 2131099902;
			
			// aapt resource value: 0x7f0600e0
			public const int llUsers = 2131099872;
			
			// aapt resource value: 0x7f060055
			public const int lvAlarm = 2131099733;
			
			// aapt resource value: 0x7f06007e
			public const int lvFlinqboard = 2131099774;
			
			// aapt resource value: 0x7f060078
			public const int lvFriendList = 2131099768;
			
			// aapt resource value: 0x7f0600a0
			public const int lvLocation = 2131099808;
			
			// aapt resource value: 0x7f0600b4
			public const int lvNotifications = 2131099828;
			
			// aapt resource value: 0x7f0600b5
			public const int lvPublicTaskList = 2131099829;
			
			// aapt resource value: 0x7f0600f6
			public const int lvTaskHistory = 2131099894;
			
			// aapt resource value: 0x7f0600bb
			public const int lvTaskList = 2131099835;
			
			// aapt resource value: 0x7f060131
			public const int lv_alarm = 2131099953;
			
			// aapt resource value: 0x7f060132
			public const int mainContentLayout = 2131099954;
			
			// aapt resource value: 0x7f06001f
			public const int manualOnly = 2131099679;
			
			// aapt resource value: 0x7f06009d
			public const int mapViewFrame = 2131099805;
			
			// aapt resource value: 0x7f060133
			public const int map_fragment_button_set = 2131099955;
			
			// aapt resource value: 0x7f060134
			public const int map_fragment_textview_location = 2131099956;
			
			// aapt resource value: 0x7f060135
			public const int map_fragment_textview_no_data = 2131099957;
			
			// aapt resource value: 0x7f060136
			public const int map_frame_layout = 2131099958;
			
			// aapt resource value: 0x7f060012
			public const int middle = 2131099666;
			
			// aapt resource value: 0x7f060009
			public const int never = 2131099657;
			
			// aapt resource value: 0x7f060010
			public const int none = 2131099664;
			
			// aapt resource value: 0x7f060000
			public const int normal = 2131099648;
			
			// aapt resource value: 0x7f060092
			public const int pbUserPoints = 2131099794;
			
			// aapt resource value: 0x7f060066
			public const int picker_subtitle = 2131099750;
			
			// aapt resource value: 0x7f060045
			public const int progress_circular = 2131099717;
			
			// aapt resource value: 0x7f060046
			public const int progress_horizontal = 2131099718;
			
			// aapt resource value: 0x7f060020
			public const int pullDownFromTop = 2131099680;
			
			// aapt resource value: 0x7f06001d
			public const int pullFromEnd = 2131099677;
			
			// aapt resource value: 0x7f06001c
			public const int pullFromStart = 2131099676;
			
			// aapt resource value: 0x7f060021
			public const int pullUpFromBottom = 2131099681;
			
			// aapt resource value: 0x7f0600b7
			public const int pull_to_refresh_image = 2131099831;
			
			// aapt resource value: 0x7f0600b8
			public const int pull_to_refresh_progress = 2131099832;
			
			// aapt resource value: 0x7f0600ba
			public const int pull_to_refresh_sub_text = 2131099834;
			
			// aapt resource value: 0x7f0600b9
			public const int pull_to_refresh_text = 2131099833;
			
			// aapt resource value: 0x7f06003e
			public const int radio = 2131099710;
			
			// aapt resource value: 0x7f060043
			public const int right_container = 2131099715;
			
			// aapt resource value: 0x7f060044
			public const int right_icon = 2131099716;
			
			// aapt resource value: 0x7f060101
			public const int rlDeadline = 2131099905;
			
			// aapt resource value: 0x7f06009c
			public const int rlLocation = 2131099804;
			
			// aapt resource value: 0x7f0600c9
			public const int rlOriginator = 2131099849;
			
			// aapt resource value: 0x7f0600fd
			public const int rlStartDate = 2131099901;
			
			// aapt resource value: 0x7f06008d
			public const int rlTopBar = 2131099789;
			
			// aapt resource value: 0x7f060022
			public const int rotate = 2131099682;
			
			// aapt resource value: 0x7f060018
			public const int satellite = 2131099672;
			
			// aapt resource value: 0x7f060026
			public const int scrollview = 2131099686;
			
			// aapt resource value: 0x7f060049
			public const int search_badge = 2131099721;
			
			// aapt resource value: 0x7f060048
			public const int search_bar = 2131099720;
			
			// aapt resource value: 0x7f06004a
			public const int search_button = 2131099722;
			
			// aapt resource value: 0x7f06004f
			public const int search_close_btn = 2131099727;
			
			// aapt resource value: 0x7f06004b
			public const int search_edit_frame = 2131099723;
			
			// aapt resource value: 0x7f060051
			public const int search_go_btn = 2131099729;
			
			// aapt resource value: 0x7f06004c
			public const int search_mag_icon = 2131099724;
			
			// aapt resource value: 0x7f06004d
			public const int search_plate = 2131099725;
			
			// aapt resource value: 0x7f06004e
			public const int search_src_text = 2131099726;
			
			// aapt resource value: 0x7f060052
			public const int search_voice_btn = 2131099730;
			
			// aapt resource value: 0x7f06003d
			public const int shortcut = 2131099709;
			
			// aapt resource value: 0x7f060007
			public const int showCustom = 2131099655;
			
			// aapt resource value: 0x7f060004
			public const int showHome = 2131099652;
			
			// aapt resource value: 0x7f060006
			public const int showTitle = 2131099654;
			
			// aapt resource value: 0x7f060027
			public const int small = 2131099687;
			
			// aapt resource value: 0x7f06002d
			public const int split_action_bar = 2131099693;
			
			// aapt resource value: 0x7f060050
			public const int submit_area = 2131099728;
			
			// aapt resource value: 0x7f060104
			public const int svContainer = 2131099908;
			
			// aapt resource value: 0x7f0600c8
			public const int svTaskInfo = 2131099848;
			
			// aapt resource value: 0x7f060002
			public const int tabMode = 2131099650;
			
			// aapt resource value: 0x7f060019
			public const int terrain = 2131099673;
			
			// aapt resource value: 0x7f060137
			public const int text = 2131099959;
			
			// aapt resource value: 0x7f060138
			public const int textHours = 2131099960;
			
			// aapt resource value: 0x7f06007c
			public const int time2_monthday = 2131099772;
			
			// aapt resource value: 0x7f06003a
			public const int title = 2131099706;
			
			// aapt resource value: 0x7f060041
			public const int title_container = 2131099713;
			
			// aapt resource value: 0x7f06002f
			public const int top_action_bar = 2131099695;
			
			// aapt resource value: 0x7f0600bd
			public const int tvAddress = 2131099837;
			
			// aapt resource value: 0x7f0600dd
			public const int tvAlarm = 2131099869;
			
			// aapt resource value: 0x7f0600c5
			public const int tvAuthor = 2131099845;
			
			// aapt resource value: 0x7f060116
			public const int tvBoardHeader = 2131099926;
			
			// aapt resource value: 0x7f0600c6
			public const int tvComment = 2131099846;
			
			// aapt resource value: 0x7f0600ef
			public const int tvCommentsHeader = 2131099887;
			
			// aapt resource value: 0x7f06010b
			public const int tvCompletedHeader = 2131099915;
			
			// aapt resource value: 0x7f06010d
			public const int tvCompletedTotal = 2131099917;
			
			// aapt resource value: 0x7f06010c
			public const int tvCompletedUser = 2131099916;
			
			// aapt resource value: 0x7f0600b2
			public const int tvDate = 2131099826;
			
			// aapt resource value: 0x7f060100
			public const int tvDeadline = 2131099904;
			
			// aapt resource value: 0x7f0600ff
			public const int tvDeadlineTitle = 2131099903;
			
			// aapt resource value: 0x7f060073
			public const int tvDialogTitle = 2131099763;
			
			// aapt resource value: 0x7f060139
			public const int tvExp = 2131099961;
			
			// aapt resource value: 0x7f060108
			public const int tvExpHeader = 2131099912;
			
			// aapt resource value: 0x7f060109
			public const int tvExperiences = 2131099913;
			
			// aapt resource value: 0x7f060085
			public const int tvFriendName = 2131099781;
			
			// aapt resource value: 0x7f06009a
			public const int tvHelpBottom = 2131099802;
			
			// aapt resource value: 0x7f060098
			public const int tvHelpTop = 2131099800;
			
			// aapt resource value: 0x7f0600d6
			public const int tvInterval = 2131099862;
			
			// aapt resource value: 0x7f060107
			public const int tvLevelName = 2131099911;
			
			// aapt resource value: 0x7f06007b
			public const int tvLoading = 2131099771;
			
			// aapt resource value: 0x7f06009b
			public const int tvLocation = 2131099803;
			
			// aapt resource value: 0x7f0600a7
			public const int tvMenuLine1 = 2131099815;
			
			// aapt resource value: 0x7f0600a8
			public const int tvMenuLine2 = 2131099816;
			
			// aapt resource value: 0x7f0600aa
			public const int tvMenuLine3 = 2131099818;
			
			// aapt resource value: 0x7f0600ab
			public const int tvMenuLine4 = 2131099819;
			
			// aapt resource value: 0x7f0600ac
			public const int tvMenuLine5 = 2131099820;
			
			// aapt resource value: 0x7f0600af
			public const int tvMenuLine6 = 2131099823;
			
			// aapt resource value: 0x7f0600b0
			public const int tvMenuLine7 = 2131099824;
			
			// aapt resource value: 0x7f0600a9
			public const int tvMenuLine8 = 2131099817;
			
			// aapt resource value: 0x7f0600ae
			public const int tvMenuLine9 = 2131099822;
			
			// aapt resource value: 0x7f060077
			public const int tvMessage = 2131099767;
			
			// aapt resource value: 0x7f06013a
			public const int tvName = 2131099962;
			
			// aapt resource value: 0x7f0600ad
			public const int tvNotificationCount = 2131099821;
			
			// aapt resource value: 0x7f0600cb
			public const int tvOriginator = 2131099851;
			
			// aapt resource value: 0x7f0600cc
			public const int tvOriginatorLevel = 2131099852;
			
			// aapt resource value: 0x7f060054
			public const int tvPageHeader = 2131099732;
			
			// aapt resource value: 0x7f06007f
			public const int tvPosition = 2131099775;
			
			// aapt resource value: 0x7f060082
			public const int tvPositionCount = 2131099778;
			
			// aapt resource value: 0x7f060081
			public const int tvPositionUser = 2131099777;
			
			// aapt resource value: 0x7f06013b
			public const int tvProgress = 2131099963;
			
			// aapt resource value: 0x7f06010f
			public const int tvRejectedHeader = 2131099919;
			
			// aapt resource value: 0x7f060111
			public const int tvRejectedTotal = 2131099921;
			
			// aapt resource value: 0x7f060110
			public const int tvRejectedUser = 2131099920;
			
			// aapt resource value: 0x7f060113
			public const int tvSentHeader = 2131099923;
			
			// aapt resource value: 0x7f060115
			public const int tvSentTotal = 2131099925;
			
			// aapt resource value: 0x7f060114
			public const int tvSentUser = 2131099924;
			
			// aapt resource value: 0x7f060096
			public const int tvSkip = 2131099798;
			
			// aapt resource value: 0x7f060103
			public const int tvSomeday = 2131099907;
			
			// aapt resource value: 0x7f0600c1
			public const int tvSounds = 2131099841;
			
			// aapt resource value: 0x7f0600c3
			public const int tvSoundsOff = 2131099843;
			
			// aapt resource value: 0x7f0600c2
			public const int tvSoundsOn = 2131099842;
			
			// aapt resource value: 0x7f0600fc
			public const int tvStartDate = 2131099900;
			
			// aapt resource value: 0x7f0600fb
			public const int tvStartDateTitle = 2131099899;
			
			// aapt resource value: 0x7f0600d2
			public const int tvTaskDescription = 2131099858;
			
			// aapt resource value: 0x7f0600cd
			public const int tvTaskExp = 2131099853;
			
			// aapt resource value: 0x7f0600f9
			public const int tvTaskName = 2131099897;
			
			// aapt resource value: 0x7f0600e7
			public const int tvTaskReward = 2131099879;
			
			// aapt resource value: 0x7f0600fa
			public const int tvTaskTime = 2131099898;
			
			// aapt resource value: 0x7f0600b3
			public const int tvText = 2131099827;
			
			// aapt resource value: 0x7f0600f8
			public const int tvTime = 2131099896;
			
			// aapt resource value: 0x7f060095
			public const int tvTitle = 2131099797;
			
			// aapt resource value: 0x7f060106
			public const int tvUserName = 2131099910;
			
			// aapt resource value: 0x7f06008f
			public const int tvUserPoints = 2131099791;
			
			// aapt resource value: 0x7f060091
			public const int tvUserPointsNext = 2131099793;
			
			// aapt resource value: 0x7f0600e2
			public const int tvUsers = 2131099874;
			
			// aapt resource value: 0x7f060056
			public const int tvValue = 2131099734;
			
			// aapt resource value: 0x7f0600a2
			public const int tvVersion = 2131099810;
			
			// aapt resource value: 0x7f0600be
			public const int tvVibration = 2131099838;
			
			// aapt resource value: 0x7f0600c0
			public const int tvVibrationOff = 2131099840;
			
			// aapt resource value: 0x7f0600bf
			public const int tvVibrationOn = 2131099839;
			
			// aapt resource value: 0x7f06007d
			public const int tvWheel = 2131099773;
			
			// aapt resource value: 0x7f06013c
			public const int tv_page_header = 2131099964;
			
			// aapt resource value: 0x7f06013d
			public const int tv_sound = 2131099965;
			
			// aapt resource value: 0x7f06013e
			public const int tv_sound_off = 2131099966;
			
			// aapt resource value: 0x7f06013f
			public const int tv_sound_on = 2131099967;
			
			// aapt resource value: 0x7f060140
			public const int tv_text_chooser_item = 2131099968;
			
			// aapt resource value: 0x7f060141
			public const int tv_text_chooser_item_time = 2131099969;
			
			// aapt resource value: 0x7f060142
			public const int tv_value = 2131099970;
			
			// aapt resource value: 0x7f060143
			public const int tv_vibration = 2131099971;
			
			// aapt resource value: 0x7f060144
			public const int tv_vibration_off = 2131099972;
			
			// aapt resource value: 0x7f060145
			public const int tv_vibration_on = 2131099973;
			
			// aapt resource value: 0x7f060030
			public const int up = 2131099696;
			
			// aapt resource value: 0x7f060003
			public const int useLogo = 2131099651;
			
			// aapt resource value: 0x7f060094
			public const int vpHelp = 2131099796;
			
			// aapt resource value: 0x7f0600df
			public const int vwAlarmLine = 2131099871;
			
			// aapt resource value: 0x7f0600f0
			public const int vwCommentsLine = 2131099888;
			
			// aapt resource value: 0x7f0600a5
			public const int vwCurtain = 2131099813;
			
			// aapt resource value: 0x7f0600bc
			public const int vwFriendStatus = 2131099836;
			
			// aapt resource value: 0x7f060097
			public const int vwLine = 2131099799;
			
			// aapt resource value: 0x7f0600da
			public const int vwLocationLine = 2131099866;
			
			// aapt resource value: 0x7f06009e
			public const int vwMapOverlay = 2131099806;
			
			// aapt resource value: 0x7f0600e8
			public const int vwRewardLine = 2131099880;
			
			// aapt resource value: 0x7f06008a
			public const int vwSearchLine = 2131099786;
			
			// aapt resource value: 0x7f060146
			public const int vwStatus = 2131099974;
			
			// aapt resource value: 0x7f060025
			public const int webview = 2131099685;
			
			// aapt resource value: 0x7f060147
			public const int wheel_group_1 = 2131099975;
			
			// aapt resource value: 0x7f060148
			public const int wheel_group_2 = 2131099976;
			
			// aapt resource value: 0x7f06000c
			public const int withText = 2131099660;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Integer {
			
			// aapt resource value: 0x7f0a0000
			public const int abc_max_action_buttons = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int google_play_services_version = 2131361793;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public const int abc_action_bar_decor = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int abc_action_bar_decor_include = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int abc_action_bar_decor_overlay = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int abc_action_bar_home = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int abc_action_bar_tab = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int abc_action_bar_tabbar = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int abc_action_bar_title_item = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int abc_action_bar_view_list_nav_layout = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int abc_action_menu_item_layout = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int abc_action_menu_layout = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int abc_action_mode_bar = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int abc_action_mode_close_item = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int abc_activity_chooser_view = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int abc_activity_chooser_view_include = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int abc_activity_chooser_view_list_item = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int abc_expanded_menu_layout = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int abc_list_menu_item_checkbox = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int abc_list_menu_item_icon = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int abc_list_menu_item_layout = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int abc_list_menu_item_radio = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int abc_popup_menu_item_layout = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int abc_screen = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int abc_search_dropdown_item_icons_2line = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int abc_search_view = 2130903063;
			
			// aapt resource value: 0x7f030050
			public const int alarm_select = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int alarm_select_list_item = 2130903121;
			
			// aapt resource value: 0x7f030018
			public const int AlarmSelectFragment = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int AlarmSelectListCell = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int com_facebook_friendpickerfragment = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int com_facebook_login_activity_layout = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int com_facebook_picker_activity_circle_row = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int com_facebook_picker_checkbox = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int com_facebook_picker_image = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int com_facebook_picker_list_row = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int com_facebook_picker_list_section_header = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int com_facebook_picker_search_box = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int com_facebook_picker_title_bar = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int com_facebook_picker_title_bar_stub = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int com_facebook_placepickerfragment = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int com_facebook_placepickerfragment_list_row = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int com_facebook_search_bar_layout = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int com_facebook_tooltip_bubble = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int com_facebook_usersettingsfragment = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int DialogBase = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int DialogDownloadingData = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int DialogFriendList = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int DialogLoading = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int DialogMessageTextItem = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int DialogSelectDeadlineTimeToDay = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int DialogSelectDeadlineWheelTextItem = 2130903087;
			
			// aapt resource value: 0x7f030052
			public const int EmptyTaskRow = 2130903122;
			
			// aapt resource value: 0x7f030030
			public const int FlinqboardFragment = 2130903088;
			
			// aapt resource value: 0x7f030053
			public const int FlinqboardItem = 2130903123;
			
			// aapt resource value: 0x7f030031
			public const int FlinqboardListCell = 2130903089;
			
			// aapt resource value: 0x7f030054
			public const int FlinqboardListHeader = 2130903124;
			
			// aapt resource value: 0x7f030055
			public const int fragment_help = 2130903125;
			
			// aapt resource value: 0x7f030056
			public const int fragment_help_main = 2130903126;
			
			// aapt resource value: 0x7f030057
			public const int fragment_location_select = 2130903127;
			
			// aapt resource value: 0x7f030058
			public const int fragment_receiver_list = 2130903128;
			
			// aapt resource value: 0x7f030059
			public const int fragment_timeselect = 2130903129;
			
			// aapt resource value: 0x7f03005a
			public const int FragmentPublicTaskList = 2130903130;
			
			// aapt resource value: 0x7f030032
			public const int FriendGridSelectCell = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int FriendListFragment = 2130903091;
			
			// aapt resource value: 0x7f03005b
			public const int friends_list_row = 2130903131;
			
			// aapt resource value: 0x7f030034
			public const int Header = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int Help = 2130903093;
			
			// aapt resource value: 0x7f03005c
			public const int help = 2130903132;
			
			// aapt resource value: 0x7f030036
			public const int HelpPage = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int HelpPage2 = 2130903095;
			
			// aapt resource value: 0x7f03005d
			public const int ItemEmpty = 2130903133;
			
			// aapt resource value: 0x7f03005e
			public const int ListHeader = 2130903134;
			
			// aapt resource value: 0x7f030038
			public const int LocationMapFragment = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int LocationSelectFragment = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int Login = 2130903098;
			
			// aapt resource value: 0x7f03005f
			public const int login = 2130903135;
			
			// aapt resource value: 0x7f03003b
			public const int Main = 2130903099;
			
			// aapt resource value: 0x7f030060
			public const int MainActivity = 2130903136;
			
			// aapt resource value: 0x7f030061
			public const int MessageDialogLayout = 2130903137;
			
			// aapt resource value: 0x7f03003c
			public const int NotificationListCell = 2130903100;
			
			// aapt resource value: 0x7f030062
			public const int NotificationPanelItem = 2130903138;
			
			// aapt resource value: 0x7f03003d
			public const int NotificationsFragment = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int PageHeader = 2130903102;
			
			// aapt resource value: 0x7f030063
			public const int picker_item_day = 2130903139;
			
			// aapt resource value: 0x7f03003f
			public const int PublicTaskListFragment = 2130903103;
			
			// aapt resource value: 0x7f030064
			public const int PublicTaskListHeader = 2130903140;
			
			// aapt resource value: 0x7f030040
			public const int pull_to_refresh_header_horizontal = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int pull_to_refresh_header_vertical = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int PullToRefreshListView = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int ReceiverGridCell = 2130903107;
			
			// aapt resource value: 0x7f030065
			public const int ReceiverListSimpleItem = 2130903141;
			
			// aapt resource value: 0x7f030066
			public const int select_location_list_item = 2130903142;
			
			// aapt resource value: 0x7f030044
			public const int SelectLocationAddressCell = 2130903108;
			
			// aapt resource value: 0x7f030067
			public const int settings = 2130903143;
			
			// aapt resource value: 0x7f030045
			public const int SettingsFragment = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int support_simple_spinner_dropdown_item = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int TaskDetailComment = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int TaskDetailFragment = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int TaskHistoryFragment = 2130903113;
			
			// aapt resource value: 0x7f030068
			public const int TaskHistoryItem = 2130903144;
			
			// aapt resource value: 0x7f030069
			public const int TaskHistoryList = 2130903145;
			
			// aapt resource value: 0x7f03004a
			public const int TaskListEmptyCell = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int TaskListFragment = 2130903115;
			
			// aapt resource value: 0x7f03006a
			public const int TaskListHeader = 2130903146;
			
			// aapt resource value: 0x7f03006b
			public const int TaskListLayout = 2130903147;
			
			// aapt resource value: 0x7f03006c
			public const int TaskListViewItem = 2130903148;
			
			// aapt resource value: 0x7f03006d
			public const int TaskRow = 2130903149;
			
			// aapt resource value: 0x7f03004c
			public const int TasksListCell = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int TasksListHeader = 2130903117;
			
			// aapt resource value: 0x7f03006e
			public const int TextGreetingCell = 2130903150;
			
			// aapt resource value: 0x7f03006f
			public const int time_select_wheel_text_centered = 2130903151;
			
			// aapt resource value: 0x7f03004e
			public const int TimeSelectFragment = 2130903118;
			
			// aapt resource value: 0x7f030070
			public const int user_list_item2 = 2130903152;
			
			// aapt resource value: 0x7f03004f
			public const int UserProfileFragment = 2130903119;
			
			// aapt resource value: 0x7f030071
			public const int view_listview_progress = 2130903153;
			
			// aapt resource value: 0x7f030072
			public const int wheel_dialog_item = 2130903154;
			
			// aapt resource value: 0x7f030073
			public const int wheel_dialog_layout = 2130903155;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Raw {
			
			// aapt resource value: 0x7f050000
			public const int Evvilia = 2131034112;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f0b0139
			public const int Accept = 2131427641;
			
			// aapt resource value: 0x7f0b013a
			public const int AcceptFriend = 2131427642;
			
			// aapt resource value: 0x7f0b013b
			public const int I_sent = 2131427643;
			
			// aapt resource value: 0x7f0b013c
			public const int My_tasks = 2131427644;
			
			// aapt resource value: 0x7f0b013d
			public const int NoConnection = 2131427645;
			
			// aapt resource value: 0x7f0b013e
			public const int NoNotifications = 2131427646;
			
			// aapt resource value: 0x7f0b013f
			public const int NoPublicTasks = 2131427647;
			
			// aapt resource value: 0x7f0b0140
			public const int NotificationsHeader = 2131427648;
			
			// aapt resource value: 0x7f0b0141
			public const int Notifications_AcceptedFriendship = 2131427649;
			
			// aapt resource value: 0x7f0b0142
			public const int Notifications_CancelledTask = 2131427650;
			
			// aapt resource value: 0x7f0b0143
			public const int Notifications_CancelledTask_User = 2131427651;
			
			// aapt resource value: 0x7f0b0144
			public const int Notifications_FriendRequest = 2131427652;
			
			// aapt resource value: 0x7f0b0145
			public const int Notifications_NewAccount = 2131427653;
			
			// aapt resource value: 0x7f0b0146
			public const int Notifications_NewAccount_User = 2131427654;
			
			// aapt resource value: 0x7f0b0147
			public const int Notifications_NewComment = 2131427655;
			
			// aapt resource value: 0x7f0b0148
			public const int Notifications_NewComment_User = 2131427656;
			
			// aapt resource value: 0x7f0b0149
			public const int Notifications_NewTask = 2131427657;
			
			// aapt resource value: 0x7f0b014a
			public const int Notifications_NewTask_User = 2131427658;
			
			// aapt resource value: 0x7f0b014b
			public const int Notifications_RejectFriend = 2131427659;
			
			// aapt resource value: 0x7f0b014c
			public const int Notifications_RejectFriend1 = 2131427660;
			
			// aapt resource value: 0x7f0b014d
			public const int Notifications_RejectedTask = 2131427661;
			
			// aapt resource value: 0x7f0b014e
			public const int Notifications_RejectedTask_User = 2131427662;
			
			// aapt resource value: 0x7f0b014f
			public const int Notifications_TaskDone = 2131427663;
			
			// aapt resource value: 0x7f0b0150
			public const int Notifications_TaskDone_User = 2131427664;
			
			// aapt resource value: 0x7f0b0151
			public const int Notifications_TaskUpdated = 2131427665;
			
			// aapt resource value: 0x7f0b0152
			public const int Notifications_TaskUpdated_User = 2131427666;
			
			// aapt resource value: 0x7f0b0153
			public const int UserProfileLevel = 2131427667;
			
			// aapt resource value: 0x7f0b0154
			public const int You_have_not_been_assigned_yet = 2131427668;
			
			// aapt resource value: 0x7f0b0155
			public const int You_have_not_been_assigned_yet_assign = 2131427669;
			
			// aapt resource value: 0x7f0b0156
			public const int You_have_not_sent_any_task_yet = 2131427670;
			
			// aapt resource value: 0x7f0b0157
			public const int _2_weeks = 2131427671;
			
			// aapt resource value: 0x7f0b0001
			public const int abc_action_bar_home_description = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int abc_action_bar_up_description = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int abc_action_menu_overflow_description = 2131427331;
			
			// aapt resource value: 0x7f0b0000
			public const int abc_action_mode_done = 2131427328;
			
			// aapt resource value: 0x7f0b000a
			public const int abc_activity_chooser_view_see_all = 2131427338;
			
			// aapt resource value: 0x7f0b0009
			public const int abc_activitychooserview_choose_application = 2131427337;
			
			// aapt resource value: 0x7f0b0006
			public const int abc_searchview_description_clear = 2131427334;
			
			// aapt resource value: 0x7f0b0005
			public const int abc_searchview_description_query = 2131427333;
			
			// aapt resource value: 0x7f0b0004
			public const int abc_searchview_description_search = 2131427332;
			
			// aapt resource value: 0x7f0b0007
			public const int abc_searchview_description_submit = 2131427335;
			
			// aapt resource value: 0x7f0b0008
			public const int abc_searchview_description_voice = 2131427336;
			
			// aapt resource value: 0x7f0b000c
			public const int abc_shareactionprovider_share_with = 2131427340;
			
			// aapt resource value: 0x7f0b000b
			public const int abc_shareactionprovider_share_with_application = 2131427339;
			
			// aapt resource value: 0x7f0b0158
			public const int accept_friend_message = 2131427672;
			
			// aapt resource value: 0x7f0b0159
			public const int accepting_task = 2131427673;
			
			// aapt resource value: 0x7f0b015a
			public const int add_user = 2131427674;
			
			// aapt resource value: 0x7f0b015b
			public const int add_user_message = 2131427675;
			
			// aapt resource value: 0x7f0b015c
			public const int alarm_add_10_minutes = 2131427676;
			
			// aapt resource value: 0x7f0b015d
			public const int alarm_add_1_day = 2131427677;
			
			// aapt resource value: 0x7f0b015e
			public const int alarm_add_1_hour = 2131427678;
			
			// aapt resource value: 0x7f0b015f
			public const int alarm_add_30_minutes = 2131427679;
			
			// aapt resource value: 0x7f0b0160
			public const int alarm_add_3_hours = 2131427680;
			
			// aapt resource value: 0x7f0b0161
			public const int alarm_add_empty = 2131427681;
			
			// aapt resource value: 0x7f0b0162
			public const int alarm_notification_text = 2131427682;
			
			// aapt resource value: 0x7f0b0163
			public const int alarm_notification_text15 = 2131427683;
			
			// aapt resource value: 0x7f0b0164
			public const int alarm_notification_text16 = 2131427684;
			
			// aapt resource value: 0x7f0b0165
			public const int alarm_notification_text17 = 2131427685;
			
			// aapt resource value: 0x7f0b0166
			public const int alarm_notification_text18 = 2131427686;
			
			// aapt resource value: 0x7f0b0167
			public const int alarm_notification_text2 = 2131427687;
			
			// aapt resource value: 0x7f0b0168
			public const int alarm_notification_text29 = 2131427688;
			
			// aapt resource value: 0x7f0b0169
			public const int alarm_notification_text30 = 2131427689;
			
			// aapt resource value: 0x7f0b016a
			public const int alarm_notification_text4 = 2131427690;
			
			// aapt resource value: 0x7f0b016b
			public const int alarm_notification_text5 = 2131427691;
			
			// aapt resource value: 0x7f0b016c
			public const int all_tasks_not_sent = 2131427692;
			
			// aapt resource value: 0x7f0b016d
			public const int all_tasks_sent = 2131427693;
			
			// aapt resource value: 0x7f0b0047
			public const int app_name = 2131427399;
			
			// aapt resource value: 0x7f0b0022
			public const int auth_client_needs_enabling_title = 2131427362;
			
			// aapt resource value: 0x7f0b0023
			public const int auth_client_needs_installation_title = 2131427363;
			
			// aapt resource value: 0x7f0b0024
			public const int auth_client_needs_update_title = 2131427364;
			
			// aapt resource value: 0x7f0b0025
			public const int auth_client_play_services_err_notification_msg = 2131427365;
			
			// aapt resource value: 0x7f0b0026
			public const int auth_client_requested_by_msg = 2131427366;
			
			// aapt resource value: 0x7f0b0021
			public const int auth_client_using_bad_version_title = 2131427361;
			
			// aapt resource value: 0x7f0b016e
			public const int bonus_xpers = 2131427694;
			
			// aapt resource value: 0x7f0b016f
			public const int btn_SetDateLabel = 2131427695;
			
			// aapt resource value: 0x7f0b0135
			public const int button_accept_task = 2131427637;
			
			// aapt resource value: 0x7f0b0073
			public const int button_add_friends = 2131427443;
			
			// aapt resource value: 0x7f0b0074
			public const int button_add_location = 2131427444;
			
			// aapt resource value: 0x7f0b004a
			public const int button_cancel = 2131427402;
			
			// aapt resource value: 0x7f0b0087
			public const int button_close = 2131427463;
			
			// aapt resource value: 0x7f0b0102
			public const int button_confirm = 2131427586;
			
			// aapt resource value: 0x7f0b0071
			public const int button_create_task = 2131427441;
			
			// aapt resource value: 0x7f0b0075
			public const int button_edit_friends = 2131427445;
			
			// aapt resource value: 0x7f0b0085
			public const int button_edit_task = 2131427461;
			
			// aapt resource value: 0x7f0b0068
			public const int button_new = 2131427432;
			
			// aapt resource value: 0x7f0b0121
			public const int button_no = 2131427617;
			
			// aapt resource value: 0x7f0b0049
			public const int button_ok = 2131427401;
			
			// aapt resource value: 0x7f0b0084
			public const int button_reject_task = 2131427460;
			
			// aapt resource value: 0x7f0b0097
			public const int button_remove = 2131427479;
			
			// aapt resource value: 0x7f0b0072
			public const int button_select_date = 2131427442;
			
			// aapt resource value: 0x7f0b008d
			public const int button_set = 2131427469;
			
			// aapt resource value: 0x7f0b0110
			public const int button_skip = 2131427600;
			
			// aapt resource value: 0x7f0b0103
			public const int button_start_quest = 2131427587;
			
			// aapt resource value: 0x7f0b0081
			public const int button_task_done = 2131427457;
			
			// aapt resource value: 0x7f0b0086
			public const int button_update_task = 2131427462;
			
			// aapt resource value: 0x7f0b0120
			public const int button_yes = 2131427616;
			
			// aapt resource value: 0x7f0b003c
			public const int com_facebook_choose_friends = 2131427388;
			
			// aapt resource value: 0x7f0b002d
			public const int com_facebook_dialogloginactivity_ok_button = 2131427373;
			
			// aapt resource value: 0x7f0b0040
			public const int com_facebook_internet_permission_error_message = 2131427392;
			
			// aapt resource value: 0x7f0b003f
			public const int com_facebook_internet_permission_error_title = 2131427391;
			
			// aapt resource value: 0x7f0b003e
			public const int com_facebook_loading = 2131427390;
			
			// aapt resource value: 0x7f0b0033
			public const int com_facebook_loginview_cancel_action = 2131427379;
			
			// aapt resource value: 0x7f0b002f
			public const int com_facebook_loginview_log_in_button = 2131427375;
			
			// aapt resource value: 0x7f0b0032
			public const int com_facebook_loginview_log_out_action = 2131427378;
			
			// aapt resource value: 0x7f0b002e
			public const int com_facebook_loginview_log_out_button = 2131427374;
			
			// aapt resource value: 0x7f0b0030
			public const int com_facebook_loginview_logged_in_as = 2131427376;
			
			// aapt resource value: 0x7f0b0031
			public const int com_facebook_loginview_logged_in_using_facebook = 2131427377;
			
			// aapt resource value: 0x7f0b0034
			public const int com_facebook_logo_content_description = 2131427380;
			
			// aapt resource value: 0x7f0b003d
			public const int com_facebook_nearby = 2131427389;
			
			// aapt resource value: 0x7f0b003b
			public const int com_facebook_picker_done_button_text = 2131427387;
			
			// aapt resource value: 0x7f0b0039
			public const int com_facebook_placepicker_subtitle_catetory_only_format = 2131427385;
			
			// aapt resource value: 0x7f0b0038
			public const int com_facebook_placepicker_subtitle_format = 2131427384;
			
			// aapt resource value: 0x7f0b003a
			public const int com_facebook_placepicker_subtitle_were_here_only_format = 2131427386;
			
			// aapt resource value: 0x7f0b0043
			public const int com_facebook_requesterror_password_changed = 2131427395;
			
			// aapt resource value: 0x7f0b0045
			public const int com_facebook_requesterror_permissions = 2131427397;
			
			// aapt resource value: 0x7f0b0044
			public const int com_facebook_requesterror_reconnect = 2131427396;
			
			// aapt resource value: 0x7f0b0042
			public const int com_facebook_requesterror_relogin = 2131427394;
			
			// aapt resource value: 0x7f0b0041
			public const int com_facebook_requesterror_web_login = 2131427393;
			
			// aapt resource value: 0x7f0b0046
			public const int com_facebook_tooltip_default = 2131427398;
			
			// aapt resource value: 0x7f0b0035
			public const int com_facebook_usersettingsfragment_log_in_button = 2131427381;
			
			// aapt resource value: 0x7f0b0036
			public const int com_facebook_usersettingsfragment_logged_in = 2131427382;
			
			// aapt resource value: 0x7f0b0037
			public const int com_facebook_usersettingsfragment_not_logged_in = 2131427383;
			
			// aapt resource value: 0x7f0b0013
			public const int common_google_play_services_enable_button = 2131427347;
			
			// aapt resource value: 0x7f0b0012
			public const int common_google_play_services_enable_text = 2131427346;
			
			// aapt resource value: 0x7f0b0011
			public const int common_google_play_services_enable_title = 2131427345;
			
			// aapt resource value: 0x7f0b0010
			public const int common_google_play_services_install_button = 2131427344;
			
			// aapt resource value: 0x7f0b000e
			public const int common_google_play_services_install_text_phone = 2131427342;
			
			// aapt resource value: 0x7f0b000f
			public const int common_google_play_services_install_text_tablet = 2131427343;
			
			// aapt resource value: 0x7f0b000d
			public const int common_google_play_services_install_title = 2131427341;
			
			// aapt resource value: 0x7f0b0019
			public const int common_google_play_services_invalid_account_text = 2131427353;
			
			// aapt resource value: 0x7f0b0018
			public const int common_google_play_services_invalid_account_title = 2131427352;
			
			// aapt resource value: 0x7f0b0017
			public const int common_google_play_services_network_error_text = 2131427351;
			
			// aapt resource value: 0x7f0b0016
			public const int common_google_play_services_network_error_title = 2131427350;
			
			// aapt resource value: 0x7f0b001a
			public const int common_google_play_services_unknown_issue = 2131427354;
			
			// aapt resource value: 0x7f0b001d
			public const int common_google_play_services_unsupported_date_text = 2131427357;
			
			// aapt resource value: 0x7f0b001c
			public const int common_google_play_services_unsupported_text = 2131427356;
			
			// aapt resource value: 0x7f0b001b
			public const int common_google_play_services_unsupported_title = 2131427355;
			
			// aapt resource value: 0x7f0b001e
			public const int common_google_play_services_update_button = 2131427358;
			
			// aapt resource value: 0x7f0b0015
			public const int common_google_play_services_update_text = 2131427349;
			
			// aapt resource value: 0x7f0b0014
			public const int common_google_play_services_update_title = 2131427348;
			
			// aapt resource value: 0x7f0b001f
			public const int common_signin_button_text = 2131427359;
			
			// aapt resource value: 0x7f0b0020
			public const int common_signin_button_text_long = 2131427360;
			
			// aapt resource value: 0x7f0b0170
			public const int completed = 2131427696;
			
			// aapt resource value: 0x7f0b0171
			public const int confirm_friend_request = 2131427697;
			
			// aapt resource value: 0x7f0b0172
			public const int confirm_friend_request_message = 2131427698;
			
			// aapt resource value: 0x7f0b0173
			public const int confirm_friendship = 2131427699;
			
			// aapt resource value: 0x7f0b0174
			public const int confirm_location = 2131427700;
			
			// aapt resource value: 0x7f0b0175
			public const int delete_location_message = 2131427701;
			
			// aapt resource value: 0x7f0b0176
			public const int dialog_title_error = 2131427702;
			
			// aapt resource value: 0x7f0b0177
			public const int distance = 2131427703;
			
			// aapt resource value: 0x7f0b0178
			public const int error_location_select = 2131427704;
			
			// aapt resource value: 0x7f0b0179
			public const int error_locations = 2131427705;
			
			// aapt resource value: 0x7f0b017a
			public const int error_no_receiver = 2131427706;
			
			// aapt resource value: 0x7f0b017b
			public const int error_server = 2131427707;
			
			// aapt resource value: 0x7f0b017c
			public const int exp = 2131427708;
			
			// aapt resource value: 0x7f0b017d
			public const int friends = 2131427709;
			
			// aapt resource value: 0x7f0b017e
			public const int friends_list_self = 2131427710;
			
			// aapt resource value: 0x7f0b017f
			public const int help_welcome_find = 2131427711;
			
			// aapt resource value: 0x7f0b0180
			public const int help_welcome_nextstep = 2131427712;
			
			// aapt resource value: 0x7f0b0181
			public const int help_welcome_nextstep2 = 2131427713;
			
			// aapt resource value: 0x7f0b0182
			public const int help_welcome_text_info = 2131427714;
			
			// aapt resource value: 0x7f0b0183
			public const int help_welcome_text_step1 = 2131427715;
			
			// aapt resource value: 0x7f0b0184
			public const int help_welcome_text_step2 = 2131427716;
			
			// aapt resource value: 0x7f0b0185
			public const int help_welcome_text_step3 = 2131427717;
			
			// aapt resource value: 0x7f0b0186
			public const int help_welcome_text_step4 = 2131427718;
			
			// aapt resource value: 0x7f0b0187
			public const int help_welcome_text_welcome = 2131427719;
			
			// aapt resource value: 0x7f0b0188
			public const int job_failed_reconanect = 2131427720;
			
			// aapt resource value: 0x7f0b0189
			public const int location_disabled = 2131427721;
			
			// aapt resource value: 0x7f0b018a
			public const int login_failed = 2131427722;
			
			// aapt resource value: 0x7f0b00bb
			public const int message_accept_friendship = 2131427515;
			
			// aapt resource value: 0x7f0b0136
			public const int message_accept_task = 2131427638;
			
			// aapt resource value: 0x7f0b0137
			public const int message_accept_task_success = 2131427639;
			
			// aapt resource value: 0x7f0b0091
			public const int message_add_place = 2131427473;
			
			// aapt resource value: 0x7f0b00b5
			public const int message_add_remove_friends = 2131427509;
			
			// aapt resource value: 0x7f0b00ce
			public const int message_board_friends = 2131427534;
			
			// aapt resource value: 0x7f0b00d0
			public const int message_board_no_friend_tasks = 2131427536;
			
			// aapt resource value: 0x7f0b00cf
			public const int message_board_no_friends = 2131427535;
			
			// aapt resource value: 0x7f0b00f0
			public const int message_cancel_synchronization = 2131427568;
			
			// aapt resource value: 0x7f0b00d1
			public const int message_downloading_data = 2131427537;
			
			// aapt resource value: 0x7f0b004b
			public const int message_facebook_login_error = 2131427403;
			
			// aapt resource value: 0x7f0b00ad
			public const int message_finish_task = 2131427501;
			
			// aapt resource value: 0x7f0b00ae
			public const int message_finish_task_no_gps = 2131427502;
			
			// aapt resource value: 0x7f0b00f3
			public const int message_friends_empty = 2131427571;
			
			// aapt resource value: 0x7f0b00ba
			public const int message_friendship_rejected = 2131427514;
			
			// aapt resource value: 0x7f0b0092
			public const int message_geocoder_not_available = 2131427474;
			
			// aapt resource value: 0x7f0b00ec
			public const int message_help = 2131427564;
			
			// aapt resource value: 0x7f0b00e2
			public const int message_help_page0_bottom = 2131427554;
			
			// aapt resource value: 0x7f0b00e1
			public const int message_help_page0_top = 2131427553;
			
			// aapt resource value: 0x7f0b00e3
			public const int message_help_page1_bottom = 2131427555;
			
			// aapt resource value: 0x7f0b00e5
			public const int message_help_page2_bottom = 2131427557;
			
			// aapt resource value: 0x7f0b00e4
			public const int message_help_page2_top = 2131427556;
			
			// aapt resource value: 0x7f0b00e6
			public const int message_help_page3_bottom = 2131427558;
			
			// aapt resource value: 0x7f0b00e7
			public const int message_help_page4_bottom = 2131427559;
			
			// aapt resource value: 0x7f0b00e9
			public const int message_help_page5_bottom = 2131427561;
			
			// aapt resource value: 0x7f0b00e8
			public const int message_help_page5_top = 2131427560;
			
			// aapt resource value: 0x7f0b0133
			public const int message_invite_friends_message = 2131427635;
			
			// aapt resource value: 0x7f0b0132
			public const int message_invite_friends_subject = 2131427634;
			
			// aapt resource value: 0x7f0b0134
			public const int message_invite_friends_window_title = 2131427636;
			
			// aapt resource value: 0x7f0b0048
			public const int message_login_required = 2131427400;
			
			// aapt resource value: 0x7f0b00d9
			public const int message_more_comments = 2131427545;
			
			// aapt resource value: 0x7f0b0122
			public const int message_no_location_history = 2131427618;
			
			// aapt resource value: 0x7f0b00f4
			public const int message_notifications_empty = 2131427572;
			
			// aapt resource value: 0x7f0b00b9
			public const int message_pending_friendship = 2131427513;
			
			// aapt resource value: 0x7f0b0080
			public const int message_progress_retriving_data = 2131427456;
			
			// aapt resource value: 0x7f0b007f
			public const int message_progress_task_create = 2131427455;
			
			// aapt resource value: 0x7f0b0088
			public const int message_progress_updating_task = 2131427464;
			
			// aapt resource value: 0x7f0b00dc
			public const int message_really_back = 2131427548;
			
			// aapt resource value: 0x7f0b00ac
			public const int message_reject_all_task = 2131427500;
			
			// aapt resource value: 0x7f0b00ab
			public const int message_reject_task = 2131427499;
			
			// aapt resource value: 0x7f0b00b8
			public const int message_remove_friendship = 2131427512;
			
			// aapt resource value: 0x7f0b0096
			public const int message_remove_place = 2131427478;
			
			// aapt resource value: 0x7f0b00b7
			public const int message_request_friendship = 2131427511;
			
			// aapt resource value: 0x7f0b004c
			public const int message_server_login_error = 2131427404;
			
			// aapt resource value: 0x7f0b00f1
			public const int message_synchronization_failed = 2131427569;
			
			// aapt resource value: 0x7f0b00df
			public const int message_task_cancelled = 2131427551;
			
			// aapt resource value: 0x7f0b00dd
			public const int message_task_finished = 2131427549;
			
			// aapt resource value: 0x7f0b00ee
			public const int message_task_finished_not_synced = 2131427566;
			
			// aapt resource value: 0x7f0b00ed
			public const int message_task_not_synced = 2131427565;
			
			// aapt resource value: 0x7f0b00de
			public const int message_task_rejected = 2131427550;
			
			// aapt resource value: 0x7f0b00ef
			public const int message_task_rejected_not_synced = 2131427567;
			
			// aapt resource value: 0x7f0b012a
			public const int message_tasks_empty_friends_has_friends_has_tasks = 2131427626;
			
			// aapt resource value: 0x7f0b0129
			public const int message_tasks_empty_friends_has_friends_no_tasks = 2131427625;
			
			// aapt resource value: 0x7f0b0128
			public const int message_tasks_empty_friends_no_friends_no_tasks = 2131427624;
			
			// aapt resource value: 0x7f0b012d
			public const int message_tasks_empty_public = 2131427629;
			
			// aapt resource value: 0x7f0b012e
			public const int message_tasks_empty_public_no_connection = 2131427630;
			
			// aapt resource value: 0x7f0b0127
			public const int message_tasks_empty_user_has_friends_has_tasks = 2131427623;
			
			// aapt resource value: 0x7f0b0126
			public const int message_tasks_empty_user_has_friends_no_tasks = 2131427622;
			
			// aapt resource value: 0x7f0b0125
			public const int message_tasks_empty_user_no_friends_no_tasks = 2131427621;
			
			// aapt resource value: 0x7f0b009b
			public const int message_ticker_done_task = 2131427483;
			
			// aapt resource value: 0x7f0b00a2
			public const int message_ticker_friendship_accepted = 2131427490;
			
			// aapt resource value: 0x7f0b00a3
			public const int message_ticker_friendship_accepted_message = 2131427491;
			
			// aapt resource value: 0x7f0b00a4
			public const int message_ticker_friendship_rejected = 2131427492;
			
			// aapt resource value: 0x7f0b00a5
			public const int message_ticker_friendship_rejected_message = 2131427493;
			
			// aapt resource value: 0x7f0b00a0
			public const int message_ticker_friendship_requested = 2131427488;
			
			// aapt resource value: 0x7f0b00a1
			public const int message_ticker_friendship_requested_message = 2131427489;
			
			// aapt resource value: 0x7f0b00f5
			public const int message_ticker_new_account = 2131427573;
			
			// aapt resource value: 0x7f0b00f6
			public const int message_ticker_new_account_message = 2131427574;
			
			// aapt resource value: 0x7f0b009d
			public const int message_ticker_new_comment = 2131427485;
			
			// aapt resource value: 0x7f0b009f
			public const int message_ticker_new_comment_message = 2131427487;
			
			// aapt resource value: 0x7f0b009e
			public const int message_ticker_new_comment_unknown = 2131427486;
			
			// aapt resource value: 0x7f0b0098
			public const int message_ticker_new_task = 2131427480;
			
			// aapt resource value: 0x7f0b009a
			public const int message_ticker_new_task_message = 2131427482;
			
			// aapt resource value: 0x7f0b0099
			public const int message_ticker_new_task_unknown = 2131427481;
			
			// aapt resource value: 0x7f0b00a6
			public const int message_ticker_pending_evvilia = 2131427494;
			
			// aapt resource value: 0x7f0b0115
			public const int message_ticker_pending_evvilia_10_minutes = 2131427605;
			
			// aapt resource value: 0x7f0b011d
			public const int message_ticker_pending_evvilia_1_day = 2131427613;
			
			// aapt resource value: 0x7f0b0119
			public const int message_ticker_pending_evvilia_1_hour = 2131427609;
			
			// aapt resource value: 0x7f0b011b
			public const int message_ticker_pending_evvilia_2_hours = 2131427611;
			
			// aapt resource value: 0x7f0b0117
			public const int message_ticker_pending_evvilia_30_minutes = 2131427607;
			
			// aapt resource value: 0x7f0b00a7
			public const int message_ticker_pending_evvilia_message = 2131427495;
			
			// aapt resource value: 0x7f0b0116
			public const int message_ticker_pending_evvilia_message_10_minutes = 2131427606;
			
			// aapt resource value: 0x7f0b011e
			public const int message_ticker_pending_evvilia_message_1_day = 2131427614;
			
			// aapt resource value: 0x7f0b011a
			public const int message_ticker_pending_evvilia_message_1_hour = 2131427610;
			
			// aapt resource value: 0x7f0b011c
			public const int message_ticker_pending_evvilia_message_2_hours = 2131427612;
			
			// aapt resource value: 0x7f0b0118
			public const int message_ticker_pending_evvilia_message_30_minutes = 2131427608;
			
			// aapt resource value: 0x7f0b009c
			public const int message_ticker_rejected_task = 2131427484;
			
			// aapt resource value: 0x7f0b00bc
			public const int message_touch_to_login = 2131427516;
			
			// aapt resource value: 0x7f0b00d4
			public const int message_unable_to_retrieve_data = 2131427540;
			
			// aapt resource value: 0x7f0b00f2
			public const int message_view_new_item = 2131427570;
			
			// aapt resource value: 0x7f0b0093
			public const int message_wait_for_first_fix = 2131427475;
			
			// aapt resource value: 0x7f0b00d6
			public const int message_wrong_startdate = 2131427542;
			
			// aapt resource value: 0x7f0b018b
			public const int no_friends = 2131427723;
			
			// aapt resource value: 0x7f0b018c
			public const int no_new_tasks = 2131427724;
			
			// aapt resource value: 0x7f0b00c0
			public const int notification_comment_created = 2131427520;
			
			// aapt resource value: 0x7f0b00c1
			public const int notification_comment_created_you = 2131427521;
			
			// aapt resource value: 0x7f0b00cb
			public const int notification_friendship_accepted = 2131427531;
			
			// aapt resource value: 0x7f0b00cc
			public const int notification_friendship_rejected = 2131427532;
			
			// aapt resource value: 0x7f0b00cd
			public const int notification_friendship_rejected_unknown = 2131427533;
			
			// aapt resource value: 0x7f0b00ca
			public const int notification_friendship_requested = 2131427530;
			
			// aapt resource value: 0x7f0b00f7
			public const int notification_new_account = 2131427575;
			
			// aapt resource value: 0x7f0b00f8
			public const int notification_new_account_unknown = 2131427576;
			
			// aapt resource value: 0x7f0b00c8
			public const int notification_task_cancelled = 2131427528;
			
			// aapt resource value: 0x7f0b00c9
			public const int notification_task_cancelled_you = 2131427529;
			
			// aapt resource value: 0x7f0b00be
			public const int notification_task_created = 2131427518;
			
			// aapt resource value: 0x7f0b00bf
			public const int notification_task_created_you = 2131427519;
			
			// aapt resource value: 0x7f0b00c2
			public const int notification_task_done = 2131427522;
			
			// aapt resource value: 0x7f0b00c3
			public const int notification_task_done_you = 2131427523;
			
			// aapt resource value: 0x7f0b00c4
			public const int notification_task_rejected = 2131427524;
			
			// aapt resource value: 0x7f0b00c5
			public const int notification_task_rejected_you = 2131427525;
			
			// aapt resource value: 0x7f0b00c6
			public const int notification_task_updated = 2131427526;
			
			// aapt resource value: 0x7f0b00c7
			public const int notification_task_updated_you = 2131427527;
			
			// aapt resource value: 0x7f0b018d
			public const int notification_ticker = 2131427725;
			
			// aapt resource value: 0x7f0b018e
			public const int page_number = 2131427726;
			
			// aapt resource value: 0x7f0b018f
			public const int points = 2131427727;
			
			// aapt resource value: 0x7f0b0190
			public const int publicTasks = 2131427728;
			
			// aapt resource value: 0x7f0b002a
			public const int pull_to_refresh_from_bottom_pull_label = 2131427370;
			
			// aapt resource value: 0x7f0b002c
			public const int pull_to_refresh_from_bottom_refreshing_label = 2131427372;
			
			// aapt resource value: 0x7f0b002b
			public const int pull_to_refresh_from_bottom_release_label = 2131427371;
			
			// aapt resource value: 0x7f0b0027
			public const int pull_to_refresh_pull_label = 2131427367;
			
			// aapt resource value: 0x7f0b0029
			public const int pull_to_refresh_refreshing_label = 2131427369;
			
			// aapt resource value: 0x7f0b0028
			public const int pull_to_refresh_release_label = 2131427368;
			
			// aapt resource value: 0x7f0b0191
			public const int re_add_user_message = 2131427729;
			
			// aapt resource value: 0x7f0b0192
			public const int rejected = 2131427730;
			
			// aapt resource value: 0x7f0b0193
			public const int sent = 2131427731;
			
			// aapt resource value: 0x7f0b0194
			public const int share_message = 2131427732;
			
			// aapt resource value: 0x7f0b0195
			public const int share_subject = 2131427733;
			
			// aapt resource value: 0x7f0b0196
			public const int share_title = 2131427734;
			
			// aapt resource value: 0x7f0b0197
			public const int synchronize_cancelled = 2131427735;
			
			// aapt resource value: 0x7f0b0198
			public const int synchronize_failed = 2131427736;
			
			// aapt resource value: 0x7f0b0109
			public const int text_10_minutes = 2131427593;
			
			// aapt resource value: 0x7f0b010d
			public const int text_1_day = 2131427597;
			
			// aapt resource value: 0x7f0b010b
			public const int text_1_hour = 2131427595;
			
			// aapt resource value: 0x7f0b010c
			public const int text_2_hours = 2131427596;
			
			// aapt resource value: 0x7f0b010a
			public const int text_30_minutes = 2131427594;
			
			// aapt resource value: 0x7f0b00bd
			public const int text_add_comment = 2131427517;
			
			// aapt resource value: 0x7f0b0095
			public const int text_add_evvilia = 2131427477;
			
			// aapt resource value: 0x7f0b0199
			public const int text_all = 2131427737;
			
			// aapt resource value: 0x7f0b019a
			public const int text_allFriends = 2131427738;
			
			// aapt resource value: 0x7f0b012f
			public const int text_all_friends = 2131427631;
			
			// aapt resource value: 0x7f0b0123
			public const int text_anywhere = 2131427619;
			
			// aapt resource value: 0x7f0b0089
			public const int text_assigned_to = 2131427465;
			
			// aapt resource value: 0x7f0b0067
			public const int text_at = 2131427431;
			
			// aapt resource value: 0x7f0b006f
			public const int text_comments = 2131427439;
			
			// aapt resource value: 0x7f0b0138
			public const int text_connecting = 2131427640;
			
			// aapt resource value: 0x7f0b0062
			public const int text_day = 2131427426;
			
			// aapt resource value: 0x7f0b0063
			public const int text_days = 2131427427;
			
			// aapt resource value: 0x7f0b00d5
			public const int text_deadline = 2131427541;
			
			// aapt resource value: 0x7f0b006b
			public const int text_details = 2131427435;
			
			// aapt resource value: 0x7f0b0094
			public const int text_distance = 2131427476;
			
			// aapt resource value: 0x7f0b00a8
			public const int text_enter_details = 2131427496;
			
			// aapt resource value: 0x7f0b0130
			public const int text_everybody = 2131427632;
			
			// aapt resource value: 0x7f0b00af
			public const int text_experience = 2131427503;
			
			// aapt resource value: 0x7f0b00b6
			public const int text_find_friend = 2131427510;
			
			// aapt resource value: 0x7f0b00b4
			public const int text_flinqboard = 2131427508;
			
			// aapt resource value: 0x7f0b00b0
			public const int text_flinqs_completed = 2131427504;
			
			// aapt resource value: 0x7f0b00b1
			public const int text_flinqs_rejected = 2131427505;
			
			// aapt resource value: 0x7f0b00b2
			public const int text_flinqs_send = 2131427506;
			
			// aapt resource value: 0x7f0b00b3
			public const int text_friends = 2131427507;
			
			// aapt resource value: 0x7f0b00ea
			public const int text_help = 2131427562;
			
			// aapt resource value: 0x7f0b005e
			public const int text_hour = 2131427422;
			
			// aapt resource value: 0x7f0b005f
			public const int text_hours = 2131427423;
			
			// aapt resource value: 0x7f0b006c
			public const int text_interval = 2131427436;
			
			// aapt resource value: 0x7f0b0050
			public const int text_just_done = 2131427408;
			
			// aapt resource value: 0x7f0b0051
			public const int text_just_rejected = 2131427409;
			
			// aapt resource value: 0x7f0b005a
			public const int text_last_month = 2131427418;
			
			// aapt resource value: 0x7f0b0057
			public const int text_last_week = 2131427415;
			
			// aapt resource value: 0x7f0b005d
			public const int text_last_year = 2131427421;
			
			// aapt resource value: 0x7f0b0066
			public const int text_left = 2131427430;
			
			// aapt resource value: 0x7f0b0100
			public const int text_level = 2131427584;
			
			// aapt resource value: 0x7f0b012b
			public const int text_loading = 2131427627;
			
			// aapt resource value: 0x7f0b0070
			public const int text_location = 2131427440;
			
			// aapt resource value: 0x7f0b00d7
			public const int text_lvl = 2131427543;
			
			// aapt resource value: 0x7f0b019b
			public const int text_me = 2131427739;
			
			// aapt resource value: 0x7f0b0060
			public const int text_minute = 2131427424;
			
			// aapt resource value: 0x7f0b0061
			public const int text_minutes = 2131427425;
			
			// aapt resource value: 0x7f0b004e
			public const int text_missed = 2131427406;
			
			// aapt resource value: 0x7f0b007e
			public const int text_myself = 2131427454;
			
			// aapt resource value: 0x7f0b006a
			public const int text_name = 2131427434;
			
			// aapt resource value: 0x7f0b0059
			public const int text_next_month = 2131427417;
			
			// aapt resource value: 0x7f0b0056
			public const int text_next_week = 2131427414;
			
			// aapt resource value: 0x7f0b005c
			public const int text_next_year = 2131427420;
			
			// aapt resource value: 0x7f0b0104
			public const int text_none = 2131427588;
			
			// aapt resource value: 0x7f0b019c
			public const int text_notFriendshipAccepted = 2131427740;
			
			// aapt resource value: 0x7f0b019d
			public const int text_notFriendshipAcceptedMessage = 2131427741;
			
			// aapt resource value: 0x7f0b019e
			public const int text_notFriendshipNew = 2131427742;
			
			// aapt resource value: 0x7f0b019f
			public const int text_notFriendshipNewMessage = 2131427743;
			
			// aapt resource value: 0x7f0b01a0
			public const int text_notFriendshipRejected = 2131427744;
			
			// aapt resource value: 0x7f0b01a1
			public const int text_notFriendshipRejectedMessage = 2131427745;
			
			// aapt resource value: 0x7f0b01a2
			public const int text_notFriendshipRequested = 2131427746;
			
			// aapt resource value: 0x7f0b01a3
			public const int text_notFriendshipRequestedMessage = 2131427747;
			
			// aapt resource value: 0x7f0b01a4
			public const int text_notNewComment = 2131427748;
			
			// aapt resource value: 0x7f0b01a5
			public const int text_notTaskCreated = 2131427749;
			
			// aapt resource value: 0x7f0b01a6
			public const int text_notTaskDone = 2131427750;
			
			// aapt resource value: 0x7f0b01a7
			public const int text_notTaskRejected = 2131427751;
			
			// aapt resource value: 0x7f0b00da
			public const int text_notifications = 2131427546;
			
			// aapt resource value: 0x7f0b004f
			public const int text_now = 2131427407;
			
			// aapt resource value: 0x7f0b0114
			public const int text_off = 2131427604;
			
			// aapt resource value: 0x7f0b0113
			public const int text_on = 2131427603;
			
			// aapt resource value: 0x7f0b0082
			public const int text_owner = 2131427458;
			
			// aapt resource value: 0x7f0b0124
			public const int text_receivers = 2131427620;
			
			// aapt resource value: 0x7f0b0083
			public const int text_remaing = 2131427459;
			
			// aapt resource value: 0x7f0b006e
			public const int text_reward = 2131427438;
			
			// aapt resource value: 0x7f0b008e
			public const int text_search = 2131427470;
			
			// aapt resource value: 0x7f0b00eb
			public const int text_skip_it = 2131427563;
			
			// aapt resource value: 0x7f0b00f9
			public const int text_someday = 2131427577;
			
			// aapt resource value: 0x7f0b0112
			public const int text_sounds = 2131427602;
			
			// aapt resource value: 0x7f0b007d
			public const int text_specify_address = 2131427453;
			
			// aapt resource value: 0x7f0b007a
			public const int text_specify_deadline = 2131427450;
			
			// aapt resource value: 0x7f0b00db
			public const int text_specify_location = 2131427547;
			
			// aapt resource value: 0x7f0b007b
			public const int text_specify_startdate = 2131427451;
			
			// aapt resource value: 0x7f0b0079
			public const int text_specify_title = 2131427449;
			
			// aapt resource value: 0x7f0b007c
			public const int text_specify_users = 2131427452;
			
			// aapt resource value: 0x7f0b0107
			public const int text_start_date = 2131427591;
			
			// aapt resource value: 0x7f0b008a
			public const int text_tab_active = 2131427466;
			
			// aapt resource value: 0x7f0b008b
			public const int text_tab_done = 2131427467;
			
			// aapt resource value: 0x7f0b008c
			public const int text_tab_rejected = 2131427468;
			
			// aapt resource value: 0x7f0b0058
			public const int text_this_month = 2131427416;
			
			// aapt resource value: 0x7f0b0055
			public const int text_this_week = 2131427413;
			
			// aapt resource value: 0x7f0b005b
			public const int text_this_year = 2131427419;
			
			// aapt resource value: 0x7f0b0052
			public const int text_today = 2131427410;
			
			// aapt resource value: 0x7f0b0053
			public const int text_tomorrow = 2131427411;
			
			// aapt resource value: 0x7f0b00d2
			public const int text_unknown = 2131427538;
			
			// aapt resource value: 0x7f0b004d
			public const int text_unlimited = 2131427405;
			
			// aapt resource value: 0x7f0b006d
			public const int text_users = 2131427437;
			
			// aapt resource value: 0x7f0b0111
			public const int text_vibration = 2131427601;
			
			// aapt resource value: 0x7f0b0064
			public const int text_week = 2131427428;
			
			// aapt resource value: 0x7f0b0065
			public const int text_weeks = 2131427429;
			
			// aapt resource value: 0x7f0b00d8
			public const int text_xp = 2131427544;
			
			// aapt resource value: 0x7f0b0054
			public const int text_yesterday = 2131427412;
			
			// aapt resource value: 0x7f0b0076
			public const int title_add_friends = 2131427446;
			
			// aapt resource value: 0x7f0b008f
			public const int title_add_location = 2131427471;
			
			// aapt resource value: 0x7f0b0108
			public const int title_alarm = 2131427592;
			
			// aapt resource value: 0x7f0b010e
			public const int title_completed_quests = 2131427598;
			
			// aapt resource value: 0x7f0b011f
			public const int title_confirm = 2131427615;
			
			// aapt resource value: 0x7f0b0077
			public const int title_enter_deadline = 2131427447;
			
			// aapt resource value: 0x7f0b0078
			public const int title_enter_startdate = 2131427448;
			
			// aapt resource value: 0x7f0b00fd
			public const int title_friends = 2131427581;
			
			// aapt resource value: 0x7f0b00e0
			public const int title_help = 2131427552;
			
			// aapt resource value: 0x7f0b00aa
			public const int title_info = 2131427498;
			
			// aapt resource value: 0x7f0b0131
			public const int title_invite_friends = 2131427633;
			
			// aapt resource value: 0x7f0b0069
			public const int title_new_task = 2131427433;
			
			// aapt resource value: 0x7f0b00fe
			public const int title_notifications = 2131427582;
			
			// aapt resource value: 0x7f0b00fc
			public const int title_profile = 2131427580;
			
			// aapt resource value: 0x7f0b012c
			public const int title_public_quests = 2131427628;
			
			// aapt resource value: 0x7f0b0101
			public const int title_quest_details = 2131427585;
			
			// aapt resource value: 0x7f0b0090
			public const int title_quest_location = 2131427472;
			
			// aapt resource value: 0x7f0b00d3
			public const int title_receivers = 2131427539;
			
			// aapt resource value: 0x7f0b010f
			public const int title_rejected_quests = 2131427599;
			
			// aapt resource value: 0x7f0b0105
			public const int title_select_location = 2131427589;
			
			// aapt resource value: 0x7f0b0106
			public const int title_select_time = 2131427590;
			
			// aapt resource value: 0x7f0b00fb
			public const int title_sent_quests = 2131427579;
			
			// aapt resource value: 0x7f0b00ff
			public const int title_settings = 2131427583;
			
			// aapt resource value: 0x7f0b00a9
			public const int title_warning = 2131427497;
			
			// aapt resource value: 0x7f0b00fa
			public const int title_your_quests = 2131427578;
			
			// aapt resource value: 0x7f0b01a8
			public const int today = 2131427752;
			
			// aapt resource value: 0x7f0b01a9
			public const int ui_invitation = 2131427753;
			
			// aapt resource value: 0x7f0b01aa
			public const int unfriend_message = 2131427754;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f0c0084
			public const int DialogAnimation = 2131492996;
			
			// aapt resource value: 0x7f0c0085
			public const int EvviliaAlertTheme = 2131492997;
			
			// aapt resource value: 0x7f0c0086
			public const int EvviliaConfirmTheme = 2131492998;
			
			// aapt resource value: 0x7f0c0087
			public const int EvviliaMessageTheme = 2131492999;
			
			// aapt resource value: 0x7f0c0061
			public const int TextAppearance_AppCompat_Base_CompactMenu_Dialog = 2131492961;
			
			// aapt resource value: 0x7f0c0069
			public const int TextAppearance_AppCompat_Base_SearchResult = 2131492969;
			
			// aapt resource value: 0x7f0c006b
			public const int TextAppearance_AppCompat_Base_SearchResult_Subtitle = 2131492971;
			
			// aapt resource value: 0x7f0c006a
			public const int TextAppearance_AppCompat_Base_SearchResult_Title = 2131492970;
			
			// aapt resource value: 0x7f0c0065
			public const int TextAppearance_AppCompat_Base_Widget_PopupMenu_Large = 2131492965;
			
			// aapt resource value: 0x7f0c0066
			public const int TextAppearance_AppCompat_Base_Widget_PopupMenu_Small = 2131492966;
			
			// aapt resource value: 0x7f0c006c
			public const int TextAppearance_AppCompat_Light_Base_SearchResult = 2131492972;
			
			// aapt resource value: 0x7f0c006e
			public const int TextAppearance_AppCompat_Light_Base_SearchResult_Subtitle = 2131492974;
			
			// aapt resource value: 0x7f0c006d
			public const int TextAppearance_AppCompat_Light_Base_SearchResult_Title = 2131492973;
			
			// aapt resource value: 0x7f0c0067
			public const int TextAppearance_AppCompat_Light_Base_Widget_PopupMenu_Large = 2131492967;
			
			// aapt resource value: 0x7f0c0068
			public const int TextAppearance_AppCompat_Light_Base_Widget_PopupMenu_Small = 2131492968;
			
			// aapt resource value: 0x7f0c0033
			public const int TextAppearance_AppCompat_Light_SearchResult_Subtitle = 2131492915;
			
			// aapt resource value: 0x7f0c0032
			public const int TextAppearance_AppCompat_Light_SearchResult_Title = 2131492914;
			
			// aapt resource value: 0x7f0c002e
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131492910;
			
			// aapt resource value: 0x7f0c002f
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131492911;
			
			// aapt resource value: 0x7f0c0031
			public const int TextAppearance_AppCompat_SearchResult_Subtitle = 2131492913;
			
			// aapt resource value: 0x7f0c0030
			public const int TextAppearance_AppCompat_SearchResult_Title = 2131492912;
			
			// aapt resource value: 0x7f0c001a
			public const int TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131492890;
			
			// aapt resource value: 0x7f0c0006
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131492870;
			
			// aapt resource value: 0x7f0c0008
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131492872;
			
			// aapt resource value: 0x7f0c0005
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title = 2131492869;
			
			// aapt resource value: 0x7f0c0007
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131492871;
			
			// aapt resource value: 0x7f0c001e
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131492894;
			
			// aapt resource value: 0x7f0c0020
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle_Inverse = 2131492896;
			
			// aapt resource value: 0x7f0c001d
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title = 2131492893;
			
			// aapt resource value: 0x7f0c001f
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title_Inverse = 2131492895;
			
			// aapt resource value: 0x7f0c0052
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Menu = 2131492946;
			
			// aapt resource value: 0x7f0c0054
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Subtitle = 2131492948;
			
			// aapt resource value: 0x7f0c0056
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Subtitle_Inverse = 2131492950;
			
			// aapt resource value: 0x7f0c0053
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Title = 2131492947;
			
			// aapt resource value: 0x7f0c0055
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Title_Inverse = 2131492949;
			
			// aapt resource value: 0x7f0c004f
			public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Subtitle = 2131492943;
			
			// aapt resource value: 0x7f0c0051
			public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Subtitle_Inverse = 2131492945;
			
			// aapt resource value: 0x7f0c004e
			public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Title = 2131492942;
			
			// aapt resource value: 0x7f0c0050
			public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Title_Inverse = 2131492944;
			
			// aapt resource value: 0x7f0c005f
			public const int TextAppearance_AppCompat_Widget_Base_DropDownItem = 2131492959;
			
			// aapt resource value: 0x7f0c0021
			public const int TextAppearance_AppCompat_Widget_DropDownItem = 2131492897;
			
			// aapt resource value: 0x7f0c002c
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131492908;
			
			// aapt resource value: 0x7f0c002d
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131492909;
			
			// aapt resource value: 0x7f0c0060
			public const int TextAppearance_Widget_AppCompat_Base_ExpandedMenu_Item = 2131492960;
			
			// aapt resource value: 0x7f0c0028
			public const int TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131492904;
			
			// aapt resource value: 0x7f0c0073
			public const int Theme_AppCompat = 2131492979;
			
			// aapt resource value: 0x7f0c007d
			public const int Theme_AppCompat_Base_CompactMenu = 2131492989;
			
			// aapt resource value: 0x7f0c007e
			public const int Theme_AppCompat_Base_CompactMenu_Dialog = 2131492990;
			
			// aapt resource value: 0x7f0c0076
			public const int Theme_AppCompat_CompactMenu = 2131492982;
			
			// aapt resource value: 0x7f0c0077
			public const int Theme_AppCompat_CompactMenu_Dialog = 2131492983;
			
			// aapt resource value: 0x7f0c0074
			public const int Theme_AppCompat_Light = 2131492980;
			
			// aapt resource value: 0x7f0c0075
			public const int Theme_AppCompat_Light_DarkActionBar = 2131492981;
			
			// aapt resource value: 0x7f0c0078
			public const int Theme_Base = 2131492984;
			
			// aapt resource value: 0x7f0c007a
			public const int Theme_Base_AppCompat = 2131492986;
			
			// aapt resource value: 0x7f0c007b
			public const int Theme_Base_AppCompat_Light = 2131492987;
			
			// aapt resource value: 0x7f0c007c
			public const int Theme_Base_AppCompat_Light_DarkActionBar = 2131492988;
			
			// aapt resource value: 0x7f0c0079
			public const int Theme_Base_Light = 2131492985;
			
			// aapt resource value: 0x7f0c0000
			public const int Widget_AppCompat_ActionBar = 2131492864;
			
			// aapt resource value: 0x7f0c0002
			public const int Widget_AppCompat_ActionBar_Solid = 2131492866;
			
			// aapt resource value: 0x7f0c0011
			public const int Widget_AppCompat_ActionBar_TabBar = 2131492881;
			
			// aapt resource value: 0x7f0c0017
			public const int Widget_AppCompat_ActionBar_TabText = 2131492887;
			
			// aapt resource value: 0x7f0c0014
			public const int Widget_AppCompat_ActionBar_TabView = 2131492884;
			
			// aapt resource value: 0x7f0c000b
			public const int Widget_AppCompat_ActionButton = 2131492875;
			
			// aapt resource value: 0x7f0c000d
			public const int Widget_AppCompat_ActionButton_CloseMode = 2131492877;
			
			// aapt resource value: 0x7f0c000f
			public const int Widget_AppCompat_ActionButton_Overflow = 2131492879;
			
			// aapt resource value: 0x7f0c001b
			public const int Widget_AppCompat_ActionMode = 2131492891;
			
			// aapt resource value: 0x7f0c0036
			public const int Widget_AppCompat_ActivityChooserView = 2131492918;
			
			// aapt resource value: 0x7f0c0034
			public const int Widget_AppCompat_AutoCompleteTextView = 2131492916;
			
			// aapt resource value: 0x7f0c0038
			public const int Widget_AppCompat_Base_ActionBar = 2131492920;
			
			// aapt resource value: 0x7f0c003a
			public const int Widget_AppCompat_Base_ActionBar_Solid = 2131492922;
			
			// aapt resource value: 0x7f0c0043
			public const int Widget_AppCompat_Base_ActionBar_TabBar = 2131492931;
			
			// aapt resource value: 0x7f0c0049
			public const int Widget_AppCompat_Base_ActionBar_TabText = 2131492937;
			
			// aapt resource value: 0x7f0c0046
			public const int Widget_AppCompat_Base_ActionBar_TabView = 2131492934;
			
			// aapt resource value: 0x7f0c003d
			public const int Widget_AppCompat_Base_ActionButton = 2131492925;
			
			// aapt resource value: 0x7f0c003f
			public const int Widget_AppCompat_Base_ActionButton_CloseMode = 2131492927;
			
			// aapt resource value: 0x7f0c0041
			public const int Widget_AppCompat_Base_ActionButton_Overflow = 2131492929;
			
			// aapt resource value: 0x7f0c004c
			public const int Widget_AppCompat_Base_ActionMode = 2131492940;
			
			// aapt resource value: 0x7f0c0071
			public const int Widget_AppCompat_Base_ActivityChooserView = 2131492977;
			
			// aapt resource value: 0x7f0c006f
			public const int Widget_AppCompat_Base_AutoCompleteTextView = 2131492975;
			
			// aapt resource value: 0x7f0c005b
			public const int Widget_AppCompat_Base_DropDownItem_Spinner = 2131492955;
			
			// aapt resource value: 0x7f0c005d
			public const int Widget_AppCompat_Base_ListView_DropDown = 2131492957;
			
			// aapt resource value: 0x7f0c0062
			public const int Widget_AppCompat_Base_ListView_Menu = 2131492962;
			
			// aapt resource value: 0x7f0c0063
			public const int Widget_AppCompat_Base_PopupMenu = 2131492963;
			
			// aapt resource value: 0x7f0c0058
			public const int Widget_AppCompat_Base_ProgressBar = 2131492952;
			
			// aapt resource value: 0x7f0c0057
			public const int Widget_AppCompat_Base_ProgressBar_Horizontal = 2131492951;
			
			// aapt resource value: 0x7f0c0059
			public const int Widget_AppCompat_Base_Spinner = 2131492953;
			
			// aapt resource value: 0x7f0c0024
			public const int Widget_AppCompat_DropDownItem_Spinner = 2131492900;
			
			// aapt resource value: 0x7f0c0001
			public const int Widget_AppCompat_Light_ActionBar = 2131492865;
			
			// aapt resource value: 0x7f0c0003
			public const int Widget_AppCompat_Light_ActionBar_Solid = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int Widget_AppCompat_Light_ActionBar_Solid_Inverse = 2131492868;
			
			// aapt resource value: 0x7f0c0012
			public const int Widget_AppCompat_Light_ActionBar_TabBar = 2131492882;
			
			// aapt resource value: 0x7f0c0013
			public const int Widget_AppCompat_Light_ActionBar_TabBar_Inverse = 2131492883;
			
			// aapt resource value: 0x7f0c0018
			public const int Widget_AppCompat_Light_ActionBar_TabText = 2131492888;
			
			// aapt resource value: 0x7f0c0019
			public const int Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131492889;
			
			// aapt resource value: 0x7f0c0015
			public const int Widget_AppCompat_Light_ActionBar_TabView = 2131492885;
			
			// aapt resource value: 0x7f0c0016
			public const int Widget_AppCompat_Light_ActionBar_TabView_Inverse = 2131492886;
			
			// aapt resource value: 0x7f0c000c
			public const int Widget_AppCompat_Light_ActionButton = 2131492876;
			
			// aapt resource value: 0x7f0c000e
			public const int Widget_AppCompat_Light_ActionButton_CloseMode = 2131492878;
			
			// aapt resource value: 0x7f0c0010
			public const int Widget_AppCompat_Light_ActionButton_Overflow = 2131492880;
			
			// aapt resource value: 0x7f0c001c
			public const int Widget_AppCompat_Light_ActionMode_Inverse = 2131492892;
			
			// aapt resource value: 0x7f0c0037
			public const int Widget_AppCompat_Light_ActivityChooserView = 2131492919;
			
			// aapt resource value: 0x7f0c0035
			public const int Widget_AppCompat_Light_AutoCompleteTextView = 2131492917;
			
			// aapt resource value: 0x7f0c0039
			public const int Widget_AppCompat_Light_Base_ActionBar = 2131492921;
			
			// aapt resource value: 0x7f0c003b
			public const int Widget_AppCompat_Light_Base_ActionBar_Solid = 2131492923;
			
			// aapt resource value: 0x7f0c003c
			public const int Widget_AppCompat_Light_Base_ActionBar_Solid_Inverse = 2131492924;
			
			// aapt resource value: 0x7f0c0044
			public const int Widget_AppCompat_Light_Base_ActionBar_TabBar = 2131492932;
			
			// aapt resource value: 0x7f0c0045
			public const int Widget_AppCompat_Light_Base_ActionBar_TabBar_Inverse = 2131492933;
			
			// aapt resource value: 0x7f0c004a
			public const int Widget_AppCompat_Light_Base_ActionBar_TabText = 2131492938;
			
			// aapt resource value: 0x7f0c004b
			public const int Widget_AppCompat_Light_Base_ActionBar_TabText_Inverse = 2131492939;
			
			// aapt resource value: 0x7f0c0047
			public const int Widget_AppCompat_Light_Base_ActionBar_TabView = 2131492935;
			
			// aapt resource value: 0x7f0c0048
			public const int Widget_AppCompat_Light_Base_ActionBar_TabView_Inverse = 2131492936;
			
			// aapt resource value: 0x7f0c003e
			public const int Widget_AppCompat_Light_Base_ActionButton = 2131492926;
			
			// aapt resource value: 0x7f0c0040
			public const int Widget_AppCompat_Light_Base_ActionButton_CloseMode = 2131492928;
			
			// aapt resource value: 0x7f0c0042
			public const int Widget_AppCompat_Light_Base_ActionButton_Overflow = 2131492930;
			
			// aapt resource value: 0x7f0c004d
			public const int Widget_AppCompat_Light_Base_ActionMode_Inverse = 2131492941;
			
			// aapt resource value: 0x7f0c0072
			public const int Widget_AppCompat_Light_Base_ActivityChooserView = 2131492978;
			
			// aapt resource value: 0x7f0c0070
			public const int Widget_AppCompat_Light_Base_AutoCompleteTextView = 2131492976;
			
			// aapt resource value: 0x7f0c005c
			public const int Widget_AppCompat_Light_Base_DropDownItem_Spinner = 2131492956;
			
			// aapt resource value: 0x7f0c005e
			public const int Widget_AppCompat_Light_Base_ListView_DropDown = 2131492958;
			
			// aapt resource value: 0x7f0c0064
			public const int Widget_AppCompat_Light_Base_PopupMenu = 2131492964;
			
			// aapt resource value: 0x7f0c005a
			public const int Widget_AppCompat_Light_Base_Spinner = 2131492954;
			
			// aapt resource value: 0x7f0c0025
			public const int Widget_AppCompat_Light_DropDownItem_Spinner = 2131492901;
			
			// aapt resource value: 0x7f0c0027
			public const int Widget_AppCompat_Light_ListView_DropDown = 2131492903;
			
			// aapt resource value: 0x7f0c002a
			public const int Widget_AppCompat_Light_PopupMenu = 2131492906;
			
			// aapt resource value: 0x7f0c0023
			public const int Widget_AppCompat_Light_Spinner_DropDown_ActionBar = 2131492899;
			
			// aapt resource value: 0x7f0c0026
			public const int Widget_AppCompat_ListView_DropDown = 2131492902;
			
			// aapt resource value: 0x7f0c002b
			public const int Widget_AppCompat_ListView_Menu = 2131492907;
			
			// aapt resource value: 0x7f0c0029
			public const int Widget_AppCompat_PopupMenu = 2131492905;
			
			// aapt resource value: 0x7f0c000a
			public const int Widget_AppCompat_ProgressBar = 2131492874;
			
			// aapt resource value: 0x7f0c0009
			public const int Widget_AppCompat_ProgressBar_Horizontal = 2131492873;
			
			// aapt resource value: 0x7f0c0022
			public const int Widget_AppCompat_Spinner_DropDown_ActionBar = 2131492898;
			
			// aapt resource value: 0x7f0c007f
			public const int com_facebook_loginview_default_style = 2131492991;
			
			// aapt resource value: 0x7f0c0080
			public const int com_facebook_loginview_silver_style = 2131492992;
			
			// aapt resource value: 0x7f0c0083
			public const int full_screen_dialog = 2131492995;
			
			// aapt resource value: 0x7f0c0082
			public const int noAnimTheme = 2131492994;
			
			// aapt resource value: 0x7f0c0081
			public const int tooltip_bubble_text = 2131492993;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public partial class Styleable {
			
			// aapt resource value: { 0x7f010021,0x7f010022,0x7f010023,0x7f010024,0x7f010025,0x7f010026,0x7f010027,0x7f010028,0x7f010029,0x7f01002a,0x7f01002b,0x7f01002c,0x7f01002d,0x7f01002e,0x7f01002f,0x7f010030,0x7f010031,0x7f010032,0x7f010033 }
			public static int[] ActionBar;
			
			// aapt resource value: 10
			public const int ActionBar_background = 10;
			
			// aapt resource value: 12
			public const int ActionBar_backgroundSplit = 12;
			
			// aapt resource value: 11
			public const int ActionBar_backgroundStacked = 11;
			
			// aapt resource value: 13
			public const int ActionBar_customNavigationLayout = 13;
			
			// aapt resource value: 3
			public const int ActionBar_displayOptions = 3;
			
			// aapt resource value: 9
			public const int ActionBar_divider = 9;
			
			// aapt resource value: 1
			public const int ActionBar_height = 1;
			
			// aapt resource value: 14
			public const int ActionBar_homeLayout = 14;
			
			// aapt resource value: 7
			public const int ActionBar_icon = 7;
			
			// aapt resource value: 16
			public const int ActionBar_indeterminateProgressStyle = 16;
			
			// aapt resource value: 18
			public const int ActionBar_itemPadding = 18;
			
			// aapt resource value: 8
			public const int ActionBar_logo = 8;
			
			// aapt resource value: 2
			public const int ActionBar_navigationMode = 2;
			
			// aapt resource value: 17
			public const int ActionBar_progressBarPadding = 17;
			
			// aapt resource value: 15
			public const int ActionBar_progressBarStyle = 15;
			
			// aapt resource value: 4
			public const int ActionBar_subtitle = 4;
			
			// aapt resource value: 6
			public const int ActionBar_subtitleTextStyle = 6;
			
			// aapt resource value: 0
			public const int ActionBar_title = 0;
			
			// aapt resource value: 5
			public const int ActionBar_titleTextStyle = 5;
			
			// aapt resource value: { 0x010100b3 }
			public static int[] ActionBarLayout;
			
			// aapt resource value: 0
			public const int ActionBarLayout_android_layout_gravity = 0;
			
			// aapt resource value: { 0x7f010000,0x7f010001,0x7f010002 }
			public static int[] ActionBarWindow;
			
			// aapt resource value: 0
			public const int ActionBarWindow_windowActionBar = 0;
			
			// aapt resource value: 1
			public const int ActionBarWindow_windowActionBarOverlay = 1;
			
			// aapt resource value: 2
			public const int ActionBarWindow_windowSplitActionBar = 2;
			
			// aapt resource value: { 0x0101013f }
			public static int[] ActionMenuItemView;
			
			// aapt resource value: 0
			public const int ActionMenuItemView_android_minWidth = 0;
			
			// aapt resource value: { }
			public static int[] ActionMenuView;
			
			// aapt resource value: { 0x7f010022,0x7f010026,0x7f010027,0x7f01002b,0x7f01002d }
			public static int[] ActionMode;
			
			// aapt resource value: 3
			public const int ActionMode_background = 3;
			
			// aapt resource value: 4
			public const int ActionMode_backgroundSplit = 4;
			
			// aapt resource value: 0
			public const int ActionMode_height = 0;
			
			// aapt resource value: 2
			public const int ActionMode_subtitleTextStyle = 2;
			
			// aapt resource value: 1
			public const int ActionMode_titleTextStyle = 1;
			
			// aapt resource value: { 0x7f010066,0x7f010067 }
			public static int[] ActivityChooserView;
			
			// aapt resource value: 1
			public const int ActivityChooserView_expandActivityOverflowButtonDrawable = 1;
			
			// aapt resource value: 0
			public const int ActivityChooserView_initialActivityCount = 0;
			
			// aapt resource value: { 0x7f01006a,0x7f01006b }
			public static int[] AdsAttrs;
			
			// aapt resource value: 0
			public const int AdsAttrs_adSize = 0;
			
			// aapt resource value: 1
			public const int AdsAttrs_adUnitId = 1;
			
			// aapt resource value: { 0x7f010069 }
			public static int[] CompatTextView;
			
			// aapt resource value: 0
			public const int CompatTextView_textAllCaps = 0;
			
			// aapt resource value: { 0x7f01002a,0x7f010051,0x7f010052 }
			public static int[] LinearLayoutICS;
			
			// aapt resource value: 0
			public const int LinearLayoutICS_divider = 0;
			
			// aapt resource value: 2
			public const int LinearLayoutICS_dividerPadding = 2;
			
			// aapt resource value: 1
			public const int LinearLayoutICS_showDividers = 1;
			
			// aapt resource value: { 0x7f01006c,0x7f01006d,0x7f01006e,0x7f01006f,0x7f010070,0x7f010071,0x7f010072,0x7f010073,0x7f010074,0x7f010075,0x7f010076,0x7f010077,0x7f010078,0x7f010079 }
			public static int[] MapAttrs;
			
			// aapt resource value: 1
			public const int MapAttrs_cameraBearing = 1;
			
			// aapt resource value: 2
			public const int MapAttrs_cameraTargetLat = 2;
			
			// aapt resource value: 3
			public const int MapAttrs_cameraTargetLng = 3;
			
			// aapt resource value: 4
			public const int MapAttrs_cameraTilt = 4;
			
			// aapt resource value: 5
			public const int MapAttrs_cameraZoom = 5;
			
			// aapt resource value: 0
			public const int MapAttrs_mapType = 0;
			
			// aapt resource value: 6
			public const int MapAttrs_uiCompass = 6;
			
			// aapt resource value: 7
			public const int MapAttrs_uiRotateGestures = 7;
			
			// aapt resource value: 8
			public const int MapAttrs_uiScrollGestures = 8;
			
			// aapt resource value: 9
			public const int MapAttrs_uiTiltGestures = 9;
			
			// aapt resource value: 10
			public const int MapAttrs_uiZoomControls = 10;
			
			// aapt resource value: 11
			public const int MapAttrs_uiZoomGestures = 11;
			
			// aapt resource value: 12
			public const int MapAttrs_useViewLifecycle = 12;
			
			// aapt resource value: 13
			public const int MapAttrs_zOrderOnTop = 13;
			
			// aapt resource value: { 0x0101000e,0x010100d0,0x01010194,0x010101de,0x010101df,0x010101e0 }
			public static int[] MenuGroup;
			
			// aapt resource value: 5
			public const int MenuGroup_android_checkableBehavior = 5;
			
			// aapt resource value: 0
			public const int MenuGroup_android_enabled = 0;
			
			// aapt resource value: 1
			public const int MenuGroup_android_id = 1;
			
			// aapt resource value: 3
			public const int MenuGroup_android_menuCategory = 3;
			
			// aapt resource value: 4
			public const int MenuGroup_android_orderInCategory = 4;
			
			// aapt resource value: 2
			public const int MenuGroup_android_visible = 2;
			
			// aapt resource value: { 0x01010002,0x0101000e,0x010100d0,0x01010106,0x01010194,0x010101de,0x010101df,0x010101e1,0x010101e2,0x010101e3,0x010101e4,0x010101e5,0x0101026f,0x7f010049,0x7f01004a,0x7f01004b,0x7f01004c }
			public static int[] MenuItem;
			
			// aapt resource value: 14
			public const int MenuItem_actionLayout = 14;
			
			// aapt resource value: 16
			public const int MenuItem_actionProviderClass = 16;
			
			// aapt resource value: 15
			public const int MenuItem_actionViewClass = 15;
			
			// aapt resource value: 9
			public const int MenuItem_android_alphabeticShortcut = 9;
			
			// aapt resource value: 11
			public const int MenuItem_android_checkable = 11;
			
			// aapt resource value: 3
			public const int MenuItem_android_checked = 3;
			
			// aapt resource value: 1
			public const int MenuItem_android_enabled = 1;
			
			// aapt resource value: 0
			public const int MenuItem_android_icon = 0;
			
			// aapt resource value: 2
			public const int MenuItem_android_id = 2;
			
			// aapt resource value: 5
			public const int MenuItem_android_menuCategory = 5;
			
			// aapt resource value: 10
			public const int MenuItem_android_numericShortcut = 10;
			
			// aapt resource value: 12
			public const int MenuItem_android_onClick = 12;
			
			// aapt resource value: 6
			public const int MenuItem_android_orderInCategory = 6;
			
			// aapt resource value: 7
			public const int MenuItem_android_title = 7;
			
			// aapt resource value: 8
			public const int MenuItem_android_titleCondensed = 8;
			
			// aapt resource value: 4
			public const int MenuItem_android_visible = 4;
			
			// aapt resource value: 13
			public const int MenuItem_showAsAction = 13;
			
			// aapt resource value: { 0x010100ae,0x0101012c,0x0101012d,0x0101012e,0x0101012f,0x01010130,0x01010131,0x01010435 }
			public static int[] MenuView;
			
			// aapt resource value: 4
			public const int MenuView_android_headerBackground = 4;
			
			// aapt resource value: 2
			public const int MenuView_android_horizontalDivider = 2;
			
			// aapt resource value: 5
			public const int MenuView_android_itemBackground = 5;
			
			// aapt resource value: 6
			public const int MenuView_android_itemIconDisabledAlpha = 6;
			
			// aapt resource value: 1
			public const int MenuView_android_itemTextAppearance = 1;
			
			// aapt resource value: 7
			public const int MenuView_android_preserveIconSpacing = 7;
			
			// aapt resource value: 3
			public const int MenuView_android_verticalDivider = 3;
			
			// aapt resource value: 0
			public const int MenuView_android_windowAnimationStyle = 0;
			
			// aapt resource value: { 0x7f01007a,0x7f01007b,0x7f01007c,0x7f01007d,0x7f01007e,0x7f01007f,0x7f010080,0x7f010081,0x7f010082,0x7f010083,0x7f010084,0x7f010085,0x7f010086,0x7f010087,0x7f010088,0x7f010089,0x7f01008a,0x7f01008b,0x7f01008c }
			public static int[] PullToRefresh;
			
			// aapt resource value: 16
			public const int PullToRefresh_ptrAdapterViewBackground = 16;
			
			// aapt resource value: 12
			public const int PullToRefresh_ptrAnimationStyle = 12;
			
			// aapt resource value: 6
			public const int PullToRefresh_ptrDrawable = 6;
			
			// aapt resource value: 18
			public const int PullToRefresh_ptrDrawableBottom = 18;
			
			// aapt resource value: 8
			public const int PullToRefresh_ptrDrawableEnd = 8;
			
			// aapt resource value: 7
			public const int PullToRefresh_ptrDrawableStart = 7;
			
			// aapt resource value: 17
			public const int PullToRefresh_ptrDrawableTop = 17;
			
			// aapt resource value: 1
			public const int PullToRefresh_ptrHeaderBackground = 1;
			
			// aapt resource value: 3
			public const int PullToRefresh_ptrHeaderSubTextColor = 3;
			
			// aapt resource value: 10
			public const int PullToRefresh_ptrHeaderTextAppearance = 10;
			
			// aapt resource value: 2
			public const int PullToRefresh_ptrHeaderTextColor = 2;
			
			// aapt resource value: 14
			public const int PullToRefresh_ptrListViewExtrasEnabled = 14;
			
			// aapt resource value: 4
			public const int PullToRefresh_ptrMode = 4;
			
			// aapt resource value: 9
			public const int PullToRefresh_ptrOverScroll = 9;
			
			// aapt resource value: 0
			public const int PullToRefresh_ptrRefreshableViewBackground = 0;
			
			// aapt resource value: 15
			public const int PullToRefresh_ptrRotateDrawableWhilePulling = 15;
			
			// aapt resource value: 13
			public const int PullToRefresh_ptrScrollingWhileRefreshingEnabled = 13;
			
			// aapt resource value: 5
			public const int PullToRefresh_ptrShowIndicator = 5;
			
			// aapt resource value: 11
			public const int PullToRefresh_ptrSubHeaderTextAppearance = 11;
			
			// aapt resource value: { 0x0101011f,0x01010220,0x01010264,0x7f010056,0x7f010057 }
			public static int[] SearchView;
			
			// aapt resource value: 2
			public const int SearchView_android_imeOptions = 2;
			
			// aapt resource value: 1
			public const int SearchView_android_inputType = 1;
			
			// aapt resource value: 0
			public const int SearchView_android_maxWidth = 0;
			
			// aapt resource value: 3
			public const int SearchView_iconifiedByDefault = 3;
			
			// aapt resource value: 4
			public const int SearchView_queryHint = 4;
			
			// aapt resource value: { 0x010100af,0x01010175,0x01010176,0x01010262,0x010102ac,0x010102ad,0x7f01004d,0x7f01004e,0x7f01004f,0x7f010050 }
			public static int[] Spinner;
			
			// aapt resource value: 4
			public const int Spinner_android_dropDownHorizontalOffset = 4;
			
			// aapt resource value: 1
			public const int Spinner_android_dropDownSelector = 1;
			
			// aapt resource value: 5
			public const int Spinner_android_dropDownVerticalOffset = 5;
			
			// aapt resource value: 3
			public const int Spinner_android_dropDownWidth = 3;
			
			// aapt resource value: 0
			public const int Spinner_android_gravity = 0;
			
			// aapt resource value: 2
			public const int Spinner_android_popupBackground = 2;
			
			// aapt resource value: 9
			public const int Spinner_disableChildrenWhenDisabled = 9;
			
			// aapt resource value: 8
			public const int Spinner_popupPromptView = 8;
			
			// aapt resource value: 6
			public const int Spinner_prompt = 6;
			
			// aapt resource value: 7
			public const int Spinner_spinnerMode = 7;
			
			// aapt resource value: { 0x7f010043,0x7f010044,0x7f010045,0x7f010046,0x7f010047,0x7f010048 }
			public static int[] Theme;
			
			// aapt resource value: 0
			public const int Theme_actionDropDownStyle = 0;
			
			// aapt resource value: 1
			public const int Theme_dropdownListPreferredItemHeight = 1;
			
			// aapt resource value: 5
			public const int Theme_listChoiceBackgroundIndicator = 5;
			
			// aapt resource value: 4
			public const int Theme_panelMenuListTheme = 4;
			
			// aapt resource value: 3
			public const int Theme_panelMenuListWidth = 3;
			
			// aapt resource value: 2
			public const int Theme_popupMenuStyle = 2;
			
			// aapt resource value: { 0x010100da,0x7f010034,0x7f010035 }
			public static int[] View;
			
			// aapt resource value: 0
			public const int View_android_focusable = 0;
			
			// aapt resource value: 2
			public const int View_paddingEnd = 2;
			
			// aapt resource value: 1
			public const int View_paddingStart = 1;
			
			// aapt resource value: { 0x7f010094 }
			public static int[] com_facebook_friend_picker_fragment;
			
			// aapt resource value: 0
			public const int com_facebook_friend_picker_fragment_multi_select = 0;
			
			// aapt resource value: { 0x7f010099,0x7f01009a,0x7f01009b,0x7f01009c }
			public static int[] com_facebook_login_view;
			
			// aapt resource value: 0
			public const int com_facebook_login_view_confirm_logout = 0;
			
			// aapt resource value: 1
			public const int com_facebook_login_view_fetch_user_info = 1;
			
			// aapt resource value: 2
			public const int com_facebook_login_view_login_text = 2;
			
			// aapt resource value: 3
			public const int com_facebook_login_view_logout_text = 3;
			
			// aapt resource value: { 0x7f01008d,0x7f01008e,0x7f01008f,0x7f010090,0x7f010091,0x7f010092,0x7f010093 }
			public static int[] com_facebook_picker_fragment;
			
			// aapt resource value: 6
			public const int com_facebook_picker_fragment_done_button_background = 6;
			
			// aapt resource value: 4
			public const int com_facebook_picker_fragment_done_button_text = 4;
			
			// aapt resource value: 1
			public const int com_facebook_picker_fragment_extra_fields = 1;
			
			// aapt resource value: 0
			public const int com_facebook_picker_fragment_show_pictures = 0;
			
			// aapt resource value: 2
			public const int com_facebook_picker_fragment_show_title_bar = 2;
			
			// aapt resource value: 5
			public const int com_facebook_picker_fragment_title_bar_background = 5;
			
			// aapt resource value: 3
			public const int com_facebook_picker_fragment_title_text = 3;
			
			// aapt resource value: { 0x7f010095,0x7f010096,0x7f010097,0x7f010098 }
			public static int[] com_facebook_place_picker_fragment;
			
			// aapt resource value: 0
			public const int com_facebook_place_picker_fragment_radius_in_meters = 0;
			
			// aapt resource value: 1
			public const int com_facebook_place_picker_fragment_results_limit = 1;
			
			// aapt resource value: 2
			public const int com_facebook_place_picker_fragment_search_text = 2;
			
			// aapt resource value: 3
			public const int com_facebook_place_picker_fragment_show_search_box = 3;
			
			// aapt resource value: { 0x7f01009d,0x7f01009e }
			public static int[] com_facebook_profile_picture_view;
			
			// aapt resource value: 1
			public const int com_facebook_profile_picture_view_is_cropped = 1;
			
			// aapt resource value: 0
			public const int com_facebook_profile_picture_view_preset_size = 0;
			
			static Styleable() {
				ActionBar = new int[] { 2130772001, 2130772002, 2130772003, 2130772004, 2130772005, 2130772006, 2130772007, 2130772008, 2130772009, 2130772010, 2130772011, 2130772012, 2130772013, 2130772014, 2130772015, 2130772016, 2130772017, 2130772018, 2130772019 };
				ActionBarLayout = new int[] { 16842931 };
				ActionBarWindow = new int[] { 2130771968, 2130771969, 2130771970 };
				ActionMenuItemView = new int[] { 16843071 };
				ActionMode = new int[] { 2130772002, 2130772006, 2130772007, 2130772011, 2130772013 };
				ActivityChooserView = new int[] { 2130772070, 2130772071 };
				AdsAttrs = new int[] { 2130772074, 2130772075 };
				CompatTextView = new int[] { 2130772073 };
				LinearLayoutICS = new int[] { 2130772010, 2130772049, 2130772050 };
				MapAttrs = new int[] { 2130772076, 2130772077, 2130772078, 2130772079, 2130772080, 2130772081, 2130772082, 2130772083, 2130772084, 2130772085, 2130772086, 2130772087, 2130772088, 2130772089 };
				MenuGroup = new int[] { 16842766, 16842960, 16843156, 16843230, 16843231, 16843232 };
				MenuItem = new int[] { 16842754, 16842766, 16842960, 16843014, 16843156, 16843230, 16843231, 16843233, 16843234, 16843235, 16843236, 16843237, 16843375, 2130772041, 2130772042, 2130772043, 2130772044 };
				MenuView = new int[] { 16842926, 16843052, 16843053, 16843054, 16843055, 16843056, 16843057, 16843829 };
				PullToRefresh = new int[] { 2130772090, 2130772091, 2130772092, 2130772093, 2130772094, 2130772095, 2130772096, 2130772097, 2130772098, 2130772099, 2130772100, 2130772101, 2130772102, 2130772103, 2130772104, 2130772105, 2130772106, 2130772107, 2130772108 };
				SearchView = new int[] { 16843039, 16843296, 16843364, 2130772054, 2130772055 };
				Spinner = new int[] { 16842927, 16843125, 16843126, 16843362, 16843436, 16843437, 2130772045, 2130772046, 2130772047, 2130772048 };
				Theme = new int[] { 2130772035, 2130772036, 2130772037, 2130772038, 2130772039, 2130772040 };
				View = new int[] { 16842970, 2130772020, 2130772021 };
				com_facebook_friend_picker_fragment = new int[] { 2130772116 };
				com_facebook_login_view = new int[] { 2130772121, 2130772122, 2130772123, 2130772124 };
				com_facebook_picker_fragment = new int[] { 2130772109, 2130772110, 2130772111, 2130772112, 2130772113, 2130772114, 2130772115 };
				com_facebook_place_picker_fragment = new int[] { 2130772117, 2130772118, 2130772119, 2130772120 };
				com_facebook_profile_picture_view = new int[] { 2130772125, 2130772126 };
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
