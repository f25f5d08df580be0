/*
 * Reorder settings for one item at one location: sales rate, min and max levels, safety factor,
 * lead time and order quantities.
 */
namespace Palladium.Entities.Inventory
{
    public class InvItemReOrderEntity : BaseEntity
    {
        private decimal _maxLevel;

        public InvItemReOrderEntity()
        { }

        public string Location { get; set; }

        public decimal AverageDailySales { get; set; }

        /// <summary>
        /// Nothing here checks MinLevel against MaxLevel.
        /// </summary>
        public decimal MinLevel { get; set; }

        /// <summary>
        /// The only property here that calls OnPropertyChanged; the other levels are plain
        /// auto-properties.
        /// </summary>
        public decimal MaxLevel
        {
            get
            {
                return _maxLevel;
            }
            set
            {
                _maxLevel = value;
                OnPropertyChanged("MaxLevel");
            }
        }

        public decimal SafetyFactorPer { get; set; }

        public decimal OrderLeadTime { get; set; }

        public decimal DaysSalesinStock { get; set; }

        public decimal EconomicOrderQty { get; set; }

        public decimal MinimumOrderQuantity { get; set; }

        public decimal MinimumLevelByLocation { get; set; }
    }
}
