
/*
 * Carries three decimals and the flag IsUseLPPOnPO as plain auto-properties that raise no change
 * notification.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class POHiddenColumnsEntity : BaseEntity
    {
        public decimal BuyToStock { get; set; }
        public decimal LastPPUnit { get; set; }
        public decimal CostOnPO { get; set; }
        public bool IsUseLPPOnPO { get; set; }
    }
}
