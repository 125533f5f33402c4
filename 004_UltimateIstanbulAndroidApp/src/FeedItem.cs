using System;

namespace UltimateIstanbul.AndroidApp
{
    /// <summary>
    /// One row of the live feed, built from a FeedPost by StaticHelper.ConvertFeedPostToFeedItem.
    /// </summary>
    public class FeedItem
    {
        public int Id { get; set; }
        public int PlaceID { get; set; }
        public int CountryID { get; set; }
        public string FeedText { get; set; }
        public string PlaceImageName { get; set; }
        public string FlagImageName { get; set; }
        public DateTime SendDate { get; set; }
    }
}
