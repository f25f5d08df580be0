/*
 * Holds a customer category code, a description and an Inactive flag, and each setter stores the
 * value and calls OnPropertyChanged with the property's name. Inactive starts false, so a new
 * instance counts as active until it is set.
 */
namespace Palladium.Entities
{
    public class UtilityCustomerCatEntity : BaseEntity
    {
        public UtilityCustomerCatEntity()
        {
        }

        string _custCategory { get; set; }
        public string CustCategory
        {
            get { return _custCategory; }
            set { _custCategory = value; OnPropertyChanged("CustCategory"); }
        }

        string _desc { get; set; }
        public string Desc
        {
            get { return _desc; }
            set { _desc = value; OnPropertyChanged("Desc"); }
        }

        bool _inactive;
        public bool Inactive
        {
            get { return _inactive; }
            set { _inactive = value; OnPropertyChanged("Inactive"); }
        }
    }
}
