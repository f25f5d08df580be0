/*
 * Shape of a quote as received, with an int Id, a Guid GroupId, text fields and mostly optional
 * amounts.
 */
using System;

namespace Palladium.Model.Zaltetro.Quotes
{
    public class GetQuotesFromZaltetroResponseDto
    {
        public int Id { get; set; }
        public string ProjectNumber { get; set; }
        public DateTime LastUpdatedDate { get; set; }
        public Guid GroupId { get; set; }
        public string Name { get; set; }
        public int? QuoteNumber { get; set; }
        public string BillingAddress { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// These six amounts are nullable doubles, so each can be absent. They are floating-point
        /// values, not decimals.
        /// </summary>
        public double? TaxRate { get; set; }
        public double? VAT { get; set; }
        public double? Total { get; set; }
        public double? Discount { get; set; }
        public double? DiscountAmount { get; set; }
        public double? Deposit { get; set; }
        public string QuoteState { get; set; }
    }
}
