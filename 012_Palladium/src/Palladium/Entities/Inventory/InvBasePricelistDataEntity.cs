/*
 * Bindable record of one base price list: name, identifier, start and end dates, an inactive flag
 * and a date-range text. Each setter stores the value in its private field, then passes the
 * property's own name to the inherited OnPropertyChanged.
 */
namespace Palladium.Entities.Inventory
{
    using System;

    public class InvBasePricelistDataEntity : BaseEntity
    {
        private string _strPricelist;
        private Guid _uidPriceBaseId;
        private DateTime _dtStartDate;
        private DateTime _dtEndDate;
        private bool _Inactive;
        /// <summary>
        /// Backing field for DateRanges, a free string that nothing here builds from the start and
        /// end dates.
        /// </summary>
        private string _dateRanges;

        public InvBasePricelistDataEntity()
        {

        }

        public string strPricelist
        {
            get
            {
                return _strPricelist;
            }
            set
            {
                _strPricelist = value;
                OnPropertyChanged("strPricelist");
            }
        }

        public Guid uidPriceBaseId
        {
            get
            {
                return _uidPriceBaseId;
            }
            set
            {
                _uidPriceBaseId = value;
                OnPropertyChanged("uidPriceBaseId");
            }
        }

        /// <summary>
        /// Nothing here checks that the start date falls before dtEndDate, so either date can be
        /// set in any order.
        /// </summary>
        public DateTime dtStartDate
        {
            get
            {
                return _dtStartDate;
            }
            set
            {
                _dtStartDate = value;
                OnPropertyChanged("dtStartDate");
            }
        }

        public DateTime dtEndDate
        {
            get
            {
                return _dtEndDate;
            }
            set
            {
                _dtEndDate = value;
                OnPropertyChanged("dtEndDate");
            }
        }

        /// <summary>
        /// Like the other setters, this calls OnPropertyChanged even when the new value equals the
        /// old one.
        /// </summary>
        public bool Inactive
        {
            get
            {
                return _Inactive;
            }
            set
            {
                _Inactive = value;
                OnPropertyChanged("Inactive");
            }
        }

        public string DateRanges
        {
            get
            {
                return _dateRanges;
            }
            set
            {
                _dateRanges = value;
                OnPropertyChanged("DateRanges");
            }
        }
    }
}
