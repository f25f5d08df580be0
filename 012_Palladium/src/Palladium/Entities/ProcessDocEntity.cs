/*
 * Holds the header of a process document: IDs, customer and owner codes and details, serviceable
 * item, optional job template link, dates, department and document type. It carries category
 * totals, sub-total, VAT and total in two parallel sets, with matching formatted text. It also
 * holds quote link, print, email and clear flags, currency, discount and exchange values, and
 * delivery method, weights and cost. Job status, tracking and journal IDs and asset details
 * complete it. Notes and IsInternalAsset are the only properties that call OnPropertyChanged.
 */
using System;

namespace Palladium.Entities
{
    public class ProcessDocEntity : BaseEntity
    {
        public string ProcessDocID { get; set; }
        /// <summary>
        /// Taxes starts as an empty list rather than null, so a new document has zero tax rows and
        /// can be appended to at once.
        /// </summary>
        public System.Collections.Generic.List<ProcessDocTaxEntity> Taxes { get; set; } = new System.Collections.Generic.List<ProcessDocTaxEntity>();
        public string ServiceableItemCode { get; set; }
        /// <summary>
        /// JobTemplateID, Dept and Exchange are nullable and read null until a value is assigned.
        /// </summary>
        public long? JobTemplateID { get; set; }
        public string OwnerCode { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerDetails { get; set; }
        public DateTime SystemDate { get; set; }
        public DateTime DocumentDate { get; set; }
        public DateTime RequiredDate { get; set; }
        public string ReferenceNumber { get; set; }
        public string AddInfo { get; set; }
        public string Technician { get; set; }
        public string SalesName { get; set; }
        public int? Dept { get; set; }
        public int DocType { get; set; }
        public decimal InventoryTotal { get; set; }
        public decimal LabourTotal { get; set; }
        public decimal BuyOutsTotal { get; set; }
        public decimal RecoveryTotal { get; set; }
        public decimal InventoryTotalF { get; set; }
        public decimal LabourTotalF { get; set; }
        public decimal BuyOutsTotalF { get; set; }
        public decimal RecoveryTotalF { get; set; }

        public string Term { get; set; }

        /// <summary>
        /// SubTotal, VAT and Total are stored as given. With a SubTotal of 100 and VAT of 15, Total
        /// is not set to 115 here.
        /// </summary>
        public decimal SubTotal { get; set; }
        public decimal VAT { get; set; }
        public decimal Total { get; set; }

        public bool IsForeign { get; set; }
        public decimal SubTotalF { get; set; }
        public decimal VATF { get; set; }
        public decimal TotalF { get; set; }

        public bool IsFromQuote { get; set; }
        public string QuoteDocID { get; set; }

        private string _notes;
        public string Notes
        {
            get { return _notes; }
            set { _notes = value; OnPropertyChanged("Notes"); }
        } 
        public bool Printed { get; set; }
        public bool Emailed { get; set; }
        public bool Cleared { get; set; }

        private string _Currency;
        /// <summary>
        /// Currency has a backing field but its setter makes no OnPropertyChanged call, unlike
        /// Notes.
        /// </summary>
        public string Currency
        {
            get { return _Currency; }
            set { _Currency = value; }
        }
        public decimal DiscPerc { get; set; }
        public decimal DiscAmt { get; set; }
        public decimal DiscAmtF { get; set; }
        public int RevisionNumber { get; set; }
        public decimal? Exchange { get; set; }

        /// <summary>
        /// The formatted strings are separate from the numeric totals and are not refreshed when
        /// those numbers change.
        /// </summary>
        public string SubFormated { get; set; }
        public string VATFormatted { get; set; }
        public string TotFormatted { get; set; }
        public string DiscFormatted { get; set; }

        public DateTime CreatedDate { get; set; }
        public DateTime UpdatedDate { get; set; }
        public string CreatedBy { get; set; }
        public string UpdatedBy { get; set; }

        public string SOReasonCode { get; set; }

        public string DelMethodCode { get; set; }
        /// <summary>
        /// TotalWeight, TotalVolWeight and DeliveryCost are not summed from the lines here; they
        /// hold whatever was assigned.
        /// </summary>
        public decimal TotalWeight { get; set; }
        public decimal TotalVolWeight { get; set; }
        public decimal DeliveryCost { get; set; }
        public decimal DeliveryCostF { get; set; }
        public string DeliveryCostFormatted { get; set; }

        public int JobStatus { get; set; }
        public long InvTrackID { get; set; }
        public long JourID { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime Required { get; set; }

        public string UserName { get; set; }
        public bool IsPJBToIJB { get; set; }
        public string ExistsingJobNumber { get; set; }
        public int PaidByInt { get; set; }
        public string Account { get; set; }
        public string PaidByStr { get; set; }
        public string VATNo { get; set; }
        public string LPO { get; set; }

        public string OwnerDetails { get; set; }
        public string ServiceableItemDescription { get; set; }
        /// <summary>
        /// StartTime and StartDate, and likewise EndTime, are independent DateTime values that this
        /// class does not combine.
        /// </summary>
        public DateTime StartTime { get; set; }
        public DateTime StartDate { get; set; }
        public string Location { get; set; }
        public string Description { get; set; }
        public DateTime EndTime { get; set; }

        public string Subject { get; set; }
        public string StatusTypeCode { get; set; }
        public string ServiceableItemName { get; set; }
        /// <summary>
        /// The backing field starts at false rather than null.
        /// </summary>
        private bool? isInternalAsset = false;
        public bool? IsInternalAsset
        {
            get
            {
                return isInternalAsset;
            }

            set
            {
                // A null assignment is stored as false, so this property reads back false after
                // IsInternalAsset = null. It notifies "IsInternalAsset" on every assignment.
                if (value == null)
                {
                    isInternalAsset = false;
                }
                else
                {
                    isInternalAsset = value;
                }
                OnPropertyChanged("IsInternalAsset");
            }
        }
        public string AssetNumber { get; set; }
        public string AssetServiceCostAccount { get; set; }
        public string JobStatusText { get; set; }
        public string ShipTo { get; set; }
        public string OwnerDesc { get; set; }
        public string CustDesc { get; set; }
        public string strTotal { get; set; }
    }
}
