/*
 * Holds one expense type with its code, description, unit of measure and two flags; it does not
 * derive from BaseEntity.
 */
namespace Palladium.Entities
{
    public class ExpenseTypeEntity
    {
        public long ID { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string UnitOfMeasure { get; set; }
        public bool Isactive { get; set; }
        public bool IsFlag { get; set; }
    }
}
