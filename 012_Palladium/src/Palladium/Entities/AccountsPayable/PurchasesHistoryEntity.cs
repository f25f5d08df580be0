/*
 * Holds one past purchase of an item as a plain record of document, date, vendor, vendor invoice,
 * quantity, unit price and discount values, with no logic or validation.
 */
#region Using
using System;
#endregion

namespace Palladium.Entities.AccountsPayable
{
    public class PurchasesHistoryEntity
    {
        public string Document { get; set; }
        public DateTime Date { get; set; }
        public string VendorNumber { get; set; }
        public string VendorName { get; set; }
        public string VendorInv { get; set; }
        public decimal Qty { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal DiscAmt { get; set; }
        public decimal PriceDisc { get; set; }
    }
}
