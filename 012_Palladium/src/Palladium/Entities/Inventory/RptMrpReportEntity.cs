/*
 * Holds one component line for the MRP report: parent part, component, location, sell unit, BOM
 * and usage quantities, a cost and a moving average cost. intQtyToUse is a decimal despite its
 * prefix.
 */
namespace Palladium.Entities.Inventory
{
    public class RptMrpReportEntity
    {
       
        public string strPartNumber { get; set; }
        public string strDesc { get; set; }
        public string strCompDesc { get; set; }
        public string strPartItemNumber { get; set; }
        public string strLocName { get; set; }
        public string strSellUnit { get; set; }
        public int intBOMQty { get; set; }
        public decimal intQtyToUse { get; set; }
        public decimal Cost { get; set; }
        public decimal decMovAveCost { get; set; }
    }
}
