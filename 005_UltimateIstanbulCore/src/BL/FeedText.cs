/*
 * Holds a rated feed entry as Text and TextTr, with a flag saying whether it is past.
 */
using UltimateIstanbul.Core.BL.Contracts;
using UltimateIstanbul.Core.Enums;

namespace UltimateIstanbul.Core.BL
{
    public class FeedText : BusinessEntityBase
    {
        public bool IsPast { get; set; }

        public string Text { get; set; }

        public string TextTr { get; set; }

        public int Rating { get; set; }
    }
}
