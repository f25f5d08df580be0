/*
 * Holds one journal line for GAAP export. Account type, date, account, description and IsNotMapped
 * notify on change, while the amounts, contra account, tax and other flag fields are plain
 * auto-properties.
 */
using NorreLio.Obberen.Common.Settings;
using System;
using System.Windows;

namespace Palladium.Entities.CommonEntity.GAAP
{
    public class GAAPJournalEntryEntity : BaseEntity
    {
        #region Variable Declaration

        private string _accountType;
        /// <summary>
        /// The date is kept as text, so nothing here parses or checks its format.
        /// </summary>
        private string _transactionDate;
        private string _account;
        private string _accountDesc;
        private Boolean _isNotMapped;

        #endregion Variable Declaration

        #region Property Declaration

        /// <summary>
        ///     Account Type
        /// </summary>
        public string AccountType
        {
            get { return _accountType; }
            set
            {
                _accountType = value;
                OnPropertyChanged("AccountType");
            }
        }

        public string TransactionDate
        {
            get { return _transactionDate; }
            set
            {
                _transactionDate = value;
                OnPropertyChanged("TransactionDate");
            }
        }

        /// <summary>
        ///     Account
        /// </summary>
        public string Account
        {
            get { return _account; }
            set
            {
                _account = value;
                OnPropertyChanged("Account");
            }
        }

        public string AccountDesc
        {
            get { return _accountDesc; }
            set
            {
                _accountDesc = value;
                OnPropertyChanged("AccountDesc");
            }
        }

        public string GAAPAccount { get; set; }
        /// <summary>
        /// Debit and credit are separate fields and IsDebit is independent; setting one does not
        /// change the others.
        /// </summary>
        public decimal DebitAmount { get; set; }
        public decimal CreditAmount { get; set; }
        public string Module { get; set; }
        public string GLContraAccount { get; set; }
        public string GLContraAccountDec { get; set; }
        public string Comment { get; set; }
        public string TaxCode { get; set; }
        public bool IsVatAccount { get; set; }
        public bool IsSalesVatAccount { get; set; }
        public bool IsDebit { get; set; }
        /// <summary>
        /// Among the booleans, only this flag raises a change notification, so only changes to it
        /// reach property-change listeners.
        /// </summary>
        public bool IsNotMapped
        {
            get { return _isNotMapped; }
            set
            {
                _isNotMapped = value;
                OnPropertyChanged("IsNotMapped");
            }
        }

        #endregion Property Declaration
    }
}
