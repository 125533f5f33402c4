/*
 * Stores a country's Name and NameTR, its flag image and an embassy phone number.
 */
using UltimateIstanbul.Core.BL.Contracts;

namespace UltimateIstanbul.Core.BL
{
    public class Country : BusinessEntityBase
    {
        public string Name { get; set; }

        public string NameTR { get; set; }

        public string FlagImage { get; set; }

        public string EmbassyPhone { get; set; }
    }
}
