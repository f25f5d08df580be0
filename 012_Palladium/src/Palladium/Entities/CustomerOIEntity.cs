/*
 * Holds a currency code, a term and a COD flag, each set through a private field followed by a
 * call to the inherited OnPropertyChanged naming the property; no value is checked or derived.
 */
namespace Palladium.Entities
{
    public class CustomerOIEntity : BaseEntity
    {

        #region Constructor Declaration
        public CustomerOIEntity()
        {
        }
        #endregion

        string _currency;
        public string Currency
        {
            get { return _currency; }
            set { _currency = value; OnPropertyChanged("Currency"); }
        }

        string _term;
        public string Term
        {
            get { return _term; }
            set { _term = value; OnPropertyChanged("Term"); }
        }

        bool _cod;
        public bool COD
        {
            get { return _cod; }
            set { _cod = value; OnPropertyChanged("COD"); }
        }

    }
}
