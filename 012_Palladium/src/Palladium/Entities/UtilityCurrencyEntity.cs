/*
 * Holds three currency strings, PPCurrency, CurrName and Currency, each in its own storage, so
 * setting one never alters another. Every setter stores the value and then calls OnPropertyChanged
 * with the property's name, and all three read null until assigned.
 */
namespace Palladium.Entities
{
    public class UtilityCurrencyEntity : BaseEntity
    {
        public UtilityCurrencyEntity()
        {
        }

        string _pPCurrency { get; set; }
        public string PPCurrency
        {
            get { return _pPCurrency; }
            set { _pPCurrency = value; OnPropertyChanged("PPCurrency"); }
        }

        string _currName { get; set; }
        public string CurrName
        {
            get { return _currName; }
            set { _currName = value; OnPropertyChanged("CurrName"); }
        }

        string _currency { get; set; }
        public string Currency
        {
            get { return _currency; }
            set { _currency = value; OnPropertyChanged("Currency"); }
        }
    }
}
