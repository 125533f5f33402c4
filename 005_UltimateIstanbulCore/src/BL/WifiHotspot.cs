/*
 * Stores a named Wi-Fi hotspot with its latitude and longitude as doubles.
 */
using UltimateIstanbul.Core.BL.Contracts;

namespace UltimateIstanbul.Core.BL
{
    public class WifiHotspot : BusinessEntityBase
    {
        public string Name { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
