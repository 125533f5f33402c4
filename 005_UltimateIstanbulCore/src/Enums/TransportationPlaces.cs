/*
 * Names transportation locations; None is 0, the default, and the others count up from 1.
 */
namespace UltimateIstanbul.Core.Enums
{
    public enum TransportationPlaces
    {
        None = 0,
        SultanAhmet,
        Taksim,
        AtaturkAirport,
        BesiktasOrtakoy,
        Nisantasi,
        SabihaGokcenAirport,
        Kadikoy,
        BagdatCaddesi,
    }
}
