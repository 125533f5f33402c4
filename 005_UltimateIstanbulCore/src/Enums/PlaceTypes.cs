/*
 * Place categories; None is zero, the default for an unset category.
 */
namespace UltimateIstanbul.Core.Enums
{
    public enum PlaceTypes
    {
        None = 0,
        Attractions,
        NightLife,
        Restaurant,
        Shop,
        Hotel
    }
}
