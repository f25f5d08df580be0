/*
 * Holds a customer name and description for open sales order lists.
 */
namespace Palladium.Entities.Inventory
{
    public class OpenSalesOrderEntity
    {
        public string CustName { get; set; }
        public string CustDesc { get; set; }
    }
}
