/*
 * Describes one place with its category and inner type, English and Turkish name and description,
 * contact details, promo, premium and ad flags, rating and coordinates. Properties marked Ignore
 * get no column in the SQLite table mapping, so they live only in memory.
 */
using UltimateIstanbul.Core.BL.Contracts;
using UltimateIstanbul.Core.Enums;
using SQLite.Net.Attributes;

namespace UltimateIstanbul.Core.BL
{
    public class PlaceNew : BusinessEntityBase
    {
        public PlaceTypes PlaceType { get; set; }
        public PlaceInnerTypes PlaceInnerType { get; set; }
        public string Name { get; set; }
        public string NameTr { get; set; }
        public string Address { get; set; }
        public string PhoneNumber { get; set; }
        public string Description { get; set; }
        public string DescriptionTr { get; set; }
        public string ImageName { get; set; }
        /// <summary>
        /// Image URLs have no column, so a place read back from SQLite has them null until code
        /// sets them.
        /// </summary>
        [Ignore]
        public string ExternalImageURL { get; set; }
        [Ignore]
        public string ThumbnailImageURL { get; set; }
        public string URL { get; set; }

        public bool IsPromo { get; set; }
        public bool IsPremium { get; set; }
        public bool IsAd { get; set; }
        public int AdsPlaceId { get; set; }
        public double Rating { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        /// <summary>
        /// Distance has no column either, so a row read from SQLite gives 0 here.
        /// </summary>
        [Ignore]
        public double Distance { get; set; }
    }
}
