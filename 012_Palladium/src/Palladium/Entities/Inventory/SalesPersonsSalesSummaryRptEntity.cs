/*
 * Summary report line per salesperson and part with a transaction count, quantity, unit and total
 * cost, unit and an Id string; the totals are stored values.
 */
namespace Palladium.Entities.Inventory
{
    public class SalesPersonsSalesSummaryRptEntity
    {
        public string Name { get; set; }
        public string PartNumber { get; set; }
        public string PartDesc { get; set; }
        public int NumTrans { get; set; }
        public decimal Qty { get; set; }
        public decimal UnitCost { get; set; }
        public decimal TotalCost { get; set; }
        public string Unit { get; set; }
        public string Id { get; set; }
    }
}
