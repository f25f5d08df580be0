/*
 * Contract billing row on BaseEntity. Only IsRowSelected calls OnPropertyChanged, so assigning any
 * other property makes no such call. JournalDate, LastProcessedDate and NextInvoiceDate are
 * nullable and read null when unset.
 */
using System;

namespace Palladium.Entities
{
    public class ProcessContractBillingEntity : BaseEntity
    {
        public Guid ID { get; set; }
        public string CustName { get; set; }
        public DateTime? JournalDate { get; set; }
        public DateTime? LastProcessedDate { get; set; }
        public DateTime? NextInvoiceDate { get; set; }
        public string CustDesc { get; set; }
        public string PaidBy { get; set; }
        /// <summary>
        /// DelMethod is an int and DisplayDelMethod a separate string; setting one does not update
        /// the other.
        /// </summary>
        public int DelMethod { get;set; }
        public string ContDocID { get; set; }
        public decimal Total { get; set; }
        public string BillingFrequency { get; set; }
        public string Reference { get; set; }
        public bool IsRowSelected
        {
            get { return _isRowSelected; }
            set { _isRowSelected = value; OnPropertyChanged(nameof(IsRowSelected)); }
        }
        private bool _isRowSelected = false;
        public string DisplayDelMethod { get; set; }
    }
}
