/*
 * Describes a tab within a navigation module by its ID, module ID, name, tab type ID and an SPName
 * string.
 */
namespace Palladium.Entities.Home.MainNavigation
{
    public class NavigationModuleTabEntity : BaseEntity
    {
        /// <summary>
        /// Defaults to true, like the menu item flag, so a tab stays accessed unless it is set
        /// otherwise.
        /// </summary>
        private bool _isAccessed = true;
        public NavigationModuleTabEntity()
        {          
        }
        
        public int Id { get; set; }
        public int ModuleId { get; set; }
        public string Name { get; set; }
        public int TabTypeId { get; set; }
        public string SPName { get; set; }
        public bool IsAccessed
        {
            get { return _isAccessed; }
            set { _isAccessed = value; OnPropertyChanged("IsAccessed"); }
        }
        
    }
}
