/*
 * Plain data holder for one profit centre row. Every member is an auto-property, so none of the
 * setters call OnPropertyChanged from BaseEntity, and nothing here computes or checks budget
 * values.
 */
using System;

namespace Palladium.Entities.GeneralLedger
{
    /// <summary>
    /// Profit centre with up to five level names and twelve period budgets each for revenue (R) and
    /// expense (E).
    /// </summary>
    public class ProfitCentersEntity:BaseEntity
    {
        /// <summary>
        /// Guid.Empty until assigned; nothing in this class generates an id.
        /// </summary>
        public Guid CenterId { get; set; }
        /// <summary>
        /// Each level name stays null until set, and nothing here requires the levels to be filled
        /// in order.
        /// </summary>
        public string Lvl1 { get; set; }
        public string Lvl2 { get; set; }
        public string Lvl3 { get; set; }
        public string Lvl4 { get; set; }
        public string Lvl5 { get; set; }
        /// <summary>
        /// Opening balances for the revenue and expense sides are kept apart. BudProfit is a stored
        /// value and is not derived from them.
        /// </summary>
        public decimal OpenBalanceR { get; set; }
        public decimal OpenBalanceE { get; set; }
        public decimal BudProfit { get; set; }
        /// <summary>
        /// IsBudgetR and IsBudgetE switch each twelve-period set independently.
        /// </summary>
        public bool IsBudgetR { get; set; }
        /// <summary>
        /// The twelve revenue periods are separate properties, so a yearly total must read each
        /// one. For example, 100 in every period gives 1200.
        /// </summary>
        public decimal Period1R { get; set; }
        public decimal Period2R { get; set; }
        public decimal Period3R { get; set; }
        public decimal Period4R { get; set; }
        public decimal Period5R { get; set; }
        public decimal Period6R { get; set; }
        public decimal Period7R { get; set; }
        public decimal Period8R { get; set; }
        public decimal Period9R { get; set; }
        public decimal Period10R { get; set; }
        public decimal Period11R { get; set; }
        public decimal Period12R { get; set; }
        public bool IsBudgetE { get; set; }
        public decimal Period1E { get; set; }
        public decimal Period2E { get; set; }
        public decimal Period3E { get; set; }
        public decimal Period4E { get; set; }
        public decimal Period5E { get; set; }
        public decimal Period6E { get; set; }
        public decimal Period7E { get; set; }
        public decimal Period8E { get; set; }
        public decimal Period9E { get; set; }
        public decimal Period10E { get; set; }
        public decimal Period11E { get; set; }
        public decimal Period12E { get; set; }
        /// <summary>
        /// Defaults to false, so a new centre counts as active until this is set.
        /// </summary>
        public bool IsInactive { get; set; }
    }
}
