/*
 * Holds a set of ledger totals and balances for display. Each is a decimal in a private
 * auto-property behind a public property whose setter stores the value and then calls
 * OnPropertyChanged with that property's name. No member computes another: debits and credits are
 * stored separately rather than netted, and each balance figure stands alone. Every decimal reads
 * 0 until assigned, so an unfilled figure cannot be told apart from a true zero.
 */
namespace Palladium.Entities
{
    /// <summary>
    /// FinishHistoryDisplayEntity entity class.
    /// </summary>
    public partial class FinishHistoryDisplayEntity : BaseEntity
    {
       /// <summary>
       ///  FinishHistoryDisplayEntity entity constructor.
       /// </summary>
        public FinishHistoryDisplayEntity()
        { }

        #region [ TotalDebits ]

        /// <summary>
        /// TotalDebits and TotalCredits keep their own values. For example, debits of 500 and
        /// credits of 480 leave a difference of 20 that no property here holds.
        /// </summary>
        private decimal _totalDebits { get; set; }
        /// <summary>
        /// Gets or sets TotalDebits value.
        /// </summary>
        public decimal TotalDebits
        {
            get
            {
                return _totalDebits;
            }
            set
            {

                // The value is stored before notification, so handlers read it. Assigning the same
                // value again still notifies.
                _totalDebits = value;
                OnPropertyChanged("TotalDebits");
            }
        }

        #endregion
        #region [ TotalCredits ]

        private decimal _totalCredits { get; set; }
        /// <summary>
        /// Gets or sets TotalCredits value.
        /// </summary>
        public decimal TotalCredits
        {
            get
            {
                return _totalCredits;
            }
            set
            {

                _totalCredits = value;
                OnPropertyChanged("TotalCredits");
            }
        }

        #endregion
        #region [ ARBal ]

        /// <summary>
        /// ARBal is kept apart from OpenRecInv. Setting either one leaves the other unchanged.
        /// </summary>
        private decimal _arBal { get; set; }
        /// <summary>
        /// Gets or sets ARBal value.
        /// </summary>
        public decimal ARBal
        {
            get
            {
                return _arBal;
            }
            set
            {

                _arBal = value;
                OnPropertyChanged("ARBal");
            }
        }

        #endregion
        #region [ DepositBalance ]

        /// <summary>
        /// DepositBalance and SalesDeposits are separate figures, so any comparison between them
        /// happens outside this class.
        /// </summary>
        private decimal _depositBalance { get; set; }
        /// <summary>
        /// Gets or sets DepositBalance value.
        /// </summary>
        public decimal DepositBalance
        {
            get
            {
                return _depositBalance;
            }
            set
            {

                _depositBalance = value;
                OnPropertyChanged("DepositBalance");
            }
        }

        #endregion
        #region [ APBal ]

        /// <summary>
        /// APBal is kept apart from OpenPayInv and PurchasePrepayments. None is derived from
        /// another.
        /// </summary>
        private decimal _apBal { get; set; }
        /// <summary>
        /// Gets or sets APBal value.
        /// </summary>
        public decimal APBal
        {
            get
            {
                return _apBal;
            }
            set
            {

                _apBal = value;
                OnPropertyChanged("APBal");
            }
        }

        #endregion
        #region [ PrePayBalance ]

        /// <summary>
        /// PrePayBalance is stored on its own and is not updated when PurchasePrepayments changes.
        /// </summary>
        private decimal _prePayBalance { get; set; }
        /// <summary>
        /// Gets or sets PrePayBalance value.
        /// </summary>
        public decimal PrePayBalance
        {
            get
            {
                return _prePayBalance;
            }
            set
            {

                _prePayBalance = value;
                OnPropertyChanged("PrePayBalance");
            }
        }

        #endregion
        #region [ InvBal ]

        /// <summary>
        /// InvBal and ActInventoryBal are two separate figures. Setting one leaves the other
        /// unchanged.
        /// </summary>
        private decimal _invBal { get; set; }
        /// <summary>
        /// Gets or sets InvBal value.
        /// </summary>
        public decimal InvBal
        {
            get
            {
                return _invBal;
            }
            set
            {

                _invBal = value;
                OnPropertyChanged("InvBal");
            }
        }

        #endregion
        #region [ ActInventoryBal ]

        private decimal _actInventoryBal { get; set; }
        /// <summary>
        /// Gets or sets ActInventoryBal value.
        /// </summary>
        public decimal ActInventoryBal
        {
            get
            {
                return _actInventoryBal;
            }
            set
            {

                _actInventoryBal = value;
                OnPropertyChanged("ActInventoryBal");
            }
        }

        #endregion
        #region [ OpenRecInv ]

        /// <summary>
        /// OpenRecInv and OpenPayInv accept any decimal, including negatives, with no range check.
        /// </summary>
        private decimal _openRecInv { get; set; }
        /// <summary>
        /// Gets or sets OpenRecInv value.
        /// </summary>
        public decimal OpenRecInv
        {
            get
            {
                return _openRecInv;
            }
            set
            {

                _openRecInv = value;
                OnPropertyChanged("OpenRecInv");
            }
        }

        #endregion
        #region [ SalesDeposits ]

        private decimal _salesDeposits { get; set; }
        /// <summary>
        /// Gets or sets SalesDeposits value.
        /// </summary>
        public decimal SalesDeposits
        {
            get
            {
                return _salesDeposits;
            }
            set
            {

                _salesDeposits = value;
                OnPropertyChanged("SalesDeposits");
            }
        }

        #endregion
        #region [ OpenPayInv ]

        private decimal _openPayInv { get; set; }
        /// <summary>
        /// Gets or sets OpenPayInv value.
        /// </summary>
        public decimal OpenPayInv
        {
            get
            {
                return _openPayInv;
            }
            set
            {

                _openPayInv = value;
                OnPropertyChanged("OpenPayInv");
            }
        }

        #endregion
        #region [ PurchasePrepayments ]

        private decimal _purchasePrepayments { get; set; }
        /// <summary>
        /// Gets or sets PurchasePrepayments value.
        /// </summary>
        public decimal PurchasePrepayments
        {
            get
            {
                return _purchasePrepayments;
            }
            set
            {

                _purchasePrepayments = value;
                OnPropertyChanged("PurchasePrepayments");
            }
        }

        #endregion
        #region [ SeparateDepositAccount ]

        /// <summary>
        /// SeparateDepositAccount and SeparatePrePayAccount are decimals like every member here,
        /// and both read 0 until assigned.
        /// </summary>
        private decimal _separateDepositAccount { get; set; }
        /// <summary>
        /// Gets or sets SeparateDepositAccount value.
        /// </summary>
        public decimal SeparateDepositAccount
        {
            get
            {
                return _separateDepositAccount;
            }
            set
            {

                _separateDepositAccount = value;
                OnPropertyChanged("SeparateDepositAccount");
            }
        }

        #endregion
        #region [ SeparatePrePayAccount ]

        private decimal _separatePrePayAccount { get; set; }
        /// <summary>
        /// Gets or sets SeparatePrePayAccount value.
        /// </summary>
        public decimal SeparatePrePayAccount
        {
            get
            {
                return _separatePrePayAccount;
            }
            set
            {

                // The literal must match the property name exactly, or listeners keyed on the name
                // miss this change.
                _separatePrePayAccount = value;
                OnPropertyChanged("SeparatePrePayAccount");
            }
        }

        #endregion
    }
}
