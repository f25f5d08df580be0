/*
 * Pairs a work center code with its Descriptions text, without change notification.
 */
namespace Palladium.Entities
{
    public class WorkCentersEntity : BaseEntity
    {
        public string Code { get; set; }
        public string Descriptions { get; set; }
        
        public WorkCentersEntity() { }
    }
}
