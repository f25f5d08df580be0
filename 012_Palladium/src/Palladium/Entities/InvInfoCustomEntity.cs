/*
 * Carries a flat set of inventory item header values as plain auto-properties on a BaseEntity
 * subclass. These cover identity, descriptions, costing, dates, stock summaries, units, bar codes
 * and free-form fields. Nothing here computes, validates or raises change notifications, so every
 * value is exactly what the caller assigned.
 */
using System;

namespace Palladium.Entities
{
    public class InvInfoCustomEntity:BaseEntity
    {        
        public string PartNumber { get; set; }
        public string Desc { get; set; }
        public byte Type { get; set; }
        public decimal CostOnPO { get; set; }
        public bool UseLPPOnPO { get; set; }
        public string Category { get; set; }
        public string AcctSet { get; set; }
        /// <summary>
        /// DateLastSale, LastPurchase and LastUpdated are non-nullable DateTime, so an unset date
        /// reads as DateTime.MinValue rather than null. Callers that need "no date" must test for
        /// that value.
        /// </summary>
        public DateTime DateLastSale { get; set; }
        public DateTime LastPurchase { get; set; }
        public DateTime LastUpdated { get; set; }
        /// <summary>
        /// The Sum* figures are stored, not derived. SumValue is not computed from SumOnHand and a
        /// cost here, so they agree only if the code that fills them keeps them so.
        /// </summary>
        public decimal SumOnHand { get; set; }
        public decimal SumValue { get; set; }
        public decimal SumOnOrder { get; set; }
        public decimal SumAlloc { get; set; }
        public decimal SumAllocValue { get; set; }
        public string StockType { get; set; }
        public decimal StandardCost { get; set; }
        public int ReorderQty { get; set; }
        public decimal LastPPUnit { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string Field4 { get; set; }
        public string Field5 { get; set; }
        public string Field6 { get; set; }
        public string BarCode { get; set; }
        public string BarCode2 { get; set; }
        public int BOMQty { get; set; }
        public string AddInfo { get; set; }
        public string Status { get; set; }
        public decimal DefSaleQty { get; set; }
        public string ExtendedDesc { get; set; }
        public string StockUnit { get; set; }
        public string BuyUnit { get; set; }
        /// <summary>
        /// BuyToStock and SellFromStock are plain decimals with no range check, so a zero or
        /// negative factor is accepted as is.
        /// </summary>
        public decimal BuyToStock { get; set; }
        public string SellUnit { get; set; }
        public decimal SellFromStock { get; set; }
        public decimal RepairCharge { get; set; }
        public decimal ManufacturedCost { get; set; }
        public string SerialLotDesc { get; set; }
        public string VoucherDesc { get; set; }
        public string DimensionProfileDesc { get; set; }
        public decimal Mass { get; set; }
        public decimal VolumetricWeight { get; set; }
        public string UnitOfMeasure { get; set; }
        public string SubCategory { get; set; }
        public string SubCategoryGroup { get; set; }
    }
}
