/*
 * Describes one navigation menu item linked to a module, a group and a tab by integer IDs, with
 * display text, a tooltip, an icon and an IsAccessed flag.
 */
namespace Palladium.Entities.Home.MainNavigation
{
    public class NavigationMenuItemEntity : BaseEntity
    {
        /// <summary>
        /// Starts true, so an item counts as accessed until something sets IsAccessed to false;
        /// this setter is the only one that calls OnPropertyChanged.
        /// </summary>
        private bool _isAccessed = true;
        public NavigationMenuItemEntity()
        {           
        }
       
        public int Id { get; set; }
        public int ModuleId { get; set; }
        public int GroupId { get; set; }
        public int TabId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string GroupName { get; set; }
        public string SubDescription { get; set; }
        public string ItemTooltip { get; set; }
        public bool IsAccessed
        {
            get { return _isAccessed; }
            set { _isAccessed = value; OnPropertyChanged("IsAccessed"); }
        }        
        public string Icon { get; set; }
    }
}
