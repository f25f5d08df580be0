/*
 * Header record for an inventory adjustment document: identifiers, dates, user, accounts,
 * locations, total and option flags. It has no behaviour beyond its base class.
 */
namespace Palladium.Entities.Inventory
{
    using System;

    public class InvAdjustmentsEntity : BaseEntity
    {
        public InvAdjustmentsEntity()
        { }

        /// <summary>
        /// DocIDText and DocID are stored separately; setting one does not update the other.
        /// </summary>
        public string DocIDText { get; set; }

        public long DocID { get; set; }

        public DateTime SystemDate { get; set; }

        public DateTime JournalDate { get; set; }

        public string UserName { get; set; }

        public string LocName { get; set; }

        public string Comment { get;set; }

        public string Account { get; set; }

        public string Description { get; set; }

        public decimal Total { get; set; }

        /// <summary>
        /// Nullable, so a header may carry no department.
        /// </summary>
        public int? Dept { get; set; }

        public bool IsCleared { get; set; }

        public string EmpNumber { get; set; }

        public string IssueType { get; set; }

        public string ReasonCode { get; set; }

        public string ToLocName { get; set; }

        public long InvTrackID { get; set; }

        public long JourID { get; set; }

        public bool IsRevaluation { get; set; }

        public string DelMethodCode { get; set; }

        public DateTime ReceivingDate { get; set; }

        public bool IsActual { get; set; }

        /// <summary>
        /// Nullable, so the flag has three states: true, false, or not set.
        /// </summary>
        public bool? IsSetQtyZero { get; set; }
    }
}
