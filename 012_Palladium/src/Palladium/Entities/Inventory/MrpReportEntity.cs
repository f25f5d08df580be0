/*
 * Defines two MRP report row shapes. MrpReportEntity covers a part with manufacture, BOM quantity
 * and remaining stock. MrpSetSummaryOfComponentsEntity covers a component's quantity, cost, stock,
 * order, reorder and manufacture figures.
 */
namespace Palladium.Entities.Inventory
{
   public  class MrpReportEntity
    {
        public string strPartNumber { get; set; }
        public string strDesc { get; set; }
        public int manufacture { get; set; }
        public int intBOMQty { get; set; }
        /// <summary>
        /// Declared int despite the dec prefix, so it cannot hold a fractional remaining quantity.
        /// </summary>
        public int decStockQtyRemain { get; set; }
    }

    public class MrpSetSummaryOfComponentsEntity
    {
        public string strCompNumber { get; set; }
        public string strCompDesc { get; set; }
        public string strWareHouse { get; set; }
        public string strUnit { get; set; }
        public decimal decCompQty { get; set; }
        public decimal decCompCost { get; set; }
        public decimal decOnHand { get; set; }
        public decimal decPurchaseOrder { get; set; }
        public decimal decSalesOrder { get; set; }
        /// <summary>
        /// Also an int, unlike the decimal quantity fields around it.
        /// </summary>
        public int decReorder { get; set; }
        public decimal decToOrder { get; set; }
        public decimal decManufacture { get; set; }
    }
}
