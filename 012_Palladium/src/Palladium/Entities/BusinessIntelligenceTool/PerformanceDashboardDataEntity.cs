/*
 * A dashboard row that holds the same six measures (cost, line total excl, revenue, profit, margin
 * percentage, quantity) five times under the T_, W_, M_, Y_ and C_ prefixes, and once more
 * unprefixed. It adds grouping labels and preformatted strings. It also carries five
 * ObservableCollections of its own type, so one instance can act as a container whose lists hold
 * further instances of the same shape.
 */
using System.Collections.ObjectModel;

namespace Palladium.Entities.BusinessIntelligenceTool
{
    public class PerformanceDashboardDataEntity : BaseEntity
    {
        /// <summary>
        /// No property computes another; T_Profit, for example, is stored and is not derived from
        /// T_Revenue minus T_Cost.
        /// </summary>
        public decimal T_Cost { get; set; }
        public decimal T_LineTotalExcl { get; set; }
        public decimal T_Revenue { get; set; }
        public decimal T_Profit { get; set; }
        public decimal T_MarginPercentage { get; set; }
        public decimal T_Qty { get; set; }

        public decimal W_Cost { get; set; }
        public decimal W_LineTotalExcl { get; set; }
        public decimal W_Revenue { get; set; }
        public decimal W_Profit { get; set; }
        public decimal W_MarginPercentage { get; set; }
        public decimal W_Qty { get; set; }

        public decimal M_Cost { get; set; }
        public decimal M_LineTotalExcl { get; set; }
        public decimal M_Revenue { get; set; }
        public decimal M_Profit { get; set; }
        public decimal M_MarginPercentage { get; set; }
        public decimal M_Qty { get; set; }

        public decimal Y_Cost { get; set; }
        public decimal Y_LineTotalExcl { get; set; }
        public decimal Y_Revenue { get; set; }
        public decimal Y_Profit { get; set; }
        public decimal Y_MarginPercentage { get; set; }
        public decimal Y_Qty { get; set; }

        public decimal C_Cost { get; set; }
        public decimal C_LineTotalExcl { get; set; }
        public decimal C_Revenue { get; set; }
        public decimal C_Profit { get; set; }
        public decimal C_MarginPercentage { get; set; }
        public decimal C_Qty { get; set; }

        /// <summary>
        /// An unprefixed copy of the six measures, separate from every prefixed set.
        /// </summary>
        public decimal Cost { get; set; }
        public decimal Profit { get; set; }
        public decimal LineTotalExcl { get; set; }
        public decimal Revenue { get; set; }
        public decimal MarginPercentage { get; set; }
        public decimal Qty { get; set; }

        /// <summary>
        /// Grouping labels come in code and description pairs, and nothing here requires any pair
        /// to be filled.
        /// </summary>
        public string CustomerCategory { get; set; }
        public string CustomerCategoryDescription { get; set; }

        public string SalesPerson { get; set; }

        public string ItemCategory { get; set; }
        public string CategoryDescription { get; set; }
        public string ItemSubCategory{ get; set; }
        public string SubCategoryDescription { get; set; }
        public string ItemSubCategoryGroup { get; set; }
        public string ItemSubCategoryGroupDescription { get; set; }
        public string ItemName { get; set; }
        public string ItemNameDescription { get; set; }

        public string RevenueFormatted { get; set; }
        public string CostFormatted { get; set; }
        public string ProfitFormatted { get; set; }
        /// <summary>
        /// Decimal, unlike the other Formatted members, which are strings.
        /// </summary>
        public decimal QtyFormatted { get; set; }

        /// <summary>
        /// ObservableCollection raises change events when items are added or removed. Replacing a
        /// whole list through one of these setters raises nothing, because the auto-properties do
        /// not call OnPropertyChanged. All five lists start null.
        /// </summary>
        public ObservableCollection<PerformanceDashboardDataEntity> TodayDataList { get; set; }
        public ObservableCollection<PerformanceDashboardDataEntity> WeekDataList { get; set; }
        public ObservableCollection<PerformanceDashboardDataEntity> MonthDataList { get; set; }
        public ObservableCollection<PerformanceDashboardDataEntity> YearDataList { get; set; }
        public ObservableCollection<PerformanceDashboardDataEntity> CustomDataList { get; set; }

        public bool IsItem { get; set; }
    }
}
