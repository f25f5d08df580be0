/*
 * Margin and cost settings on BaseEntity; the explicit zero defaults equal the decimal and int
 * defaults anyway.
 */
namespace Palladium.Entities
{
   public class InvSettingsEntity : BaseEntity 
    {
        public bool IsUseMarginPerc { get; set; }
        public decimal LastPPUnit { get; set; } = 0;
        public decimal MinMarginPerc { get; set; } = 0;
        public decimal StandardCost { get; set; } = 0;
        public int InvAlertOnMinMarginPerc { get; set; } = 0;


    }
}
