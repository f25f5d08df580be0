/*
 * Holds a proposed year start, a proposed year end and an earliest date. Each is stored privately
 * and announced by name through OnPropertyChanged after it is set.
 */
using System;

namespace Palladium.Entities
{
    public class YearEndReturnDataEntity : BaseEntity
    {
        public YearEndReturnDataEntity() { }

        private DateTime _proposedYearStart { get; set; }
        public DateTime ProposedYearStart
        {
            get { return _proposedYearStart; }

            set
            {
                _proposedYearStart = value;
                OnPropertyChanged("ProposedYearStart");
            }
        }

        /// <summary>
        /// Nothing here checks that ProposedYearEnd falls after ProposedYearStart, or that either
        /// is on or after Earliest. All three read DateTime.MinValue until set.
        /// </summary>
        private DateTime _proposedYearEnd { get; set; }
        public DateTime ProposedYearEnd
        {
            get { return _proposedYearEnd; }

            set
            {
                _proposedYearEnd = value;
                OnPropertyChanged("ProposedYearEnd");
            }
        }

        private DateTime _earliest { get; set; }
        public DateTime Earliest
        {
            get { return _earliest; }

            set
            {
                _earliest = value;
                OnPropertyChanged("Earliest");
            }
        }
    }
}
