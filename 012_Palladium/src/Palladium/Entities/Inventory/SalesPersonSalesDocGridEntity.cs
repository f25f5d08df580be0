/*
 * Grid row that holds only a salesperson name string.
 */
namespace Palladium.Entities.Inventory
{
    public class SalesPersonSalesDocGridEntity
    {
        public string strSalesName { get; set; }
    }
}
