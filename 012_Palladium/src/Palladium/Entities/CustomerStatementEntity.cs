/*
 * Code, description and currency with a decimal amount, as plain properties.
 */
namespace Palladium.Entities
{
    public class CustomerStatementEntity
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public string Currency { get; set; }
        public decimal decAmount { get; set; }
    }
}
