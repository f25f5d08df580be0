/*
 * Bundles the filters and paging of one document search into settable properties with no logic of
 * their own.
 */
using System;

namespace Palladium.Entities
{
    /// <summary>
    /// Filters of the document advance search; a negative type means no choice was made.
    /// </summary>
    public class GetAdvanceSearchFormDataSetEntity
    {
        public int ModuleType { get; set; }
        public int PurchaseType { get; set; }
        public int SalesType { get; set; }
        public int SelectedIndexDocumentShort { get; set; }
        public string CheckedFilterFieldName { get; set; }
        public string SearchText { get; set; }
        /// <summary>
        /// Nullable, so either end of the date range can be left out; null is distinct from any
        /// real date.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        /// <summary>
        /// Nullable, like FromDAModule, so it can also stay unset instead of being true or false.
        /// </summary>
        public bool? PutAwayCompleted { get; set; }
        public string UserName { get; set; }
        public bool? FromDAModule { get; set; }
        public DateTime? SystemDate { get; set; }
    }
}
