/*
 * A journal entry row for the wizard with ID, part number, date, category, reverse date, currency,
 * exchange, source and comment; IsReversed is the only member that reports its change through
 * OnPropertyChanged.
 */
using System;

namespace Palladium.Entities.GeneralLedger.Processing
{
    public class JournalEntWizardEntity : BaseEntity
    {
        public long JournalID { get; set; }
        public string PartNumber { get; set; }
        public DateTime JournalDate { get; set; }
        public string Category { get; set; }
        public DateTime ReverseDate { get; set; }
        /// <summary>
        /// Set to false explicitly, the same as the bool default.
        /// </summary>
        private bool isReversed = false;
        public bool IsReversed
        {
            get
            {
                return isReversed;
            }
            set
            {
                isReversed = value;
                OnPropertyChanged("IsReversed");
            }
        }
        public string Currency { get; set; }
        public Decimal Exchange { get; set; }
        public string Source { get; set; }
        public string Comment { get; set; }
    }
}
