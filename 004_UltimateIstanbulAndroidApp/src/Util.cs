/*
 * Gathers helpers for the Android UI: the database file name and path, localized UI text lookup,
 * and list filtering for places and feed posts. Text lookup reads the shared
 * StaticValues.UITextList, filling it through UltIstManager.SetStatics on first use. It picks
 * Turkish or English text from UltIstManager.SelectedLanguage. GetCellTypeText sends each place
 * inner type through GetUIText, so its labels follow the same language switch. Place filtering
 * runs on a background task, while feed filtering runs at once against the current user's country.
 */
using System;
using System.Collections.Generic;
using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.BL.Managers;
using UltimateIstanbul.Core.Enums;
using System.Threading.Tasks;
using System.IO;
using Enums = UltimateIstanbul.Core.Enums;

namespace UltimateIstanbul.AndroidApp
{
    public class Util
    {
        /// <summary>
        /// Resolved once, when the class is first used, and the database path below is built inside
        /// it.
        /// </summary>
        public static readonly string
            documentsFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

        public static readonly string
            dbName = "UltIstContent_",
            dbExtension = ".db3";

        /// <summary>
        /// Version tags in ascending order, ending just before CurrentDatabaseVersionNumber.
        /// </summary>
        public static readonly string[] OldDatabaseVersionNumbers = new string[] { "v1.0", "v1.1", "v1.2", "v1.3", "v1.4", "v1.5", "v1.6", "v1.7", "v1.8", "v1.9", "v1.91", "v1.92", "v1.93", "v1.94" };
        private static readonly string CurrentDatabaseVersionNumber = "v1.95";

        /// <summary>
        /// Static initializers run in textual order, so these depend on dbName, dbExtension,
        /// documentsFolder and CurrentDatabaseVersionNumber being declared above. Moving them below
        /// would leave those values null at this point. For example, "UltIstContent_" + "v1.95" +
        /// ".db3" gives "UltIstContent_v1.95.db3", and that name is then combined with
        /// documentsFolder.
        /// </summary>
        public static string
          CurrentDatabaseName = dbName + CurrentDatabaseVersionNumber + dbExtension,
          CurrentDatabaseFile = Path.Combine(documentsFolder, CurrentDatabaseName);

        public static string GetUIText(UILanguageText key)
        {
            // Fills the shared list only when it is missing or empty, so later calls reuse the
            // same list.
            if (StaticValues.UITextList == null || StaticValues.UITextList.Count == 0)
            {
                UltIstManager.SetStatics();
            }

            Predicate<UIText> uiTextPredicate = delegate (UIText t) { return t.Key == key; };
            // Find returns the first entry whose Key matches the requested key.
            UIText text = StaticValues.UITextList.Find(uiTextPredicate);
            // Every language other than Turkish gets the English text.
            return (UltIstManager.SelectedLanguage != Enums.Languages.Turkish) ? text.English : text.Turkish;
        }
        public static string GetOKText()
        {
            return (UltIstManager.SelectedLanguage != Enums.Languages.Turkish) ? "OK" : "Tamam";
        }
        /// <summary>
        /// Builds the result on a thread-pool task through Task.Factory.StartNew and awaits it.
        /// Matches are grouped in filterOptions order: filters [Bar, Pub] give all Bar places
        /// first, then all Pub places, each group in placeList order. A filter listed twice adds
        /// its places twice, and an empty filterOptions gives an empty list.
        /// </summary>
        public static async Task<List<PlaceNew>> GetFilteredPlaceList(List<PlaceNew> placeList, List<PlaceInnerTypes> filterOptions)
        {
            List<PlaceNew> filteredList = new List<PlaceNew>();
            return await Task.Factory.StartNew(() =>
            {
                foreach (PlaceInnerTypes filter in filterOptions) {
                    filteredList.AddRange(placeList.FindAll(place => place.PlaceInnerType == filter));
                }
                return filteredList;
            });
        }
        public static List<FeedPost> GetFilteredFeedList(List<FeedPost> feedList)
        {
            // Keeps only the posts whose CountryId equals the current user's CountryID, in their
            // original order.
            return feedList.FindAll(post => post.CountryId == UltIstManager.CurrentUser.CountryID);
        }

        public static string GetCellTypeText(PlaceInnerTypes placeInnerType)
        {
            string text = "";
            // A type with no case here returns the empty string set above.
            switch (placeInnerType)
            {
                case Enums.PlaceInnerTypes.StreetCaffe:
                    text = Util.GetUIText(Enums.UILanguageText.Lbl_PlaceInnerType_StreetCafe);
                    break;
                case Enums.PlaceInnerTypes.Cafeteria:
                    text = Util.GetUIText(Enums.UILanguageText.Lbl_PlaceInnerType_Cafeteria);
                    break;
                case Enums.PlaceInnerTypes.Garden:
                    text = Util.GetUIText(Enums.UILanguageText.Lbl_PlaceInnerType_Garden);
                    break;
                case Enums.PlaceInnerTypes.StudyPlace:
                    text = Util.GetUIText(Enums.UILanguageText.Lbl_PlaceInnerType_StudyPlace);
                    break;
                case Enums.PlaceInnerTypes.SocialPlace:
                    text = Util.GetUIText(Enums.UILanguageText.Lbl_PlaceInnerType_SocialPlace);
                    break;
                case Enums.PlaceInnerTypes.BeachClub:
                    text = Util.GetUIText(Enums.UILanguageText.Lbl_PlaceInnerType_BeachClub);
                    break;
                case Enums.PlaceInnerTypes.Disco:
                    text = Util.GetUIText(Enums.UILanguageText.Lbl_PlaceInnerType_Disco);
                    break;
                case Enums.PlaceInnerTypes.Party:
                    text = Util.GetUIText(Enums.UILanguageText.Lbl_PlaceInnerType_Party);
                    break;
                case Enums.PlaceInnerTypes.ArtCafe:
                    text = Util.GetUIText(Enums.UILanguageText.Lbl_PlaceInnerType_ArtCafe);
                    break;
                case Enums.PlaceInnerTypes.Internet:
                    text = Util.GetUIText(Enums.UILanguageText.Lbl_PlaceInnerType_Internet);
                    break;
                case Enums.PlaceInnerTypes.Camping:
                    text = Util.GetUIText(Enums.UILanguageText.Lbl_PlaceInnerType_Camping);
                    break;
                case Enums.PlaceInnerTypes.Bar:
                    text = Util.GetUIText(Enums.UILanguageText.Lbl_PlaceInnerType_Bar);
                    break;
                case Enums.PlaceInnerTypes.Pub:
                    text = Util.GetUIText(Enums.UILanguageText.Lbl_PlaceInnerType_Pub);
                    break;
                case Enums.PlaceInnerTypes.Cafe:
                    text = Util.GetUIText(Enums.UILanguageText.Lbl_PlaceInnerType_Cafe);
                    break;
                case Enums.PlaceInnerTypes.Park:
                    text = Util.GetUIText(Enums.UILanguageText.Lbl_PlaceInnerType_Park);
                    break;
                case Enums.PlaceInnerTypes.Meyhane:
                    text = Util.GetUIText(Enums.UILanguageText.Lbl_PlaceInnerType_Meyhane);
                    break;
                case Enums.PlaceInnerTypes.Lokanta:
                    text = Util.GetUIText(Enums.UILanguageText.Lbl_PlaceInnerType_Lokanta);
                    break;
                case Enums.PlaceInnerTypes.FastFood:
                    text = Util.GetUIText(Enums.UILanguageText.Lbl_PlaceInnerType_FastFood);
                    break;
            }
            return text;
        }
    }
}
