/*
 * Pairs a customer name and description with a selection flag whose setter stores the value and
 * then calls OnPropertyChanged, which the plain name properties do not do.
 */
using Palladium.Entities;

namespace Palladium.Entities
{
    public class CustomerAddLinkedEntity : BaseEntity
    {
        private bool _isRowChecked;

        public string CustName { get; set; }

        public string CustDesc { get; set; }

        public bool IsRowChecked
        {
            get { return _isRowChecked; }
            set
            {
                _isRowChecked = value;
                OnPropertyChanged("IsRowChecked");
            }
        }        
    }
}
