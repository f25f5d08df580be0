/*
 * Holds one stock line of a landed-cost calculation: the part, location, quantity, unit cost and
 * amount, plus the additional cost, landed values and current LRC. Those last values and the
 * update flag raise change notifications through BaseEntity's OnPropertyChanged, so a bound view
 * refreshes when they are set; the plain automatic properties do not notify.
 */
#region Using
using System;
#endregion

namespace Palladium.Entities.AccountsPayable
{
    public class PurchasesLandedEntity : BaseEntity
    {
        public string PartNumber { get; set; }
        public string Location { get; set; }
        public string Desctiption { get; set; }
        public decimal StockQty { get; set; }
        public decimal UnitCost { get; set; }
        public decimal Amount { get; set; }
        public decimal PrevAddCosts { get; set; }

        /// <summary>
        /// The backing fields are public, so writing _additionalCosts directly skips the setter and
        /// raises no notification.
        /// </summary>
        public decimal _additionalCosts;
        /// <summary>
        /// The setter notifies on every assignment, even when the value is unchanged. The string
        /// literal must match the property name exactly, or listeners ignore the event.
        /// </summary>
        public decimal AdditionalCosts
        {
            get { return _additionalCosts; }
            set
            {
                _additionalCosts = value;
                OnPropertyChanged("AdditionalCosts");
            }
        }

        public decimal _landedUnit;
        public decimal LandedUnit
        {
            get { return _landedUnit; }
            set
            {
                _landedUnit = value;
                OnPropertyChanged("LandedUnit");
            }
        }

        public decimal _landedAmount;
        public decimal LandedAmount
        {
            get { return _landedAmount; }
            set
            {
                _landedAmount = value;
                OnPropertyChanged("LandedAmount");
            }
        }

        public decimal _currentLRC;
        public decimal CurrentLRC
        {
            get { return _currentLRC; }
            set
            {
                _currentLRC = value;
                OnPropertyChanged("CurrentLRC");
            }
        }

        /// <summary>
        /// A private automatic property serves as the backing store here. It behaves like a field,
        /// and only the public setter below raises the notification.
        /// </summary>
        private bool _isUpdatetoNewLRC { get; set; }
        public bool IsUpdatetoNewLRC
        {
            get { return _isUpdatetoNewLRC; }
            set
            {
                _isUpdatetoNewLRC = value;
                OnPropertyChanged("IsUpdatetoNewLRC");
            }
        }

        /// <summary>
        /// SystemDate and JournalDate hold DateTime.MinValue until set.
        /// </summary>
        public DateTime SystemDate { get; set; }
        public DateTime JournalDate { get; set; }

        public int LineNo { get; set; }
    }
}
