/*
 * Holds one customer category code with its description for the call sheet.
 */
namespace Palladium.Entities.Inventory
{
    public class RptARCallSheetCategoryEntity
    {
       
        public string strCustCategory { get; set; }
        public string strDesc { get; set; }
    }
}
