/*
 * A flat sales-analysis row. It holds document and customer identity, date parts as strings, item
 * classification and segments, quantity, revenue, cost, profit and margins, currency and foreign
 * amounts, document totals, dimensions and line-level pricing. Most numeric measures are double,
 * but TotalCount is decimal. Combining TotalCount with them needs an explicit cast, because C# has
 * no implicit conversion between double and decimal.
 */
using System;

namespace Palladium.Entities.BusinessIntelligenceTool
{
    public class BusinessIntelligenceDataEntity : BaseEntity
    {
        public String Document { get; set; }
        public string Reference { get; set; }
        public string Agent { get; set; }
        public string SalesRep { get; set; }
        public DateTime TransactionDate { get; set; }
        public DateTime RequiredDate { get; set; }
        /// <summary>
        /// Year, Month, Day, Week and Quarter are strings held beside TransactionDate and are not
        /// derived from it here. Sorting them orders text, not numbers; for example, "10" sorts
        /// before "9".
        /// </summary>
        public string Year { get; set; }
        public string Month { get; set; }
        public string Day { get; set; }
        public string Week { get; set; }
        public string Quarter { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public string CustomerCategory { get; set; }
        public string ItemCode { get; set; }
        public string ItemDescription { get; set; }
        public string ItemDescriptionMasterfile { get; set; }
        public string ItemLocation { get; set; }
        public string ItemCategory { get; set; }
        /// <summary>
        /// Typed object, so any value can be stored, and readers must check its runtime type before
        /// use.
        /// </summary>
        public object ItemAccountSet { get; set; }
        public double Qty { get; set; }
        public double Revenue { get; set; }
        public double Cost { get; set; }
        /// <summary>
        /// Profit is a stored double and is not computed here from Revenue and Cost.
        /// </summary>
        public double Profit { get; set; }
        /// <summary>
        /// GPMargin and GPMarkup are strings, while MarginPercentage further down is a double, and
        /// nothing here ties them together.
        /// </summary>
        public string GPMargin { get; set; }
        public string GPMarkup { get; set; }
        public bool UsingItemConvention { get; set; }
        public string ItemSegment1 { get; set; }
        public string ItemSegment2 { get; set; }
        public string ItemSegment3 { get; set; }
        public string ItemSegment4 { get; set; }
        public string NumberConvention { get; set; }
        public double UnitCost { get; set; }
        public double StandardCost { get; set; }
        public double LastReceivedCost { get; set; }
        public string CurrencyCode { get; set; }
        public double ExchangeRate { get; set; }
        public double RevenueFC { get; set; }
        /// <summary>
        /// A string rather than a bool, so its content is whatever the filling code writes.
        /// </summary>
        public string IsForeignTrans { get; set; }
        public string ShipTo { get; set; }
        public string AdditionalInfo { get; set; }
        public double DocumentSubtotal { get; set; }
        public double DocumentDiscount { get; set; }
        public double DocumentTax { get; set; }
        public double DocumentTotal { get; set; }
        public double Department { get; set; }
        public double DimensionMass { get; set; }
        public double DimensionVolumetricWeight { get; set; }
        public string DimensionUOM { get; set; }
        public double DimensionWidth { get; set; }
        public double DimensionHeight { get; set; }
        public double DimensionDepth { get; set; }
        public double DimensionCube { get; set; }
        public double DimensionFactor { get; set; }
        public double LineTaxAmount { get; set; }
        /// <summary>
        /// LineTotalExcl, LineTaxAmount and LineTotalIncl are independent doubles; nothing here
        /// checks that excl plus tax equals incl.
        /// </summary>
        public double LineTotalIncl { get; set; }
        public double UnitPriceExcl { get; set; }
        public double UnitPriceIncl { get; set; }
        public double LineDiscPerc { get; set; }
        public double LineDiscAmount { get; set; }
        public double LineDiscAmountForeign { get; set; }
        public double LineTotalExcl { get; set; }
        public double UnitPriceForeign { get; set; }
        public double LineTotalForeign { get; set; }
        public double LineTaxAmountForeign { get; set; }
        public string ItemSubCategory { get; set; }
        public double MarginPercentage { get; set; }
        public string CategoryDescription { get; set; }
        public string SubCategoryDescription { get; set; }
        public string ItemSubCategoryGroup { get; set; }
        public string ItemSubCategoryGroupDescription { get; set; }
        public decimal TotalCount { get; set; }
    }
}
