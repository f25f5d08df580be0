/*
 * Flat holder for one component row linked to lngManBOMID, with part numbers, descriptions, work
 * centre, location, sell unit, quantity and cost figures, labour, GL and department fields. It has
 * no logic, so whatever fills it sets each property directly.
 */
namespace Palladium.Entities.Manufacturing
{
    public class GetComponentsEntity
    {
        public long lngManBOMID { get; set; }
        public string strPartNumber { get; set; }
        public string strDesc { get; set; }
        public string strPartNumber1 { get; set; }
        public string strDesc2 { get; set; }
        public string strWCCode { get; set; }
        public string strLocation { get; set; }
        public string strSellUnit { get; set; }
        public decimal decQty { get; set; }
        public decimal decQty2 { get; set; }
        public decimal decLastPPUnit { get; set; }
        public decimal decMovAveCost { get; set; }
        public decimal decQty7 { get; set; }
        public decimal decQty8 { get; set; }
        public decimal decQty9 { get; set; }
        public decimal decQty10 { get; set; }
        public decimal decQty11 { get; set; }
        public decimal decQty12 { get; set; }
        public decimal decQty13 { get; set; }
        public string strLabCode { get; set; }
        /// <summary>
        /// Typed string despite its int prefix, so GL numbers here compare and sort as text.
        /// </summary>
        public string intGLNumber { get; set; }
        public decimal decAmount { get; set; }
        public int intDept { get; set; }
        public string strCenter { get; set; }
        public string strMachCode { get; set; }
        public string desc { get; set; }
    }
}
