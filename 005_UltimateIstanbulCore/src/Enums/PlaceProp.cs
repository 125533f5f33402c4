/*
 * Value struct bundling a place id, its rating and two flags.
 */
namespace UltimateIstanbul.Core.Enums
{
    public struct PlaceProp
    {
        public int PlaceID;
        public double Rating;
        public bool IsPromo;
        public bool IsPremium;
    }
}
