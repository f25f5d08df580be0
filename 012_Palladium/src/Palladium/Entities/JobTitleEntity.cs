/*
 * Pairs a numeric ID with a job title; neither property notifies.
 */
namespace Palladium.Entities
{
    public class JobTitleEntity : BaseEntity
    {
        public JobTitleEntity()
        {

        }

        public long ID { get; set; }

        public string JobTitle { get; set; }
    }
}
