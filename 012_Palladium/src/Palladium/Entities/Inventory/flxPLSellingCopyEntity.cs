/*
 * Holds one item's selling-copy row with its price list, part details, costs, old and new selling
 * prices, markups and margins, stock and estimate figures, and an identifier with an item index.
 * The setters store values unchanged and compute nothing, and only NewSellingPrice passes its name
 * to OnPropertyChanged.
 */
namespace Palladium.Entities.Inventory
{
    public class flxPLSellingCopyEntity:BaseEntity
    {
        private decimal _newSellingPrice;

        public string PartNumber { get; set; }
        public string Description { get; set; } 
        public string Unit { get; set; } 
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
        public string PriceList { get; set; } 
        /// <summary>
        /// Flg is a decimal, as in InvPriceListEntity, while InvPriceListPricingHelperEntity
        /// declares it as an int.
        /// </summary>
        public decimal Flg { get; set; } 
        public decimal SellUnit { get; set; } 
        public decimal LandedCost { get; set; } 
        /// <summary>
        /// This property is spelled Uid here but uId in InvPriceListEntity and
        /// InvSellingsCopyEntity, and it is a string here but a decimal in InvSellingsCopyEntity,
        /// so code matching these properties by name or type must allow for both.
        /// </summary>
        public string Uid { get; set; } 
        public decimal OldLocalCost { get; set; } 
        public decimal OldImportCost { get; set; } 
        public decimal SellFromStock { get; set; } 
        public decimal Markup { get; set; } 
        public decimal EstLocalCost { get; set; } 
        public decimal EstImportCost { get; set; } 
        public decimal LastPPUnit { get; set; }
        public decimal BuyToStock { get; set; }
        public decimal Selling { get; set; }
        public int ItemIndex { get; set; }
    }
}
