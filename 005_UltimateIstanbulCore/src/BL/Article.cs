/*
 * Holds an article's title, text, list and detail images and Languages value as a plain entity
 * with an inherited Id.
 */
using UltimateIstanbul.Core.BL.Contracts;
using UltimateIstanbul.Core.Enums;

namespace UltimateIstanbul.Core.BL
{
   public class Article:BusinessEntityBase
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public string ListImage { get; set; }
        public string DetailImage { get; set; }
        public Languages Language { get; set; }
    }
}
