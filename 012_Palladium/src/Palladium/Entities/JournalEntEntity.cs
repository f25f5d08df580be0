/*
 * Carries one journal entry line: base-currency and F-suffixed amounts with Currency and Exchange,
 * allocation totals, an optional entry date and selection flags. No conversion happens here, so
 * the F amounts and the Exchange rate are stored values that nothing keeps consistent.
 */
using System;

namespace Palladium.Entities
{
    public class JournalEntEntity : BaseEntity
    {
        public JournalEntEntity()
        {
            
        }

        public Int64 JourID { get; set; }
        public Int32 LineNum { get; set; }
        public string GLNumber { get; set; }
        public decimal Amount { get; set; }
        public decimal Debits { get; set; }
        public decimal Credits { get; set; }
        public string Comment { get; set; }
        public Int32 Dept { get; set; }
        public decimal AmountF { get; set; }
        public decimal DebitsF { get; set; }
        public decimal CreditsF { get; set; }
        public string Currency { get; set; }
        public decimal Exchange { get; set; }
        public bool IsForeignAcct { get; set; }
        public decimal AllocatedAmtToDate { get; set; }
        public decimal UnAllocatedAmt { get; set; }
        /// <summary>
        /// Nullable, so a line can have no entry date.
        /// </summary>
        public Nullable<DateTime> EntDate { get; set; }
        public string Source { get; set; }
        public string Asset { get; set; }
        /// <summary>
        /// Add starts false and notifies on change, whereas IsSelected is a plain flag that
        /// bindings are not told about.
        /// </summary>
        private bool _add = false;
        public bool Add
        {
            get
            {
                return _add;
            }
            set
            {
                _add = value;
                OnPropertyChanged("Add");
            }
        }
        public bool IsSelected { get; set; }

        /// <summary>
        /// strAccountType (char) and AccountType (Int32) are separate properties that this class
        /// does not keep in step.
        /// </summary>
        public char strAccountType { get; set; }
        public string Description { get; set; }
        public Int32 AccountType { get; set; }
    }
}
