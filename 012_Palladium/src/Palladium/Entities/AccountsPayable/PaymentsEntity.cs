/*
 * Models one row of a payments grid: a document with its original, owing, discount and payment
 * amounts, plus vendor, currency and tax details. Thirteen properties store their value in a
 * backing field and then pass their own name to the inherited OnPropertyChanged: Reference through
 * PaymentAmount, and IsVisible. Every other member is a plain auto-property that announces
 * nothing. Code that edits a displayed row should therefore go through the notifying properties
 * when a listener must see the change.
 */
using NorreLio.Obberen.Common.Tax;
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class PaymentsEntity : BaseEntity
    {
        #region private vars
        /// <summary>
        /// Backing fields for the notifying properties below; assigning one directly changes the
        /// value without any notification.
        /// </summary>
        private string _reference;
        private string _documentNumber;
        private DateTime _journalDate;
        private string _poNumber;
        private decimal _origAmountExcl;
        private decimal _origAmountIncl;
        private decimal _amountOwingExcl;
        private decimal _amountOwingIncl;
        private decimal _wHTax;
        private decimal _discAvailable;
        private decimal _paymentAmount;
        #endregion

        #region	public vars
        /// <summary>
        /// Each setter here assigns first and notifies second, so a listener that reads the
        /// property during the notification already sees the new value.
        /// </summary>
        public string Reference
        {
            get
            {
                return _reference;
            }
            set
            {
                _reference = value;
                OnPropertyChanged("Reference");
            }
        }
        public string DocumentNumber
        {
            get
            {
                return _documentNumber;
            }
            set
            {
                _documentNumber = value;
                OnPropertyChanged("DocumentNumber");
            }
        }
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
        public string PONumber
        {
            get
            {
                return _poNumber;
            }
            set
            {
                _poNumber = value;
                OnPropertyChanged("PONumber");
            }
        }
        /// <summary>
        /// The Excl and Incl amounts are stored separately; neither setter updates its partner, so
        /// callers set both.
        /// </summary>
        public decimal OrigAmountExcl
        {
            get
            {
                return _origAmountExcl;
            }
            set
            {
                _origAmountExcl = value;
                OnPropertyChanged("OrigAmountExcl");
            }
        }
        public decimal OrigAmountIncl
        {
            get
            {
                return _origAmountIncl;
            }
            set
            {
                _origAmountIncl = value;
                OnPropertyChanged("OrigAmountIncl");
            }
        }
        public decimal AmountOwingExcl
        {
            get
            {
                return _amountOwingExcl;
            }
            set
            {
                _amountOwingExcl = value;
                OnPropertyChanged("AmountOwingExcl");
            }
        }
        public decimal AmountOwingIncl
        {
            get
            {
                return _amountOwingIncl;
            }
            set
            {
                _amountOwingIncl = value;
                OnPropertyChanged("AmountOwingIncl");
            }
        }
        public decimal WHTax
        {
            get
            {
                return _wHTax;
            }
            set
            {
                _wHTax = value;
                OnPropertyChanged("WHTax");
            }
        }
        public decimal DiscAvailable
        {
            get
            {
                return _discAvailable;
            }
            set
            {
                _discAvailable = value;
                OnPropertyChanged("DiscAvailable");
            }
        }
        /// <summary>
        /// _discTaken is a public auto-property rather than a private field, so DiscTaken's value
        /// can also be written through it without notification.
        /// </summary>
        public decimal _discTaken { get; set; }
        public decimal DiscTaken
        {
            get
            {
                return _discTaken;
            }
            set
            {
                _discTaken = value;
                OnPropertyChanged("DiscTaken");
            }
        }
        public decimal PaymentAmount
        {
            get
            {
                return _paymentAmount;
            }
            set
            {
                _paymentAmount = value;
                OnPropertyChanged("PaymentAmount");
            }
        }
        /// <summary>
        /// From here on, apart from IsVisible, members are plain auto-properties with no
        /// notification.
        /// </summary>
        public long LngID { get; set; }
        public byte TransType { get; set; }
        public decimal OrigHome { get; set; }
        public decimal OwingAmtHome { get; set; }
        public decimal DiscAvailHome { get; set; }
        public decimal ActHomeAmt { get; set; }
        public decimal ActPrepayAmt { get; set; }
        public decimal Variance { get; set; }
        /// <summary>
        /// Rows start with IsVisible true because the field is initialised that way; it reads false
        /// only after it is explicitly set to false.
        /// </summary>
        private bool _isVisible = true;
        public decimal PayamentAmtExcl { get; set; }
        public bool IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                _isVisible = value;
                OnPropertyChanged("IsVisible");
            }
        }

        /// <summary>
        /// TransactionType is a separate byte from TransType above; setting one leaves the other
        /// unchanged.
        /// </summary>
        public byte TransactionType { get; set; }
        public decimal Amount { get; set; }
        public decimal AmountF { get; set; }
        public decimal VAT { get; set; }
        public decimal VATF { get; set; }
        public DateTime DiscExpires { get; set; }
        public decimal InvAmount { get; set; }
        public decimal InvAmountF { get; set; }
        public string JEDocID { get; set; }
        public long VendTrID { get; set; }
        public decimal DiscAvailF { get; set; }
        public string InvDepNumber { get; set; }
        public string VendorName { get; set; }
        public string VendorDesc { get; set; }
        public string Source { get; set; }
        public long JourId { get; set; }
        public bool IsForeign { get; set; }
        /// <summary>
        /// DisplayAmount is a string kept apart from the decimal amounts; nothing here fills it
        /// from Amount or AmountF.
        /// </summary>
        public string DisplayAmount { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// UserData is nullable, so an unset value reads as null rather than zero.
        /// </summary>
        public int? UserData { get; set; }
        /// <summary>
        /// Amount2 and AmountF2 are stored alongside Amount and AmountF, with no link between the
        /// pairs.
        /// </summary>
        public decimal Amount2 { get; set; }
        public decimal AmountF2 { get; set; }
        public string VENDCUSTTYPE { get; set; }

        #endregion

    }
}
