/*
 * Carries one row of an inventory ledger by location report. It holds the part, transaction date,
 * source and journal date, the movement quantity and value, and the running on-hand amount and
 * balance. It also holds prices and opening, in and out totals for both quantity and value, with
 * Grouping and OrderByCol kept as plain strings.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class RptInvLedgerLocEntity : BaseEntity
    {



        public string Code { get; set; }
        public byte Type { get; set; }
        public long LngId { get; set; }
        public string PartNumber { get; set; }
        public string Description { get; set; }
        public DateTime Date { get; set; }
        public string Source { get; set; }
        /// <summary>
        /// Journal is a DateTime stored alongside the transaction Date, not a reference to a
        /// journal.
        /// </summary>
        public DateTime Journal { get; set; }
        public decimal Quantity { get; set; }
        public decimal OnHand { get; set; }
        public decimal Value { get; set; }
        public decimal Balance { get; set; }
        public string Grouping { get; set; }
        public string OrderByCol { get; set; }
        public decimal SellingPrice { get; set; }
        public decimal UnitCost { get; set; }
        public string CustVendNum { get; set; }
        public decimal OpenQty { get; set; }
        public decimal QtyIn { get; set; }
        public decimal QtyOut { get; set; }
        public decimal OpenVal { get; set; }
        public decimal ValIn { get; set; }
        public decimal ValOut { get; set; }

      

    }
}
