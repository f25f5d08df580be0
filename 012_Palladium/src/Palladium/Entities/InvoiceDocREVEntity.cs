/*
 * Holds a document header record with its revision details: linked document identifiers, dates,
 * parties, plain and F-suffixed totals, flags, user-defined fields and formatting helpers. All
 * members are plain auto-properties with no logic. Several values come in two shapes, one nullable
 * and one not, such as Printed and IsPrinted, Cleared and IsCleared, or FromSO and IsFromSO.
 * Nothing keeps such a pair in step, so the code that fills the entity must set both. Reference
 * types start null, and non-nullable value types start at 0, false or DateTime.MinValue.
 */
using System;

namespace Palladium.Entities
{
    /// <summary>
    /// Represents the entity of Invoice Document REV
    /// </summary>
    public class InvoiceDocREVEntity : BaseEntity
    {
        #region Constructor

        public InvoiceDocREVEntity()
        {

        }

        #endregion Constructor

        #region Properties

        public long EntID { get; set; }
        public string InvDocID { get; set; }
        public string OrdDADocID { get; set; }
        /// <summary>
        /// InvTrackID and JourID are nullable longs, so null marks absence rather than 0.
        /// </summary>
        public long? InvTrackID { get; set; }
        public long? JourID { get; set; }
        /// <summary>
        /// SystemDate, JournalDate and Required are non-nullable, so an unset date reads as
        /// DateTime.MinValue; SystemDateTime further down is nullable.
        /// </summary>
        public DateTime SystemDate { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime Required { get; set; }
        public string UserName { get; set; }
        public string CustName { get; set; }
        public string SoldTo { get; set; }
        public string ShipTo { get; set; }
        /// <summary>
        /// Total is not computed from SubTotal and VAT here, so each keeps whatever was assigned.
        /// </summary>
        public decimal VAT { get; set; }
        public decimal Total { get; set; }
        public decimal SubTotal { get; set; }
        /// <summary>
        /// Nullable here but a plain int in InvoiceDocREVDTEntity, so null must be handled when
        /// matching the two.
        /// </summary>
        public int? RevisionNumber { get; set; }
        /// <summary>
        /// FromSO is bool? while IsFromSO is bool, so an unset FromSO stays null even when IsFromSO
        /// is true.
        /// </summary>
        public bool? FromSO { get; set; }
        public bool IsFromSO { get; set; }
        public string OrdDocID { get; set; }
        public string Notes { get; set; }
        public string StoreNumber { get; set; }
        public bool? HistoryTrans { get; set; }
        public string EDI { get; set; }
        public bool Printed { get; set; }
        public bool Emailed { get; set; }
        public int? PaidBy { get; set; }
        public string Account { get; set; }
        public bool? Reserved { get; set; }
        public bool IsPrinted { get; set; }
        public bool IsEmailed { get; set; }
        public bool IsCleared { get; set; }
        public string Currency { get; set; }
        public bool IsForeign { get; set; }
        /// <summary>
        /// SubTotalF, VATF and TotalF sit beside SubTotal, VAT, Total and Exchange, but no
        /// conversion through Exchange happens in this class.
        /// </summary>
        public decimal SubTotalF { get; set; }
        public decimal VATF { get; set; }
        public decimal TotalF { get; set; }
        public decimal Exchange { get; set; }
        public string Term { get; set; }
        public string CNReasonCode { get; set; }
        public DateTime? SystemDateTime { get; set; }
        public int? Dept { get; set; }
        public int? SentDoc { get; set; }
        public DateTime? RevisionDate { get; set; }
        public string UserCreated { get; set; }
        public bool? IsRepair { get; set; }
        public string VendName { get; set; }
        public string BoughtFrom { get; set; }
        public bool? FQConvert { get; set; }
        public bool? SOCopy { get; set; }
        public bool? SOCopyMulti { get; set; }
        public string VendInvNo { get; set; }
        public bool? FromPO { get; set; }
        public decimal? NetItemWeight { get; set; }
        public decimal? NetVolumetricWeight { get; set; }
        public bool? Cleared { get; set; }
        public string OrdRFQDocID { get; set; }
        public string SourceMOP { get; set; }
        public bool? RFQConvert { get; set; }
        public string OrdPDocID { get; set; }
        public int? Module { get; set; }
        public string DelNoteNo { get; set; }
        public string ContractTo { get; set; }
        public string ContBillType { get; set; }
        public bool? AllowAnnualIncrease { get; set; }
        public bool? ContractPriceIncrease { get; set; }
        public DateTime? IncreaseStartDate { get; set; }
        public bool? Inactive { get; set; }
        public string CustDesc { get; set; }
        public string VendDesc { get; set; }
        #region UDT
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

        /// <summary>
        /// Field13 and Field14 are non-nullable DateTime, unlike the string fields, so an unset
        /// value reads as DateTime.MinValue.
        /// </summary>
        public DateTime Field13 { get; set; }

        public DateTime Field14 { get; set; } 
        #endregion
        #endregion Properties

        #region Local props
        /// <summary>
        /// The formatted strings are stored apart from the decimals they sit beside and are not
        /// refreshed when those change.
        /// </summary>
        public string SubFormated { get; set; }

        public string VATFormatted { get; set; }

        public string VATNo { get; set; }

        public string TotFormatted { get; set; }


        public decimal DiscPerc { get; set; }

        public decimal DiscAmt { get; set; }

        public decimal DiscAmtF { get; set; }

        public string DiscFormatted { get; set; }

        public string OrdFQDocID { get; set; }

        public string StatusTypeCode { get; set; }

        public bool IsBookmark { get; set; }


        public string AddInfo { get; set; }

        public string Reference { get; set; }

        public string SalesName { get; set; }

        public decimal TotalWeight { get; set; }

        public decimal TotalVolWeight { get; set; }

        public string SOReasonCode { get; set; }

        public decimal DeliveryCost { get; set; }

        public decimal DeliveryCostF { get; set; }

        public string DeliveryCostFormatted { get; set; }

        public string DelMethodCode { get; set; } 
        #endregion
    }
}
