/*
 * Holds one adjustment line as settable properties with no logic. LineValue, StandardCost and
 * LastReceivedCost are stored side by side, none computed from Qty or from one another, so callers
 * fill each one.
 */
namespace Palladium.Entities
{
    /// <summary>
    /// Represents the entity of Inventory Adjustment
    /// </summary>
    public class InvAdjItemEntity : BaseEntity
    {
        #region Constructor

        public InvAdjItemEntity()
        {

        }

        #endregion Constructor

        #region Properties

        public string PartNumber { get; set; }
        public string Location { get; set; }
        public decimal Qty { get; set; }
        public int LineNo { get; set; }
        public decimal LineValue { get; set; }
        public bool IsDiscountTax { get; set; }
        public decimal StandardCost { get; set; }
        /// <summary>
        /// Get the value of LastReceivedCost
        /// </summary>
        public decimal LastReceivedCost { get; set; }
        public bool IsZeroStockValue { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// UsedQty is separate from Qty and starts at 0.
        /// </summary>
        public decimal UsedQty { get; set; }
        #endregion Properties

        #region Private members

        #endregion Private members

    }
}
