/*
 * Bindable tax code entry whose name, status, rate, included and refundable flags and description
 * each store the value in a private field and then pass their name to OnPropertyChanged on every
 * assignment. TaxCode and TaxNameOld are plain auto-properties, so changing them raises no
 * notification.
 */
#region


#endregion

namespace Palladium.Entities
{
    public class TaxCodeExtEntity : BaseEntity
    {
        private string _taxName;
        /// <summary>
        /// Status is an int here, while TaxCodesEntity keeps Status as a string, so values moving
        /// between the two types need converting.
        /// </summary>
        private int _status;
        private decimal _rate;
        private bool _isIncluded;
        private bool _isRefundable;
        public string TaxCode { get; set; }

        public string TaxName
        {
            get { return _taxName; }
            set
            {
                _taxName = value;
                OnPropertyChanged("TaxName");
            }
        }

        public int Status
        {
            get { return _status; }
            set
            {
                _status = value;
                OnPropertyChanged("Status");
            }
        }

        public decimal Rate
        {
            get { return _rate; }
            set
            {
                _rate = value;
                OnPropertyChanged("Rate");
            }
        }

        public bool IsIncluded
        {
            get { return _isIncluded; }
            set
            {
                _isIncluded = value;
                OnPropertyChanged("IsIncluded");
            }
        }

        public bool IsRefundable
        {
            get { return _isRefundable; }
            set
            {
                _isRefundable = value;
                OnPropertyChanged("IsRefundable");
            }
        }

        /// <summary>
        /// Held alongside TaxName but not set by the TaxName setter, so it keeps whatever value was
        /// last assigned to it directly.
        /// </summary>
        public string TaxNameOld { get; set; }
        private string _description;

        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                OnPropertyChanged("Description");
            }
        }

        public TaxCodeExtEntity()
        {
        }
    }
}
