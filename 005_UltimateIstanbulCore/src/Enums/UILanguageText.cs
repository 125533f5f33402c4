/*
 * Declares UILanguageText, an enum whose constants name UI text entries, grouped by a prefix for
 * the screen or section they belong to. No member sets an explicit value, so C# numbers them in
 * declaration order from zero. The position of each member therefore fixes its numeric value.
 */
namespace UltimateIstanbul.Core.Enums
{
	/// <summary>
	/// The underlying type defaults to int. Inserting, removing or reordering a member changes the
	/// value of every member after it. This matters to any code that stores or indexes by the
	/// numeric value rather than by the name.
	/// </summary>
	public enum UILanguageText
	{
		/// <summary>
		/// As the first member, this has value 0. Counting on from here, LoginVC_countryLabel is 1
		/// and HomeVC_discoverButton is 5.
		/// </summary>
		InitialVC_indicatorText,

		LoginVC_countryLabel,
		LoginVC_languageLabel,
		LoginVC_enterButton,
		LoginVC_facebookButton,


		HomeVC_discoverButton,
		HomeVC_liveButton,
		HomeVC_mapButton,
		HomeVC_transportButton,
		HomeVC_infoButton,

		FilterView_sortBy,
		FilterView_filterBy,
		FilterView_clearButton,
		FilterView_doneButton,
		FilterView_distance,
		FilterView_Rating,

		DiscoverTBC_title,
		DiscoverTBC_attractions,
		DiscoverTBC_food,
		DiscoverTBC_shop,
		DiscoverTBC_night,
		DiscoverTBC_hotel,

		AttractionsFilter_palace,
		AttractionsFilter_mosque,
		AttractionsFilter_monuments,
		AttractionsFilter_museums,
		AttractionsFilter_district,
		AttractionsFilter_amusement,
		AttractionsFilter_other,

		FoodFilter_turkish,
		FoodFilter_international,
		FoodFilter_vegetarian,
		FoodFilter_coffee,
		FoodFilter_fish,

		ShopFilter_mall,
		ShopFilter_bazaar,
		ShopFilter_souvenir,

		NightFilter_liveMusic,
		NightFilter_dancing,
		NightFilter_traditional,


		LiveTBC_title,
		LiveTBC_feed,
		LiveTBC_articles,
		LiveTBC_promos,

		FeedFilter_myCountry,


		MapVC_title,

		MapFilter_filterby,
		MapFilter_attractions,
		MapFilter_shopping,
		MapFilter_foodDrink,
		MapFilter_nightlife,
		MapFilter_stations,
		MapFilter_hotels,
		MapFilter_done,

		TransportTBC_title,
		TransportTBC_public,
		TransportTBC_rentacar,

		Transportation_from,
		Transportation_to,
		Transportation_select,


		InfoTBC_title,
		InfoTBC_culture,
		InfoTBC_wiki,
		InfoTBC_gift,
		InfoTBC_help,
		InfoTBC_tour,

		CultureVC_hospitality,
		CultureVC_bargaining,
		CultureVC_gifts,
		CultureVC_raki,
		CultureVC_tea,
		CultureVC_food,

		GiftVC_turkishDelight,
		GiftVC_evilEyes,
		GiftVC_hookah,
		GiftVC_tavla,
		GiftVC_iznik,
		GiftVC_carpet,
		GiftVC_tea,
		GiftVC_coffeePot,
		GiftVC_fez,
		GiftVC_pismaniye,
		GiftVC_raki,

		HelpVC_currencies,
		HelpVC_numbers,
		HelpVC_phrases,
		HelpVC_travel,
		HelpVC_aboutUs,

		TourVC_tourSummary,
		TourVC_oneDayTour,
		TourVC_threeDayTour,
		TourVC_besiktasTour,
		TourVC_goldenHornTour,
		TourVC_taksimTour,


		Tour_oneDayMorning,
		Tour_oneDayAfternoon,

		Tour_threeDay1stMorning,
		Tour_threeDay1stAfternoon,
		Tour_threeDay2ndMorning,
		Tour_threeDay2ndAfternoon,
		Tour_threeDay3rdMorning,
		Tour_threeDay3rdAfternoon,


		Tour_goldenSummary,


		Tour_besiktasMorning,
		Tour_besiktasAfternoon,
		Tour_besiktasEvening,

		Tour_taksimSummary,


		Reservation_nameSurname,
		Reservation_email,
		Reservation_mobile,
		Reservation_count,

		Reservation_dateTime,
		Reservation_notes,

		Culture_Hospitality,
		Culture_Bargaining,
		Culture_Gifts,
		Culture_Raki,
		Culture_TeaAndTurkishCoffee,
		Culture_Food,

		Gift_Turkish_Delight,
		Gift_EvilEyes,
		Gift_Hookah,
		Gift_TavlaSet,
		/// <summary>
		/// This identifier uses the dotted capital İ, which C# accepts as a letter. Looking it up
		/// by name must use that exact character, because a plain "I" is a different name.
		/// </summary>
		Gift_İznikStylePottery,
		Gift_TurkishCarpets,
		Gift_Tea,
		Gift_TurkishCoffeePot,
		Gift_Fez,
		/// <summary>
		/// The names here and on the next line contain ş and ı. Name lookups must match these
		/// letters exactly.
		/// </summary>
		Gift_Pişmaniye,
		Gift_Rakı,

		Help_Currencies,
		Help_EmergencyPhones,
		Help_Phares,
		Help_Travel,
		Help_AboutUs,


        // --- alert messages ---
        ConnectionAlertTitle,
        ServerAlert,
        CurrencyAlert,
        CommentAlert,
        ReservationAlert,
        FeedAlert,
        PromosAlert,
        ArticleAlert,

        LanguageAlertTitle,
        LanguageAlert,

        eMailAlertTitle,
        emailAlert,

        CountryAlertTitle,
        CountryAlert,

        LocationAlertTitle,
        LocationAlert,
        RefreshUpdate,
        iPadWarning,

        ReservationSent,
        ReservationError,
        ReservationNameError,
        ReservationMobileNumberError,
        ReservationCountError,
        ReservationDateError,



        /// <summary>
        /// These members come after the alert group, so their values sit above the alerts. They are
        /// not next to the other Help_ and Culture_ members, and a shared prefix never implies
        /// contiguous values.
        /// </summary>
        Help_TouristVisa,
        Culture_Hamam,
        Culture_QuickFacts,

        HelpVC_TouristVisa,
        CultureVC_Hamam,
        CultureVC_QuickFacts,
        MemberInfoErrorTitle,
        MemberInfoErrorMessage,
        /// <summary>
        /// Enum names are case-sensitive by default, so a lookup for this member needs this exact
        /// upper-case spelling.
        /// </summary>
        NO_ITEMS,
        RateUpdate,
        ExchangeDataPrefix,
        NoExchangeData,

        /// <summary>
        /// Members from here on carry the highest values. Lbl_PlaceInnerType_FastFood is the last
        /// member and has the largest value.
        /// </summary>
        Lbl_PlaceInnerType_StreetCafe,
        Lbl_PlaceInnerType_Cafeteria,
        Lbl_PlaceInnerType_Garden,
        Lbl_PlaceInnerType_StudyPlace,
        Lbl_PlaceInnerType_SocialPlace,
        Lbl_PlaceInnerType_BeachClub,
        Lbl_PlaceInnerType_Disco,
        Lbl_PlaceInnerType_Party,
        Lbl_PlaceInnerType_ArtCafe,
        Lbl_PlaceInnerType_Internet,
        Lbl_PlaceInnerType_Camping,
        Lbl_PlaceInnerType_Bar,
        Lbl_PlaceInnerType_Pub,
        Lbl_PlaceInnerType_Cafe,
        Lbl_PlaceInnerType_Park,
        Lbl_PlaceInnerType_Meyhane,
        Lbl_PlaceInnerType_Lokanta,
        Lbl_PlaceInnerType_FastFood,
	}
}
