/*
 * Holds decimal sale and refund amounts, five of each, suffixed GrA through GrE, plus one turnover
 * total for each side. Nothing here computes the totals or checks them against the group amounts;
 * every value is stored as given.
 */
namespace Palladium.Common.Services
{
    public class DailyAmountsByVATRes
    {
        public decimal SaleAmountVATGrA { get; set; }
        public decimal SaleAmountVATGrB { get; set; }
        public decimal SaleAmountVATGrC { get; set; }
        public decimal SaleAmountVATGrD { get; set; }
        public decimal SaleAmountVATGrE { get; set; }
        public decimal TurnoverAmountVAT { get; set; }
        public decimal RefundAmountVATGrA { get; set; }
        public decimal RefundAmountVATGrB { get; set; }
        public decimal RefundAmountVATGrC { get; set; }
        public decimal RefundAmountVATGrD { get; set; }
        public decimal RefundAmountVATGrE { get; set; }
        public decimal TurnoverRefAmountVAT { get; set; }
    }
}
