/*
 * Builds the itinerary for one selected tour as a dictionary that maps section labels to ordered
 * lists of places. GetToursList compares the tour option against five values. The matching branch
 * fetches each place through UltIstManager.GetItem by a fixed id and groups the results under
 * labels. Those labels come from Util.GetUIText or, for two tours, from the selected language.
 * Nothing is cached between calls, so every call fetches all its places again.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using UltimateIstanbul.Core;
using UltimateIstanbul.Core.BL;
using UltimateIstanbul.Core.BL.Managers;
using UltimateIstanbul.Core.Enums;

namespace UltimateIstanbul.AndroidApp
{
    public class TourListClass
    {
        /// <summary>
        /// Each await finishes before the next GetItem starts, so places are fetched one after
        /// another and every list keeps the order its ids are written in. An option that matches
        /// none of the five branches returns an empty dictionary, not null.
        /// </summary>
        public async static Task<Dictionary<string,List<PlaceNew>>> GetToursList(TourOptions tourType)
        {
            // Keys are display labels, so Dictionary.Add throws ArgumentException if two sections
            // of the same tour resolve to the same text.
            Dictionary<string, List<PlaceNew>> al = new Dictionary<string, List<PlaceNew>>();

            #region OneDayTour
            // Every branch compares the same option against a different value, so at most one
            // branch runs; its Clear leaves the dictionary holding only the sections that branch
            // adds.
            if (tourType == TourOptions.OneDay)
            {
                al.Clear();
                
                // A morning section of five places comes first, then an afternoon section of four;
                // ids 26, 21, 27, 18 and 11 reappear in the three-day tour, spread over its first
                // day in another order.
                al.Add(Util.GetUIText(UILanguageText.Tour_oneDayMorning), new List<PlaceNew> { 
                                                     await UltIstManager.GetItem<PlaceNew>(26),
                                                     await UltIstManager.GetItem<PlaceNew>(21),
                                                     await UltIstManager.GetItem<PlaceNew>(27),
                                                     await UltIstManager.GetItem<PlaceNew>(18),
                                                     await UltIstManager.GetItem<PlaceNew>(11)
                });

                al.Add(Util.GetUIText(UILanguageText.Tour_oneDayAfternoon), new List<PlaceNew> { 
                                                     await UltIstManager.GetItem<PlaceNew>(6),
                                                     await UltIstManager.GetItem<PlaceNew>(47),
                                                     await UltIstManager.GetItem<PlaceNew>(56),                                                                   
                                                     await UltIstManager.GetItem<PlaceNew>(311)
                });
            }
            #endregion

            if (tourType == TourOptions.ThreeDay)
            {
                al.Clear();
                // Six sections, a morning and an afternoon for each of three days; 311 ends the
                // second afternoon here just as it ends the one-day afternoon.
                al.Add(Util.GetUIText(UILanguageText.Tour_threeDay1stMorning), new List<PlaceNew> {                                                     
                                                    await UltIstManager.GetItem<PlaceNew>(11), 
                                                    await UltIstManager.GetItem<PlaceNew>(26),
                                                    await UltIstManager.GetItem<PlaceNew>(21), await UltIstManager.GetItem<PlaceNew>(27)
                });


                al.Add(Util.GetUIText(UILanguageText.Tour_threeDay1stAfternoon), new List<PlaceNew> {                                                     
                                                     await UltIstManager.GetItem<PlaceNew>(18), await UltIstManager.GetItem<PlaceNew>(6), await UltIstManager.GetItem<PlaceNew>(56)                              
                });

                al.Add(Util.GetUIText(UILanguageText.Tour_threeDay2ndMorning), new List<PlaceNew> {                                                     
                                                    await UltIstManager.GetItem<PlaceNew>(47),
                                                    await UltIstManager.GetItem<PlaceNew>(13),
                                                     await UltIstManager.GetItem<PlaceNew>(312)
                });

                al.Add(Util.GetUIText(UILanguageText.Tour_threeDay2ndAfternoon), new List<PlaceNew> {                                                     
                                                     await UltIstManager.GetItem<PlaceNew>(48),
                                                     await UltIstManager.GetItem<PlaceNew>(5),
                                                     await UltIstManager.GetItem<PlaceNew>(72),
                                                     await UltIstManager.GetItem<PlaceNew>(311)
                });

                // The third morning holds only two places, ids 2 and 34, which are also the first
                // and last places of the Besiktas morning.
                al.Add(Util.GetUIText(UILanguageText.Tour_threeDay3rdMorning), new List<PlaceNew> {
                                                    await UltIstManager.GetItem<PlaceNew>(2),                     
                                                     await UltIstManager.GetItem<PlaceNew>(34)
                                              
                });

                // Ids 74 and 63 end this last section and also end the Taksim list, so those
                // places are fetched in either tour.
                al.Add(Util.GetUIText(UILanguageText.Tour_threeDay3rdAfternoon), new List<PlaceNew> {
                    await UltIstManager.GetItem<PlaceNew>(73),
                                                    await UltIstManager.GetItem<PlaceNew>(52),
                                                    await UltIstManager.GetItem<PlaceNew>(74),
                                                    await UltIstManager.GetItem<PlaceNew>(63)
                                              
                });


            }
            if (tourType == TourOptions.GoldenHorn)
            {
                al.Clear();
                // This tour has a single section, so its key does not come from GetUIText: English
                // gives "Places" and any other language value gives "Mekanlar".
                var key = UltIstManager.SelectedLanguage == Languages.English ? "Places" : "Mekanlar";
                al.Add(key, new List<PlaceNew> {                                                     
                                                    await UltIstManager.GetItem<PlaceNew>(43),
                                                    await UltIstManager.GetItem<PlaceNew>(8),
                                                    await UltIstManager.GetItem<PlaceNew>(53)
                                              
                });


            }
            if (tourType == TourOptions.Besiktas)
            {
                al.Clear();
                
                // Two sections of three places each, with labels from GetUIText as in the day
                // tours.
                al.Add(Util.GetUIText(UILanguageText.Tour_besiktasMorning), new List<PlaceNew> { 
                    await UltIstManager.GetItem<PlaceNew>(2), 
                    await UltIstManager.GetItem<PlaceNew>(38),
                    await UltIstManager.GetItem<PlaceNew>(34)
                });

                al.Add(Util.GetUIText(UILanguageText.Tour_besiktasAfternoon), new List<PlaceNew> {
                    await UltIstManager.GetItem<PlaceNew>(70),
                    await UltIstManager.GetItem<PlaceNew>(4),
                    await UltIstManager.GetItem<PlaceNew>(46)
                });

            }
            if (tourType == TourOptions.Taksim)
            {
                al.Clear();
                // Same language rule as the Golden Horn key, so these two tours share a key text
                // while still listing different places.
                var key = UltIstManager.SelectedLanguage == Languages.English ? "Places" : "Mekanlar";
                al.Add(key, new List<PlaceNew> {
                    await UltIstManager.GetItem<PlaceNew>(54),
                    await UltIstManager.GetItem<PlaceNew>(74),
                    await UltIstManager.GetItem<PlaceNew>(63)
                });

            }
            // GetItem throws when an id has no place record, so one missing place fails the
            // whole call.
            return al;

        }
    }
}
