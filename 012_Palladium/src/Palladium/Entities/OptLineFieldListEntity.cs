/*
 * Holds one stored value for a module's field, with its display text, as a property bag whose
 * setters each call OnPropertyChanged with the property's name.
 */
namespace Palladium.Entities
{
    public class OptLineFieldListEntity:BaseEntity
    {
        public OptLineFieldListEntity()
        {

        }
        
        /// <summary>
        /// Unlike Id on OptLineFieldEntity, ID here is stored and settable rather than derived from
        /// Field.
        /// </summary>
        int _ID { get; set; }
        public int ID { get { return _ID; } set { _ID = value; OnPropertyChanged("ID"); } }

        int _Module { get; set; }
        public int Module { get { return _Module; } set { _Module = value; OnPropertyChanged("Module"); } }

        string _Field { get; set; }
        public string Field { get { return _Field; } set { _Field = value; OnPropertyChanged("Field"); } }

        string _Value { get; set; }
        public string Value { get { return _Value; } set { _Value = value; OnPropertyChanged("Value"); } }

        string _DisplayValue { get; set; }
        public string DisplayValue { get { return _DisplayValue; } set { _DisplayValue = value; OnPropertyChanged("DisplayValue"); } }
    }
}
