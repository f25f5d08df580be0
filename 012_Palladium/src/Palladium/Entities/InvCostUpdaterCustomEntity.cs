/*
 * Holds a part's number and description with CurrentBuy and NewBuy side by side as decimals
 * starting at 0, with no logic.
 */
namespace Palladium.Entities
{
    public class InvCostUpdaterCustomEntity : BaseEntity
    {
        #region Constructor

        public InvCostUpdaterCustomEntity()
        {

        }

        #endregion Constructor

        #region Properties

        public string PartNumber { get; set; }
        public string PartDescription { get; set; }
        public decimal CurrentBuy { get; set; }
        public decimal NewBuy { get; set; }
        
        #endregion Properties

    }
}
