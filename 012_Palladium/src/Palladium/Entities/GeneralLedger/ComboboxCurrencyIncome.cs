/*
 * Pairs a currency name with a currency code for one selectable entry.
 */
namespace Palladium.Entities.GeneralLedger
{
    public class ComboboxCurrencyIncome:BaseEntity
    {

        string _strCurrName;
        public string strCurrName
        {
            get { return _strCurrName; }
            // Only stores the value; OnPropertyChanged is not called here.
            set {
                
                _strCurrName = value ;

            }
        }
        public string CurrencyCode { get; set; }

    }
}
