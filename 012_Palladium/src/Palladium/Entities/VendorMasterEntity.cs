/*
 * Holds a supplier code and description, an open-item flag and two balances. Each is stored in a
 * private auto-property and announced through OnPropertyChanged with the property name after the
 * store.
 */
namespace Palladium.Entities
{
    public class VendorMasterEntity : BaseEntity
    {
        public VendorMasterEntity() { }

        #region Public Properties...
        private string _supplCode { get; set; }
        public string SupplCode
        {
            get { return _supplCode; }

            set
            {
                _supplCode = value;
                OnPropertyChanged("SupplCode");
            }
        }

        private string _supplDesc { get; set; }
        public string SupplDesc
        {
            get { return _supplDesc; }

            set
            {
                _supplDesc = value;
                OnPropertyChanged("SupplDesc");
            }
        }

        /// <summary>
        /// OpenItem is a plain bool and reads false on a new instance.
        /// </summary>
        private bool _openItem { get; set; }
        public bool OpenItem
        {
            get { return _openItem; }

            set
            {
                _openItem = value;
                OnPropertyChanged("OpenItem");
            }
        }

        /// <summary>
        /// Balance and CBalance are independent decimals: setting one never recalculates the other,
        /// and both start at 0.
        /// </summary>
        private decimal _balance { get; set; }
        public decimal Balance
        {
            get { return _balance; }

            set
            {
                _balance = value;
                OnPropertyChanged("Balance");
            }
        }

        private decimal _cBalance { get; set; }
        public decimal CBalance
        {
            get { return _cBalance; }

            set
            {
                _cBalance = value;
                OnPropertyChanged("CBalance");
            }
        }
        #endregion

    }
}
