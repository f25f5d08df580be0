/*
 * Holds one customer transaction row as a mutable object. Most values live in private
 * auto-properties, each wrapped by a public property. Each wrapped setter stores the value and
 * then calls OnPropertyChanged with the property's name as a string literal, so a handler invoked
 * by that call reads the new value. The trailing group of plain auto-properties (order and
 * document references, period figures, VAT figures, CustID) store values with no notification
 * call. Until assigned, value-type members hold their defaults: zero for numbers, false for flags
 * and DateTime.MinValue for non-nullable dates.
 */
using System;

namespace Palladium.Entities
{
    /// <summary>
    /// CustTransEntity entity class.
    /// </summary>
    public partial class CustTransEntity : BaseEntity
    {
       /// <summary>
       ///  CustTransEntity entity constructor.
       /// </summary>
        public CustTransEntity()
        { }

        #region [ CustTrID ]

        /// <summary>
        /// The backing store is a private auto-property rather than a field. It reads and writes
        /// like a field inside the class, but it cannot be passed by ref. Int64 lets the identifier
        /// go past the Int32 limit of 2,147,483,647.
        /// </summary>
        private Int64 _custTrID { get; set; }
        /// <summary>
        /// Gets or sets CustTrID value.
        /// </summary>
        public Int64 CustTrID
        {
            get
            {
                return _custTrID;
            }
            set
            {

                // The value is stored before OnPropertyChanged runs, so a handler that reads
                // CustTrID during the notification gets the new value. There is no equality check,
                // so assigning the same value again still raises the notification.
                _custTrID = value;
                // The literal must match the property name exactly. If the property is renamed and
                // this string is not, listeners keep watching the old name.
                OnPropertyChanged("CustTrID");
            }
        }

        #endregion
        #region [ CustName ]

        /// <summary>
        /// CustName is null, not empty, until assigned. The setter accepts null or empty strings
        /// without any check.
        /// </summary>
        private string _custName { get; set; }
        /// <summary>
        /// Gets or sets CustName value.
        /// </summary>
        public string CustName
        {
            get
            {
                return _custName;
            }
            set
            {

                _custName = value;
                OnPropertyChanged("CustName");
            }
        }

        #endregion
        #region [ SystemDate ]

        /// <summary>
        /// SystemDate and JournalDate are non-nullable, so an unset one reads as DateTime.MinValue
        /// rather than null. Code that must tell unset from set has to compare against that value.
        /// </summary>
        private DateTime _systemDate { get; set; }
        /// <summary>
        /// Gets or sets SystemDate value.
        /// </summary>
        public DateTime SystemDate
        {
            get
            {
                return _systemDate;
            }
            set
            {

                _systemDate = value;
                OnPropertyChanged("SystemDate");
            }
        }

        #endregion
        #region [ JournalDate ]

        private DateTime _journalDate { get; set; }
        /// <summary>
        /// Gets or sets JournalDate value.
        /// </summary>
        public DateTime JournalDate
        {
            get
            {
                return _journalDate;
            }
            set
            {

                _journalDate = value;
                OnPropertyChanged("JournalDate");
            }
        }

        #endregion
        #region [ UserName ]

        /// <summary>
        /// UserName and SalesName are independent strings, and setting one never changes the other.
        /// </summary>
        private string _userName { get; set; }
        /// <summary>
        /// Gets or sets UserName value.
        /// </summary>
        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {

                _userName = value;
                OnPropertyChanged("UserName");
            }
        }

        #endregion
        #region [ SalesName ]

        private string _salesName { get; set; }
        /// <summary>
        /// Gets or sets SalesName value.
        /// </summary>
        public string SalesName
        {
            get
            {
                return _salesName;
            }
            set
            {

                _salesName = value;
                OnPropertyChanged("SalesName");
            }
        }

        #endregion
        #region [ Department ]

        /// <summary>
        /// Department is an Int32 here and reads 0 until assigned.
        /// </summary>
        private Int32 _department { get; set; }
        /// <summary>
        /// Gets or sets Department value.
        /// </summary>
        public Int32 Department
        {
            get
            {
                return _department;
            }
            set
            {

                _department = value;
                OnPropertyChanged("Department");
            }
        }

        #endregion
        #region [ InvDocID ]

        /// <summary>
        /// InvDocID, InvDepNumber and SoNumber are free-text strings with no format check in their
        /// setters.
        /// </summary>
        private string _invDocID { get; set; }
        /// <summary>
        /// Gets or sets InvDocID value.
        /// </summary>
        public string InvDocID
        {
            get
            {
                return _invDocID;
            }
            set
            {

                _invDocID = value;
                OnPropertyChanged("InvDocID");
            }
        }

        #endregion
        #region [ InvDepNumber ]

        private string _invDepNumber { get; set; }
        /// <summary>
        /// Gets or sets InvDepNumber value.
        /// </summary>
        public string InvDepNumber
        {
            get
            {
                return _invDepNumber;
            }
            set
            {

                _invDepNumber = value;
                OnPropertyChanged("InvDepNumber");
            }
        }

        #endregion
        #region [ SoNumber ]

        private string _soNumber { get; set; }
        /// <summary>
        /// Gets or sets SoNumber value.
        /// </summary>
        public string SoNumber
        {
            get
            {
                return _soNumber;
            }
            set
            {

                _soNumber = value;
                OnPropertyChanged("SoNumber");
            }
        }

        #endregion
        #region [ TransType ]

        /// <summary>
        /// Byte holds only 0 to 255. Assigning from a wider integer needs an explicit cast, and in
        /// an unchecked context the value wraps: (byte)256 becomes 0 and (byte)300 becomes 44.
        /// </summary>
        private Byte _transType { get; set; }
        /// <summary>
        /// Gets or sets TransType value.
        /// </summary>
        public Byte TransType
        {
            get
            {
                return _transType;
            }
            set
            {

                _transType = value;
                OnPropertyChanged("TransType");
            }
        }

        #endregion
        #region [ InvAmount ]

        /// <summary>
        /// InvAmount and InvAmountF are separate decimals. Setting InvAmount does not update
        /// InvAmountF or Exchange, so each must be assigned on its own.
        /// </summary>
        private decimal _invAmount { get; set; }
        /// <summary>
        /// Gets or sets InvAmount value.
        /// </summary>
        public decimal InvAmount
        {
            get
            {
                return _invAmount;
            }
            set
            {

                _invAmount = value;
                OnPropertyChanged("InvAmount");
            }
        }

        #endregion
        #region [ InvAmountF ]

        private decimal _invAmountF { get; set; }
        /// <summary>
        /// Gets or sets InvAmountF value.
        /// </summary>
        public decimal InvAmountF
        {
            get
            {
                return _invAmountF;
            }
            set
            {

                _invAmountF = value;
                OnPropertyChanged("InvAmountF");
            }
        }

        #endregion
        #region [ Currency ]

        private string _currency { get; set; }
        /// <summary>
        /// Gets or sets Currency value.
        /// </summary>
        public string Currency
        {
            get
            {
                return _currency;
            }
            set
            {

                _currency = value;
                OnPropertyChanged("Currency");
            }
        }

        #endregion
        #region [ IsForeign ]

        /// <summary>
        /// IsForeign is stored as given. Setting Currency or Exchange does not change it.
        /// </summary>
        private bool _isForeign { get; set; }
        /// <summary>
        /// Gets or sets IsForeign value.
        /// </summary>
        public bool IsForeign
        {
            get
            {
                return _isForeign;
            }
            set
            {

                _isForeign = value;
                OnPropertyChanged("IsForeign");
            }
        }

        #endregion
        #region [ Exchange ]

        /// <summary>
        /// Exchange reads 0 until assigned, so any caller that divides by it must handle that zero.
        /// </summary>
        private decimal _exchange { get; set; }
        /// <summary>
        /// Gets or sets Exchange value.
        /// </summary>
        public decimal Exchange
        {
            get
            {
                return _exchange;
            }
            set
            {

                _exchange = value;
                OnPropertyChanged("Exchange");
            }
        }

        #endregion
        #region [ DocReRated ]

        /// <summary>
        /// DocReRated and ReRated are set separately. Setting the flag does not fill the date, and
        /// setting the date does not change the flag.
        /// </summary>
        private bool _docReRated { get; set; }
        /// <summary>
        /// Gets or sets DocReRated value.
        /// </summary>
        public bool DocReRated
        {
            get
            {
                return _docReRated;
            }
            set
            {

                _docReRated = value;
                OnPropertyChanged("DocReRated");
            }
        }

        #endregion
        #region [ ReRated ]

        /// <summary>
        /// ReRated is the only nullable date among the wrapped members, so null can mean "no value"
        /// here. SystemDate, JournalDate, DiscExpires and DueDate instead fall back to
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _reRated { get; set; }
        /// <summary>
        /// Gets or sets ReRated value.
        /// </summary>
        public DateTime? ReRated
        {
            get
            {
                return _reRated;
            }
            set
            {

                _reRated = value;
                OnPropertyChanged("ReRated");
            }
        }

        #endregion
        #region [ ReRateCumltveValue ]

        /// <summary>
        /// ReRateCumltveValue is not accumulated by this class. Each assignment replaces the
        /// previous value outright.
        /// </summary>
        private decimal _reRateCumltveValue { get; set; }
        /// <summary>
        /// Gets or sets ReRateCumltveValue value.
        /// </summary>
        public decimal ReRateCumltveValue
        {
            get
            {
                return _reRateCumltveValue;
            }
            set
            {

                _reRateCumltveValue = value;
                OnPropertyChanged("ReRateCumltveValue");
            }
        }

        #endregion
        #region [ Settled ]

        /// <summary>
        /// Settled is a stored flag and is not derived from any amount on the entity.
        /// </summary>
        private bool _settled { get; set; }
        /// <summary>
        /// Gets or sets Settled value.
        /// </summary>
        public bool Settled
        {
            get
            {
                return _settled;
            }
            set
            {

                _settled = value;
                OnPropertyChanged("Settled");
            }
        }

        #endregion
        #region [ DiscAvail ]

        /// <summary>
        /// DiscAvail and DiscAvailF are independent decimals, each reading 0 until set.
        /// </summary>
        private decimal _discAvail { get; set; }
        /// <summary>
        /// Gets or sets DiscAvail value.
        /// </summary>
        public decimal DiscAvail
        {
            get
            {
                return _discAvail;
            }
            set
            {

                _discAvail = value;
                OnPropertyChanged("DiscAvail");
            }
        }

        #endregion
        #region [ DiscAvailF ]

        private decimal _discAvailF { get; set; }
        /// <summary>
        /// Gets or sets DiscAvailF value.
        /// </summary>
        public decimal DiscAvailF
        {
            get
            {
                return _discAvailF;
            }
            set
            {

                _discAvailF = value;
                OnPropertyChanged("DiscAvailF");
            }
        }

        #endregion
        #region [ DiscExpires ]

        /// <summary>
        /// DiscExpires and DueDate are non-nullable. No check here keeps either one after
        /// JournalDate.
        /// </summary>
        private DateTime _discExpires { get; set; }
        /// <summary>
        /// Gets or sets DiscExpires value.
        /// </summary>
        public DateTime DiscExpires
        {
            get
            {
                return _discExpires;
            }
            set
            {

                _discExpires = value;
                OnPropertyChanged("DiscExpires");
            }
        }

        #endregion
        #region [ DueDate ]

        private DateTime _dueDate { get; set; }
        /// <summary>
        /// Gets or sets DueDate value.
        /// </summary>
        public DateTime DueDate
        {
            get
            {
                return _dueDate;
            }
            set
            {

                _dueDate = value;
                OnPropertyChanged("DueDate");
            }
        }

        #endregion
        #region [ JEDocID ]

        /// <summary>
        /// JEDocID is a plain string reference with no validation in the setter.
        /// </summary>
        private string _jEDocID { get; set; }
        /// <summary>
        /// Gets or sets JEDocID value.
        /// </summary>
        public string JEDocID
        {
            get
            {
                return _jEDocID;
            }
            set
            {

                _jEDocID = value;
                OnPropertyChanged("JEDocID");
            }
        }

        #endregion
        /// <summary>
        /// These auto-properties have no wrapper and never call OnPropertyChanged, so assigning
        /// them raises no notification.
        /// </summary>
        public string OrdDocID { get; set; }
        public string SalesOrder { get; set; }
        public string Transaction { get; set; }
        /// <summary>
        /// TransTypeDT is separate from TransType. Both are Byte, and setting one leaves the other
        /// unchanged.
        /// </summary>
        public Byte TransTypeDT { get; set; }
        /// <summary>
        /// Total is stored, not summed from Current and Period2Value through Period5Value. For
        /// example, setting Current to 100 and Period2Value to 50 leaves Total at 0 until Total
        /// itself is assigned.
        /// </summary>
        public decimal Total { get; set; }
        public decimal Current { get; set; }
        public decimal Period2Value { get; set; }
        public decimal Period3Value { get; set; }
        public decimal Period4Value { get; set; }
        public decimal Period5Value { get; set; }
        /// <summary>
        /// CustPayID is nullable, so null is distinct from an id of 0.
        /// </summary>
        public long? CustPayID { get; set; }
        /// <summary>
        /// VAT and VATF are assigned independently. Neither is derived from InvAmount, InvAmountF
        /// or Exchange.
        /// </summary>
        public decimal VAT { get; set; }
        public decimal VATF { get; set; }
        /// <summary>
        /// CustID is a string, kept apart from CustName. Setting one does not change the other.
        /// </summary>
        public string CustID { get; set; }
    }
}
