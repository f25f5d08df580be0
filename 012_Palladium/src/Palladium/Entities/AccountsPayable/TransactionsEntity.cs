/*
 * Transaction line for allocation on BaseEntity: document, tax ID, debit and credit in base and F
 * amounts, allocated-to-date amount, journal date and a Type code. Four amounts report changes:
 * allocated and unallocated debit and credit. Each public wrapper stores into its matching
 * underscore-named property, then calls OnPropertyChanged with the wrapper's own name.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class TransactionsEntity : BaseEntity
    {
        public long TaxID { get; set; }
        public string DocNumber { get; set; }
        public decimal Debits { get; set; }
        public decimal Credits { get; set; }
        /// <summary>
        /// These underscore-named members are public auto-properties, not fields. Assigning one
        /// directly changes the wrapped value without calling OnPropertyChanged, so writes that
        /// must be reported go through AllocatedDebit and its three siblings.
        /// </summary>
        public decimal _allocatedDebit { get; set; }
        public decimal _allocatedCredit { get; set; }
        public decimal _unallocatedDebit { get; set; }
        public decimal _unallocatedCredit { get; set; }
        public decimal AllocatedDebit
        {
            get { return _allocatedDebit; }
            set { _allocatedDebit = value; OnPropertyChanged(nameof(AllocatedDebit)); }
        }

        public decimal AllocatedCredit
        {
            get { return _allocatedCredit; }
            set { _allocatedCredit = value; OnPropertyChanged(nameof(AllocatedCredit)); }
        }

        public decimal UnallocatedDebit
        {
            get { return _unallocatedDebit; }
            set { _unallocatedDebit = value; OnPropertyChanged(nameof(UnallocatedDebit)); }
        }
        public decimal UnallocatedCredit
        {
            get { return _unallocatedCredit; }
            set { _unallocatedCredit = value; OnPropertyChanged(nameof(UnallocatedCredit)); }
        }
        public byte Type { get; set; } //1=Invoice, 2=Payment Allocation, 3=Credit, 4=Debit, 5=On account payment, 6=Write off, 7=Allocation credit
        public decimal DebitsF { get; set; }
        public decimal CreditsF { get; set; }
        public decimal AllocatedAmtToDate { get; set; }
        public DateTime JournalDate { get; set; }
        public bool Exists { get; set; }
        public bool IsDebit { get; set; }
    }
}
