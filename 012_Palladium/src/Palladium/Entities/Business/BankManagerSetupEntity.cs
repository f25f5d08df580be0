using NorreLio.Obberen.Common.Settings;
using NorreLio.Obberen.Common.Tax;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace Palladium.Entities.Business
{
    /// <summary>
    /// One bank statement line together with its allocation, tax and posting state.
    /// </summary>
    public class BankManagerSetupEntity : BaseEntity
    {
        #region Declaration

        private string _accountName;

        private string _taxCode;

        private decimal _amount;

        private decimal _total;

        private decimal _tax;

        private string _accountDesc;

        #endregion Declaration

        #region Properties

        public long ImportedID { get; set; }

        public string UserName { get; set; }

        public long Id { get; set; }

        /// <summary>
        /// A public backing field. Assigning it directly skips the Date change notification.
        /// </summary>
        public System.DateTime _date;
        public System.DateTime Date
        {
            get
            { return _date; }
            set
            {
                _date = value;
                OnPropertyChanged("Date");
            }
        }

        public string StatementDescription { get; set; }

        public string AccountType { get; set; }

        public ObservableCollection<string> lstAccountType { get; set; }

        /// <summary>
        /// Also public. Setting this one instead of lstBankCode raises no notification.
        /// </summary>
        public ObservableCollection<string> _lstBankCode { get; set; }

        public ObservableCollection<string> lstBankCode
        {
            get
            {
                return _lstBankCode;
            }
            set
            {
                _lstBankCode = value;
                OnPropertyChanged("lstBankCode");
            }
        }

        public ObservableCollection<string> lstDocumentType { get; set; }

        public ObservableCollection<string> Currencies { get; set; }

        public string DocumentType { get; set; }

        /// <summary>
        /// Assigning _BankCode directly bypasses the BankCode notification.
        /// </summary>
        public string _BankCode { get; set; }
        public string BankCode
        {
            get
            {
                return _BankCode;
            }
            set
            {
                _BankCode = value;
                OnPropertyChanged("BankCode");
            }
        }

        public string Comment { get; set; }

        /// <summary>
        /// Account Name
        /// </summary>
        public string AccountName
        {
            get
            {
                return _accountName;
            }
            set
            {
                _accountName = value;
                OnPropertyChanged("AccountName");
            }
        }

        
        public string AccountDesc
        {
            get
            {
                return _accountDesc;
            }
            set
            {
                _accountDesc = value;
                OnPropertyChanged("AccountDesc");
            }
        }

        public string TaxCode
        {
            get
            {
                return _taxCode;
            }
            set
            {
                _taxCode = value;
                OnPropertyChanged("TaxCode");
            }
        }

        /// <summary>
        /// Only Amount, Total, Tax, the account fields, TaxCode, Date and BankCode notify. The
        /// other members change silently.
        /// </summary>
        public decimal Amount
        {
            get
            {

                return _amount;
            }
            set
            {
                _amount = value;
                OnPropertyChanged("Amount");
            }
        }

        public string MappingName { get; set; }

        /// <summary>
        ///     The Group id is for see what transactions have been grouped together so
        ///     that a transactions are not grouped with itself
        /// </summary>
        public long GroupId { get; set; }

        public string YodleeReference { get; set; }

        public bool Posted { get; set; }

        public long JournalID { get; set; }

        /// <summary>
        /// The document number is generated from the document number configuration.
        /// This is used for future adjustmens or other reference by the user.
        /// Bank transfers will have a small letter t at the end to distinguish the
        /// transactions.
        /// </summary>
        public string DocumentNumber { get; set; }

        public string Status { get; set; }

        public string BMDocID { get; set; }

        public string GLNumber { get; set; }
        /// <summary>
        /// The system date is the date the transaction was captured on the system
        /// </summary>
        public DateTime SystemDate { get; set; }


        /// <summary>
        /// If the Reciept is Hire Purchase then we select the Customer
        /// </summary>
        public bool isHP { get; set; }
        /// <summary>
        /// The withholding tax amounts are independent auto-properties. Nothing here computes one
        /// from another.
        /// </summary>
        public decimal ReceiptAmtWHT { get; set; }
        public decimal Deposit { get; set; }
        public decimal WithholdTax { get; set; }
        public decimal WithholdTaxAmtValue { get; set; }
        public decimal TotalValue { get; set; }


        public decimal Total
        {
            get
            {
                return _total;
            }
            set
            {
                _total = value;
                OnPropertyChanged("Total");
            }
        }

        public decimal CustExchange { get; set; }

        public decimal LocalAmount { get; set; }

        /// <summary>
        /// There can be a reference associated with a transaction that are imported
        /// </summary>
        public string Reference { get; set; }

        /// <summary>
        /// True of has a currency other than the base currency
        /// </summary>
        public bool isForeign { get; set; }

        /// <summary>
        /// The tax amount is the sum of the tax amount of the tax lines
        /// </summary>
        public decimal Tax
        {
            get
            {
                return _tax;
            }
            set
            {
                _tax = value;
                OnPropertyChanged("Tax");
            }
        }

        public bool isBankStatement
        {
            get; set;
        }

        /// <summary>
        /// Currency is a 3 letter currency for each currency in the list of global currencies
        /// </summary>
        public string Currency { get; set; }

        /// <summary>
        /// The exchange rate for the currency, If the currency is not foreign then
        /// the exchange rate means nothing and is always one
        /// </summary>
        public decimal ExchangeRate { get; set; }

        /// <summary>
        /// type of clTaxCodes
        /// </summary>
        public object TaxObject { get; set; }

        /// <summary>
        /// This object will hold all the tax lines with the taxes and exemptions
        /// </summary>
        public byte[] TaxObj { get; set; }
        /// <summary>
        /// Receipt Amount is a positive number
        /// </summary>
        public decimal Receipt { get; set; }

        /// <summary>
        /// Payment Amount represent the value in negative. The database
        /// does not use this field.
        /// </summary>
        public decimal Payment { get; set; }

        public string WithholdingTaxCode { get; set; }

        public bool isWithholdTax { get; set; }

        public int intNAConsolidated { get; set; }

        public int intDept { get; set; }

        public string Source { get; set; }

        public string LineError { get; set; }

        public string JEDocID { get; set; }

        public DateTime JournalDate { get; set; }

        public bool IsAdmin { get; set; }
        public bool IsMRATemplateUploaded { get; set; }

        /// <summary>
        /// A long, so zero means unset unless a caller assigns it.
        /// </summary>
        public long LineNo { get; set; }
        public decimal BankAmount { get; set; }
   
        #endregion Properties
    }
}
