/*
 * Carries seventeen independent bool options and one DateTime, ClearOnBefore, as settable
 * properties; nothing in the class acts on them. Each property keeps its value in a private
 * auto-property and passes its own name to the inherited OnPropertyChanged whenever it is set.
 */
using System;

namespace Palladium.Entities
{
    /// <summary>
    /// No setter validates or changes any other member, so each flag can be set in any order and in
    /// any combination.
    /// </summary>
    public class ClearDataDisplayEntity : BaseEntity
    {
        /// <summary>
        /// The constructor assigns nothing, so all flags start false and ClearOnBefore starts at
        /// DateTime.MinValue, the default values of bool and DateTime, until a caller sets them.
        /// </summary>
        public ClearDataDisplayEntity()
        {
        }

        /// <summary>
        /// The backing store is a private auto-property, reached only through CustWithoutSales; the
        /// other flags follow the same layout.
        /// </summary>
        private bool _custWithoutSales { get; set; }
        public bool CustWithoutSales
        {
            get
            {
                return _custWithoutSales;
            }
            // The setter has no equality check, so writing false over false still calls
            // OnPropertyChanged.
            set
            {
                _custWithoutSales = value;
                // The literal must stay equal to the property name; if the property is renamed and
                // this string is not, the report names a property that no longer exists.
                OnPropertyChanged("CustWithoutSales");
            }
        }

        /// <summary>
        /// PaidInvandReceipts and PaidInvandPayments are separate flags; setting one leaves the
        /// other as it was.
        /// </summary>
        private bool _paidInvandReceipts { get; set; }
        public bool PaidInvandReceipts
        {
            get
            {
                return _paidInvandReceipts;
            }
            set
            {
                _paidInvandReceipts = value;
                OnPropertyChanged("PaidInvandReceipts");
            }
        }

        private bool _clearedQUSORO { get; set; }
        public bool ClearedQUSORO
        {
            get
            {
                return _clearedQUSORO;
            }
            set
            {
                _clearedQUSORO = value;
                OnPropertyChanged("ClearedQUSORO");
            }
        }

        private bool _paidInvandPayments { get; set; }
        public bool PaidInvandPayments
        {
            get
            {
                return _paidInvandPayments;
            }
            set
            {
                _paidInvandPayments = value;
                OnPropertyChanged("PaidInvandPayments");
            }
        }

        private bool _clearedPO { get; set; }
        public bool ClearedPO
        {
            get
            {
                return _clearedPO;
            }
            set
            {
                _clearedPO = value;
                OnPropertyChanged("ClearedPO");
            }
        }

        private bool _itemsWithoutSales { get; set; }
        public bool ItemsWithoutSales
        {
            get
            {
                return _itemsWithoutSales;
            }
            set
            {
                _itemsWithoutSales = value;
                OnPropertyChanged("ItemsWithoutSales");
            }
        }

        /// <summary>
        /// InvAdj, InvAsm and InvTrf are three unrelated booleans; none implies or clears the
        /// others.
        /// </summary>
        private bool _invAdj { get; set; }
        public bool InvAdj
        {
            get
            {
                return _invAdj;
            }
            set
            {
                _invAdj = value;
                OnPropertyChanged("InvAdj");
            }
        }

        private bool _invAsm { get; set; }
        public bool InvAsm
        {
            get
            {
                return _invAsm;
            }
            set
            {
                _invAsm = value;
                OnPropertyChanged("InvAsm");
            }
        }

        private bool _invTrf { get; set; }
        public bool InvTrf
        {
            get
            {
                return _invTrf;
            }
            set
            {
                _invTrf = value;
                OnPropertyChanged("InvTrf");
            }
        }

        private bool _bankRecon { get; set; }
        public bool BankRecon
        {
            get
            {
                return _bankRecon;
            }
            set
            {
                _bankRecon = value;
                OnPropertyChanged("BankRecon");
            }
        }

        private bool _depositSlips { get; set; }
        public bool DepositSlips
        {
            get
            {
                return _depositSlips;
            }
            set
            {
                _depositSlips = value;
                OnPropertyChanged("DepositSlips");
            }
        }

        private bool _inventoryTracking { get; set; }
        public bool InventoryTracking
        {
            get
            {
                return _inventoryTracking;
            }
            set
            {
                _inventoryTracking = value;
                OnPropertyChanged("InventoryTracking");
            }
        }

        private bool _vatDetail { get; set; }
        public bool VATDetail
        {
            get
            {
                return _vatDetail;
            }
            set
            {
                _vatDetail = value;
                OnPropertyChanged("VATDetail");
            }
        }

        private bool _posDrawers { get; set; }
        public bool POSDrawers
        {
            get
            {
                return _posDrawers;
            }
            set
            {
                _posDrawers = value;
                OnPropertyChanged("POSDrawers");
            }
        }

        private bool _coLog { get; set; }
        public bool CoLog
        {
            get
            {
                return _coLog;
            }
            set
            {
                _coLog = value;
                OnPropertyChanged("CoLog");
            }
        }

        private bool _exchangeRate { get; set; }
        public bool ExchangeRate
        {
            get
            {
                return _exchangeRate;
            }
            set
            {
                _exchangeRate = value;
                OnPropertyChanged("ExchangeRate");
            }
        }

        private bool _jeDocuments { get; set; }
        public bool JEDocuments
        {
            get
            {
                return _jeDocuments;
            }
            set
            {
                _jeDocuments = value;
                OnPropertyChanged("JEDocuments");
            }
        }

        /// <summary>
        /// ClearOnBefore accepts any DateTime, with no check on its range or its Kind, so a value
        /// such as DateTime.MinValue is stored and reported like any other.
        /// </summary>
        private DateTime _clearOnBefore { get; set; }
        public DateTime ClearOnBefore
        {
            get
            {
                return _clearOnBefore;
            }
            set
            {
                _clearOnBefore = value;
                // As with the flags, assigning the same date again still makes this call.
                OnPropertyChanged("ClearOnBefore");
            }
        }
    }
}
