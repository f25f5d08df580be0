/*
 * Holds one fiscal year entry with its year id and start and end dates. Only the fiscal year
 * number raises a change notification.
 */
using System;

namespace Palladium.Entities.GeneralLedger
{
    public class ComboboxHistoryIncome:BaseEntity
    {
        int _intFiscalYr;
        public int intFiscalYr
        {
            get { return _intFiscalYr; }
            set {
                _intFiscalYr = value;
                // Passes the property's own name, so renaming the property means renaming this
                // string too.
                OnPropertyChanged("intFiscalYr");
            }
        }
        public Guid YearID { get; set; }
        public DateTime YearStart { get; set; }
        public DateTime YearEnd { get; set; }
    }
}
