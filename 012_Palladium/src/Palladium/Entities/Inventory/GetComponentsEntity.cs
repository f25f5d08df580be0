/*
 * Flat row combining a component's part number and description with stock fields: item number,
 * location, sell unit, BOM quantity, quantity to use and two costs.
 */
namespace Palladium.Entities.Inventory
{
    public class GetComponentsEntity
    {
        //tblManBOMComp
        public string strPartNumber { get; set; }
        public string strDesc { get; set; }
        //tblInv
        public string strPartItemNumber { get; set; }
        public string strLocName { get; set; }
        public string strSellUnit { get; set; }
        public int intBOMQty { get; set; }
        /// <summary>
        /// A decimal, unlike intBOMQty, so it can hold fractional quantities.
        /// </summary>
        public decimal intQtyToUse { get; set; }
        public decimal decLastPPUnit { get; set; }
        public decimal decMovAveCost { get; set; }
    }
}
