/*
 * Holds one price list's start and finish dates, its inactive flag, status and base price ID; it
 * has no base class.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class InvPriceListsByDateEntity
    {
        public string Pricelist { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime FinishDate { get; set; }

        public bool Inactive { get; set; }

        public string Status { get; set; }

        public Guid uidPriceBasedID { get; set; }
    }
}
