/*
 * Holds process-wide lookup data in public static fields that the static constructor fills once,
 * before any of them is first read. Types lists entity classes, two lists fix a display order for
 * currencies and transportation places, and three lists start empty, not null, for other code to
 * fill with UI texts, feed texts and countries.
 */
using System;
using System.Collections.Generic;

namespace UltimateIstanbul.Core.Enums
{
    public static class StaticValues
    {
        public static Type[] Types;
        public static List<CurrencyCodes> CurrencyCodesList;
        public static List<TransportationPlaces> TransportationPlacesList;
        public static List<BL.UIText> UITextList;
        public static List<BL.FeedText> FeedTexts;
        public static List<BL.Country> CountriesList;

        static StaticValues()
        {
            // Order follows this array, so code iterating Types sees Article first and RotatingAd
            // last.
            Types = new Type[]
            {
                typeof(BL.Article),
                typeof(BL.Country),
                typeof(BL.Currency),
                typeof(BL.FeedPost),
                typeof(BL.FeedText),
                typeof(BL.PlaceNew),
                typeof(BL.Promotion),
                typeof(BL.Transportation),
                typeof(BL.User),
                typeof(BL.UIText),
                typeof(BL.WifiHotspot),
                typeof(BL.ListAd),
                typeof(BL.RotatingAd),
            };

            // This order differs from the enum: USD comes first and TRY last, though TRY is 1 in
            // CurrencyCodes, and None is left out.
            CurrencyCodesList = new List<CurrencyCodes>()
            {
                CurrencyCodes.USD,
                CurrencyCodes.EUR,
                CurrencyCodes.GBP,
                CurrencyCodes.AED,
                CurrencyCodes.CNY,
                CurrencyCodes.JPY,
                CurrencyCodes.RUB,
                CurrencyCodes.TRY,
            };

            TransportationPlacesList = new List<TransportationPlaces>()
            {
                TransportationPlaces.SultanAhmet,
                TransportationPlaces.Taksim,
                TransportationPlaces.AtaturkAirport,
                TransportationPlaces.BesiktasOrtakoy,
                TransportationPlaces.Nisantasi,
                TransportationPlaces.SabihaGokcenAirport,
                TransportationPlaces.Kadikoy,
                TransportationPlaces.BagdatCaddesi,
            };

            UITextList = new List<BL.UIText>();
            FeedTexts = new List<BL.FeedText>();
            CountriesList = new List<BL.Country>();
        }
    }
}
