/*
 * Holds the header of one repack document, with its identifiers, dates, user and comment, reason
 * and department, and original versus repackaged totals for weight and cost.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class InvRepackDocEntity : BaseEntity
    {
        #region Constructor

        public InvRepackDocEntity() : base()
        {

        }

        #endregion

        #region Properties

        /// <summary>
        /// The document ID exists both as an int here and as text in RepackDocIDText; the class
        /// does not keep the two in step.
        /// </summary>
        public int RepackDocID { get; set; }

        public string RepackDocIDText { get; set; }

        public long InvTrackID { get; set; }

        public long JourID { get; set; }

        public DateTime SystemDate { get; set; }

        public DateTime JournalDate { get; set; }

        public string UserName { get; set; }

        public string Comment { get; set; }

        public decimal TotalWeightOriginal { get; set; }

        public decimal TotalWeightRepackaged { get; set; }

        /// <summary>
        /// Nullable, so a document with no department reads null rather than 0.
        /// </summary>
        public int? Dept { get; set; }

        public string RepackagingReasonCode { get; set; }

        public decimal TotalCostOriginal { get; set; }

        public decimal TotalCostRepackaged { get; set; }
        #endregion
    }
}
