/*
 * Four enums with default numbering, so each member's value is its position counted from zero;
 * eLiveFragment keeps zero for None, ahead of Feed, Articles and Promo.
 */
namespace UltimateIstanbul.AndroidApp
{
    internal enum eLiveFragment
    {
        None,
        Feed,
        Articles,
        Promo,
    }

    internal enum eInfoFragment
    {
        Culture,
        Wiki,
        Souvenirs,
        Help,
        Itineraries
    }

    internal enum eTransportFragment
    {
        Transport,
        RentACar
    }

    public enum TourOptions
    {
        OneDay,
        ThreeDay,
        GoldenHorn,
        Besiktas,
        Taksim
    }
}
