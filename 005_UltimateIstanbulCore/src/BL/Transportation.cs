/*
 * Describes a route From one TransportationPlaces value To another, with DescriptionEn and
 * DescriptionTr text for it.
 */
using UltimateIstanbul.Core.BL.Contracts;
using UltimateIstanbul.Core.Enums;

namespace UltimateIstanbul.Core.BL
{
   public class Transportation:BusinessEntityBase
    {
        public TransportationPlaces From { get; set; }
        public TransportationPlaces To { get; set; }
        public string DescriptionEn { get; set; }

        public string DescriptionTr { get; set; }
        

       
    }
}
