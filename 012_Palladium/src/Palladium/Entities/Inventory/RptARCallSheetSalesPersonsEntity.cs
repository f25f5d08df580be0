/*
 * Holds a single sales person name for the AR call sheet.
 */
namespace Palladium.Entities.Inventory
{
    public class RptARCallSheetSalesPersonsEntity
    {
       
        public string strSalesName { get; set; }
    }
}
