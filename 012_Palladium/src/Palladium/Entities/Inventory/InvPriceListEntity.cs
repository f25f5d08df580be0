/*
 * Holds one part's price-list row: descriptive and sales figures, old and new local and import
 * costs with their markups and margins, and the old and new selling prices. The regions only group
 * properties and have no run-time effect.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class InvPriceListEntity:BaseEntity
    {
        /// <summary>
        /// Backing field for NewSellingPrice, the only property in this class whose setter calls
        /// OnPropertyChanged; writes to every other property go unannounced.
        /// </summary>
        private decimal _newSellingPrice;

        #region Properties
        #region PLReq
        public string PartNumber { get; set; }
        public string Description { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// None of the markup, margin or increase figures below are computed from the costs or
        /// prices, so each must be assigned whenever the values it relates to change.
        /// </summary>
        public decimal Sales { get; set; }
        #endregion
        #region PLSel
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
        #endregion
        #region PLSelL

        public string Category { get; set; }
        #endregion
        #region flxPLCopy
        /// <summary>
        /// Flg is a decimal here, while InvPriceListPricingHelperEntity declares Flg as an int, so
        /// moving values between the two needs a conversion.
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
        /// uId is a string here, while InvSellingsCopyEntity declares uId as a decimal.
        /// </summary>
        public string uId { get; set; }
        public int ItemIndex { get; set; }
        public string Pricelist { get; set; }
        #endregion
        public DateTime Date { get; set; }
        public string Status { get; set; }
        #endregion
    }
}
