/*
 * Sort choices, by distance or rating, with None as zero default.
 */
namespace UltimateIstanbul.Core.Enums
{
    public enum SortOptions
    {
        None = 0,
        SortByDistance,
        SortByRating,
    }
}
