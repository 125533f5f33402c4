/*
 * Carries one reservation request: contact name, mail and phone, party size, date and time, notes
 * and a related place id.
 */
using UltimateIstanbul.Core.BL.Contracts;
using System;

namespace UltimateIstanbul.Core
{
    public class Reservation : BusinessEntityBase
    {
        public string Name { get; set; }
        public string Mail { get; set; }
        public string PhoneNumber { get; set; }
        public int NumberOfPeople { get; set; }
        public DateTime DateAndTime { get; set; }
        public string Notes { get; set; }
        public int PlaceId { get; set; }

        public Reservation()
        {

        }
    }
}
