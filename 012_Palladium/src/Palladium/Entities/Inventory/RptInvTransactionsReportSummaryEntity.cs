/*
 * Holds one summary row for the transaction report: a part and module, the number of transactions,
 * total quantity and value in and out, and ordering text.
 */
namespace Palladium.Entities.Inventory
{
    public class RptInvTransactionsReportSummaryEntity
    {
       
        public string PartNumber { get; set; }
        public string Descriptions { get; set; }
        public byte Module { get; set; }
        public int NoTrans { get; set; }
        public decimal QtyIn { get; set; }
        public decimal QtyOut { get; set; }
        public decimal ValueIn { get; set; }
        public decimal ValueOut { get; set; }
        public string OrderbyCol { get; set; }

    }
}
