/*
 * Holds one department number with its description for the call sheet.
 */
namespace Palladium.Entities.Inventory
{
    public class RptARCallSheetDepartmentEntity
    {
       
        public int intDept { get; set; }
        public string strDesc { get; set; }
    }
}
