/*
 * Holds one part's totals for the negative inventory correction summary: quantity and value in,
 * decCOGS and ordering text.
 */
namespace Palladium.Entities.Inventory
{
    public class RptNegativeInvCorReportSummaryEntity
    {
       
        public string strPartNumber { get; set; }
        public string INVDESC { get; set; }
        public decimal decQtyIn { get; set; }
        public decimal decValueIn { get; set; }
        public decimal decCOGS { get; set; }
        public string OrderbyCol { get; set; }

    }
}
