/*
 * Holds a code, description and GLN for an EDI customer, with no logic.
 */
namespace Palladium.Entities
{
    public class SalesOrderEDICustomerEntity : BaseEntity
    {
        public string Code { get; set; }

        public string Description { get; set; }

        public string GLN { get; set; }

    }
}
