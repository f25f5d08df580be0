/*
 * Holds one item's selling row for a price list: part details, last received cost and price, old
 * and new selling prices with the increase, and markups and margins on old and new local and
 * import costs. Only NewSellingPrice passes its name to OnPropertyChanged, and nothing here is
 * computed, so the markup, margin and increase figures must be set alongside it.
 */
namespace Palladium.Entities.Inventory
{
    public class InvSellingEntity:BaseEntity
    {
        private decimal _newSellingPrice;

        #region Properties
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
        public decimal SellUnit { get; set; }
        public decimal LandedCost { get; set; }
        public decimal OldLocalCost { get; set; }
        public decimal OldImportCost { get; set; }
        #endregion
    }
}
