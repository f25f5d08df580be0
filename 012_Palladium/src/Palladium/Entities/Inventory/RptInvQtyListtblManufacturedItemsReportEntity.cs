/*
 * Links a manufactured part to one component item with its allocation, order quantity and BOM
 * quantities; intQtyToUse is a decimal despite its prefix.
 */
namespace Palladium.Entities.Inventory
{
    public class RptInvQtyListtblManufacturedItemsReportEntity
    {
       
        public string strPartNumber { get; set; }
        public string strPartItemNumber { get; set; }
        public decimal decSumAlloc { get; set; }
       
        public decimal ToOrder { get; set; }
        public decimal intQtyToUse { get; set; }
        public int intBOMQty { get; set; }
    }
}
