/*
 * Describes a place for SQLite storage, with names and descriptions in two forms, an address and
 * phone, a URL, promo and premium flags, a rating and coordinates.
 */
using System;
using UltimateIstanbul.Core.BL.Contracts;
using UltimateIstanbul.Core.Enums;

namespace UltimateIstanbul.Core.BL
{
    public class Place : BusinessEntityBase
    {
        /// <summary>
        /// Museum,health,touristicPlace OR LocalPlace
        /// </summary>
        public PlaceTypes PlaceType { get; set; }

        /// <summary>
        /// Type of local places (for detailed filtering)
        /// Health
        /// Restaurants
        /// Groceries
        /// </summary>
        public PlaceInnerTypes PlaceInnerType { get; set; }

        public string Name { get; set; }

        public string NameTr { get; set; }

        public string Address { get; set; }

        public string PhoneNumber { get; set; }

        public string Description { get; set; }

        public string DescriptionTr { get; set; }

        public string ImageName { get; set; }

        /// <summary>
        /// Marked Ignore, so SQLite.Net maps no column for it and the value exists only on the
        /// in-memory object.
        /// </summary>
        [SQLite.Net.Attributes.Ignore]
        public string ExternalImageURL { get; set; }

        public string URL { get; set; }

        public bool IsPromo { get; set; }

        public bool IsPremium { get; set; }

        public double Rating { get; set; }


        public double Latitude { get; set; }

        public double Longitude { get; set; }

        /// <summary>
        /// Also ignored by SQLite.Net, so Distance is never stored and stays 0 after a read until
        /// code assigns it.
        /// </summary>
        [SQLite.Net.Attributes.Ignore]
        public double Distance { get; set; }
        
    }
}
