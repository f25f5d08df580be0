/*
 * Describes one commission band for a salesperson: a range from ValueFrom to ValueTo and the
 * percentage that applies, keyed by UID and line number. The range and percentage notify on
 * change, while OldValueFrom and OldValueTo hold earlier bounds that callers set themselves.
 */
using System;

namespace Palladium.Entities
{
    public class SalesPersonsCommissionEntity : BaseEntity
    {
        public Guid UID { get; set; }

        public int LineNo { get; set; }

        /// <summary>
        /// These backing fields are public, so writing _valueFrom, _valueTo or _discPerc directly
        /// changes the value without the notification the setter sends. Nothing checks that
        /// ValueFrom is below ValueTo.
        /// </summary>
        public decimal _valueFrom;
        public decimal ValueFrom
        {
            get { return _valueFrom; }
            set
            {
                _valueFrom = value;
                OnPropertyChanged("ValueFrom");
            }

        }

        public decimal _valueTo;
        public decimal ValueTo
        {
            get { return _valueTo; }
            set
            {
                _valueTo = value;
                OnPropertyChanged("ValueTo");
            }
        }

        public decimal _discPerc;
        public decimal DiscPerc
        {
            get { return _discPerc; }
            set
            {
                _discPerc = value;
                OnPropertyChanged("DiscPerc");
            }
        }

        public int Count { get; set; }
        public decimal OldValueFrom { get; set; }
        public decimal OldValueTo { get; set; }
    }
}
