/*
 * Holds the header of one named purchase entry: vendor, ship-to address, totals, discount and
 * payment details. LastProcDate is nullable, so it can be null. SubTotal, VAT and Total are stored
 * values and are not computed here.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class PurchaseREEntity
    {
        public string REName { get; set; }
        public DateTime? LastProcDate { get; set; }
        public string VendName { get; set; }
        public string ShipTo { get; set; }
        public decimal SubTotal { get; set; }
        public decimal VAT { get; set; }
        public decimal Total { get; set; }
        public string Notes { get; set; }
        public int intPaidBy { get; set; }
        public string Account { get; set; }
        public decimal DiscPerc { get; set; }
        public decimal DiscAmt { get; set; }
        public string AddInfo { get; set; }
        public string Reference { get; set; }
        public string PaidBy { get; set; }
    }
}
