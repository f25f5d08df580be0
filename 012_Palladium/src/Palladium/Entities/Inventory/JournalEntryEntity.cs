/*
 * Represents one journal entry line together with header values shown alongside it. These cover
 * the module and document, account and contra account, debit and credit values and flags, tax code
 * and amounts, exchange and local amounts, project and department, and verification, reversal and
 * posting state. Many line fields, such as Account, DebitValue, CreditValue, LineTaxAmt and
 * Formula, store into a private auto-property and then call OnPropertyChanged. The remaining
 * fields are plain auto-properties. Nothing is calculated here, so totals such as LineTotInc are
 * not derived from LineTotExc and LineTaxAmt and must be set by the caller.
 */
using Palladium.Entities.GeneralLedger.Processing;
using System;
using System.Collections.ObjectModel;


namespace Palladium.Entities.Inventory
{
    public class JournalEntryEntity : BaseEntity
    {
        private string _selectedModule;
        public string SelectedModule
        {
            get { return _selectedModule; }
            set
            {
                _selectedModule = value;
                OnPropertyChanged("SelectedModule");
            }
        }
        /// <summary>
        /// Private auto-properties like this one serve only as backing stores. Each public setter
        /// stores first and then raises its notification, so listeners see the new value.
        /// </summary>
        private string _description { get; set; }
        public string Description
        {
            set
            {
                _description = value;
                OnPropertyChanged("Description");
            }
            get { return _description; }
        }
        public string Document { get; set; }
        /// <summary>
        /// IsVerify and IsVerified are separate. Only IsVerified notifies on change, and neither
        /// sets the other.
        /// </summary>
        public bool IsVerify { get; set; }
        public bool IsForeignAcct { get; set; }
        private bool _isVerified;
        public bool IsVerified
        {
            get { return _isVerified; }
            set { _isVerified = value; OnPropertyChanged("IsVerified"); }
        }
        /// <summary>
        /// DebitFlag and CreditFlag are independent. Nothing here stops both being set or keeps
        /// them in line with DebitValue and CreditValue.
        /// </summary>
        public bool DebitFlag { get; set; }
        public bool IsTobeReversed { get; set; }
        public bool IsReversed { get; set; }
        public bool CreditFlag { get; set; }
        private decimal _debitValue { get; set; }
        public decimal DebitValue
        {
            set
            {
                _debitValue = value;
                OnPropertyChanged("DebitValue");
            }
            get { return _debitValue; }
        }
        private decimal _creditValue { get; set; }
        public decimal CreditValue
        {
            set
            {
                _creditValue = value;
                OnPropertyChanged("CreditValue");
            }
            get { return _creditValue; }
        }
        private decimal _exchangeValue { get; set; }
        public decimal ExchangeValue
        {
            set
            {
                _exchangeValue = value;
                OnPropertyChanged("ExchangeValue");
            }
            get { return _exchangeValue; }
        }
        private decimal _lineTotExc { get; set; }
        public decimal LineTotExc
        {
            set
            {
                _lineTotExc = value;
                OnPropertyChanged("LineTotExc");
            }
            get { return _lineTotExc; }
        }
        private decimal _lineTaxAmt { get; set; }
        public decimal LineTaxAmt
        {
            set
            {
                _lineTaxAmt = value;
                OnPropertyChanged("LineTaxAmt");
            }
            get { return _lineTaxAmt; }
        }
        /// <summary>
        /// LineTotInc neither notifies nor is computed, so changing LineTotExc or LineTaxAmt leaves
        /// it unchanged until it is assigned.
        /// </summary>
        public decimal LineTotInc { get; set; }

        /// <summary>
        /// The F-suffixed amounts, here and in LineTotExcF to LineTotIncF, are separate from their
        /// unsuffixed counterparts, and no conversion between them happens in this class.
        /// </summary>
        public decimal DebitsF { get; set; }
        public decimal CreditsF { get; set; }
        public decimal ReturnTotal { get; set; }
        public string ReName { get; set; }
        public string TaxCode { get; set; }
        private string _formula { get; set; }
        public string Formula
        {
            set
            {
                _formula = value;

                OnPropertyChanged("Formula");
            }
            get { return _formula; }
        }
        public string Currency { get; set; }
        public string Comment { get; set; }
        public string CuVeGeID { get; set; }
        public string CuVeGeDesc { get; set; }
        private string _lineReference { get; set; }
        public string LineReference
        {
            set
            {
                _lineReference = value;
                OnPropertyChanged("LineReference");
            }
            get { return _lineReference; }
        }
        private string _lineComment { get; set; }
        public string LineComment
        {
            set
            {
                _lineComment = value;
                OnPropertyChanged("LineComment");
            }
            get { return _lineComment; }
        }
        private string _account { get; set; }
        public string Account
        {
            set
            {
                _account = value;
                OnPropertyChanged("Account");
            }
            get { return _account; }
        }
        public string JEDocID { get; set; }
        /// <summary>
        /// Module is a byte while SelectedModule is a string, and this class does not map one to
        /// the other.
        /// </summary>
        public byte Module { get; set; }

        public string UserName { get; set; }
        public string Source { get; set; }
        public bool IsPosted { get; set; }

        public DateTime LastProDate { get; set; }
        public DateTime SystemDate { get; set; }
        public DateTime JournalDate { get; set; }
        /// <summary>
        /// Nullable, so an entry with no reversal date can leave it null. IsTobeReversed and
        /// IsReversed are stored independently of it.
        /// </summary>
        public DateTime? ReverseDate { get; set; }
        /// <summary>
        /// A public field rather than a property. It is never initialized here, so it starts null,
        /// and replacing it raises no notification.
        /// </summary>
        public ObservableCollection<JournalEntryApplyEntity> UserData;
        public int GeDept { get; set; }
        private string _projNumber { get; set; }
        public string ProjNumber
        {
            set
            {
                _projNumber = value;
                OnPropertyChanged("ProjNumber");
            }
            get { return _projNumber; }
        }
        public string GLNumber { get; set; }
        public int Dept { get; set; }
        public int TaxType { get; set; }
        public int LineNo { get; set; }
        public int DocCount { get; set; }
        public string Apply { get; set; }
        public int AccClass { get; set; }
        public int AccountClassContra { get; set; }
        /// <summary>
        /// Typed object, so callers must cast it back to whatever they stored.
        /// </summary>
        public Object TaxObj { get; set; }
        /// <summary>
        /// ModuleList notifies only when the whole collection is replaced. Adds and removes inside
        /// it are reported by the ObservableCollection itself.
        /// </summary>
        private ObservableCollection<string> _moduleList { get; set; }
        public ObservableCollection<string> ModuleList
        {
            set
            {
                _moduleList = value;
                OnPropertyChanged("ModuleList");
            }
            get { return _moduleList; }
        }
        private decimal _localAmount { get; set; }
        public decimal LocalAmount
        {
            set
            {
                _localAmount = value;
                OnPropertyChanged("LocalAmount");
            }
            get { return _localAmount; }
        }
        private string _glContraDescription { get; set; }
        public string GLContraDescription
        {
            set
            {
                _glContraDescription = value;
                OnPropertyChanged("GLContraDescription");
            }
            get { return _glContraDescription; }
        }
        private string _glContaAccount { get; set; }
        public string GLContaAccount
        {
            set
            {
                _glContaAccount = value;
                OnPropertyChanged("GLContaAccount");
            }
            get { return _glContaAccount; }
        }
        public decimal LineTotExcF { get; set; }
        public decimal LineTaxAmtF { get; set; }
        public decimal LineTotIncF { get; set; }
        public long JourID { get; set; }
    }
}
