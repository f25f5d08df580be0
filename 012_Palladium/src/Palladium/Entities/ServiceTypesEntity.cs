/*
 * Holds a service type record with a numeric ID, code, description and inactive flag, none of
 * which notifies on change.
 */
namespace Palladium.Entities
{
    public class ServiceTypesEntity : BaseEntity
    {
        public ServiceTypesEntity() { }
        public long ID { get; set; }
        public string ServiceTypeCode { get; set; }
        public string ServiceTypeDesc { get; set; }
        public bool IsInactive { get; set; }
        
    }
}
