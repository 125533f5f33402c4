/*
 * Records one post linking a place, user and country through integer fields, with a send date, a
 * rating and a past flag.
 */
using System;
using UltimateIstanbul.Core.BL.Contracts;
using UltimateIstanbul.Core.Enums;

namespace UltimateIstanbul.Core.BL
{
    public class FeedPost : BusinessEntityBase
    {
        public int PlaceId { get; set; }

        public int UserId { get; set; }

        public DateTime SendDate { get; set; }

        public int CountryId { get; set; }

        public bool IsPast { get; set; }

        public int Rating { get; set; }


    }
}
