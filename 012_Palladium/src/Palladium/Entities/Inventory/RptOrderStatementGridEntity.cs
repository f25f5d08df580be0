/*
 * Holds a customer's name, description and EmailOso address for the order statement grid.
 */
namespace Palladium.Entities.Inventory
{
    public class RptOrderStatementGridEntity
    {
       
        public string CustName { get; set; }
        public string CustDesc { get; set; }
        public string EmailOso { get; set; }
    }
}
