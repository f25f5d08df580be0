/*
 * Represents a vendor transaction row: identifying numbers, dates, user, document references, a
 * type code, amounts, currency and exchange data, re-rating state, a settlement flag, discount
 * terms and a set of aging totals. Properties in the first part store through private
 * auto-properties and call OnPropertyChanged with their own names. The block from Transaction to
 * Period5Value, along with JourID and Source, are plain auto-properties that never notify.
 * TransTypeInt and TransTypeDTInt write through to the byte fields behind TransType and
 * TransTypeDT, so setting the int form also changes what the byte form returns.
 */
using System;


namespace Palladium.Entities
{
    public class VendTransEntity : BaseEntity
    {
        public VendTransEntity() { }

        #region Public Properties...
        /// <summary>
        /// A long key; it reads 0 on a new instance until VendTrID is assigned.
        /// </summary>
        private long _vendTrID { get; set; }
        public long VendTrID
        {
            get { return _vendTrID; }

            set
            {
                _vendTrID = value;
                OnPropertyChanged("VendTrID");
            }
        }

        private string _vendName { get; set; }
        public string VendName
        {
            get { return _vendName; }

            set
            {
                _vendName = value;
                OnPropertyChanged("VendName");
            }
        }

        private DateTime _systemDate { get; set; }
        public DateTime SystemDate
        {
            get { return _systemDate; }

            set
            {
                _systemDate = value;
                OnPropertyChanged("SystemDate");
            }
        }

        private DateTime _journalDate { get; set; }
        public DateTime JournalDate
        {
            get { return _journalDate; }

            set
            {
                _journalDate = value;
                OnPropertyChanged("JournalDate");
            }
        }

        private string _userName { get; set; }
        public string UserName
        {
            get { return _userName; }

            set
            {
                _userName = value;
                OnPropertyChanged("UserName");
            }
        }

        private string _invPDocID { get; set; }
        public string InvPDocID
        {
            get { return _invPDocID; }

            set
            {
                _invPDocID = value;
                OnPropertyChanged("InvPDocID");
            }
        }

        private string _invDepNumber { get; set; }
        public string InvDepNumber
        {
            get { return _invDepNumber; }

            set
            {
                _invDepNumber = value;
                OnPropertyChanged("InvDepNumber");
            }
        }

        private string _poNumber { get; set; }
        public string PoNumber
        {
            get { return _poNumber; }

            set
            {
                _poNumber = value;
                OnPropertyChanged("PoNumber");
            }
        }

        private byte _transType { get; set; }
        public byte TransType
        {
            get { return _transType; }

            set
            {
                _transType = value;
                OnPropertyChanged("TransType");
            }
        }

        /// <summary>
        /// InvAmount and InvAmountF are stored independently; nothing here multiplies by Exchange
        /// or checks IsForeign to keep them in step.
        /// </summary>
        private decimal _invAmount { get; set; }
        public decimal InvAmount
        {
            get { return _invAmount; }

            set
            {
                _invAmount = value;
                OnPropertyChanged("InvAmount");
            }
        }

        private decimal _invAmountF { get; set; }
        public decimal InvAmountF
        {
            get { return _invAmountF; }

            set
            {
                _invAmountF = value;
                OnPropertyChanged("InvAmountF");
            }
        }

        private string _currency { get; set; }
        public string Currency
        {
            get { return _currency; }

            set
            {
                _currency = value;
                OnPropertyChanged("Currency");
            }
        }

        private bool _isForeign { get; set; }
        public bool IsForeign
        {
            get { return _isForeign; }

            set
            {
                _isForeign = value;
                OnPropertyChanged("IsForeign");
            }
        }

        /// <summary>
        /// Exchange is a plain decimal with no range check, so zero or negative values are stored
        /// as given.
        /// </summary>
        private decimal _exchange { get; set; }
        public decimal Exchange
        {
            get { return _exchange; }

            set
            {
                _exchange = value;
                OnPropertyChanged("Exchange");
            }
        }

        private bool _docReRated { get; set; }
        public bool DocReRated
        {
            get { return _docReRated; }

            set
            {
                _docReRated = value;
                OnPropertyChanged("DocReRated");
            }
        }

        /// <summary>
        /// Nullable, so a document that was never re-rated can read as null. It is held separately
        /// from the DocReRated flag, and this class does not keep the two consistent.
        /// </summary>
        private Nullable<DateTime> _reRated { get; set; }
        public Nullable<DateTime> ReRated
        {
            get { return _reRated; }

            set
            {
                _reRated = value;
                OnPropertyChanged("ReRated");
            }
        }

        private decimal _reRateCumltveValue { get; set; }
        public decimal ReRateCumltveValue
        {
            get { return _reRateCumltveValue; }

            set
            {
                _reRateCumltveValue = value;
                OnPropertyChanged("ReRateCumltveValue");
            }
        }

        private bool _settled { get; set; }
        public bool Settled
        {
            get { return _settled; }

            set
            {
                _settled = value;
                OnPropertyChanged("Settled");
            }
        }

        private decimal _discAvail { get; set; }
        public decimal DiscAvail
        {
            get { return _discAvail; }

            set
            {
                _discAvail = value;
                OnPropertyChanged("DiscAvail");
            }
        }

        private decimal _discAvailF { get; set; }
        public decimal DiscAvailF
        {
            get { return _discAvailF; }

            set
            {
                _discAvailF = value;
                OnPropertyChanged("DiscAvailF");
            }
        }

        /// <summary>
        /// DiscExpires and DueDate are non-nullable and read as DateTime.MinValue until set.
        /// </summary>
        private DateTime _discExpires { get; set; }
        public DateTime DiscExpires
        {
            get { return _discExpires; }

            set
            {
                _discExpires = value;
                OnPropertyChanged("DiscExpires");
            }
        }

        private DateTime _dueDate { get; set; }
        public DateTime DueDate
        {
            get { return _dueDate; }

            set
            {
                _dueDate = value;
                OnPropertyChanged("DueDate");
            }
        }

        private string _jEDocID { get; set; }
        public string JEDocID
        {
            get { return _jEDocID; }

            set
            {
                _jEDocID = value;
                OnPropertyChanged("JEDocID");
            }
        }

        private string _currencyName { get; set; }
        public string CurrencyName
        {
            get { return _currencyName; }

            set
            {
                _currencyName = value;
                OnPropertyChanged("CurrencyName");
            }
        }

        /// <summary>
        /// From here to Period5Value the properties are plain auto-properties. Setting them raises
        /// no OnPropertyChanged, so a bound view will not refresh on its own.
        /// </summary>
        public string Transaction { get; set; }
        public Nullable<long> VendPayID { get; set; }
        public string Invoice { get; set; }
        public decimal Current { get; set; }
        public DateTime DTTransDate { get; set; }
        /// <summary>
        /// Total is stored as given; it is not computed from Current and the Period values.
        /// </summary>
        public decimal Total { get; set; }
        public decimal Period2Value { get; set; }
        public decimal Period3Value { get; set; }
        public decimal Period4Value { get; set; }
        public decimal Period5Value { get; set; }

        private byte _transTypeDT { get; set; }
        public byte TransTypeDT
        {
            get { return _transTypeDT; }

            set
            {
                _transTypeDT = value;
                OnPropertyChanged("TransTypeDT");
            }
        }

        /// <summary>
        /// Keeps an int copy alongside the byte in _transTypeDT. The TransTypeDT setter does not
        /// update this copy, so the two can differ after the byte is set directly.
        /// </summary>
        private int _transTypeDTInt { get; set; }
        public int TransTypeDTInt
        {
            get { return _transTypeDTInt; }

            set
            {
                _transTypeDTInt = value;
                // Convert.ToByte throws OverflowException for values below 0 or above 255. Because
                // _transTypeDTInt is assigned on the line before, a value such as 300 leaves
                // _transTypeDTInt at 300, while _transTypeDT keeps its old value and no
                // notification is raised.
                _transTypeDT = System.Convert.ToByte(value);
                // Only TransTypeDTInt is announced. TransTypeDT changes through its field without
                // its own notification, so a binding on TransTypeDT is not told of the change.
                OnPropertyChanged("TransTypeDTInt");
            }
        }

        private int _transTypeInt { get; set; }
        public int TransTypeInt
        {
            get { return _transTypeInt; }

            set
            {
                _transTypeInt = value;
                // Same write-through for TransType: setting TransTypeInt to 3 stores 3 in both
                // _transTypeInt and _transType, and TransType then returns 3 without raising its
                // own notification.
                _transType = System.Convert.ToByte(value);
                OnPropertyChanged("TransTypeInt");
            }
        }
        /// <summary>
        /// JourID and Source are plain auto-properties and do not notify.
        /// </summary>
        public long JourID { get; set; }
        public string Source { get; set; }
        #endregion

    }
}
