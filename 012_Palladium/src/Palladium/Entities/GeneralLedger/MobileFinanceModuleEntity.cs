/*
 * Holds income statement figures for one view: overall sums for six categories, three profit
 * figures, the same six category sums for today, this week, this month and this year, and a list
 * of income rows. Every member is a plain auto-property, so nothing is calculated inside the
 * class; the caller fills each value, including the profit figures.
 */
using System.Collections.ObjectModel;

namespace Palladium.Entities.GeneralLedger
{
    public class MobileFinanceModuleEntity : BaseEntity
    {
        /// <summary>
        /// Sum variables
        /// </summary>
        public decimal RevenueSum { get; set; }
        public decimal CostOfSalesSum { get; set; }
        public decimal OtherIncomeSum { get; set; }
        public decimal ExpenseSum { get; set; }
        public decimal InterestPaidSum { get; set; }
        public decimal TaxSum { get; set; }
        /// <summary>
        /// Set by the caller like the two profit values after it; nothing here derives them from
        /// the category sums, so whoever changes a sum must update these too.
        /// </summary>
        public decimal GrossProfit { get; set; }
        public decimal ProfitBeforeTax { get; set; }
        public decimal NetProfit { get; set; }



        //Today summ Totals
        public decimal TodayRevenueSum { get; set; }
        public decimal TodayCostOfSalesSum { get; set; }
        public decimal TodayOtherIncomeSum { get; set; }
        public decimal TodayExpenseSum { get; set; }
        public decimal TodayInterestPaidSum { get; set; }
        public decimal TodayTaxSum { get; set; }

        //This Week summary Totals
        public decimal WeekRevenueSum { get; set; }
        /// <summary>
        /// Each period keeps the same six categories as the overall sums but no profit figures of
        /// its own.
        /// </summary>
        public decimal WeekCostOfSalesSum { get; set; }
        public decimal WeekOtherIncomeSum { get; set; }
        public decimal WeekExpenseSum { get; set; }
        public decimal WeekInterestPaidSum { get; set; }
        public decimal WeekTaxSum { get; set; }

        //Month Summary Totals

        public decimal MonthRevenueSum { get; set; }
        public decimal MonthCostOfSalesSum { get; set; }
        public decimal MonthOtherIncomeSum { get; set; }
        public decimal MonthExpenseSum { get; set; }
        public decimal MonthInterestPaidSum { get; set; }
        public decimal MonthTaxSum { get; set; }

        //Year Summary Totals

        public decimal YearRevenueSum { get; set; }
        public decimal YearCostOfSalesSum { get; set; }
        public decimal YearOtherIncomeSum { get; set; }
        public decimal YearExpenseSum { get; set; }
        public decimal YearInterestPaidSum { get; set; }
        public decimal YearTaxSum { get; set; }


        /// <summary>
        /// Null until assigned, since no collection is created here.
        /// </summary>
        public ObservableCollection<TblIncomeEntity> TblIncomeDataList { get; set; }
    }
}
