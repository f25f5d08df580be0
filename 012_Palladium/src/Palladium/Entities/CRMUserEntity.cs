/*
 * Pairs a string ID with a user name.
 */
namespace Palladium.Entities
{
    public class CRMUserEntity : BaseEntity
    {
        public CRMUserEntity() { }
        public string ID { get; set; }
        public string UserName { get; set; }
    }
}
