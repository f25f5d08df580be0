/*
 * Holds a date range for one price entry keyed by a Guid, with an Inactive flag and a Status
 * string. Nothing checks that StartDate precedes FinishDate.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class InvVendPriceListsByDateEntity : BaseEntity
    {
        public Guid PriceBasedID { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime FinishDate { get; set; }
        public bool Inactive { get; set; }
        public string Status { get; set; }            
    }
}
