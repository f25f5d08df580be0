/*
 * Holds a single sales-person description string and does not derive from BaseEntity.
 */
namespace Palladium.Entities
{
    public class SalesPersonsSetupEntity
    {
        public string Description { get; set; }
    }
}
