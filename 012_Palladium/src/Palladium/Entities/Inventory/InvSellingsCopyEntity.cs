/*
 * Holds one item's row for copying selling prices, covering part details, sales and usage, costs,
 * old and new selling prices with markups and margins, and stock and estimate figures.
 * NewSellingPrice is the only property that passes its name to OnPropertyChanged; the rest store
 * whatever is assigned and derive nothing.
 */
namespace Palladium.Entities.Inventory
{
    public class InvSellingsCopyEntity:BaseEntity
    {
        /// <summary>
        /// Backing field that is read and written only through NewSellingPrice.
        /// </summary>
        private decimal _newSellingPrice;

        #region Fields

        public string PartNumber { get; set; }
        public string Description { get; set; }
        public string Unit { get; set; }
        public decimal Sales { get; set; } 
        public decimal PricelistUsage { get; set; }
        public decimal LastRecCost { get; set; }
        public decimal Price { get; set; }
        public decimal NewSellingPrice { get => _newSellingPrice; set { _newSellingPrice = value; OnPropertyChanged(nameof(NewSellingPrice)); } }
        public decimal OldSellingPrice { get; set; } 
        public decimal PriceIncrease { get; set; } 
        public decimal MarkupOldLocalCost { get; set; } 
        public decimal MarginOldLocalCost { get; set; } 
        public decimal MarkupOldImpCost { get; set; } 
        public decimal MarginOldImpCost { get; set; } 
        public decimal NewLocalCost { get; set; } 
        public decimal NewImportCost { get; set; } 
        public decimal MarkupNewLocalCost { get; set; } 
        public decimal MarginNewLocalCost { get; set; } 
        public decimal MarkupNewImpCost { get; set; } 
        public decimal MarginNewImpCost { get; set; } 
        public string Category { get; set; } 
        /// <summary>
        /// Flg is a decimal here, unlike the int Flg on InvPriceListPricingHelperEntity.
        /// </summary>
        public decimal Flg { get; set; } 
        public decimal SellUnit { get; set; } 
        public decimal LandedCost { get; set; } 
        public decimal OldLocalCost { get; set; } 
        public decimal OldImportCost { get; set; } 
        public decimal Selling { get; set; } 
        public decimal SellFromStock { get; set; } 
        public decimal EstLocalCost { get; set; } 
        public decimal EstImportCost { get; set; }
        public decimal LastPPUnit { get; set; }
        public decimal BuyToStock { get; set; }
        public decimal Markup { get; set; }
        /// <summary>
        /// uId is a decimal in this class, while InvPriceListEntity declares uId as a string, so
        /// values carried between them need a conversion.
        /// </summary>
        public decimal uId { get; set; }
        public int ItemIndex { get; set; }
        #endregion
    }
}
