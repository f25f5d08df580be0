/*
 * Holds one location's stock figures as independent decimals plus a unit, count and user name,
 * with no logic. None of Available, OnHand, Alloc or the others is computed from the rest.
 */
namespace Palladium.Entities
{
    public class InvLocationPickerEntity : BaseEntity
    {
        #region Constructor

        public InvLocationPickerEntity()
        {

        }


        #endregion Constructor

        #region Properties

        public string Location { get; set; }
        public int LocationType { get; set; }
        public decimal Available { get; set; }
        public decimal SalesOrder { get; set; }
        public decimal OnHand { get; set; }
        public decimal Purchase { get; set; }
        public decimal Result1 { get; set; }
        public decimal Result2 { get; set; }
        public decimal Alloc { get; set; }
        public decimal OnOrder { get; set; }
        public decimal Manuf { get; set; }
        public string StockUnit { get; set; }
        public int LocationCount { get; set; }
        public string Username { get; set; }
        public decimal TransferOrder { get; set; }
        /// <summary>
        /// GoodsInTransit and GIT are two separate decimals, so setting one leaves the other at 0.
        /// </summary>
        public decimal GoodsInTransit { get; set; }
        public decimal GIT { get; set; }

        #endregion Properties
    }
}
