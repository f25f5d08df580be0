/*
 * Holds twelve target amounts, one per numbered period, as separate decimal properties rather than
 * a collection. Code that walks the periods therefore has to name each of Period1 to Period12.
 */
namespace Palladium.Entities
{
    public class InvTargetsTabCustomEntity : BaseEntity
    {
        public decimal Period1 { get; set; }
        public decimal Period2 { get; set; }
        public decimal Period3 { get; set; }
        public decimal Period4 { get; set; }
        public decimal Period5 { get; set; }
        public decimal Period6 { get; set; }
        public decimal Period7 { get; set; }
        public decimal Period8 { get; set; }
        public decimal Period9 { get; set; }
        public decimal Period10 { get; set; }
        public decimal Period11 { get; set; }
        public decimal Period12 { get; set; }
    }
}
