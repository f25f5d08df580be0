/*
 * Flat header record that sets the quote's own fields beside document fields such as ProcessDocID,
 * customer and owner codes, dates and totals, followed by audit fields and two defaulted settings.
 */
using System;

namespace Palladium.Model.Zaltetro.Quotes
{
    /// <summary>
    /// Quote header combining platform fields with accounting document fields. Amounts are
    /// non-nullable decimals, so nulls from GetQuotesFromZaltetroResponseDto must be mapped to a
    /// value first.
    /// </summary>
    public class PalladiumProcessDocDto
    {
        /// <summary>
        /// Holds the platform's int quote id, the same value ZaltetroSyncedQuoteDto stores.
        /// </summary>
        public int ZaltetroQuoteId { get; set; }
        public string ProjectNumber { get; set; }
        public DateTime LastUpdatedDate { get; set; }
        public Guid GroupId { get; set; }
        public string Name { get; set; }
        public int? QuoteNumber { get; set; }
        public string BillingAddress { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Notes has no counterpart in GetQuotesFromZaltetroResponseDto, so it must be filled from
        /// another source.
        /// </summary>
        public string Notes { get; set; }
        public decimal TaxRate { get; set; }
        public decimal Discount { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal Deposit { get; set; }
        public string QuoteState { get; set; }

        /// <summary>
        /// Shares its name with the key on PalladiumProcessDocDTDto lines and with
        /// JobSyncErrorModel, which shows "Not Synced" when it is blank.
        /// </summary>
        public string ProcessDocID { get; set; }

        public string ServiceableItemCode { get; set; }

        public string CustomerCode { get; set; }

        public string OwnerCode { get; set; }

        /// <summary>
        /// These dates are non-nullable, so an unset one reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime SystemDate { get; set; }

        public DateTime RequiredDate { get; set; }

        public string CustomerDetails { get; set; }

        public DateTime DocumentDate { get; set; }

        public string ReferenceNumber { get; set; }

        public decimal SubTotal { get; set; }

        public decimal VAT { get; set; }

        public decimal Total { get; set; }

        /// <summary>
        /// An int document id kept apart from ZaltetroQuoteId. Setting one does not fill the other.
        /// </summary>
        public int QuoteDocID { get; set; }

        /// <summary>
        /// Separate from DiscountAmount above, and nothing here keeps the two values equal.
        /// </summary>
        public decimal DiscAmt { get; set; }

        public string ShipTo { get; set; }

        public DateTime CreatedDate { get; set; }

        public DateTime UpdatedDate { get; set; }

        public string CreatedBy { get; set; }

        public string UpdatedBy { get; set; }

        /// <summary>
        /// The only double among the amounts, so it does not share the decimal precision of
        /// SubTotal, VAT and Total.
        /// </summary>
        public double InventoryTotal { get; set; }

        /// <summary>
        /// Defaults to true, and Currency defaults to "ZAR", so a header built without setting them
        /// reads as coming from a quote and priced in South African rand.
        /// </summary>
        public bool IsFromQuote { get; set; } = true;

        public string Currency { get; set; } = "ZAR";
    }
}
