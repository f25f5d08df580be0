/*
 * Pairs a value with the text displayed for it; both setters store first and then call
 * OnPropertyChanged with the property's name as a literal, which must track any rename.
 */
namespace Palladium.Entities.CommonEntity
{
    public class MultiLangComboBoxEntity : BaseEntity
    {
        private string _Value;
        public string Value
        {
            get { return _Value; }
            set
            {
                _Value = value;
                OnPropertyChanged("Value");
            }
        }
        private string _DisplayValue;
        public string DisplayValue
        {
            get { return _DisplayValue; }
            set
            {
                _DisplayValue = value;
                OnPropertyChanged("DisplayValue");
            }
        }
    }
}
