/*
 * Maps one source field name to a target FieldName at a decimal FieldIndex, with an IsOptional
 * flag; the empty constructor sets nothing, so strings start null.
 */
namespace Palladium.Entities.Inventory
{
    public class ImportFieldsMappingEntity:BaseEntity
    {
        public ImportFieldsMappingEntity()
        {
        }
        public string SourceFieldName { get; set; }
        public decimal FieldIndex { get; set; }
        public string FieldName { get; set; }
        public bool IsOptional { get; set; }
    }
}
