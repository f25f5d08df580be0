using System;
using System.Collections.Generic;

namespace Palladium.Entities.SoapAPI.AP
{
    /// <summary>
    /// Inventory item sent to the upload. A number or date left null takes the upload's default (0,
    /// 1 or today).
    /// </summary>
    public class InventoryItem
    {
        public string PartNumber { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// "Item", "Service" or "Buyout"; empty means "Item".
        /// </summary>
        public string Type { get; set; }
        public string Category { get; set; }
        public decimal? CostOnPO { get; set; }
        public bool UseLPPOnPO { get; set; }
        public int? ReorderQty { get; set; }
        public string BuyUnit { get; set; }
        public string BuyStockUnit { get; set; }
        public decimal? BuyToStock { get; set; }
        public DateTime? LastSaleDate { get; set; }
        public DateTime? LastPurchaseDate { get; set; }
        public decimal? LastPPUnit { get; set; }
        public string AdditionalInfo { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string Field4 { get; set; }
        public string Field5 { get; set; }
        public string Field6 { get; set; }
        public string BarCode { get; set; }
        public decimal? StandardCost { get; set; }
        public string SellUnit { get; set; }
        public decimal? SellFromStock { get; set; }
        public string UnitOfMeasure { get; set; }
        public List<Location> Locations { get; set; }
    }

    /// <summary>
    /// A location of an uploaded item, with its account set and bins.
    /// </summary>
    public class Location
    {
        public string LocationName { get; set; }
        public bool IsDefaultLocation { get; set; }
        public string AccountSet { get; set; }
        public List<Bin> Bins { get; set; }
    }

    public class Bin
    {
        public string BinCode { get; set; }
        public bool IsDefaultBin { get; set; }
    }
}
