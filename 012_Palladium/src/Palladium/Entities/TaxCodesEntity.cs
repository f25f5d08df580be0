/*
 * Bindable tax code row with code, name, journals, status, rate, and included and refundable
 * flags. Each public property wraps a private auto-property. On every assignment it stores the
 * value and then passes its name to OnPropertyChanged, even when the value is unchanged. Journals
 * and Status are held as text, while TaxCodeEntity and TaxCodeExtEntity use ints for their journal
 * code and status.
 */
#region


#endregion

namespace Palladium.Entities
{
    public class TaxCodesEntity : BaseEntity
    {
        public TaxCodesEntity()
        {
        }

        /// <summary>
        /// Private backing member; writing it instead of TaxCode stores the value silently, with no
        /// notification.
        /// </summary>
        private string _taxCode { get; set; }

        public string TaxCode
        {
            get { return _taxCode; }
            set
            {
                _taxCode = value;
                OnPropertyChanged("TaxCode");
            }
        }

        private string _taxName { get; set; }

        public string TaxName
        {
            get { return _taxName; }
            set
            {
                _taxName = value;
                OnPropertyChanged("TaxName");
            }
        }

        private string _journals { get; set; }

        public string Journals
        {
            get { return _journals; }
            set
            {
                _journals = value;
                OnPropertyChanged("Journals");
            }
        }

        private string _status { get; set; }

        public string Status
        {
            get { return _status; }
            set
            {
                _status = value;
                OnPropertyChanged("Status");
            }
        }

        /// <summary>
        /// Decimal keeps a rate such as 0.15 exact. There is no range check here, so any decimal,
        /// including a negative one, is accepted as given.
        /// </summary>
        private decimal _rate { get; set; }

        public decimal Rate
        {
            get { return _rate; }
            set
            {
                _rate = value;
                OnPropertyChanged("Rate");
            }
        }

        private bool _included { get; set; }

        public bool Included
        {
            get { return _included; }
            set
            {
                _included = value;
                OnPropertyChanged("Included");
            }
        }

        private bool _refundable { get; set; }

        public bool Refundable
        {
            get { return _refundable; }
            set
            {
                _refundable = value;
                OnPropertyChanged("Refundable");
            }
        }
    }
}
