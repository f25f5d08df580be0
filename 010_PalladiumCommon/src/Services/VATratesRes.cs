/*
 * Holds five decimal VAT rates lettered A through E, one property per rate, with no logic.
 */
namespace Palladium.Common.Services
{
    public class VATratesRes
    {
        public decimal VATrateA { get; set; }
        public decimal VATrateB { get; set; }
        public decimal VATrateC { get; set; }
        public decimal VATrateD { get; set; }
        public decimal VATrateE { get; set; }
    }
}
