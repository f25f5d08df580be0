/*
 * Describes one quote as header figures plus a list of QuoteLine entries, each with quantity,
 * cost, sell price, tax, discount, supplier and account-code details. Nothing is computed here, so
 * totals, VAT and discount amounts hold only what was assigned.
 */
using System;
using System.Collections.Generic;


namespace Palladium.Model.Zaltetro.Quotes
{
    public class GetKlipboadQuoteDetailResponseDto
    {
        public int Id { get; set; }
        public string ProjectNumber { get; set; }
        public DateTime LastUpdatedDate { get; set; }
        public Guid GroupId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// QuoteNumber can be null while Id is a plain int, so an unset Id reads as 0.
        /// </summary>
        public int? QuoteNumber { get; set; }
        public string BillingAddress { get; set; }
        public string Description { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Money and rate fields are nullable doubles, so a missing figure stays null instead of
        /// becoming 0.
        /// </summary>
        public double? TaxRate { get; set; }
        public double? VAT { get; set; }
        public double? Total { get; set; }
        public double? Discount { get; set; }
        public double? DiscountAmount { get; set; }
        public double? Deposit { get; set; }
        public string QuoteState { get; set; }
        /// <summary>
        /// Holds the quote's lines; it stays null until assigned.
        /// </summary>
        public List<QuoteLine> QuoteService { get; set; }
    }

    public class QuoteLine
    {
        public double? LineItemDiscountValue { get; set; }
        public double? LineItemDiscount { get; set; }
        /// <summary>
        /// LineItemDiscountType is a bare nullable int, and nothing in this class gives its values
        /// a meaning.
        /// </summary>
        public int? LineItemDiscountType { get; set; }
        public int? LineOrder { get; set; }
        public int? ServiceTemplateId { get; set; }
        /// <summary>
        /// Taxable and QuickBooksTaxable are separate non-nullable flags, each false unless set.
        /// </summary>
        public bool Taxable { get; set; }

        public int? QuoteId { get; set; }
        public string Name { get; set; }
        public double? Qty { get; set; }
        public double? UnitCost { get; set; }
        public double? TaxRate { get; set; }

        public double? TotalAfterDiscount { get; set; }
        public double? VatCost { get; set; }
        public double? TotalCost { get; set; }
        public double? SubtotalCost { get; set; }
        public string Description { get; set; }
        public int? TaxId { get; set; }
        public string TaxName { get; set; }
        public int? AccountCodeId { get; set; }
        public string AccountCodeName { get; set; }
        public string AccountCodeNumber { get; set; }
        public string ProductCode { get; set; }
        public double? UnitSell { get; set; }
        public double? TotalBuyCost { get; set; }
        /// <summary>
        /// SupplierId is nullable, so a line without a supplier holds null rather than an empty
        /// Guid.
        /// </summary>
        public Guid? SupplierId { get; set; }

        public bool QuickBooksTaxable { get; set; }
    }
}
