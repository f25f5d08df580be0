/*
 * Holds one fiscal year row: its Guid, year number, start and end dates and a checkbox state.
 * Every public property goes through a setter that stores the value into a private auto-property
 * and then passes its name to the inherited OnPropertyChanged, firing even when the value is
 * unchanged.
 */
using System;
using Newtonsoft.Json;

namespace Palladium.Entities
{
    public class AcctHistEntity : BaseEntity
    {

        public AcctHistEntity()
        {
        }

        private Guid _yearID { get; set; }

        public Guid YearID
        {
            get { return _yearID; }
            set
            {
                _yearID = value;
                OnPropertyChanged("YearID");
            }
        }

        private int _fiscalYr { get; set; }

        public int FiscalYr
        {
            get { return _fiscalYr; }
            set
            {
                _fiscalYr = value;
                OnPropertyChanged("FiscalYr");
            }
        }

        /// <summary>
        /// Start and end are set independently; neither setter compares them with each other or
        /// with FiscalYr.
        /// </summary>
        private DateTime _yearStart { get; set; }

        public DateTime YearStart
        {
            get { return _yearStart; }
            set
            {
                _yearStart = value;
                OnPropertyChanged("YearStart");
            }
        }

        private DateTime _yearEnd { get; set; }

        public DateTime YearEnd
        {
            get { return _yearEnd; }
            set
            {
                _yearEnd = value;
                OnPropertyChanged("YearEnd");
            }
        }

        private bool _isChecked { get; set; }

        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }
    }
}
