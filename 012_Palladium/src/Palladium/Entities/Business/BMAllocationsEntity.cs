/*
 * Carries one allocation row as plain data on top of BaseEntity: identifiers, account and document
 * text, a date, and decimal amounts in excl/incl, home and discount forms. ReceiptAmount and
 * ReceiptsAmount are the only members that store through private fields and call the inherited
 * OnPropertyChanged on set, while every other member is an auto-property whose setter makes no
 * such call. No member computes one amount from another, so the code that fills a row must keep
 * its amounts consistent.
 */
using NorreLio.Obberen.Common.Settings;
using System;

namespace Palladium.Entities.Business
{
    /// <summary>
    /// Entity representing allocation records.
    /// </summary>
    public class BMAllocationsEntity : BaseEntity
    {
        #region Extended Variables

        /// <summary>
        /// These are the backing fields for ReceiptAmount and ReceiptsAmount, and writing them
        /// directly skips the OnPropertyChanged call that the setters make.
        /// </summary>
        private decimal _receiptAmount;
        private decimal _receiptsAmount;

        #endregion

        #region Primary Variables

        public long ID { get; set; }

        public long DTID { get; set; }

        public string ParentAccountName { get; set; }

        public string AccountName { get; set; }

        public string Reference { get; set; }

        /// <summary>
        /// Gets or sets the document number of the allocation record.
        /// </summary>
        public string DocumentNumber { get; set; }

        /// <summary>
        /// Date is a non-nullable DateTime, so a row whose date was never set holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime Date { get; set; }

        public string OrderNumber { get; set; }

        public decimal OriginalAmountExcl { get; set; }

        public decimal OriginalAmountIncl { get; set; }

        public decimal DueAmountExcl { get; set; }

        public decimal DueAmountIncl { get; set; }

        public decimal WithholdingTax { get; set; }

        public decimal DiscountAvailable { get; set; }

        public decimal DiscountTaken { get; set; }

        /// <summary>
        /// The setter stores the value and then passes the literal name "ReceiptAmount" to
        /// OnPropertyChanged, so renaming the property without changing the string leaves the
        /// reported name out of step.
        /// </summary>
        public decimal ReceiptAmount
        {
            get
            {
                return this._receiptAmount;
            }
            set
            {
                this._receiptAmount = value;
                this.OnPropertyChanged("ReceiptAmount");
            }
        }

        public decimal ReceiptsAmount
        {
            get
            {
                return this._receiptsAmount;
            }
            set
            {
                this._receiptsAmount = value;
                this.OnPropertyChanged("ReceiptsAmount");
            }
        }

        public int CustTransID { get; set; }

        public decimal PaymentAmtExcl { get; set; }

        public decimal VarianceHome { get; set; }

        public decimal ActualPrepayAmountHome { get; set; }

        public decimal AcutalAPAmountHome { get; set; }

        public decimal DiscountAvailableHome { get; set; }

        public decimal DiscountTakenHome { get; set; }

        public decimal Tax { get; set; }

        public int CustTransTransType { get; set; }

        public decimal DueAmountHomesIncl { get; set; }

        public decimal OriginalAmountHomeIncl { get; set; }

        public decimal OriginalAmount { get; set; }

        /// <summary>
        /// Gets or sets the reference journal number.
        /// </summary>
        public string JournalNumber { get; set; }

        /// <summary>
        /// Gets or sets the reference lines.
        /// </summary>
        public string Lines { get; set; }

        /// <summary>
        /// Gets or sets the reference vendor/customer type.
        /// </summary>
        public string VendCustType { get; set; }

        #endregion
    }
}
