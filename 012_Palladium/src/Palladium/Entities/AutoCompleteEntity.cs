/*
 * Holds one autocomplete entry: a string Value tagged with byte-sized Field and Module codes, each
 * set through a setter that stores into a private auto-property and then calls the inherited
 * OnPropertyChanged.
 */
using Newtonsoft.Json;

namespace Palladium.Entities
{
    public class AutoCompleteEntity : BaseEntity
    {

        public AutoCompleteEntity()
        {
        }



        private byte _Field { get; set; }

        /// <summary>
        /// Field and Module are bytes, so their codes range from 0 to 255.
        /// </summary>
        public byte Field
        {
            get { return _Field; }
            set
            {
                _Field = value;
                OnPropertyChanged("Field");
            }
        }


        private string _Value { get; set; }

        public string Value
        {
            get { return _Value; }
            set
            {
                _Value = value;
                OnPropertyChanged("Value");
            }
        }



        private byte _Module { get; set; }

        public byte Module
        {
            get { return _Module; }
            set
            {
                _Module = value;
                OnPropertyChanged("Module");
            }
        }
    }
}
