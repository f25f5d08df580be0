/*
 * Holds two decimal totals, a quantity and an amount; both are stored, not summed here.
 */
namespace Palladium.Entities.Manufacturing
{
   public class RptManWorkInProgresstblManWIPCompInvTotalReportEntity
    {
        #region Contract
        public decimal decPostQtyTotal { get; set; }
        public decimal decPostAmountTotal { get; set; } 
        #endregion
    }
}
