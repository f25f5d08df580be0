/*
 * Holds an inventory category code and its description as two strings, and each setter stores the
 * value and then calls OnPropertyChanged with the property's name.
 */
namespace Palladium.Entities
{
    public class UtilityInvCatEntity : BaseEntity
    {
        public UtilityInvCatEntity()
        {
        }

        string _category { get; set; }
        public string Category
        {
            get { return _category; }
            set { _category = value; OnPropertyChanged("Category"); }
        }

        string _desc { get; set; }
        public string Desc
        {
            get { return _desc; }
            set { _desc = value; OnPropertyChanged("Desc"); }
        }
    }
}
