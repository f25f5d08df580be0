/*
 * Carries one inventory row for forecasting minimum and maximum stock levels. It holds recent
 * sales, lead time and safety factor, calculated and stored levels with their previous values, and
 * Display-prefixed copies. SelectAll, OrderLeadTime, SafetyFactorPer and DaysSalesinStock notify
 * through BaseEntity's OnPropertyChanged, and everything else is a plain auto-property. No
 * calculation happens inside the class, so callers must fill the Calc, New and Display fields
 * themselves.
 */
namespace Palladium.Entities
{
    public class LoadInvForeCastingCustomEntity : BaseEntity
    {
        /// <summary>
        /// The empty constructor leaves decimals and ints at 0, flags false and strings null.
        /// </summary>
        public LoadInvForeCastingCustomEntity()
        {

        }

        /// <summary>
        /// SelectAll is stored on each row and notifies on every assignment. Nothing in this class
        /// applies it to other rows.
        /// </summary>
        bool _selectAll;

        public bool SelectAll
        {
            get { return _selectAll; }
            set
            {
                _selectAll = value;
                OnPropertyChanged("SelectAll");
            }
        }
        public string PartNumber { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// ReorderQty is an int while Qty and the level fields are decimal, so fractional
        /// quantities cannot be stored here.
        /// </summary>
        public int ReorderQty { get; set; }
        public decimal Qty { get; set; }
        public decimal SalesLastSevenDays { get; set; }
        public decimal NewDailySalesCalc { get; set; }
        public decimal NewDailySales { get; set; }
        decimal _orderLeadTime;
        public decimal OrderLeadTime
        {
            get { return _orderLeadTime; }
            set
            {
                _orderLeadTime = value;
                OnPropertyChanged("OrderLeadTime");
            }

        }
        decimal _safetyFactorPer;
        public decimal SafetyFactorPer
        {
            get { return _safetyFactorPer; }
            set
            {
                _safetyFactorPer = value;
                OnPropertyChanged("SafetyFactorPer");
            }
        }
        /// <summary>
        /// OldMinLevel, OldMinLevelCalc, OldMax and OldMaxLevel sit beside the current values for
        /// comparison. OldMax is an int while the others are decimal.
        /// </summary>
        public decimal OldMinLevel { get; set; }
        public decimal MinimumLevelCalc { get; set; }
        public decimal MinimumLevel { get; set; }
        public decimal OldMinLevelCalc { get; set; }
        decimal _daysSalesinStock;
        public decimal DaysSalesinStock
        {
            get { return _daysSalesinStock; }
            set
            {
                _daysSalesinStock = value;
                OnPropertyChanged("DaysSalesinStock");
            }
        }
        public decimal MaxQty { get; set; }
        public decimal MaxLevel { get; set; }
        public int OldMax { get; set; }
        public decimal OldMaxLevel { get; set; }

       
        public bool InclInvForecast { get; set; }

        /// <summary>
        /// These two tblInvExt_ values are separate decimals and are set independently of
        /// MinimumLevel and MaxLevel.
        /// </summary>
        public decimal tblInvExt_decMinimumLevel { get; set; }
        public decimal tblInvExt_decMaxLevel { get; set; }
        public decimal DisplayDaily { get; set; }
        public decimal AdjustedDisplayDaily { get; set; }
        public decimal DisplayMinimumLevel { get; set; }
        public decimal DisplayNewMinimunLevel { get; set; }
        public decimal DisplayMaxLevel { get; set; }
        public decimal DisplayNewMaxQty { get; set; }

        public bool IsVisible { get; set; }
        public bool IsCompanyChecked { get; set; }
        string _location;

        /// <summary>
        /// Location has an explicit backing field, but its setter raises no notification, unlike
        /// the other field-backed properties in this class.
        /// </summary>
        public string Location { get { return _location; } set { _location = value; } }
    }
}
