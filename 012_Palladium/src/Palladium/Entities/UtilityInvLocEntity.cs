/*
 * Holds an inventory location's name and description, and each setter stores the value and then
 * calls OnPropertyChanged with the property's own name.
 */
namespace Palladium.Entities
{
    public class UtilityInvLocEntity : BaseEntity
    {
        public UtilityInvLocEntity()
        {
        }

        string _locName { get; set; }
        public string LocName
        {
            get { return _locName; }
            set { _locName = value; OnPropertyChanged("LocName"); }
        }

        string _desc { get; set; }
        public string Desc
        {
            get { return _desc; }
            set { _desc = value; OnPropertyChanged("Desc"); }
        }
    }
}
