/*
 * Carries one journal line for allocation: source, date, comment, debit and credit, amounts
 * allocated and unallocated, and a journal ID with a line number.
 */
using System;

namespace Palladium.Entities.GeneralLedger
{
    public class AccountItemAllocListEntity : BaseEntity
    {
        public string Source { get; set; }
        public DateTime Date { get; set; }
        public string Comment { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public decimal AllocateToDebit { get; set; }
        public decimal AllocateToCredit { get; set; }
        /// <summary>
        /// Only the two UnAllocateTo properties call OnPropertyChanged when set; every other member
        /// is an auto-property that calls nothing when changed.
        /// </summary>
        private long _unAllocateToDebit;
        public long UnAllocateToDebit
        {
            get { return _unAllocateToDebit; }
            set { _unAllocateToDebit = value; OnPropertyChanged("UnAllocateToDebit"); }
        }
        /// <summary>
        /// Backed by an int, while UnAllocateToDebit uses a long, so this one holds only values
        /// within the int range.
        /// </summary>
        private int _unAllocateToCredit;
        public int UnAllocateToCredit
        {
            get { return _unAllocateToCredit; }
            set { _unAllocateToCredit = value; OnPropertyChanged("UnAllocateToCredit"); }
        }
        public decimal UnAllocateDebit { get; set; }
        public decimal UnAllocateCredit { get; set; }
        public decimal AllocateToDate { get; set; }
        public long JourID { get; set; }
        public int LineNum { get; set; }
    }
}
