/*
 * Pairs a customer name with a tax name, with no change notices.
 */
namespace Palladium.Entities
{
    public class CustomerExCustomEntity : BaseEntity
    {
        public string CustName { get; set; }
        public string TaxName { get; set; }
    }
}
