/*
 * Describes one building, floor and room combination with its ID. FullLocationDisplay is stored on
 * its own and is not built from the three parts.
 */
namespace Palladium.Entities
{
    public class BuildingLocationEntity : BaseEntity
    {
        public BuildingLocationEntity() { }
        public long ID { get; set; }
        public string BuildingName { get; set; }
        public string Floor { get; set; }
        public string Room { get; set; }
        public string FullLocationDisplay { get; set; }
    }
}
