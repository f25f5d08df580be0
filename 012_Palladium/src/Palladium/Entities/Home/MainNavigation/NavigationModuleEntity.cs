/*
 * Names one navigation module by an integer ID and a name.
 */
namespace Palladium.Entities.Home.MainNavigation
{
    public class NavigationModuleEntity : BaseEntity
    {
        public NavigationModuleEntity() { }

        public int Id { get; set; }
        public string Name { get; set; }       
    }
}
