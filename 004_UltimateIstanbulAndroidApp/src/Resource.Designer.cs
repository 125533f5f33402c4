#pragma warning disable 1591

namespace UltimateIstanbul.AndroidApp {
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			Android.Runtime.ResourceIdManager.UpdateIdValues();
		}


        public static void UpdateIdValues() {
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.centered = 2130772005;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.clipPadding = 2130772016;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.fadeDelay = 2130772028;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.fadeLength = 2130772029;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.fades = 2130772027;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.fillColor = 2130772009;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.footerColor = 2130772017;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.footerIndicatorHeight = 2130772020;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.footerIndicatorStyle = 2130772019;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.footerIndicatorUnderlinePadding = 2130772021;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.footerLineHeight = 2130772018;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.footerPadding = 2130772022;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.gapWidth = 2130772015;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.linePosition = 2130772023;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.lineWidth = 2130772014;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.pageColor = 2130772010;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.radius = 2130772011;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.selectedBold = 2130772024;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.selectedColor = 2130772006;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.snap = 2130772012;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.strokeColor = 2130772013;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.strokeWidth = 2130772007;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.titlePadding = 2130772025;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.topPadding = 2130772026;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.unselectedColor = 2130772008;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.vpiCirclePageIndicatorStyle = 2130771999;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.vpiIconPageIndicatorStyle = 2130772000;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.vpiLinePageIndicatorStyle = 2130772001;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.vpiTabPageIndicatorStyle = 2130772003;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.vpiTitlePageIndicatorStyle = 2130772002;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.vpiUnderlinePageIndicatorStyle = 2130772004;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Boolean.default_circle_indicator_centered = 2131361792;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Boolean.default_circle_indicator_snap = 2131361793;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Boolean.default_line_indicator_centered = 2131361794;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Boolean.default_title_indicator_selected_bold = 2131361795;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Boolean.default_underline_indicator_fades = 2131361796;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_circle_indicator_fill_color = 2131099683;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_circle_indicator_page_color = 2131099684;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_circle_indicator_stroke_color = 2131099685;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_line_indicator_selected_color = 2131099686;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_line_indicator_unselected_color = 2131099687;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_title_indicator_footer_color = 2131099688;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_title_indicator_selected_color = 2131099689;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_title_indicator_text_color = 2131099690;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_underline_indicator_selected_color = 2131099691;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__background_holo_dark = 2131099675;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__background_holo_light = 2131099676;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__bright_foreground_disabled_holo_dark = 2131099679;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__bright_foreground_disabled_holo_light = 2131099680;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__bright_foreground_holo_dark = 2131099677;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__bright_foreground_holo_light = 2131099678;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__bright_foreground_inverse_holo_dark = 2131099681;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__bright_foreground_inverse_holo_light = 2131099682;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__dark_theme = 2131099704;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__light_theme = 2131099705;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_circle_indicator_radius = 2131296276;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_circle_indicator_stroke_width = 2131296277;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_line_indicator_gap_width = 2131296279;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_line_indicator_line_width = 2131296278;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_line_indicator_stroke_width = 2131296280;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_clip_padding = 2131296281;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_footer_indicator_height = 2131296283;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_footer_indicator_underline_padding = 2131296284;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_footer_line_height = 2131296282;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_footer_padding = 2131296285;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_text_size = 2131296286;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_title_padding = 2131296287;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_top_padding = 2131296288;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_indicator = 2130837668;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_selected_focused_holo = 2130837669;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_selected_holo = 2130837670;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_selected_pressed_holo = 2130837671;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_unselected_focused_holo = 2130837672;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_unselected_holo = 2130837673;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_unselected_pressed_holo = 2130837674;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Id.bottom = 2131492873;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Id.none = 2131492866;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Id.top = 2131492875;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Id.triangle = 2131492885;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Id.underline = 2131492886;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Integer.default_circle_indicator_orientation = 2131165185;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Integer.default_title_indicator_footer_indicator_style = 2131165186;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Integer.default_title_indicator_line_position = 2131165187;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Integer.default_underline_indicator_fade_delay = 2131165188;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Integer.default_underline_indicator_fade_length = 2131165189;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Style.TextAppearance_TabPageIndicator = 2131230746;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Style.Theme_PageIndicatorDefaults = 2131230743;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Style.Widget = 2131230744;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Style.Widget_IconPageIndicator = 2131230747;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Style.Widget_TabPageIndicator = 2131230745;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator = global::UltimateIstanbul.AndroidApp.Resource.Styleable.CirclePageIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_android_background = global::UltimateIstanbul.AndroidApp.Resource.Styleable.CirclePageIndicator_android_background;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_android_orientation = global::UltimateIstanbul.AndroidApp.Resource.Styleable.CirclePageIndicator_android_orientation;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_centered = global::UltimateIstanbul.AndroidApp.Resource.Styleable.CirclePageIndicator_centered;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_fillColor = global::UltimateIstanbul.AndroidApp.Resource.Styleable.CirclePageIndicator_fillColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_pageColor = global::UltimateIstanbul.AndroidApp.Resource.Styleable.CirclePageIndicator_pageColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_radius = global::UltimateIstanbul.AndroidApp.Resource.Styleable.CirclePageIndicator_radius;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_snap = global::UltimateIstanbul.AndroidApp.Resource.Styleable.CirclePageIndicator_snap;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_strokeColor = global::UltimateIstanbul.AndroidApp.Resource.Styleable.CirclePageIndicator_strokeColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_strokeWidth = global::UltimateIstanbul.AndroidApp.Resource.Styleable.CirclePageIndicator_strokeWidth;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator = global::UltimateIstanbul.AndroidApp.Resource.Styleable.LinePageIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_android_background = global::UltimateIstanbul.AndroidApp.Resource.Styleable.LinePageIndicator_android_background;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_centered = global::UltimateIstanbul.AndroidApp.Resource.Styleable.LinePageIndicator_centered;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_gapWidth = global::UltimateIstanbul.AndroidApp.Resource.Styleable.LinePageIndicator_gapWidth;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_lineWidth = global::UltimateIstanbul.AndroidApp.Resource.Styleable.LinePageIndicator_lineWidth;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_selectedColor = global::UltimateIstanbul.AndroidApp.Resource.Styleable.LinePageIndicator_selectedColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_strokeWidth = global::UltimateIstanbul.AndroidApp.Resource.Styleable.LinePageIndicator_strokeWidth;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_unselectedColor = global::UltimateIstanbul.AndroidApp.Resource.Styleable.LinePageIndicator_unselectedColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator = global::UltimateIstanbul.AndroidApp.Resource.Styleable.TitlePageIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_android_background = global::UltimateIstanbul.AndroidApp.Resource.Styleable.TitlePageIndicator_android_background;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_android_textColor = global::UltimateIstanbul.AndroidApp.Resource.Styleable.TitlePageIndicator_android_textColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_android_textSize = global::UltimateIstanbul.AndroidApp.Resource.Styleable.TitlePageIndicator_android_textSize;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_clipPadding = global::UltimateIstanbul.AndroidApp.Resource.Styleable.TitlePageIndicator_clipPadding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_footerColor = global::UltimateIstanbul.AndroidApp.Resource.Styleable.TitlePageIndicator_footerColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_footerIndicatorHeight = global::UltimateIstanbul.AndroidApp.Resource.Styleable.TitlePageIndicator_footerIndicatorHeight;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_footerIndicatorStyle = global::UltimateIstanbul.AndroidApp.Resource.Styleable.TitlePageIndicator_footerIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_footerIndicatorUnderlinePadding = global::UltimateIstanbul.AndroidApp.Resource.Styleable.TitlePageIndicator_footerIndicatorUnderlinePadding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_footerLineHeight = global::UltimateIstanbul.AndroidApp.Resource.Styleable.TitlePageIndicator_footerLineHeight;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_footerPadding = global::UltimateIstanbul.AndroidApp.Resource.Styleable.TitlePageIndicator_footerPadding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_linePosition = global::UltimateIstanbul.AndroidApp.Resource.Styleable.TitlePageIndicator_linePosition;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_selectedBold = global::UltimateIstanbul.AndroidApp.Resource.Styleable.TitlePageIndicator_selectedBold;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_selectedColor = global::UltimateIstanbul.AndroidApp.Resource.Styleable.TitlePageIndicator_selectedColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_titlePadding = global::UltimateIstanbul.AndroidApp.Resource.Styleable.TitlePageIndicator_titlePadding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_topPadding = global::UltimateIstanbul.AndroidApp.Resource.Styleable.TitlePageIndicator_topPadding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.UnderlinePageIndicator = global::UltimateIstanbul.AndroidApp.Resource.Styleable.UnderlinePageIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.UnderlinePageIndicator_android_background = global::UltimateIstanbul.AndroidApp.Resource.Styleable.UnderlinePageIndicator_android_background;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.UnderlinePageIndicator_fadeDelay = global::UltimateIstanbul.AndroidApp.Resource.Styleable.UnderlinePageIndicator_fadeDelay;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.UnderlinePageIndicator_fadeLength = global::UltimateIstanbul.AndroidApp.Resource.Styleable.UnderlinePageIndicator_fadeLength;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.UnderlinePageIndicator_fades = global::UltimateIstanbul.AndroidApp.Resource.Styleable.UnderlinePageIndicator_fades;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.UnderlinePageIndicator_selectedColor = global::UltimateIstanbul.AndroidApp.Resource.Styleable.UnderlinePageIndicator_selectedColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator = global::UltimateIstanbul.AndroidApp.Resource.Styleable.ViewPagerIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator_vpiCirclePageIndicatorStyle = global::UltimateIstanbul.AndroidApp.Resource.Styleable.ViewPagerIndicator_vpiCirclePageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator_vpiIconPageIndicatorStyle = global::UltimateIstanbul.AndroidApp.Resource.Styleable.ViewPagerIndicator_vpiIconPageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator_vpiLinePageIndicatorStyle = global::UltimateIstanbul.AndroidApp.Resource.Styleable.ViewPagerIndicator_vpiLinePageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator_vpiTabPageIndicatorStyle = global::UltimateIstanbul.AndroidApp.Resource.Styleable.ViewPagerIndicator_vpiTabPageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator_vpiTitlePageIndicatorStyle = global::UltimateIstanbul.AndroidApp.Resource.Styleable.ViewPagerIndicator_vpiTitlePageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator_vpiUnderlinePageIndicatorStyle = global::UltimateIstanbul.AndroidApp.Resource.Styleable.ViewPagerIndicator_vpiUnderlinePageIndicatorStyle;
			global::ModernHttpClient.Resource.String.library_name = 2131034169;
			global::PullToRefresharp.Resource.Attribute.contentViewId = 2130771987;
			global::PullToRefresharp.Resource.Attribute.fastScrollThumbWidth = 2130771998;
			global::PullToRefresharp.Resource.Attribute.headerIconDrawable = 2130771996;
			global::PullToRefresharp.Resource.Attribute.headerId = 2130771986;
			global::PullToRefresharp.Resource.Attribute.headerTextColor = 2130771995;
			global::PullToRefresharp.Resource.Attribute.ptrHeaderBackground = 2130771994;
			global::PullToRefresharp.Resource.Attribute.pullDownProgressIndicatorId = 2130771988;
			global::PullToRefresharp.Resource.Attribute.pullDownTension = 2130771990;
			global::PullToRefresharp.Resource.Attribute.pullEnabled = 2130771997;
			global::PullToRefresharp.Resource.Attribute.pullToRefreshText = 2130771991;
			global::PullToRefresharp.Resource.Attribute.refreshingText = 2130771993;
			global::PullToRefresharp.Resource.Attribute.releaseToRefreshText = 2130771992;
			global::PullToRefresharp.Resource.Attribute.snapbackDuration = 2130771989;
			global::PullToRefresharp.Resource.Color.ptrsharp_sb_gradient_end = 2131099672;
			global::PullToRefresharp.Resource.Color.ptrsharp_sb_gradient_start = 2131099671;
			global::PullToRefresharp.Resource.Color.ptrsharp_sb_header_text = 2131099673;
			global::PullToRefresharp.Resource.Color.ptrsharp_sb_header_text_shadow = 2131099674;
			global::PullToRefresharp.Resource.Dimension.fastscroll_thumb_width = 2131296275;
			global::PullToRefresharp.Resource.Drawable.progress_medium_holo = 2130837639;
			global::PullToRefresharp.Resource.Drawable.ptrsharp_serious_business_gradient = 2130837640;
			global::PullToRefresharp.Resource.Drawable.serious_business_arrow = 2130837650;
			global::PullToRefresharp.Resource.Drawable.serious_business_arrow2 = 2130837651;
			global::PullToRefresharp.Resource.Drawable.spinner_20_inner_holo = 2130837653;
			global::PullToRefresharp.Resource.Drawable.spinner_20_outer_holo = 2130837654;
			global::PullToRefresharp.Resource.Id.header = 2131493070;
			global::PullToRefresharp.Resource.Id.header_container = 2131493069;
			global::PullToRefresharp.Resource.Id.icon = 2131493072;
			global::PullToRefresharp.Resource.Id.pullDownProgressIndicator = 2131493071;
			global::PullToRefresharp.Resource.Id.text = 2131493073;
			global::PullToRefresharp.Resource.Layout.ptrsharp_header = 2130903081;
			global::PullToRefresharp.Resource.String.library_name = 2131034169;
			global::PullToRefresharp.Resource.String.ptrsharp_pull_to_refresh = 2131034170;
			global::PullToRefresharp.Resource.String.ptrsharp_refreshing = 2131034172;
			global::PullToRefresharp.Resource.String.ptrsharp_release_to_refresh = 2131034171;
			global::PullToRefresharp.Resource.Style.HoloProgressMedium = 2131230742;
			global::PullToRefresharp.Resource.Styleable.PullToRefresharpWrapper = global::UltimateIstanbul.AndroidApp.Resource.Styleable.PullToRefresharpWrapper;
			global::PullToRefresharp.Resource.Styleable.PullToRefresharpWrapper_contentViewId = global::UltimateIstanbul.AndroidApp.Resource.Styleable.PullToRefresharpWrapper_contentViewId;
			global::PullToRefresharp.Resource.Styleable.PullToRefresharpWrapper_fastScrollThumbWidth = global::UltimateIstanbul.AndroidApp.Resource.Styleable.PullToRefresharpWrapper_fastScrollThumbWidth;
			global::PullToRefresharp.Resource.Styleable.PullToRefresharpWrapper_headerIconDrawable = global::UltimateIstanbul.AndroidApp.Resource.Styleable.PullToRefresharpWrapper_headerIconDrawable;
			global::PullToRefresharp.Resource.Styleable.PullToRefresharpWrapper_headerId = global::UltimateIstanbul.AndroidApp.Resource.Styleable.PullToRefresharpWrapper_headerId;
			global::PullToRefresharp.Resource.Styleable.PullToRefresharpWrapper_headerTextColor = global::UltimateIstanbul.AndroidApp.Resource.Styleable.PullToRefresharpWrapper_headerTextColor;
			global::PullToRefresharp.Resource.Styleable.PullToRefresharpWrapper_ptrHeaderBackground = global::UltimateIstanbul.AndroidApp.Resource.Styleable.PullToRefresharpWrapper_ptrHeaderBackground;
			global::PullToRefresharp.Resource.Styleable.PullToRefresharpWrapper_pullDownProgressIndicatorId = global::UltimateIstanbul.AndroidApp.Resource.Styleable.PullToRefresharpWrapper_pullDownProgressIndicatorId;
			global::PullToRefresharp.Resource.Styleable.PullToRefresharpWrapper_pullDownTension = global::UltimateIstanbul.AndroidApp.Resource.Styleable.PullToRefresharpWrapper_pullDownTension;
			global::PullToRefresharp.Resource.Styleable.PullToRefresharpWrapper_pullEnabled = global::UltimateIstanbul.AndroidApp.Resource.Styleable.PullToRefresharpWrapper_pullEnabled;
			global::PullToRefresharp.Resource.Styleable.PullToRefresharpWrapper_pullToRefreshText = global::UltimateIstanbul.AndroidApp.Resource.Styleable.PullToRefresharpWrapper_pullToRefreshText;
			global::PullToRefresharp.Resource.Styleable.PullToRefresharpWrapper_refreshingText = global::UltimateIstanbul.AndroidApp.Resource.Styleable.PullToRefresharpWrapper_refreshingText;
			global::PullToRefresharp.Resource.Styleable.PullToRefresharpWrapper_releaseToRefreshText = global::UltimateIstanbul.AndroidApp.Resource.Styleable.PullToRefresharpWrapper_releaseToRefreshText;
			global::PullToRefresharp.Resource.Styleable.PullToRefresharpWrapper_snapbackDuration = global::UltimateIstanbul.AndroidApp.Resource.Styleable.PullToRefresharpWrapper_snapbackDuration;
			global::SQLite.Net.Platform.XamarinAndroid.Resource.String.ApplicationName = 2131034168;
			global::SQLite.Net.Platform.XamarinAndroid.Resource.String.Hello = 2131034167;
		}

		public class Animation {
			
			// aapt resource value: 0x7f040000
			public const int activity_close_scale = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int activity_close_translate = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int activity_open_scale = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int activity_open_translate = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int fade_in = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int fade_out = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int moveTelvirixBack = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int moveTelvirixToMiddle = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int moveBack = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int moveToMiddle = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int top_down = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int top_down_telvirix = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int top_up = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int top_up_telvirix = 2130968589;
			
			public const int abc_slide_in_left = 2130968590;
			public const int abc_slide_in_right = 2130968591;
			public const int abc_slide_out_left = 2130968592;
			public const int abc_slide_out_right = 2130968593;
			public const int anim_slide_in_from_top = 2130968594;
			public const int anim_slide_left_out = 2130968595;
			public const int close_main = 2130968596;
			public const int close_next = 2130968597;
			public const int complete_slide = 2130968598;
			public const int enter = 2130968599;
			public const int exit = 2130968600;
			public const int exitStay = 2130968601;
			public const int no_movement = 2130968602;
			public const int open_main = 2130968603;
			public const int open_next = 2130968604;
			public const int slide_down = 2130968605;
			public const int slide_down_in = 2130968606;
			public const int slide_down_out = 2130968607;
			public const int slide_in_left = 2130968608;
			public const int slide_in_right = 2130968609;
			public const int slide_out_left = 2130968610;
			public const int slide_out_right = 2130968611;
			public const int slide_up = 2130968612;
			public const int slide_up_in = 2130968613;
			public const int slide_up_out = 2130968614;
			public const int stayEnter = 2130968615;
			public const int thyLogoSlideDown = 2130968616;
			public const int thyLogoSlideUp = 2130968617;
			public const int thyTextSlideUp = 2130968618;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}

		public class Attribute {
			
			public const int adSize = 2130771971;
			
			public const int adSizes = 2130771972;
			
			public const int adUnitId = 2130771973;
			
			public const int centered = 2130772005;
			
			public const int circleCrop = 2130771970;
			
			public const int clipPadding = 2130772016;
			
			public const int com_facebook_auxiliary_view_position = 2130771978;
			
			public const int com_facebook_confirm_logout = 2130771980;
			
			public const int com_facebook_foreground_color = 2130771974;
			
			public const int com_facebook_horizontal_alignment = 2130771979;
			
			public const int com_facebook_is_cropped = 2130771985;
			
			public const int com_facebook_login_text = 2130771981;
			
			public const int com_facebook_logout_text = 2130771982;
			
			public const int com_facebook_object_id = 2130771975;
			
			public const int com_facebook_object_type = 2130771976;
			
			public const int com_facebook_preset_size = 2130771984;
			
			public const int com_facebook_style = 2130771977;
			
			public const int com_facebook_tooltip_mode = 2130771983;
			
			public const int contentViewId = 2130771987;
			
			public const int fadeDelay = 2130772028;
			
			public const int fadeLength = 2130772029;
			
			public const int fades = 2130772027;
			
			public const int fastScrollThumbWidth = 2130771998;
			
			public const int fillColor = 2130772009;
			
			public const int footerColor = 2130772017;
			
			public const int footerIndicatorHeight = 2130772020;
			
			public const int footerIndicatorStyle = 2130772019;
			
			public const int footerIndicatorUnderlinePadding = 2130772021;
			
			public const int footerLineHeight = 2130772018;
			
			public const int footerPadding = 2130772022;
			
			public const int gapWidth = 2130772015;
			
			public const int headerIconDrawable = 2130771996;
			
			public const int headerId = 2130771986;
			
			public const int headerTextColor = 2130771995;
			
			public const int imageAspectRatio = 2130771969;
			
			public const int imageAspectRatioAdjust = 2130771968;
			
			public const int linePosition = 2130772023;
			
			public const int lineWidth = 2130772014;
			
			public const int pageColor = 2130772010;
			
			public const int ptrHeaderBackground = 2130771994;
			
			public const int pullDownProgressIndicatorId = 2130771988;
			
			public const int pullDownTension = 2130771990;
			
			public const int pullEnabled = 2130771997;
			
			public const int pullToRefreshText = 2130771991;
			
			public const int radius = 2130772011;
			
			public const int refreshingText = 2130771993;
			
			public const int releaseToRefreshText = 2130771992;
			
			public const int selectedBold = 2130772024;
			
			public const int selectedColor = 2130772006;
			
			public const int snap = 2130772012;
			
			public const int snapbackDuration = 2130771989;
			
			public const int strokeColor = 2130772013;
			
			public const int strokeWidth = 2130772007;
			
			public const int titlePadding = 2130772025;
			
			public const int topPadding = 2130772026;
			
			public const int unselectedColor = 2130772008;
			
			public const int vpiCirclePageIndicatorStyle = 2130771999;
			
			public const int vpiIconPageIndicatorStyle = 2130772000;
			
			public const int vpiLinePageIndicatorStyle = 2130772001;
			
			public const int vpiTabPageIndicatorStyle = 2130772003;
			
			public const int vpiTitlePageIndicatorStyle = 2130772002;
			
			public const int vpiUnderlinePageIndicatorStyle = 2130772004;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}

		public class Boolean {
			
			public const int default_circle_indicator_centered = 2131361792;
			
			public const int default_circle_indicator_snap = 2131361793;
			
			public const int default_line_indicator_centered = 2131361794;
			
			public const int default_title_indicator_selected_bold = 2131361795;
			
			public const int default_underline_indicator_fades = 2131361796;
			
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}

		public class Color {
			
			public const int actionBarDarkBlue = 2131099693;
			
			public const int actionBarLightBlue = 2131099692;
			
			public const int com_facebook_blue = 2131099658;
			
			public const int com_facebook_button_background_color = 2131099659;
			
			public const int com_facebook_button_background_color_disabled = 2131099660;
			
			public const int com_facebook_button_background_color_pressed = 2131099661;
			
			public const int com_facebook_button_like_background_color_selected = 2131099662;
			
			public const int com_facebook_button_login_silver_background_color = 2131099663;
			
			public const int com_facebook_button_login_silver_background_color_pressed = 2131099664;
			
			public const int com_facebook_button_send_background_color = 2131099665;
			
			public const int com_facebook_button_send_background_color_pressed = 2131099666;
			
			public const int com_facebook_likeboxcountview_border_color = 2131099667;
			
			public const int com_facebook_likeboxcountview_text_color = 2131099668;
			
			public const int com_facebook_likeview_text_color = 2131099669;
			
			public const int com_facebook_share_button_text_color = 2131099670;
			
			public const int common_action_bar_splitter = 2131099657;
			
			public const int common_signin_btn_dark_text_default = 2131099648;
			
			public const int common_signin_btn_dark_text_disabled = 2131099650;
			
			public const int common_signin_btn_dark_text_focused = 2131099651;
			
			public const int common_signin_btn_dark_text_pressed = 2131099649;
			
			public const int common_signin_btn_default_background = 2131099656;
			
			public const int common_signin_btn_light_text_default = 2131099652;
			
			public const int common_signin_btn_light_text_disabled = 2131099654;
			
			public const int common_signin_btn_light_text_focused = 2131099655;
			
			public const int common_signin_btn_light_text_pressed = 2131099653;
			
			public const int common_signin_btn_text_dark = 2131099702;
			
			public const int common_signin_btn_text_light = 2131099703;
			
			public const int default_circle_indicator_fill_color = 2131099683;
			
			public const int default_circle_indicator_page_color = 2131099684;
			
			public const int default_circle_indicator_stroke_color = 2131099685;
			
			public const int default_line_indicator_selected_color = 2131099686;
			
			public const int default_line_indicator_unselected_color = 2131099687;
			
			public const int default_title_indicator_footer_color = 2131099688;
			
			public const int default_title_indicator_selected_color = 2131099689;
			
			public const int default_title_indicator_text_color = 2131099690;
			
			public const int default_underline_indicator_selected_color = 2131099691;
			
			public const int discoverbackground = 2131099700;
			
			public const int discoverlightgray = 2131099695;
			
			public const int discovertextblue = 2131099698;
			
			public const int discovertextdarkgray = 2131099697;
			
			public const int discovertextgray = 2131099696;
			
			public const int discovertitlered = 2131099701;
			
			public const int divider = 2131099699;
			
			public const int ptrsharp_sb_gradient_end = 2131099672;
			
			public const int ptrsharp_sb_gradient_start = 2131099671;
			
			public const int ptrsharp_sb_header_text = 2131099673;
			
			public const int ptrsharp_sb_header_text_shadow = 2131099674;
			
			public const int transparent = 2131099694;
			
			public const int vpi__background_holo_dark = 2131099675;
			
			public const int vpi__background_holo_light = 2131099676;
			
			public const int vpi__bright_foreground_disabled_holo_dark = 2131099679;
			
			public const int vpi__bright_foreground_disabled_holo_light = 2131099680;
			
			public const int vpi__bright_foreground_holo_dark = 2131099677;
			
			public const int vpi__bright_foreground_holo_light = 2131099678;
			
			public const int vpi__bright_foreground_inverse_holo_dark = 2131099681;
			
			public const int vpi__bright_foreground_inverse_holo_light = 2131099682;
			
			public const int vpi__dark_theme = 2131099704;
			
			public const int vpi__light_theme = 2131099705;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}

		public class Dimension {
			
			public const int com_facebook_likeboxcountview_border_radius = 2131296256;
			
			public const int com_facebook_likeboxcountview_border_width = 2131296257;
			
			public const int com_facebook_likeboxcountview_caret_height = 2131296258;
			
			public const int com_facebook_likeboxcountview_caret_width = 2131296259;
			
			public const int com_facebook_likeboxcountview_text_padding = 2131296260;
			
			public const int com_facebook_likeboxcountview_text_size = 2131296261;
			
			public const int com_facebook_likeview_edge_padding = 2131296262;
			
			public const int com_facebook_likeview_internal_padding = 2131296263;
			
			public const int com_facebook_likeview_text_size = 2131296264;
			
			public const int com_facebook_profilepictureview_preset_size_large = 2131296265;
			
			public const int com_facebook_profilepictureview_preset_size_normal = 2131296266;
			
			public const int com_facebook_profilepictureview_preset_size_small = 2131296267;
			
			public const int com_facebook_share_button_compound_drawable_padding = 2131296268;
			
			public const int com_facebook_share_button_padding_bottom = 2131296269;
			
			public const int com_facebook_share_button_padding_left = 2131296270;
			
			public const int com_facebook_share_button_padding_right = 2131296271;
			
			public const int com_facebook_share_button_padding_top = 2131296272;
			
			public const int com_facebook_share_button_text_size = 2131296273;
			
			public const int com_facebook_tooltip_horizontal_padding = 2131296274;
			
			public const int default_circle_indicator_radius = 2131296276;
			
			public const int default_circle_indicator_stroke_width = 2131296277;
			
			public const int default_line_indicator_gap_width = 2131296279;
			
			public const int default_line_indicator_line_width = 2131296278;
			
			public const int default_line_indicator_stroke_width = 2131296280;
			
			public const int default_title_indicator_clip_padding = 2131296281;
			
			public const int default_title_indicator_footer_indicator_height = 2131296283;
			
			public const int default_title_indicator_footer_indicator_underline_padding = 2131296284;
			
			public const int default_title_indicator_footer_line_height = 2131296282;
			
			public const int default_title_indicator_footer_padding = 2131296285;
			
			public const int default_title_indicator_text_size = 2131296286;
			
			public const int default_title_indicator_title_padding = 2131296287;
			
			public const int default_title_indicator_top_padding = 2131296288;
			
			public const int fastscroll_thumb_width = 2131296275;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int action_icon_comment = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int action_icon_filter = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int action_icon_settings = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int action_tab_selector = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int telvirix_logo = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int telvirix_text = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int telvirix_wifi = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int telvirix_wifi_tr = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int Avis = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int bannerFlyTurkish = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int bannerTouristanbul = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int blueButton = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int Budget = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int com_facebook_button_background = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int com_facebook_button_icon = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int com_facebook_button_like_background = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int com_facebook_button_like_icon_selected = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int com_facebook_button_login_silver_background = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int com_facebook_button_send_background = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int com_facebook_button_send_icon = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int com_facebook_close = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int com_facebook_profile_picture_blank_portrait = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int com_facebook_profile_picture_blank_square = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int com_facebook_tooltip_black_background = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int com_facebook_tooltip_black_bottomnub = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int com_facebook_tooltip_black_topnub = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int com_facebook_tooltip_black_xout = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int com_facebook_tooltip_blue_background = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int com_facebook_tooltip_blue_bottomnub = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int com_facebook_tooltip_blue_topnub = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int com_facebook_tooltip_blue_xout = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int common_full_open_on_phone = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int common_ic_googleplayservices = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int discover_icon_attractions = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int discover_icon_book = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int discover_icon_book_white = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int discover_icon_food = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int discover_icon_hotel = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int discover_icon_map = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int discover_icon_nightlife = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int discover_icon_phone = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int discover_icon_shop = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int dotAttractions = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int dotFoodDrink = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int dotHotels = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int dotNearestStations = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int dotNightlife = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int dotShopfest = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int dotShopping = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int dotWifi = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int dropdown = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int emptyimage = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int Europcar = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int filter_checkbox_selected = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int filter_checkbox_selector = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int filter_checkbox_unselected = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int filter_food_coffee = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int filter_food_fish = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int filter_food_international = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int filter_food_turkish = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int filter_food_vegetarian = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int filter_icon_amusement = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int filter_icon_distance = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int filter_icon_district = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int filter_icon_monuments = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int filter_icon_mosquechurch = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int filter_icon_museums = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int filter_icon_other = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int filter_icon_palace = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int filter_icon_rating = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int filter_night_dancing = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int filter_night_livemusic = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int filter_night_traditional = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int filter_shop_bazaar = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int filter_shop_mall = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int filter_shop_souvenir = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int filter_shopfest = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int filterIconAttractions = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int filterIconAttractionsPassive = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int filterIconFoodDrink = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int filterIconFoodDrinkPassive = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int filterIconHotels = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int filterIconHotelsPassive = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int filterIconNearestStations = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int filterIconNearestStationsPassive = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int filterIconNightlife = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int filterIconNightlifePassive = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int filterIconShopFest = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int filterIconShopping = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int filterIconShoppingPassive = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int filterIconWifi = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int Gradient = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int hologram_logo = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int homescreen_arrow_down = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int homescreen_arrow_up = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int homescreen_back_grey = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int icon = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int info_icon_culture = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int info_icon_gift = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int info_icon_help = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int info_icon_itenaries = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int info_icon_wiki = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int listview_detail_arrow = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int live_icon_articles = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int live_icon_feed = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int live_icon_promos = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int loading_photoframe = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int logo_bg = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int logo_big_dalveria = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int logo_big_ultimateistanbul = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int logo_small_booking = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int logo_small_dalveria = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int logo_up_bg = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int mainmenu_discover = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int mainmenu_icon_discover = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int mainmenu_icon_info = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int mainmenu_icon_live = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int mainmenu_icon_map = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int mainmenu_icon_transport = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int mainmenu_info = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int mainmenu_live = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int mainmenu_map = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int mainmenu_mapicon_bg1 = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int mainmenu_transport = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int messenger_bubble_large_blue = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int messenger_bubble_large_white = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int messenger_bubble_small_blue = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int messenger_bubble_small_white = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int messenger_button_blue_bg_round = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int messenger_button_blue_bg_selector = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int messenger_button_send_round_shadow = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int messenger_button_white_bg_round = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int messenger_button_white_bg_selector = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int metro = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int poweredby_turkbrirenix = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int progress_medium_holo = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int ptrsharp_serious_business_gradient = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int rate_detail_empty = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int rate_detail_full = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int rate_detail_half = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int rate_empty = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int rate_full = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int rate_half = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int red_triangle_with_arrow = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int redButton = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int roundRectangle = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int serious_business_arrow = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int serious_business_arrow2 = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int shop_tfz = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int spinner_20_inner_holo = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int spinner_20_outer_holo = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int splash = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int splash_telvirix_Poweredby = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int splash_BG = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int splash_discover_sit_logo = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int taxFreeZone_ilan = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int tfz_logo = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int thy_logo = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int thy_logol = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int thy_logot = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int thyDrawerArrow = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int transportation_icon_public = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int transportation_icon_rentacar = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int Turk_Brirenix_Logo = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int vpi__tab_indicator = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int vpi__tab_selected_focused_holo = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int vpi__tab_selected_holo = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int vpi__tab_selected_pressed_holo = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int vpi__tab_unselected_focused_holo = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int vpi__tab_unselected_holo = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int vpi__tab_unselected_pressed_holo = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int x2 = 2130837675;
			
			public const int MyCountryFilterOption = 2130837676;
			public const int UI_ns_mobile_logo = 2130837677;
			public const int UI_ns_mobile_logo_eng = 2130837678;
			public const int avis_logo = 2130837679;
			public const int budget_logo = 2130837680;
			public const int car = 2130837681;
			public const int car_keys = 2130837682;
			public const int europcar_logo = 2130837683;
			public const int icon_articles = 2130837684;
			public const int icon_feeds = 2130837685;
			public const int icon_promo = 2130837686;
			public const int notification_icon = 2130837687;
			public const int star_empty_white = 2130837688;
			public const int star_empty_yellow = 2130837689;
			public const int star_full_blue = 2130837690;
			public const int star_full_yellow = 2130837691;
			public const int star_half_blue = 2130837692;
			public const int star_half_yellow = 2130837693;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}

		public class Id {
			
			public const int THYHolder = 2131492971;
			
			public const int action_comment = 2131493098;
			
			public const int action_filter = 2131493099;
			
			public const int action_search = 2131493100;
			
			public const int action_settings = 2131493101;
			
			public const int adImage = 2131493065;
			
			public const int adjust_height = 2131492864;
			
			public const int adjust_width = 2131492865;
			
			public const int articleDetailImage = 2131492910;
			
			public const int articleDetailText = 2131492913;
			
			public const int articleDetailTitle = 2131492911;
			
			public const int articleImage = 2131492915;
			
			public const int articleText = 2131492917;
			
			public const int articleTitle = 2131492916;
			
			public const int automatic = 2131492879;
			
			public const int telvirixArrowBack = 2131492991;
			
			public const int telvirixContentLayout = 2131492987;
			
			public const int telvirixWifiImage = 2131492989;
			
			public const int backgroundBlueTHY = 2131492889;
			
			public const int backgroundTHY = 2131492888;
			
			public const int bottom = 2131492873;
			
			public const int box_count = 2131492870;
			
			public const int button = 2131492871;
			
			public const int center = 2131492876;
			
			public const int com_facebook_body_frame = 2131492922;
			
			public const int com_facebook_button_xout = 2131492924;
			
			public const int com_facebook_fragment_container = 2131492920;
			
			public const int com_facebook_login_activity_progress_bar = 2131492921;
			
			public const int com_facebook_tooltip_bubble_view_bottom_pointer = 2131492926;
			
			public const int com_facebook_tooltip_bubble_view_text_body = 2131492925;
			
			public const int com_facebook_tooltip_bubble_view_top_pointer = 2131492923;
			
			public const int companyImage = 2131493074;
			
			public const int companyName = 2131493075;
			
			public const int contentTHY = 2131492895;
			
			public const int datePicker1 = 2131492928;
			
			public const int dateTimeOkayBtn = 2131492931;
			
			public const int dateTimeText = 2131493080;
			
			public const int detailBookingImage = 2131493035;
			
			public const int detailCommunicationGroup = 2131493031;
			
			public const int detailCommunicationImageButton = 2131493033;
			
			public const int detailCommunicationText = 2131493032;
			
			public const int detailFeedListLayout = 2131493037;
			
			public const int detailLinearLayoutMain = 2131493020;
			
			public const int detailMapImageButton = 2131493028;
			
			public const int detailPlaceAddress = 2131493027;
			
			public const int detailPlaceExplanation = 2131493036;
			
			public const int detailPlaceImage = 2131493021;
			
			public const int detailRateButtonCurrentlyAt = 2131493040;
			
			public const int detailRateButtonWasAt = 2131493042;
			
			public const int detailRateClickableLayout1Star = 2131493057;
			
			public const int detailRateClickableLayout2Stars = 2131493055;
			
			public const int detailRateClickableLayout3Stars = 2131493053;
			
			public const int detailRateClickableLayout4Stars = 2131493051;
			
			public const int detailRateClickableLayout5Stars = 2131493048;
			
			public const int detailRateLayoutRate = 2131493043;
			
			public const int detailRateLayoutTellus = 2131493038;
			
			public const int detailRateLinearLayoutRate = 2131493044;
			
			public const int detailRateProgressBar = 2131493059;
			
			public const int detailRateTextView1Star = 2131493058;
			
			public const int detailRateTextView2Stars = 2131493056;
			
			public const int detailRateTextView3Stars = 2131493054;
			
			public const int detailRateTextView4Stars = 2131493052;
			
			public const int detailRateTextView5Stars = 2131493050;
			
			public const int detailRateTextViewAt = 2131493046;
			
			public const int detailRateTextViewTellus = 2131493039;
			
			public const int detailRateTextViewWhatDoYouThink = 2131493047;
			
			public const int detailRateTextViewYouSaid = 2131493045;
			
			public const int detailRelativeLayoutMain = 2131493018;
			
			public const int detailScrollView = 2131493019;
			
			public const int discoverBtn = 2131492973;
			
			public const int discoverText = 2131492976;
			
			public const int display_always = 2131492880;
			
			public const int expandableExplanationTextView = 2131492933;
			
			public const int expandableImage = 2131492934;
			
			public const int expandableListView1 = 2131492936;
			
			public const int expandableTitleText = 2131492935;
			
			public const int feedImageFlag = 2131492938;
			
			public const int feedImagePlace = 2131492937;
			
			public const int feedTextComment = 2131492939;
			
			public const int feedTextTime = 2131492940;
			
			public const int filterButtonClear = 2131492962;
			
			public const int filterButtonDone = 2131492963;
			
			public const int filterButtons = 2131492958;
			
			public const int filterCheckBox = 2131492944;
			
			public const int filterIcon = 2131492942;
			
			public const int filterListFilterBy = 2131492960;
			
			public const int filterRadioIcon1 = 2131492950;
			
			public const int filterRadioIcon2 = 2131492953;
			
			public const int filterRadioTextDistance = 2131492951;
			
			public const int filterRadioTextRating = 2131492954;
			
			public const int filterSection = 2131492957;
			
			public const int filterText = 2131492943;
			
			public const int filterTextFilterBy = 2131492959;
			
			public const int filterTextSortBy = 2131492947;
			
			public const int frameLayoutContent = 2131492964;
			
			public const int gallery1 = 2131492969;
			
			public const int galleryImage = 2131492968;
			
			public const int galleryProgressBar = 2131492967;
			
			public const int handleTHY = 2131492887;
			
			public const int header = 2131493070;
			
			public const int header_container = 2131493069;
			
			public const int icon = 2131493072;
			
			public const int imageTelvirixLogo = 2131492990;
			
			public const int imageFlyTurkish = 2131492903;
			
			public const int imageInsideImage = 2131492932;
			
			public const int imageRateRating = 2131493049;
			
			public const int imageTHYLogo = 2131492892;
			
			public const int imageTHYText = 2131492891;
			
			public const int imageTourIstanbul = 2131492898;
			
			public const int imagearrow = 2131492901;
			
			public const int imagearrow2 = 2131492907;
			
			public const int indicator = 2131493068;
			
			public const int infoBtn = 2131492985;
			
			public const int infoText = 2131492986;
			
			public const int inline = 2131492874;
			
			public const int itenaryDetailGroupPlacesLayout = 2131493002;
			
			public const int itenaryDetailGroupTitleText = 2131493001;
			
			public const int itenaryMainLayout = 2131493003;
			
			public const int itenarySummaryTextView = 2131492999;
			
			public const int itenaryTitle = 2131493004;
			
			public const int languageBG = 2131493006;
			
			public const int languageCancelButton = 2131493010;
			
			public const int languageDiscIst = 2131493007;
			
			public const int languageNextBtn = 2131493009;
			
			public const int languageSpinner = 2131493008;
			
			public const int large = 2131492882;
			
			public const int left = 2131492877;
			
			public const int linearLayout = 2131492909;
			
			public const int linearLayout1 = 2131492890;
			
			public const int linearLayout2 = 2131492905;
			
			public const int linearLayout3 = 2131492896;
			
			public const int linearLayout4 = 2131492972;
			
			public const int linearLayout5 = 2131492974;
			
			public const int linearLayoutSortBy = 2131492946;
			
			public const int listView1 = 2131493000;
			
			public const int liveBtn = 2131492977;
			
			public const int liveText = 2131492978;
			
			public const int loadingImage = 2131492966;
			
			public const int loadingLayout = 2131492965;
			
			public const int mapBtn = 2131492979;
			
			public const int mapText = 2131492980;
			
			public const int mapview = 2131493013;
			
			public const int messenger_send_button = 2131493016;
			
			public const int never_display = 2131492881;
			
			public const int noEntryText = 2131492970;
			
			public const int none = 2131492866;
			
			public const int normal = 2131492883;
			
			public const int open_graph = 2131492867;
			
			public const int page = 2131492868;
			
			public const int pager = 2131493067;
			
			public const int placeDistance = 2131493063;
			
			public const int placeExplanation = 2131493064;
			
			public const int placeImage = 2131493060;
			
			public const int placeName = 2131493061;
			
			public const int placeRating1 = 2131493022;
			
			public const int placeRating2 = 2131493023;
			
			public const int placeRating3 = 2131493024;
			
			public const int placeRating4 = 2131493025;
			
			public const int placeRating5 = 2131493026;
			
			public const int placeType = 2131493062;
			
			public const int popupLayout = 2131493014;
			
			public const int popupText = 2131493015;
			
			public const int progressBar1 = 2131492912;
			
			public const int progressLayout = 2131492993;
			
			public const int ptr_wrapper = 2131493011;
			
			public const int pullDownProgressIndicator = 2131493071;
			
			public const int radioButton4 = 2131492955;
			
			public const int radioButton5 = 2131492956;
			
			public const int radioGroup2 = 2131492949;
			
			public const int redTriangle = 2131493005;
			
			public const int relLayout1 = 2131492914;
			
			public const int relativeLayout1 = 2131492919;
			
			public const int relativeLayout2 = 2131492899;
			
			public const int relativeLayout3 = 2131492904;
			
			public const int relativeLayoutButtons = 2131492961;
			
			public const int relativeRadioParent = 2131492948;
			
			public const int reservationButton = 2131493082;
			
			public const int reservationCount = 2131493079;
			
			public const int reservationEmail = 2131493077;
			
			public const int reservationNameSurname = 2131493076;
			
			public const int reservationNotes = 2131493081;
			
			public const int reservationPhone = 2131493078;
			
			public const int right = 2131492878;
			
			public const int rotatingAdImage = 2131492998;
			
			public const int rotatingAdTopBar = 2131492994;
			
			public const int rotatingAdTopCloseIcon = 2131492995;
			
			public const int rotatingAdTopText = 2131492996;
			
			public const int rotatingAdsContentLayout = 2131492997;
			
			public const int scrollView1 = 2131492908;
			
			public const int slidingDrawerTelvirix = 2131492988;
			
			public const int slidingDrawerTHY = 2131492992;
			
			public const int small = 2131492884;
			
			public const int sortSection = 2131492945;
			
			public const int spinnerFrom = 2131493088;
			
			public const int spinnerTextView = 2131493083;
			
			public const int spinnerTo = 2131493090;
			
			public const int standard = 2131492872;
			
			public const int tabImage = 2131493085;
			
			public const int tabRelative = 2131493084;
			
			public const int tabText = 2131493086;
			
			public const int text = 2131493073;
			
			public const int textFly = 2131493066;
			
			public const int textTHY = 2131492906;
			
			public const int textTour = 2131492900;
			
			public const int textView1 = 2131492927;
			
			public const int textView2 = 2131492929;
			
			public const int textWarning = 2131493017;
			
			public const int tfzBtn = 2131492981;
			
			public const int tfzText = 2131492982;
			
			public const int thyArrowBack = 2131492894;
			
			public const int thyArrowUp = 2131492893;
			
			public const int thyFlyTurkishLayout = 2131492902;
			
			public const int thyTourIstanbulLayout = 2131492897;
			
			public const int timePicker1 = 2131492930;
			
			public const int top = 2131492875;
			
			public const int transportBtn = 2131492983;
			
			public const int transportText = 2131492984;
			
			public const int transportationDirectionsTextView = 2131493091;
			
			public const int transportationFromText = 2131493087;
			
			public const int transportationToText = 2131493089;
			
			public const int triangle = 2131492885;
			
			public const int underline = 2131492886;
			
			public const int unknown = 2131492869;
			
			public const int userCancelButton = 2131493095;
			
			public const int userCountrySpinner = 2131493093;
			
			public const int userEditText = 2131493092;
			
			public const int userEnterBtn = 2131493094;
			
			public const int view1 = 2131492941;
			
			public const int view2 = 2131492952;
			
			public const int view3 = 2131493029;
			
			public const int view4 = 2131493030;
			
			public const int view5 = 2131493034;
			
			public const int view6 = 2131493041;
			
			public const int webProgressBar = 2131493097;
			
			public const int webView1 = 2131493096;
			
			public const int ımageView1 = 2131492975;
			
			public const int ımageView2 = 2131492918;
			
			public const int ımageView3 = 2131493012;
			
			public const int ItenaryDayInfo = 2131493102;
			public const int ItenaryDayItemList = 2131493103;
			public const int LanguageSpinner = 2131493104;
			public const int PullToRefreshListView = 2131493105;
			public const int PullToRefreshListView_WrapperView = 2131493106;
			public const int TabImageIcon = 2131493107;
			public const int TabTextIcon = 2131493108;
			public const int aveaMobileLogo = 2131493109;
			public const int back_backImage = 2131493110;
			public const int bottombar_bottomBarProgress = 2131493111;
			public const int btnCancel = 2131493112;
			public const int btnClear = 2131493113;
			public const int btnDone = 2131493114;
			public const int btnNext = 2131493115;
			public const int btnSave = 2131493116;
			public const int centerButton = 2131493117;
			public const int checkList = 2131493118;
			public const int contentLayout = 2131493119;
			public const int countryNameText = 2131493120;
			public const int discoverButton = 2131493121;
			public const int feedComment = 2131493122;
			public const int feedFlagImage = 2131493123;
			public const int feedPlaceImage = 2131493124;
			public const int feedTime = 2131493125;
			public const int filterOptions = 2131493126;
			public const int filter_checkbox = 2131493127;
			public const int filter_item_icon = 2131493128;
			public const int filter_item_text = 2131493129;
			public const int help_expandableListView = 2131493130;
			public const int homeScreenIcon = 2131493131;
			public const int imageCompanyImage = 2131493132;
			public const int imageViewItemImage = 2131493133;
			public const int image_mapImage = 2131493134;
			public const int infoButton = 2131493135;
			public const int infoContent = 2131493136;
			public const int infoHelpProgBar = 2131493137;
			public const int infoListview = 2131493138;
			public const int infoListviewChildRow_ImageView = 2131493139;
			public const int infoListviewChildRow_TextView = 2131493140;
			public const int infoListviewParentRow_ImageView = 2131493141;
			public const int infoListviewParentRow_TitleView = 2131493142;
			public const int infoWikiProgBar = 2131493143;
			public const int item_name = 2131493144;
			public const int itenaryListTitle = 2131493145;
			public const int ivHomeScreenStatusBar = 2131493146;
			public const int ivRotatingAdTopCloseIcon = 2131493147;
			public const int liner_filter = 2131493148;
			public const int listImage = 2131493149;
			public const int listText = 2131493150;
			public const int listTitle = 2131493151;
			public const int liveButton = 2131493152;
			public const int llListItems = 2131493153;
			public const int loginPageCountrySpinner = 2131493154;
			public const int loginPageEmailText = 2131493155;
			public const int loginScreenWaitLayout = 2131493156;
			public const int mapButton = 2131493157;
			public const int myLocationLayout = 2131493158;
			public const int orderByLayout = 2131493159;
			public const int progBar = 2131493160;
			public const int radioDistance = 2131493161;
			public const int radioRating = 2131493162;
			public const int refresh_refreshImage = 2131493163;
			public const int rentAcarListView = 2131493164;
			public const int rlRotatingAdTopBar = 2131493165;
			public const int rotatingAdsLayout = 2131493166;
			public const int simpleProgressBar = 2131493167;
			public const int sortGroup = 2131493168;
			public const int star1 = 2131493169;
			public const int star2 = 2131493170;
			public const int star3 = 2131493171;
			public const int star4 = 2131493172;
			public const int star5 = 2131493173;
			public const int tabtext = 2131493174;
			public const int textDistance = 2131493175;
			public const int textFilterBy = 2131493176;
			public const int textFrom = 2131493177;
			public const int textItem = 2131493178;
			public const int textRating = 2131493179;
			public const int textSortBy = 2131493180;
			public const int textTo = 2131493181;
			public const int textdescription = 2131493182;
			public const int tfzButton = 2131493183;
			public const int thyBackImage = 2131493184;
			public const int thyBlueBack = 2131493185;
			public const int thyFlyTurkishBtn = 2131493186;
			public const int thyFlyTurkishText = 2131493187;
			public const int thyLogo = 2131493188;
			public const int thySlidingDrawer = 2131493189;
			public const int thyText = 2131493190;
			public const int thyTouristanbulBtn = 2131493191;
			public const int thyTouristanbulText = 2131493192;
			public const int thyUpImage = 2131493193;
			public const int transportButton = 2131493194;
			public const int transportTextView = 2131493195;
			public const int transport_spinner_item_textView = 2131493196;
			public const int transportationDirections = 2131493197;
			public const int turkTelekomLogo = 2131493198;
			public const int turkTelekomText = 2131493199;
			public const int tvRotatingAdTopText = 2131493200;
			public const int view_wrapper = 2131493201;
			public const int wikiList = 2131493202;
			public const int wiki_emptyText = 2131493203;
			public const int mapFilterAttractions = 2131493248;
			public const int mapFilterShopping = 2131493249;
			public const int mapFilterFoodDrink = 2131493250;
			public const int mapFilterNightlife = 2131493251;
			public const int mapFilterStations = 2131493252;
			public const int mapFilterHotels = 2131493253;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}

		public class Integer {
			
			public const int config_mediumAnimTime = 2131165190;
			
			public const int default_circle_indicator_orientation = 2131165185;
			
			public const int default_title_indicator_footer_indicator_style = 2131165186;
			
			public const int default_title_indicator_line_position = 2131165187;
			
			public const int default_underline_indicator_fade_delay = 2131165188;
			
			public const int default_underline_indicator_fade_length = 2131165189;
			
			public const int google_play_services_version = 2131165184;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}

		public class Layout {
			
			// aapt resource value: 0x7f030000
			public const int aaaaaaaaaaa = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int ArticleDetailLayout = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int ArticleListCell = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int ButtonXML = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int com_facebook_activity_layout = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int com_facebook_login_fragment = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int com_facebook_tooltip_bubble = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int DateAndTimeLayout = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int ExpandableListChildLayout = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int ExpandableListParentLayout = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int ExpandableListViewLayout = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int FeedListCell = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int FilterListCheckCell = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int FilterPageLayout = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int FrameLayout = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int GalleryImageView = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int GalleryView = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int HomeScreen = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int ItenariesLayout = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int ItenaryDetailGroup = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int ItenaryDetailLayout = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int ItenaryListCell = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int LanguageLayout = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int ListView = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int MainLayout = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int MapLayout = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int MapPopup = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int messenger_button_send_blue_large = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int messenger_button_send_blue_round = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int messenger_button_send_blue_small = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int messenger_button_send_white_large = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int messenger_button_send_white_round = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int messenger_button_send_white_small = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int NormalListView = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int PlaceDetail = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int PlaceListCell = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int PlaceListCellAd = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int PlaceListCellPremium = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int PlaceListCellPromo = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int preparation = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int PromoViewPager = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int ptrsharp_header = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int RentACarFragCell = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int ReservationLayout = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int SpinnerItemText = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int SpinnerItemTextView = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int TabLayout = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int TaxFreeZoneLayout = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int TransportFragLayout = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int UserLayout = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int WebViewLayout = 2130903090;
			
			public const int ActionBarTabView = 2130903091;
			public const int ArticleItem = 2130903092;
			public const int CountryCellLayout = 2130903093;
			public const int FeedFragment = 2130903094;
			public const int FeedItem = 2130903095;
			public const int FilterOptionsDialog = 2130903096;
			public const int Fragment_Block_Content = 2130903097;
			public const int HomeScreenActivity = 2130903098;
			public const int InfoDetail = 2130903099;
			public const int InfoListview = 2130903100;
			public const int InfoListviewChildRow = 2130903101;
			public const int InfoListviewParentRow = 2130903102;
			public const int LanguageScreen = 2130903103;
			public const int ListItem_Spinner = 2130903104;
			public const int ListItemsTourSelection = 2130903105;
			public const int Main = 2130903106;
			public const int MyCustomSpinnerDropDownItem = 2130903107;
			public const int PlaceListAdItem = 2130903108;
			public const int PlaceListItem = 2130903109;
			public const int PlaceListItemPremium = 2130903110;
			public const int PlaceListItemPromo = 2130903111;
			public const int PromotionItem = 2130903112;
			public const int SingleItenaryItem = 2130903113;
			public const int TabItem = 2130903114;
			public const int Tabbed = 2130903115;
			public const int TourDetailLayout = 2130903116;
			public const int UserInfoScreen = 2130903117;
			public const int activity_tax_free_zone = 2130903118;
			public const int detail_filter_item = 2130903119;
			public const int fragment_article_detail = 2130903120;
			public const int fragment_rentacar = 2130903121;
			public const int fragment_transportation = 2130903122;
			public const int info_help = 2130903123;
			public const int info_itenaries = 2130903124;
			public const int info_wiki = 2130903125;
			public const int place_to_eat_row = 2130903126;
			public const int simple_spinner_dropdown_item = 2130903127;
			public const int spinner_item = 2130903128;
			public const int MapFilterLayout = 2130903152;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			public const int action_comment = 2131427328;
			
			public const int action_filter = 2131427329;
			
			public const int action_search = 2131427330;
			
			public const int action_settings = 2131427331;
			
			public const int ActionMenu = 2131427332;
			public const int search_menu = 2131427333;
			public const int settings_menu = 2131427334;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class String {
			
			public const int ApplicationName = 2131034168;
			
			public const int Hello = 2131034167;
			
			public const int accept = 2131034146;
			
			public const int app_name = 2131034173;
			
			public const int auth_google_play_services_client_facebook_display_name = 2131034113;
			
			public const int auth_google_play_services_client_google_display_name = 2131034112;
			
			public const int com_facebook_image_download_unknown_error = 2131034150;
			
			public const int com_facebook_internet_permission_error_message = 2131034151;
			
			public const int com_facebook_internet_permission_error_title = 2131034152;
			
			public const int com_facebook_like_button_liked = 2131034153;
			
			public const int com_facebook_like_button_not_liked = 2131034154;
			
			public const int com_facebook_loading = 2131034155;
			
			public const int com_facebook_loginview_cancel_action = 2131034156;
			
			public const int com_facebook_loginview_log_in_button = 2131034157;
			
			public const int com_facebook_loginview_log_in_button_long = 2131034158;
			
			public const int com_facebook_loginview_log_out_action = 2131034159;
			
			public const int com_facebook_loginview_log_out_button = 2131034160;
			
			public const int com_facebook_loginview_logged_in_as = 2131034161;
			
			public const int com_facebook_loginview_logged_in_using_facebook = 2131034162;
			
			public const int com_facebook_send_button_text = 2131034163;
			
			public const int com_facebook_share_button_text = 2131034164;
			
			public const int com_facebook_tooltip_default = 2131034165;
			
			public const int common_android_wear_notification_needs_update_text = 2131034116;
			
			public const int common_android_wear_update_text = 2131034129;
			
			public const int common_android_wear_update_title = 2131034127;
			
			public const int common_google_play_services_api_unavailable_text = 2131034141;
			
			public const int common_google_play_services_enable_button = 2131034125;
			
			public const int common_google_play_services_enable_text = 2131034124;
			
			public const int common_google_play_services_enable_title = 2131034123;
			
			public const int common_google_play_services_error_notification_requested_by_msg = 2131034118;
			
			public const int common_google_play_services_install_button = 2131034122;
			
			public const int common_google_play_services_install_text_phone = 2131034120;
			
			public const int common_google_play_services_install_text_tablet = 2131034121;
			
			public const int common_google_play_services_install_title = 2131034119;
			
			public const int common_google_play_services_invalid_account_text = 2131034135;
			
			public const int common_google_play_services_invalid_account_title = 2131034134;
			
			public const int common_google_play_services_needs_enabling_title = 2131034117;
			
			public const int common_google_play_services_network_error_text = 2131034133;
			
			public const int common_google_play_services_network_error_title = 2131034132;
			
			public const int common_google_play_services_notification_needs_update_title = 2131034115;
			
			public const int common_google_play_services_notification_ticker = 2131034114;
			
			public const int common_google_play_services_sign_in_failed_text = 2131034143;
			
			public const int common_google_play_services_sign_in_failed_title = 2131034142;
			
			public const int common_google_play_services_unknown_issue = 2131034136;
			
			public const int common_google_play_services_unsupported_text = 2131034138;
			
			public const int common_google_play_services_unsupported_title = 2131034137;
			
			public const int common_google_play_services_update_button = 2131034139;
			
			public const int common_google_play_services_update_text = 2131034128;
			
			public const int common_google_play_services_update_title = 2131034126;
			
			public const int common_google_play_services_updating_text = 2131034131;
			
			public const int common_google_play_services_updating_title = 2131034130;
			
			public const int common_open_on_phone = 2131034140;
			
			public const int create_calendar_message = 2131034149;
			
			public const int create_calendar_title = 2131034148;
			
			public const int decline = 2131034147;
			
			public const int facebook_id = 2131034174;
			
			public const int library_name = 2131034169;
			
			public const int messenger_send_button_text = 2131034166;
			
			public const int ptrsharp_pull_to_refresh = 2131034170;
			
			public const int ptrsharp_refreshing = 2131034172;
			
			public const int ptrsharp_release_to_refresh = 2131034171;
			
			public const int store_picture_message = 2131034145;
			
			public const int store_picture_title = 2131034144;
			
			public const int xamarin_id = 2131034175;
			
			public const int XamarinMobileInsightsDSN = 2131034176;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}

		public class Style {
			
			public const int DateTimePickerText = 2131230762;
			
			public const int DiscoverSpinner = 2131230752;
			
			public const int DropDownExplanationText = 2131230767;
			
			public const int DropDownText = 2131230768;
			
			public const int FeedExplanationText = 2131230772;
			
			public const int HoloProgressMedium = 2131230742;
			
			public const int HomeScreenButtonBlueText = 2131230763;
			
			public const int HomeScreenButtonWhiteText = 2131230764;
			
			public const int ListViewCellDistanceText = 2131230759;
			
			public const int ListViewCellExplanationText = 2131230761;
			
			public const int ListViewCellTitleText = 2131230758;
			
			public const int ListViewCellTypeText = 2131230760;
			
			public const int MapPopupText = 2131230773;
			
			public const int MessengerButton = 2131230721;
			
			public const int MessengerButton_Blue = 2131230722;
			
			public const int MessengerButton_Blue_Large = 2131230723;
			
			public const int MessengerButton_Blue_Small = 2131230724;
			
			public const int MessengerButton_White = 2131230725;
			
			public const int MessengerButton_White_Large = 2131230726;
			
			public const int MessengerButton_White_Small = 2131230727;
			
			public const int MessengerButtonText = 2131230728;
			
			public const int MessengerButtonText_Blue = 2131230729;
			
			public const int MessengerButtonText_Blue_Large = 2131230730;
			
			public const int MessengerButtonText_Blue_Small = 2131230731;
			
			public const int MessengerButtonText_White = 2131230732;
			
			public const int MessengerButtonText_White_Large = 2131230733;
			
			public const int MessengerButtonText_White_Small = 2131230734;
			
			public const int MyActionBar = 2131230750;
			
			public const int MyActionBarButtonStyle = 2131230756;
			
			public const int MyActionBarTabStyle = 2131230754;
			
			public const int MyActionBarTabText = 2131230757;
			
			public const int MyActionBarTitle = 2131230751;
			
			public const int MyActionBarTitleText = 2131230753;
			
			public const int PlaceDetailExplanationText = 2131230766;
			
			public const int PlaceDetailInformationText = 2131230765;
			
			public const int TextAppearance_TabPageIndicator = 2131230746;
			
			public const int Theme_Discover = 2131230749;
			
			public const int Theme_IAPTheme = 2131230720;
			
			public const int Theme_PageIndicatorDefaults = 2131230743;
			
			public const int Theme_Splash = 2131230748;
			
			public const int Widget = 2131230744;
			
			public const int Widget_IconPageIndicator = 2131230747;
			
			public const int Widget_TabPageIndicator = 2131230745;
			
			public const int com_facebook_button = 2131230735;
			
			public const int com_facebook_button_like = 2131230736;
			
			public const int com_facebook_button_send = 2131230737;
			
			public const int com_facebook_button_share = 2131230738;
			
			public const int com_facebook_loginview_default_style = 2131230739;
			
			public const int com_facebook_loginview_silver_style = 2131230740;
			
			public const int customTabBar = 2131230755;
			
			public const int filterButtonText = 2131230771;
			
			public const int filterCheckBoxStyle = 2131230769;
			
			public const int filterItemText = 2131230770;
			
			public const int tooltip_bubble_text = 2131230741;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Styleable {
			
			public const int AdsAttrs_adSize = 0;
			
			public const int AdsAttrs_adSizes = 1;
			
			public const int AdsAttrs_adUnitId = 2;
			
			public const int CirclePageIndicator_android_background = 1;
			
			public const int CirclePageIndicator_android_orientation = 0;
			
			public const int CirclePageIndicator_centered = 2;
			
			public const int CirclePageIndicator_fillColor = 4;
			
			public const int CirclePageIndicator_pageColor = 5;
			
			public const int CirclePageIndicator_radius = 6;
			
			public const int CirclePageIndicator_snap = 7;
			
			public const int CirclePageIndicator_strokeColor = 8;
			
			public const int CirclePageIndicator_strokeWidth = 3;
			
			public const int LinePageIndicator_android_background = 0;
			
			public const int LinePageIndicator_centered = 1;
			
			public const int LinePageIndicator_gapWidth = 6;
			
			public const int LinePageIndicator_lineWidth = 5;
			
			public const int LinePageIndicator_selectedColor = 2;
			
			public const int LinePageIndicator_strokeWidth = 3;
			
			public const int LinePageIndicator_unselectedColor = 4;
			
			public const int LoadingImageView_circleCrop = 2;
			
			public const int LoadingImageView_imageAspectRatio = 1;
			
			public const int LoadingImageView_imageAspectRatioAdjust = 0;
			
			public const int PullToRefresharpWrapper_contentViewId = 1;
			
			public const int PullToRefresharpWrapper_fastScrollThumbWidth = 12;
			
			public const int PullToRefresharpWrapper_headerIconDrawable = 10;
			
			public const int PullToRefresharpWrapper_headerId = 0;
			
			public const int PullToRefresharpWrapper_headerTextColor = 9;
			
			public const int PullToRefresharpWrapper_ptrHeaderBackground = 8;
			
			public const int PullToRefresharpWrapper_pullDownProgressIndicatorId = 2;
			
			public const int PullToRefresharpWrapper_pullDownTension = 4;
			
			public const int PullToRefresharpWrapper_pullEnabled = 11;
			
			public const int PullToRefresharpWrapper_pullToRefreshText = 5;
			
			public const int PullToRefresharpWrapper_refreshingText = 7;
			
			public const int PullToRefresharpWrapper_releaseToRefreshText = 6;
			
			public const int PullToRefresharpWrapper_snapbackDuration = 3;
			
			public const int TitlePageIndicator_android_background = 2;
			
			public const int TitlePageIndicator_android_textColor = 1;
			
			public const int TitlePageIndicator_android_textSize = 0;
			
			public const int TitlePageIndicator_clipPadding = 4;
			
			public const int TitlePageIndicator_footerColor = 5;
			
			public const int TitlePageIndicator_footerIndicatorHeight = 8;
			
			public const int TitlePageIndicator_footerIndicatorStyle = 7;
			
			public const int TitlePageIndicator_footerIndicatorUnderlinePadding = 9;
			
			public const int TitlePageIndicator_footerLineHeight = 6;
			
			public const int TitlePageIndicator_footerPadding = 10;
			
			public const int TitlePageIndicator_linePosition = 11;
			
			public const int TitlePageIndicator_selectedBold = 12;
			
			public const int TitlePageIndicator_selectedColor = 3;
			
			public const int TitlePageIndicator_titlePadding = 13;
			
			public const int TitlePageIndicator_topPadding = 14;
			
			public const int UnderlinePageIndicator_android_background = 0;
			
			public const int UnderlinePageIndicator_fadeDelay = 3;
			
			public const int UnderlinePageIndicator_fadeLength = 4;
			
			public const int UnderlinePageIndicator_fades = 2;
			
			public const int UnderlinePageIndicator_selectedColor = 1;
			
			public const int ViewPagerIndicator_vpiCirclePageIndicatorStyle = 0;
			
			public const int ViewPagerIndicator_vpiIconPageIndicatorStyle = 1;
			
			public const int ViewPagerIndicator_vpiLinePageIndicatorStyle = 2;
			
			public const int ViewPagerIndicator_vpiTabPageIndicatorStyle = 4;
			
			public const int ViewPagerIndicator_vpiTitlePageIndicatorStyle = 3;
			
			public const int ViewPagerIndicator_vpiUnderlinePageIndicatorStyle = 5;
			
			public const int com_facebook_like_view_com_facebook_auxiliary_view_position = 4;
			
			public const int com_facebook_like_view_com_facebook_foreground_color = 0;
			
			public const int com_facebook_like_view_com_facebook_horizontal_alignment = 5;
			
			public const int com_facebook_like_view_com_facebook_object_id = 1;
			
			public const int com_facebook_like_view_com_facebook_object_type = 2;
			
			public const int com_facebook_like_view_com_facebook_style = 3;
			
			public const int com_facebook_login_view_com_facebook_confirm_logout = 0;
			
			public const int com_facebook_login_view_com_facebook_login_text = 1;
			
			public const int com_facebook_login_view_com_facebook_logout_text = 2;
			
			public const int com_facebook_login_view_com_facebook_tooltip_mode = 3;
			
			public const int com_facebook_profile_picture_view_com_facebook_is_cropped = 1;
			
			public const int com_facebook_profile_picture_view_com_facebook_preset_size = 0;
			
			/// <summary>Attributes that can be used with a Ads.
			///   <p>Includes the following attributes:</p>
			///   <table>
			///   <colgroup align="left" />
			///   <colgroup align="left" />
			///   <tr><th>Attribute</th><th>Description</th></tr>
			///   <tr><td><code><see cref="R.styleable.AdsAttrs_adSize" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.AdsAttrs_adSizes" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.AdsAttrs_adUnitId" /></code></td><td></td></tr>
			///   </table>
			///  </summary>
			public static int[] AdsAttrs = new int[] {
					2130771971,
					2130771972,
					2130771973};
			
			/// <summary>Attributes that can be used with a CirclePageIndicator.
			///   <p>Includes the following attributes:</p>
			///   <table>
			///   <colgroup align="left" />
			///   <colgroup align="left" />
			///   <tr><th>Attribute</th><th>Description</th></tr>
			///   <tr><td><code><see cref="R.styleable.CirclePageIndicator_android_background" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.CirclePageIndicator_android_orientation" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.CirclePageIndicator_centered" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.CirclePageIndicator_fillColor" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.CirclePageIndicator_pageColor" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.CirclePageIndicator_radius" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.CirclePageIndicator_snap" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.CirclePageIndicator_strokeColor" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.CirclePageIndicator_strokeWidth" /></code></td><td></td></tr>
			///   </table>
			///  </summary>
			public static int[] CirclePageIndicator = new int[] {
					16842948,
					16842964,
					2130772005,
					2130772007,
					2130772009,
					2130772010,
					2130772011,
					2130772012,
					2130772013};
			
			/// <summary>Attributes that can be used with a LinePageIndicator.
			///   <p>Includes the following attributes:</p>
			///   <table>
			///   <colgroup align="left" />
			///   <colgroup align="left" />
			///   <tr><th>Attribute</th><th>Description</th></tr>
			///   <tr><td><code><see cref="R.styleable.LinePageIndicator_android_background" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.LinePageIndicator_centered" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.LinePageIndicator_gapWidth" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.LinePageIndicator_lineWidth" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.LinePageIndicator_selectedColor" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.LinePageIndicator_strokeWidth" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.LinePageIndicator_unselectedColor" /></code></td><td></td></tr>
			///   </table>
			///  </summary>
			public static int[] LinePageIndicator = new int[] {
					16842964,
					2130772005,
					2130772006,
					2130772007,
					2130772008,
					2130772014,
					2130772015};
			
			/// <summary>Attributes that can be used with a LoadingImageView.
			///   <p>Includes the following attributes:</p>
			///   <table>
			///   <colgroup align="left" />
			///   <colgroup align="left" />
			///   <tr><th>Attribute</th><th>Description</th></tr>
			///   <tr><td><code><see cref="R.styleable.LoadingImageView_circleCrop" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.LoadingImageView_imageAspectRatio" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.LoadingImageView_imageAspectRatioAdjust" /></code></td><td></td></tr>
			///   </table>
			///  </summary>
			public static int[] LoadingImageView = new int[] {
					2130771968,
					2130771969,
					2130771970};
			
			/// <summary>Attributes that can be used with a PullToRefresharpWrapper.
			///   <p>Includes the following attributes:</p>
			///   <table>
			///   <colgroup align="left" />
			///   <colgroup align="left" />
			///   <tr><th>Attribute</th><th>Description</th></tr>
			///   <tr><td><code><see cref="R.styleable.PullToRefresharpWrapper_contentViewId" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.PullToRefresharpWrapper_fastScrollThumbWidth" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.PullToRefresharpWrapper_headerIconDrawable" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.PullToRefresharpWrapper_headerId" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.PullToRefresharpWrapper_headerTextColor" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.PullToRefresharpWrapper_ptrHeaderBackground" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.PullToRefresharpWrapper_pullDownProgressIndicatorId" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.PullToRefresharpWrapper_pullDownTension" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.PullToRefresharpWrapper_pullEnabled" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.PullToRefresharpWrapper_pullToRefreshText" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.PullToRefresharpWrapper_refreshingText" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.PullToRefresharpWrapper_releaseToRefreshText" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.PullToRefresharpWrapper_snapbackDuration" /></code></td><td></td></tr>
			///   </table>
			///  </summary>
			public static int[] PullToRefresharpWrapper = new int[] {
					2130771986,
					2130771987,
					2130771988,
					2130771989,
					2130771990,
					2130771991,
					2130771992,
					2130771993,
					2130771994,
					2130771995,
					2130771996,
					2130771997,
					2130771998};
			
			/// <summary>Attributes that can be used with a TitlePageIndicator.
			///   <p>Includes the following attributes:</p>
			///   <table>
			///   <colgroup align="left" />
			///   <colgroup align="left" />
			///   <tr><th>Attribute</th><th>Description</th></tr>
			///   <tr><td><code><see cref="R.styleable.TitlePageIndicator_android_background" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.TitlePageIndicator_android_textColor" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.TitlePageIndicator_android_textSize" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.TitlePageIndicator_clipPadding" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.TitlePageIndicator_footerColor" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.TitlePageIndicator_footerIndicatorHeight" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.TitlePageIndicator_footerIndicatorStyle" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.TitlePageIndicator_footerIndicatorUnderlinePadding" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.TitlePageIndicator_footerLineHeight" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.TitlePageIndicator_footerPadding" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.TitlePageIndicator_linePosition" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.TitlePageIndicator_selectedBold" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.TitlePageIndicator_selectedColor" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.TitlePageIndicator_titlePadding" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.TitlePageIndicator_topPadding" /></code></td><td></td></tr>
			///   </table>
			///  </summary>
			public static int[] TitlePageIndicator = new int[] {
					16842901,
					16842904,
					16842964,
					2130772006,
					2130772016,
					2130772017,
					2130772018,
					2130772019,
					2130772020,
					2130772021,
					2130772022,
					2130772023,
					2130772024,
					2130772025,
					2130772026};
			
			/// <summary>Attributes that can be used with a UnderlinePageIndicator.
			///   <p>Includes the following attributes:</p>
			///   <table>
			///   <colgroup align="left" />
			///   <colgroup align="left" />
			///   <tr><th>Attribute</th><th>Description</th></tr>
			///   <tr><td><code><see cref="R.styleable.UnderlinePageIndicator_android_background" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.UnderlinePageIndicator_fadeDelay" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.UnderlinePageIndicator_fadeLength" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.UnderlinePageIndicator_fades" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.UnderlinePageIndicator_selectedColor" /></code></td><td></td></tr>
			///   </table>
			///  </summary>
			public static int[] UnderlinePageIndicator = new int[] {
					16842964,
					2130772006,
					2130772027,
					2130772028,
					2130772029};
			
			/// <summary>Attributes that can be used with a ViewPagerIndicator.
			///   <p>Includes the following attributes:</p>
			///   <table>
			///   <colgroup align="left" />
			///   <colgroup align="left" />
			///   <tr><th>Attribute</th><th>Description</th></tr>
			///   <tr><td><code><see cref="R.styleable.ViewPagerIndicator_vpiCirclePageIndicatorStyle" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.ViewPagerIndicator_vpiIconPageIndicatorStyle" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.ViewPagerIndicator_vpiLinePageIndicatorStyle" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.ViewPagerIndicator_vpiTabPageIndicatorStyle" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.ViewPagerIndicator_vpiTitlePageIndicatorStyle" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.ViewPagerIndicator_vpiUnderlinePageIndicatorStyle" /></code></td><td></td></tr>
			///   </table>
			///  </summary>
			public static int[] ViewPagerIndicator = new int[] {
					2130771999,
					2130772000,
					2130772001,
					2130772002,
					2130772003,
					2130772004};
			
			/// <summary>Attributes that can be used with a com_facebook_like_view.
			///   <p>Includes the following attributes:</p>
			///   <table>
			///   <colgroup align="left" />
			///   <colgroup align="left" />
			///   <tr><th>Attribute</th><th>Description</th></tr>
			///   <tr><td><code><see cref="R.styleable.com_facebook_like_view_com_facebook_auxiliary_view_position" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.com_facebook_like_view_com_facebook_foreground_color" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.com_facebook_like_view_com_facebook_horizontal_alignment" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.com_facebook_like_view_com_facebook_object_id" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.com_facebook_like_view_com_facebook_object_type" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.com_facebook_like_view_com_facebook_style" /></code></td><td></td></tr>
			///   </table>
			///  </summary>
			public static int[] com_facebook_like_view = new int[] {
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979};
			
			/// <summary>Attributes that can be used with a com_facebook_login_view.
			///   <p>Includes the following attributes:</p>
			///   <table>
			///   <colgroup align="left" />
			///   <colgroup align="left" />
			///   <tr><th>Attribute</th><th>Description</th></tr>
			///   <tr><td><code><see cref="R.styleable.com_facebook_login_view_com_facebook_confirm_logout" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.com_facebook_login_view_com_facebook_login_text" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.com_facebook_login_view_com_facebook_logout_text" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.com_facebook_login_view_com_facebook_tooltip_mode" /></code></td><td></td></tr>
			///   </table>
			///  </summary>
			public static int[] com_facebook_login_view = new int[] {
					2130771980,
					2130771981,
					2130771982,
					2130771983};
			
			/// <summary>Attributes that can be used with a com_facebook_profile_picture_view.
			///   <p>Includes the following attributes:</p>
			///   <table>
			///   <colgroup align="left" />
			///   <colgroup align="left" />
			///   <tr><th>Attribute</th><th>Description</th></tr>
			///   <tr><td><code><see cref="R.styleable.com_facebook_profile_picture_view_com_facebook_is_cropped" /></code></td><td></td></tr>
			///   <tr><td><code><see cref="R.styleable.com_facebook_profile_picture_view_com_facebook_preset_size" /></code></td><td></td></tr>
			///   </table>
			///  </summary>
			public static int[] com_facebook_profile_picture_view = new int[] {
					2130771984,
					2130771985};
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
