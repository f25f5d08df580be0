/*
 * Holds several small data classes for account balances, centre allocations, customer marketing
 * rows, GL entry inputs and results, and inventory summaries. AccountWithLY, CentersPartialEntity,
 * GLEntryEntity and GLEntryReturnEntity are plain classes, while the rest derive from BaseEntity.
 * Only CustomerMarketingEntity.IsSelected notifies through OnPropertyChanged, and none of the
 * classes computes anything from its own values.
 */
using System;
using System.CodeDom;

namespace Palladium.Entities
{
    /// <summary>
    /// One account row with LY and current balances and entries; Variance is stored, not computed
    /// from the balances here.
    /// </summary>
    public class AccountWithLY
    {
        public string GLNumber { get; set; }
        public string Desc { get; set; }
        public decimal LYEndBalance { get; set; }
        public decimal LYBalance { get; set; }
        public decimal Variance { get; set; }
        public decimal OpenBalance { get; set; }
        public decimal Balance { get; set; }
        public decimal Entries { get; set; }
    }

    /// <summary>
    /// One allocation line over five level strings with an Amount and a nullable CenterID, so a
    /// line can have no centre.
    /// </summary>
    public class CentersPartialEntity
    {
        public int LineNumber { get; set; }
        public string Level1 { get; set; }
        public string Level2 { get; set; }
        public string Level3 { get; set; }
        public string Level4 { get; set; }
        public string Level5 { get; set; }
        public decimal Amount { get; set; }
        public Guid? CenterID { get; set; }
    }

    /// <summary>
    /// One customer row for a marketing selection. IsSelected passes its name to OnPropertyChanged
    /// on every set, while the other properties do not notify.
    /// </summary>
    public class CustomerMarketingEntity : BaseEntity
    {
        public string Name { get; set; }
        public string City { get; set; }
        public string CellNumber { get; set; }
        public string Currency { get; set; }
        public decimal YTDPurchase { get; set; }
        private bool _isSelect;
        public bool IsSelected
        {
            get { return _isSelect; }
            set
            {
                _isSelect = value;
                OnPropertyChanged("IsSelected");
            }
        }
    }

    /// <summary>
    /// Inputs for one GL entry: currency and exchange rate with the PL_ settings, date, user,
    /// source and comment, several byte-coded type fields, and linked account numbers. This class
    /// does not define what the byte codes mean.
    /// </summary>
    public class GLEntryEntity
    {
        public bool PL_MulticurrencyEnabled { get; set; }
        public string PL_HomeCurrencyCode { get; set; }

        public string CurrencyCode { get; set; }
        /// <summary>
        /// ExchangeRate is 0 on a new instance, so code that divides by it needs a value assigned
        /// first.
        /// </summary>
        public decimal ExchangeRate { get; set; }
        public DateTime TransactionDate { get; set; }
        public string UserName { get; set; }
        public string CustVendGenInvID { get; set; }
        public string Source { get; set; }
        public string Comment { get; set; }
        public byte BankReconType { get; set; }
        public byte BankReconTransType { get; set; }
        public byte CallingModule { get; set; }
        public byte EntryType { get; set; }
        public byte PayType { get; set; }
        public bool IsPostingBackwards { get; set; }
        public string LinkedAcctTrCurrEarning { get; set; }
        public string LinkedAcctCYCurrEarning { get; set; }
        public string LinkedAcctCYRetainedEarning { get; set; }
        public byte JournalAecjm_BankReconciliation { get; set; }
    }

    /// <summary>
    /// Result of a GL entry, holding whether it was committed and its journal number. JournalNumber
    /// is 0 and IsCommitted false unless set.
    /// </summary>
    public class GLEntryReturnEntity
    {
        public bool IsCommitted { get; set; }
        public long JournalNumber { get; set; }
    }

    /// <summary>
    /// Helper values for GL posting: currency, user and linked account names, plus a line and
    /// column position with value and heading and Visible and AllowEditing flags. It also holds a
    /// document ID, a rollback flag, an ExceptionData slot for an Exception, and the next WIP
    /// number.
    /// </summary>
    public class GLEntryHelperEntity : BaseEntity
    {
        public string CurrencyCode { get; set; }
        public string InventoryFix { get; set; }
        public string CurrentUser { get; set; }
        public string LinkedAcctTrans_CurrencyExchange { get; set; }
        public string LinkedAcctTrans_DeliveryAdvice { get; set; }
        public string LinkedAcctTrans_CurrentEarnings { get; set; }
        public string LinkedAcctCY_CurrentEarnings { get; set; }
        public string LinkedAcctCY_RetainedEarnings { get; set; }
        public int LineNo { get; set; }
        public int ColNo { get; set; }
        public decimal Value { get; set; }
        public string ColHeading { get; set; }
        public bool Visible { get; set; }
        public bool AllowEditing { get; set; }
        public string DocumentID { get; set; }
        public string LinkedAcctCY_Workshop { get; set; }
        public bool IsRollBack { get; set; }
        public Exception ExceptionData { get; set; }
        public long NextWIPNumber { get; set; }
    }

    /// <summary>
    /// Pairs a part number with a customer or vendor name.
    /// </summary>
    public class InvCustVendPartialEntity : BaseEntity
    {
        public string PartNumber { get; set; }
        public string CustVendName { get; set; }
    }

    /// <summary>
    /// Holds an account balance beside an inventory balance for a GL asset account. Variance is
    /// stored, not computed from AccBal and InvBal here.
    /// </summary>
    public class InvSummaryEntity : BaseEntity
    {
        public string GLAsset { get; set; }
        public string Description { get; set; }
        public decimal AccBal { get; set; }
        public decimal InvBal { get; set; }
        public decimal Variance { get; set; }
    }
}
