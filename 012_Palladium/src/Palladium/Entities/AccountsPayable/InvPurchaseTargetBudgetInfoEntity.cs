/*
 * Holds one part's purchase line, with its transaction type, document, date, vendor, amount and
 * reference, beside period and year-to-date budget, commitment and variance figures and approval
 * details.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class InvPurchaseTargetBudgetInfoEntity : BaseEntity
    {
        public InvPurchaseTargetBudgetInfoEntity()
        {

        }

        public string PartNumber { get; set; }
        public string Description { get; set; }
        public int LineNo { get; set; }
        public string TransactionType { get; set; }
        public string DocNumber { get; set; }
        public DateTime Date { get; set; }
        public decimal PeriodBudget { get; set; }
        public decimal PeriodCommitment { get; set; }
        /// <summary>
        /// Stored as given, not computed as budget minus commitment, so the caller must keep it
        /// consistent with the two figures above.
        /// </summary>
        public decimal PeriodVariance { get; set; }
        public decimal YearToDateBudget { get; set; }
        public decimal YearToDateCommitment { get; set; }
        public decimal YearToDateVariance { get; set; }
        public string VendorName { get; set; }
        public decimal Amount { get; set; }
        public string Reference { get; set; }

        public string ApprovedBy { get; set; }
        /// <summary>
        /// Nullable, so it can stay null while ApprovedBy and ApproverStatus are set on their own.
        /// </summary>
        public DateTime? DateofApproval { get; set; }
        public string Reason { get; set; }
        public int ApproverStatus { get; set; }
     
    }
}
