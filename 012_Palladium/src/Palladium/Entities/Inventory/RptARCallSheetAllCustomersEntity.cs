/*
 * Holds one customer's name and description for the AR call sheet.
 */
namespace Palladium.Entities.Inventory
{
    public class RptARCallSheetAllCustomersEntity
    {
       
        public string strCustName { get; set; }
        public string strCustDesc { get; set; }
    }
}
