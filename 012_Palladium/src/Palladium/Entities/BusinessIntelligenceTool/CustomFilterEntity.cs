/*
 * Filter settings for the sales analysis. It holds a named filter type, resolved and custom date
 * ranges, a financial-year start, and paired flags and names for category levels, customer
 * category and salesperson.
 */
using System;

namespace Palladium.Entities.BusinessIntelligenceTool
{
    public class CustomFilterEntity
    {
        public string FilterType { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public DateTime FinancialYearStartDate { get; set; }
        /// <summary>
        /// Nullable, unlike FromDate and ToDate, so null can mark that no custom range was picked.
        /// The non-nullable pair falls back to DateTime.MinValue when unset.
        /// </summary>
        public DateTime? CustomFromDate { get; set; }
        public DateTime? CustomToDate { get; set; }
        /// <summary>
        /// Each Is*Filter flag is independent. Nothing here stops several from being true at once,
        /// and each name field keeps its value whether or not its flag is set.
        /// </summary>
        public bool IsCategoryFilter { get; set; }
        public bool IsSubCategoryFilter { get; set; }
        public bool IsSubCategoryGroupFilter { get; set; }
        public bool IsSubCategoryGroupItemFilter { get; set; }
        public string CategoryName { get; set; }
        public string SubCategoryName { get; set; }
        public string SubCategoryGroupName { get; set; }
        public string ItemName { get; set; }
        public bool IsInventoryCategoryFilter { get; set; }
        public bool IsCustomerCategoryFilter { get; set; }
        public string SelectedCustomerCategory { get; set; }
        public bool IsSalesPersonFilter { get; set; }
        public string SelectedSalesPerson { get; set; }
    }
}
