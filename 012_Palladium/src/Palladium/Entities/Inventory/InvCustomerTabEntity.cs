/*
 * Plain row linking a customer name and description with an item code and description.
 */
namespace Palladium.Entities.Inventory
{
    public class InvCustomerTabEntity
    {
        public string CustName { get; set; }

        public string CustDesc { get; set; }

        public string ItemDesc { get; set; }

        public string ItemCode { get; set; }
    }
}
