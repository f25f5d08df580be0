/*
 * Holds one row of an item's sales-related tab. Fields for quote, order, profit and vendor-invoice
 * rows sit side by side, and the class does not say which of them are set for a given row. Every
 * amount is a stored value; no total, tax or margin is computed from the others here.
 */
using System;

namespace Palladium.Entities
{
    public class InvSalesQuoteTabCustomEntity : BaseEntity
    {
        public string Document { get; set; }
        public decimal Quantity { get; set; }
        public string Location { get; set; }
        public string Reference { get; set; }
        public string SalesPerson { get; set; }
        /// <summary>
        /// Date, RequiredDate, OrderDate and JournalDate are non-nullable, so an unset date reads
        /// as DateTime.MinValue. The Display* strings are separate and are not formatted from these
        /// dates here.
        /// </summary>
        public DateTime Date { get; set; }
        public DateTime RequiredDate { get; set; }
        public string DisplayDate { get; set; }
        public string DisplayRequiredDate { get; set; }
        public string CustNumber { get; set; }
        public string CustName { get; set; }
        public string Username { get; set; }
        public string Method { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// UnitPriceExc, LineTotalExc, LineTax and TotalInclVat sit alongside UnitPrice, TaxAmount
        /// and LineTotalInc, and nothing here relates the two groups.
        /// </summary>
        public decimal UnitPriceExc { get; set; }
        public decimal LineTotalExc { get; set; }
        public decimal LineTax { get; set; }
        public decimal TotalInclVat { get; set; }
        public string Status { get; set; }
        public decimal OrderQty { get; set; }
        public decimal RemainingQty { get; set; }
        public decimal ShippedQty { get; set; }
        public string SalesRep { get; set; }
        public DateTime OrderDate { get; set; }
        public string DisplayOrderDate { get; set; }
        public decimal LineDiscAmount { get; set; }
        public string OrderStatus { get; set; }
        public bool Cleared { get; set; }
        public string ItemType { get; set; }
        public decimal Revenue { get; set; }
        public string AccountSet { get; set; }
        public decimal Cost { get; set; }
        public decimal Profit { get; set; }
        /// <summary>
        /// Margin is a string while MarginPer is a decimal, and the two are stored independently.
        /// </summary>
        public string Margin { get; set; }
        public DateTime JournalDate { get; set; }
        public decimal MarginPer { get; set; }
        public string VendNumber { get; set; }
        public string VendName { get; set; }
        public string VendInvNo { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal UnitPriceDiscount { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal LineTotalInc { get; set; }
        public string TaxCode { get; set; }
        public decimal ValueRemaining { get; set; }
        public decimal TotalOrderValue { get; set; }
        public string ItemCode { get; set; }
        public string ItemDescription { get; set; }
        public string Unit { get; set; }
    }
}
