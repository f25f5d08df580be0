/*
 * Carries the selection state for a purchase document list: selected indexes, department and
 * location, bookmark, workflow and filter flags, a date range and a vendor label.
 */
namespace Palladium.Entities
{
    using System;


    public class GetPurchaseDocumentSetEntity : BaseEntity
    {
        public int TypePOPIToFindEnumValue { get; set; }
        public int QuotesSelectedIndex { get; set; }
        public int LocationSelectedIndex { get; set; }
        public int DepartmentSelectedIndex { get; set; }
        public int SqDept { get; set; }
        public string SqLocation { get; set; }
        public bool IsBookmarks { get; set; }
        public bool IsCriteriaWorkflow { get; set; }
        /// <summary>
        /// Either date may be null to leave that end of the range open. Nothing here checks that
        /// the start comes before the end.
        /// </summary>
        public DateTime? DocumentStartDate { get; set; }
        public DateTime? DocumentEndDate { get; set; }
        public bool IsFilter { get; set; }
        public int CreateReturn { get; set; }
        public string VendorNameLabel { get; set; }
    }
}
