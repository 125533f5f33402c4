/*
 * Stores a user's mail, CountryID, Languages value and sign-up date, keyed by the inherited Id.
 */
using System;
using UltimateIstanbul.Core.BL.Contracts;
using UltimateIstanbul.Core.Enums;

namespace UltimateIstanbul.Core.BL
{
    public class User : BusinessEntityBase
    {

        public string Mail { get; set; }

        public int CountryID { get; set; }

        public Languages Language { get; set; }

        public DateTime SignUpDate { get; set; }
    }
}
