using System.Collections.Generic;

namespace Palladium.Entities.CommonEntity
{
    /// <summary>
    /// One line of an invoice signing request (SignInvoiceRequestEntity.Items); the property names
    /// are the keys sent on the wire.
    /// </summary>
    public class Items
    {
        public int ItemId { get; set; }
        public string Description { get; set; }
        public string BarCode { get; set; }
        public decimal Quantity { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal Discount { get; set; }
        public List<string> TaxLabels { get; set; }
        public decimal TotalAmount { get; set; }
        public bool isTaxInclusive { get; set; }
        public decimal RRP { get; set; }
    }
}
