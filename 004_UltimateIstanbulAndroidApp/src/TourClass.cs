/*
 * Groups a tour's type, its named sections of places and an optional summary into one object, all
 * set through the constructor.
 */
using System.Collections.Generic;
using UltimateIstanbul.Core.BL;

namespace UltimateIstanbul.AndroidApp
{
    public class TourClass
    {
        public TourOptions TourType { get; set; }
        public Dictionary<string, List<PlaceNew>> Sections { get; set; }
        public string Summary { get; set; }

        public TourClass(Dictionary<string, List<PlaceNew>> placeIDs, TourOptions _tourType, string summary = "")
        {
            Sections = placeIDs;
            TourType = _tourType;
            // Summary is assigned only for a non-empty argument, so with the default it stays
            // null.
            if (summary != string.Empty)
            {
                Summary = summary;
            }
        }
    }
}
