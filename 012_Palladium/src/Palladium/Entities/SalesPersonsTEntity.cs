/*
 * Holds one salesperson's amounts for Period1 to Period12 beside a name and a description; all are
 * plain auto-properties, and no total or average over the periods is computed here.
 */
namespace Palladium.Entities
{
    public class SalesPersonsTEntity : BaseEntity
    {        

        public string SalesName { get; set; }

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

        public string SalesPersonDesc { get; set; }

    }
}
