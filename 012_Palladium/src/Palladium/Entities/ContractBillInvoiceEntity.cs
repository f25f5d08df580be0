/*
 * Holds a contract billing invoice as one flat object. The first region carries document-level
 * values such as customer, dates, totals, discount, tax and contract increase settings. The second
 * region carries a single line's part, quantity, price, tax and billing-schedule dates. Because
 * both regions sit on one instance, the header values travel with exactly one line's values. Only
 * Inactive is computed, and every other member is a plain auto-property.
 */
using System;

namespace Palladium.Entities
{
    public class ContractBillInvoiceEntity
    {
        /// <summary>
        /// Backing field that each read of Inactive rewrites, so it holds no value of its own
        /// between reads.
        /// </summary>
        private int _inactive;

        #region ContractBillInvoice

        public string ContDocID { get; set; }

        public DateTime? SystemDate { get; set; }

        public DateTime? JournalDate { get; set; }

        public string UserName { get; set; }

        public string CustName { get; set; }

        public string CustNumber { get; set; }

        public string ContractTo { get; set; }

        public string ShipTo { get; set; }

        public string Reference { get; set; }

        public decimal SubTotal { get; set; }

        public decimal Total { get; set; }

        public string Notes { get; set; }

        public string OrdDocID { get; set; }

        public bool? IsPrinted { get; set; }

        public bool? IsEmailed { get; set; }

        public string SalesName { get; set; }

        public string AddInfo { get; set; }

        public string Currency { get; set; }

        public string Term { get; set; }

        public string Field1 { get; set; }

        public string Field2 { get; set; }

        public string Field3 { get; set; }

        public string Field4 { get; set; }

        public string Field5 { get; set; }

        public string Field6 { get; set; }

        public string Field7 { get; set; }

        public string Field8 { get; set; }

        public string Field9 { get; set; }
        
        public string Field10 { get; set; }

        public string Field11 { get; set; }

        public string Field12 { get; set; }

        public DateTime? Field13 { get; set; }

        public DateTime? Field14 { get; set; }

        /// <summary>
        /// SubFormated, TotFormatted, VATFormatted and DiscFormatted are separate strings, and
        /// setting SubTotal, Total, VAT or DiscAmt does not refresh them.
        /// </summary>
        public string SubFormated { get; set; }

        public string TotFormatted { get; set; }

        public string VATFormatted { get; set; }

        public decimal DiscPerc { get; set; }

        public decimal VAT { get; set; }

        public decimal DiscAmt { get; set; }

        public decimal DiscAmtF { get; set; }

        public string DiscFormatted { get; set; }

        public string PaidBy { get; set; }

        public string DelMethodCode { get; set; }

        public string ContBillType { get; set; }

        public bool IsAllowAnnualIncrease { get; set; }

        /// <summary>
        /// Nullable int, so an absent increase stays null rather than reading as 0.
        /// </summary>
        public int? ContractPriceIncrease { get; set; }

        public DateTime? IncreaseStartDate { get; set; }

        public bool? IsInactive { get; set; }
        
        /// <summary>
        /// Maps the nullable IsInactive to 1 when it is true and to 0 otherwise, so both null and
        /// false give 0. There is no setter, so callers change IsInactive instead.
        /// </summary>
        public int Inactive
        {
            get
            {
                _inactive = IsInactive == true ? 1 : 0;
                return _inactive;
            }
        }

        public DateTime? LastProcessDate { get; set; }

        public int? TotalProcessCount { get; set; }

        /// <summary>
        /// SubTotalF, VATF and TotalF stand beside SubTotal, VAT and Total and are stored
        /// independently. Exchange is held as given, and nothing here multiplies by it.
        /// </summary>
        public decimal SubTotalF { get; set; }

        public decimal VATF { get; set; }

        public decimal TotalF { get; set; }

        public decimal Exchange { get; set; }

        public string Department { get; set; }

        #endregion

        #region ContractBillInvoiceDetails

        public int LineNo { get; set; }

        public string PartNumber { get; set; }

        public string Location { get; set; }
        
        public string PartDesc { get; set; }

        public decimal Qty { get; set; }

        public string nit { get; set; }

        public decimal Price { get; set; }

        /// <summary>
        /// LineTot and LineTaxAmt are stored as given, and nothing here computes them from Qty and
        /// Price.
        /// </summary>
        public decimal LineTot { get; set; }

        public decimal LineTaxAmt { get; set; }

        public string TaxCode { get; set; }

        public bool IsForeign { get; set; }

        /// <summary>
        /// The schedule dates are nullable, so an unset date is null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? SetUpDate { get; set; }

        public DateTime? ActivationDate { get; set; }

        public DateTime? TerminationDate { get; set; }

        public DateTime? ExpirationDate { get; set; }

        public DateTime? BillingSchduleStart { get; set; }

        public DateTime? LastBillDate { get; set; }

        public DateTime? NextBillDate { get; set; }

        /// <summary>
        /// BillingFrequncy is a free string, and no range or format is enforced here.
        /// </summary>
        public string BillingFrequncy { get; set; }

        public int RevisionNumber { get; set; }

        public decimal DeliveryCost { get; set; }

        public decimal DeliveryCostForeign { get; set; }

        public string DeliveryCostFormatted { get; set; }

        public decimal TotalWeight { get; set; }

        public decimal TotalVolWeight { get; set; }

        public decimal TotalMarginPercentage { get; set; }
        #endregion
    }
}
