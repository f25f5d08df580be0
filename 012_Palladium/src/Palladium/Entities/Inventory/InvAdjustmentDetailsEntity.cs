/*
 * Flat record of per-item figures for an adjustment line: stock levels, cost, unit conversion and
 * budget settings. All of them are plain settable properties with no computation or validation.
 */
namespace Palladium.Entities.Inventory
{
    using System;

    public class InvAdjustmentDetailsEntity
    {
        public string PartNumber { get; set; }

        public string Description { get; set; }

        public decimal LastPPUnit { get; set; }

        public decimal BuyToStock { get; set; }

        public bool IsInvSerialType { get; set; }

        public bool IsMethod { get; set; }

        public bool IsSerialDimensionExist { get; set; }

        public decimal Avail { get; set; }

        public decimal OnHand { get; set; }

        public decimal OnOrder { get; set; }

        public decimal MaxLevel { get; set; }

        public decimal Value { get; set; }

        public decimal SumValue { get; set; }

        public string StockUnit { get; set; }

        /// <summary>
        /// ConversionFactor and ConversionFactorActual are separate stored values, and neither is
        /// derived from the other here.
        /// </summary>
        public decimal ConversionFactor { get; set; }

        public string ConversionType { get; set; }

        public decimal ConversionFactorActual { get; set; }

        public int Type { get; set; }

        public string StockUnitDefault { get; set; }

        public decimal BudgetQty { get; set; }

        public int BudgetFrequency { get; set; }

        public bool IsBudgetedItem { get; set; }

        /// <summary>
        /// A flag stored alongside IsBudgetedItem, with no rule here relating the two.
        /// </summary>
        public bool bitNonBudgetRefNo { get; set; }
    }
}
