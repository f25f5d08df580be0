/*
 * Holds one disposal reason with its ID, code, description and a non-nullable Inactive flag.
 */
namespace Palladium.Entities
{
    public class DisposalReasonsEntity : BaseEntity
    {
        public DisposalReasonsEntity() { }
        public long ID { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public bool Inactive { get; set; }
    }
}
