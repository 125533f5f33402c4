/*
 * Ties a promotion's web URL, Android URL and image URL to a place id, with a Languages value and
 * an active flag.
 */
using UltimateIstanbul.Core.BL.Contracts;
using UltimateIstanbul.Core.Enums;

namespace UltimateIstanbul.Core.BL
{
   public class Promotion:BusinessEntityBase
    {
        public string Url { get; set; }
        public string AndroidUrl { get; set; }
        public string ImageUrl { get; set; }
        public int PlaceID { get; set; }
        public Languages Language { get; set; }
        public bool IsActive { get; set; }
    }
}
