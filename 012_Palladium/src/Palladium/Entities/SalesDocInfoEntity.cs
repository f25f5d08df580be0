/*
 * Summarises one sales document: its dates, total, amount due split into current and overdue, and
 * its term, with IsSummary marking a summary row. The dates are nullable so that a missing date
 * stays null. Term is the only member that notifies listeners on change.
 */
using System;

namespace Palladium.Entities
{
    public class SalesDocInfoEntity : BaseEntity
    {
        private string _term;

        public string Document { get; set; }

        public string Reference { get; set; }

        public DateTime? DocumentDate { get; set; }

        public DateTime? RequiredDate { get; set; }

        public decimal Total { get; set; }

        public decimal AmountDue { get; set; }

        public decimal CurrentDue { get; set; }

        public decimal Overdue { get; set; }

        public DateTime? DueDate { get; set; }

        public bool IsSummary { get; set; }

        public string Term
        {
            get { return _term; }
            set { _term = value;
                OnPropertyChanged("Term");
            }
        }
        
    }
}
