/*
 * Vendor accrual report row: a dated document with its order document and delivery note number,
 * plus one part at a location with stock unit, price each and line total. Two remaining
 * quantities, decStockQtyRemain and decStockGRVQtyRemain, are kept as independent values.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class RptVendorAccrualReportEntity
    {
        public string strVendName { get; set; }
        public string strVendDesc { get; set; }
        public DateTime dteJournalDate { get; set; }
        public string strOrdPGDocID { get; set; }
        public string strOrdPDocID { get; set; }
        public string strDelNoteNo { get; set; }
        public string strPartNumber { get; set; }
        public string strPartDesc { get; set; }
        public string strLocation { get; set; }
        public decimal decStockQtyRemain { get; set; }
        public string strStockUnit { get; set; }
        public decimal decLineTotExc { get; set; }
        public decimal decPriceEaExc { get; set; }
        public decimal decStockGRVQtyRemain { get; set; }
    }
}
