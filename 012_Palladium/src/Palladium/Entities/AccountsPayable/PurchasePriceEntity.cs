/*
 * Holds one price-list entry for a part: cost, selling price, margin, price and document date, and
 * it inherits BaseEntity. Its three change flags are plain booleans that nothing here sets, so
 * callers define their meaning.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class PurchasePriceEntity : BaseEntity
    {
        public string PriceList { get; set; }
        public decimal SellingPrice { get; set; }
        public decimal Cost { get; set; }
        public decimal Margin { get; set; }
        public DateTime DocumentDate { get; set; }
        public string PartNumber { get; set; }
        public string uidPriceBasedID { get; set; }
        public int PricelistTypeId { get; set; }
        public bool IsRowValueChanged { get; set; }
        public bool bitValueChanged { get; set; }
        public bool blnRowValueChanged { get; set; }
        public decimal Price { get; set; }

    }
}
