/*
 * Holds a customer code, description, open-item flag and two balances, each setter storing into a
 * private field and then calling the inherited OnPropertyChanged with the property's name.
 */
namespace Palladium.Entities 
{
    public class CustomerMasterEntity : BaseEntity 
    {
        public CustomerMasterEntity()
        {

        }

        #region Properties
        string _customerCode;
        public string CustomerCode
        {
            get { return _customerCode; }
            set { _customerCode = value; OnPropertyChanged("CustomerCode"); }
        }

        string _customerDesc;
        public string CustomerDesc
        {
            get { return _customerDesc; }
            set { _customerDesc = value; OnPropertyChanged("CustomerDesc"); }
        }

        /// <summary>
        /// The explicit false matches the bool default, so OpenItem starts false either way.
        /// </summary>
        bool _openItem = false;
        public bool OpenItem
        {
            get { return _openItem; }
            set { _openItem = value; OnPropertyChanged("OpenItem"); }
        }

        decimal _balance;
        public decimal Balance
        {
            get { return _balance; }
            set { _balance = value; OnPropertyChanged("Balance"); }
        }

        /// <summary>
        /// CBalance is a separate decimal from Balance; neither setter touches the other.
        /// </summary>
        decimal _cBalance;
        public decimal CBalance
        {
            get { return _cBalance; }
            set { _cBalance = value; OnPropertyChanged("CBalance"); }
        }

        #endregion
    }
}
