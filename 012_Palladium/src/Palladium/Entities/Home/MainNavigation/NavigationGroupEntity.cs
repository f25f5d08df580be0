/*
 * Names one navigation group by ID, name and description; its parameterless constructor sets
 * nothing.
 */
namespace Palladium.Entities.Home.MainNavigation
{
    public class NavigationGroupEntity : BaseEntity
    {
        public NavigationGroupEntity() { }

        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }       
    }
}
