/*
 * Records which conversion steps are marked, as ten bool flags. Each public property stores into a
 * private auto-property and then passes its own name to OnPropertyChanged. The flags share no
 * state: setting one never reads, clears or re-notifies another, so any combination, such as later
 * steps marked while earlier ones are not, is held as given.
 */
using System.ComponentModel.DataAnnotations;

namespace Palladium.Entities
{
    /// <summary>
    /// Holds one bool flag per conversion step. The flags default to false and have no validation.
    /// Nothing in this class enforces an order between the steps.
    /// </summary>
    public class PastelConvStepsEntity : BaseEntity
    {
        /// <summary>
        /// Nothing is set here, so every step flag starts as false.
        /// </summary>
        public PastelConvStepsEntity()
        {
        }

        #region GLAccounts
        /// <summary>
        /// Writing this backing store directly changes the flag without a notification. Only the
        /// public setter tells listeners.
        /// </summary>
        private bool _gLAccounts { get; set; }
        public bool GLAccounts
        {
            get
            {
                return _gLAccounts;
            }
            set
            {
                // Setting a step does not touch any other step. For example, GLTransactions can be
                // true while GLAccounts is false.
                _gLAccounts = value;
                // The notification string matches the property name exactly. A mismatch would
                // still store the flag, but bound listeners would not refresh.
                OnPropertyChanged("GLAccounts");
            }
        }
        #endregion
        
        #region Customers
        private bool _customers { get; set; }
        public bool Customers
        {
            get
            {
                return _customers;
            }
            set
            {
                // The setter does not compare with the old value, so marking Customers true twice
                // raises two notifications.
                _customers = value;
                OnPropertyChanged("Customers");
            }
        }
        #endregion

        #region Vendors
        private bool _vendors { get; set; }
        public bool Vendors
        {
            get
            {
                return _vendors;
            }
            set
            {
                _vendors = value;
                OnPropertyChanged("Vendors");
            }
        }
        #endregion

        #region Inventory
        private bool _inventory { get; set; }
        public bool Inventory
        {
            get
            {
                return _inventory;
            }
            set
            {
                _inventory = value;
                OnPropertyChanged("Inventory");
            }
        }
        #endregion

        #region SalesPersons
        private bool _salesPersons { get; set; }
        public bool SalesPersons
        {
            get
            {
                return _salesPersons;
            }
            set
            {
                // SalesPersons and Masterfiles are separate flags. Nothing here derives one from
                // the other or from Customers and Vendors.
                _salesPersons = value;
                OnPropertyChanged("SalesPersons");
            }
        }
        #endregion

        #region Masterfiles
        private bool _masterfiles { get; set; }
        public bool Masterfiles
        {
            get
            {
                return _masterfiles;
            }
            set
            {
                _masterfiles = value;
                OnPropertyChanged("Masterfiles");
            }
        }
        #endregion
        
        #region GLTransactions
        private bool _gLTransactions { get; set; }
        public bool GLTransactions
        {
            get
            {
                return _gLTransactions;
            }
            set
            {
                // GLTransactions is not linked to the settings held in the GL transactions entity.
                // Marking it true does not check that those settings were filled.
                _gLTransactions = value;
                OnPropertyChanged("GLTransactions");
            }
        }
        #endregion

        #region CustomerInvoices
        private bool _customerInvoices { get; set; }
        public bool CustomerInvoices
        {
            get
            {
                return _customerInvoices;
            }
            set
            {
                _customerInvoices = value;
                OnPropertyChanged("CustomerInvoices");
            }
        }
        #endregion

        #region VendorInvoices
        private bool _vendorInvoices { get; set; }
        public bool VendorInvoices
        {
            get
            {
                return _vendorInvoices;
            }
            set
            {
                // CustomerInvoices and VendorInvoices are independent, and either can be true on
                // its own.
                _vendorInvoices = value;
                OnPropertyChanged("VendorInvoices");
            }
        }
        #endregion

        #region OpenItems
        private bool _openItems { get; set; }
        public bool OpenItems
        {
            get
            {
                return _openItems;
            }
            set
            {
                // OpenItems is not set from the five open item flags held elsewhere. It changes
                // only when it is assigned itself.
                _openItems = value;
                OnPropertyChanged("OpenItems");
            }
        }
        #endregion
    }
}
