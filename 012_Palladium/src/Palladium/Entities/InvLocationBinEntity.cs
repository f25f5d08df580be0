/*
 * Describes a bin at a location with its capacity, capacity unit and role flags. It has no base
 * class, so it raises no change notifications.
 */
namespace Palladium.Entities
{
    public class InvLocationBinEntity
    {
        #region Constructor

        public InvLocationBinEntity()
        {

        }


        #endregion Constructor

        #region Properties

            public long Id { get; set; }

        public string BinCode { get; set; }

        public string Description { get; set; }

        public string LocName { get; set; }

        public decimal Capacity { get; set; }

        public string CapacityUnit { get; set; }

        /// <summary>
        /// PickingBin, ReceivingBin, ProductionBin and StockingBin are separate bools, so any
        /// combination can be set at once.
        /// </summary>
        public bool PickingBin { get; set; }

        public bool Inactive { get; set; }

        public bool ReceivingBin { get; set; }

        public bool ProductionBin { get; set; }

        public bool StockingBin { get; set; }

        public int BinCount { get; set; }

        public string UserName { get; set; }
        #endregion Properties


    }
}
