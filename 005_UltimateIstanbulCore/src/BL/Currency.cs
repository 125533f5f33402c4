/*
 * Stores a currency code with buying and selling prices kept as strings, so arithmetic needs
 * parsing first.
 */
using UltimateIstanbul.Core.BL.Contracts;

namespace UltimateIstanbul.Core.BL
{
    public class Currency : BusinessEntityBase
    {
        public string CurrencyCode { get; set; }

        public string BuyingPrice { get; set; }

        public string SellingPrice { get; set; }
    }
}
