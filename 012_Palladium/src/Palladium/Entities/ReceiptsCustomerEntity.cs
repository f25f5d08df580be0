/*
 * Holds one customer transaction row for a receipts grid. It carries the document identity, the
 * original and due amounts with and without tax, withholding tax, discount available and taken,
 * and the amount being received. The first group of properties each store to a private field and
 * then call OnPropertyChanged with the property's own name. The auto-properties further down carry
 * home-currency, foreign and tax values, and setting them sends no notification.
 */
using System;

namespace Palladium.Entities
{
    public class ReceiptsCustomerEntity : BaseEntity
    {
        /// <summary>
        /// Defaults to true, so a newly built row is shown until a filter sets it false.
        /// </summary>
        private bool _isVisible = true;

        /// <summary>
        ///  Property used to Hide and Unhide Row based on Filter(All, UnPaid, Paid)
        /// </summary>
        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                _isVisible = value;
                // The string passed here must be kept identical to the property name when
                // renaming, since the notification carries only this text; the same holds for
                // every notifying setter in this class.
                OnPropertyChanged("IsVisible");
            }
        }

        private string _custName;

        public string CustName
        {
            get { return _custName; }
            set
            {
                _custName = value;
                OnPropertyChanged("CustName");
            }
        }
        private string _reference;

        public string Reference
        {
            get { return _reference; }
            set
            {
                _reference = value;
                OnPropertyChanged("Reference");
            }
        }
        private string _documentNumber;

        public string DocumentNumber
        {
            get { return _documentNumber; }
            set
            {
                _documentNumber = value;
                OnPropertyChanged("DocumentNumber");
            }
        }
        /// <summary>
        /// JournalDate is a non-nullable DateTime, so an unset row reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        private DateTime _journalDate;

        public DateTime JournalDate
        {
            get { return _journalDate; }
            set
            {
                _journalDate = value;
                OnPropertyChanged("JournalDate");
            }
        }
        private string _orderNumber;

        public string OrderNumber
        {
            get { return _orderNumber; }
            set
            {
                _orderNumber = value;
                OnPropertyChanged("OrderNumber");
            }
        }
        /// <summary>
        /// These are backing fields for the notifying amount properties below; they are decimal, so
        /// money values keep exact decimal fractions.
        /// </summary>
        private decimal _origAmountIncl;
        private decimal _dueAmountExcl;
        private decimal _dueAmountIncl;
        private decimal _wHTax;
        private decimal _discAvailable;

         /// <summary>
         /// This is a public field rather than a property, so assigning it sends no notification;
         /// it is typed as object, so readers must cast it.
         /// </summary>
         public object DiscAvailF;

        /// <summary>
        /// This auto-property is the store behind DiscTaken, and writing _discTaken directly
        /// changes the value without the notification that DiscTaken's setter sends.
        /// </summary>
        public decimal _discTaken { get; set; }
        private decimal _origAmountExcl;
        private decimal _receiptAmount;
        public decimal OrigAmountExcl
        {
            get { return _origAmountExcl; }
            set
            {
                _origAmountExcl = value;
                OnPropertyChanged("OrigAmountExcl");
            }
        }
        public decimal OrigAmountIncl
        {
            get { return _origAmountIncl; }
            set
            {
                _origAmountIncl = value;
                OnPropertyChanged("OrigAmountIncl");
            }
        }
        public decimal DueAmountExcl
        {
            get { return _dueAmountExcl; }
            set
            {
                _dueAmountExcl = value;
                OnPropertyChanged("DueAmountExcl");
            }
        }
        public decimal DueAmountIncl
        {
            get { return _dueAmountIncl; }
            set
            {
                _dueAmountIncl = value;
                OnPropertyChanged("DueAmountIncl");
            }
        }
        public decimal WHTax
        {
            get { return _wHTax; }
            set
            {
                _wHTax = value;
                OnPropertyChanged("WHTax");
            }
        }
        public decimal DiscAvailable
        {
            get { return _discAvailable; }
            set
            {
                _discAvailable = value;
                OnPropertyChanged("DiscAvailable");
            }
        }
        public decimal DiscTaken
        {
            get { return _discTaken; }
            set
            {
                _discTaken = value;
                OnPropertyChanged("DiscTaken");
            }
        }
        public decimal ReceiptAmount
        {
            get { return _receiptAmount; }
            set
            {
                _receiptAmount = value;
                OnPropertyChanged("ReceiptAmount");
            }
        }
        /// <summary>
        /// From here on, every member is a plain auto-property, so setting one raises no change
        /// notification and a bound view will not refresh from it alone.
        /// </summary>
        public long LngID { get; set; }
        public int TransType { get; set; }
        public decimal OrigHome { get; set; }
        public decimal DueAmtHome { get; set; }
        public decimal DiscAvailHome { get; set; }
        public decimal ActHomeAmt { get; set; }
        public decimal ActPrepayAmt { get; set; }
        public decimal Variance { get; set; }
        public decimal ReceiptsAmt { get; set; }
        public string JEDocID { get; set; }
        public decimal InvAmount { get; set; }
        public decimal InvAmountF { get; set; }
        public decimal Amount2 { get; set; }
        public decimal AmountF { get; set; }
        public decimal VAT { get; set; }
        public decimal VATF { get; set; }
        public string OUTPUT { get; set; }
        /// <summary>
        /// DiscExpires is non-nullable, so a row with no discount date reads as DateTime.MinValue.
        /// </summary>
        public DateTime DiscExpires { get; set; }
        public bool IsForeign { get; set; }
        public byte TransactionType { get; set; }
        public decimal Amount { get; set; }
        public decimal AmountF2 { get; set; }
        public string TaxCode { get; set; }
        public string Descriptions { get; set; }
        public Guid GUID { get; set; }
    }
}
