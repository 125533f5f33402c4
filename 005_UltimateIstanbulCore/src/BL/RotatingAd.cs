/*
 * Holds one rotating advertisement: a name, ad image, logo, text, link and an expiry date and
 * time.
 */
using UltimateIstanbul.Core.BL.Contracts;
using System;

namespace UltimateIstanbul.Core.BL
{
    public class RotatingAd : BusinessEntityBase
    {
        public string sName { get; set; }
        public string sAdImage { get; set; }
        public string sAdLogo { get; set; }
        public string sText { get; set; }
        public DateTime dtExpiryDate { get; set; }
        public string sUrl { get; set; }
    }
}
