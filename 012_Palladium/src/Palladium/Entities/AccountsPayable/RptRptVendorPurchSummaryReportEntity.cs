/*
 * Summary row of vendor purchases per part: vendor, part, quantities in buy and stock units, price
 * each, line total and UnitCost. decPartNumber is a decimal held beside the string strPartNumber,
 * and the two are separate values.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class RptRptVendorPurchSummaryReportEntity
    {
        public string strVendName { get; set; }
        public string strVendDesc { get; set; }
        public string strPartNumber { get; set; }
        public string strPartDesc { get; set; }
        public decimal decPartNumber { get; set; }
        public decimal decBuyQty { get; set; }
        public string strBuyUnit { get; set; }
        public decimal decStockQty { get; set; }
        public string strStockUnit { get; set; }
        public decimal decPriceEaExc { get; set; }
        public decimal decLineTotExc { get; set; }
        public decimal UnitCost { get; set; }
    }
}
