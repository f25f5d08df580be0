/*
 * Plain settable properties: the group code and description, seven more string fields, and two
 * optional tax type numbers.
 */
namespace Palladium.Entities
{
    /// <summary>
    /// An inventory group of the converted data and its accounts (tblUtilityPervInventoryGroup).
    /// </summary>
    public class UtilityPervInventoryGroupEntity
    {
        public string InvGroup { get; set; }
        public string Description { get; set; }
        public string SalesAcc { get; set; }
        public string PurchAcc { get; set; }
        public string COSAcc { get; set; }
        public string Adjustment { get; set; }
        public string StockCtl { get; set; }
        public string Variance { get; set; }
        public string PurchVariance { get; set; }
        /// <summary>
        /// Both tax types are nullable shorts, so a missing type stays null rather than reading as
        /// 0, and either one can be set without the other.
        /// </summary>
        public short? SalesTaxType { get; set; }
        public short? PurchTaxType { get; set; }
    }
}
