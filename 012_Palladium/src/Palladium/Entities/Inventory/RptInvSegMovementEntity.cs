/*
 * Carries one row of a movement report: a part's received, adjusted and sold quantities, on-hand
 * and in-stock amounts, the customer description, journal date and source.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class RptInvSegMovementEntity : BaseEntity
    {
        public RptInvSegMovementEntity()
        {
        }

        public string PartNumber { get; set; }
        public decimal GRN_Qty { get; set; }
        public decimal Adjusted { get; set; }
        public decimal OnHand { get; set; }
        public decimal Sales_Qty { get; set; }
        public string CustDesc { get; set; }
        public decimal InStock { get; set; }
        public DateTime JournalDate { get; set; }
        public string Source { get; set; }
    }
}
