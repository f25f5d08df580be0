/*
 * Holds one revenue, cost and gross-profit row for a location, year and month.
 * GrossProfitPercentage and its string form are stored separately, not derived here.
 */
namespace Palladium.Entities
{
    public class InvProfitInfoTabCustomEntity : BaseEntity
    {
        public string Location { get; set; }
        public string Year { get; set; }
        public string Month { get; set; }
        public decimal Revenue { get; set; }
        public decimal Cost { get; set; }
        public decimal GrossProfit { get; set; }
        public decimal GrossProfitPercentage { get; set; }
        public string GrossProfitPercentageString { get; set; }
    }
}
