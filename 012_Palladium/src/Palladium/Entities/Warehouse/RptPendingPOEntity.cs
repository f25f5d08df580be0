/*
 * Carries one report row of vendor, document and part-line data with totals and remaining
 * quantities, inheriting BaseEntity without adding logic.
 */
using System;
namespace Palladium.Entities.Warehouse
{
    public class RptPendingPOEntity: BaseEntity
    {
        public string strVendDesc
        { get; set; }
        public string strVendName
        { get; set; }
        /// <summary>
        /// Name is typed as Byte, so a value bound into it must be numeric and within 0 to 255, not
        /// text.
        /// </summary>
        public Byte Name
        { get; set; }
        public string DocNumber
        { get; set; }
        public DateTime Date
        { get; set; }
        public DateTime Required
        { get; set; }

        public Decimal Total
        { get; set; }

        public Decimal Remain
        { get; set; }

        public string PartNumber
        { get; set; }
        public string BuyUnit
        { get; set; }

        public decimal BuyQty
        { get; set; }

        public decimal QtyRemaining
        { get; set; }

        public string PartDesc
        { get; set; }
    }
}
