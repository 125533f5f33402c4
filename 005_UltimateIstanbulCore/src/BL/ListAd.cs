/*
 * Holds one list advertisement: an image name, the place category it belongs to, an ads place id
 * and a link.
 */
using UltimateIstanbul.Core.BL.Contracts;
using UltimateIstanbul.Core.Enums;
using System;

namespace UltimateIstanbul.Core.BL
{
    public class ListAd : BusinessEntityBase
    {
        public String ImageName { get; set; }
        public PlaceTypes PlaceType { get; set; }
        public int AdsPlaceId { get; set; }
        public String URL { get; set; }
    }
}
