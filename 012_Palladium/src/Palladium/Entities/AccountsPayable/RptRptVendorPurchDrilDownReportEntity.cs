/*
 * Drill-down row of vendor purchases: one dated transaction line with vendor, part, document and
 * vendor invoice number, and journal ID. It also carries quantity in both buy and stock units, and
 * the Exc-suffixed price each and line total. intTransType is a byte code whose values are not
 * defined here.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class RptRptVendorPurchDrilDownReportEntity
    {
        public string strVendName { get; set; }
        public string strVendDesc { get; set; }
        public DateTime dteJournalDate { get; set; }
        public string strPartNumber { get; set; }
        public string strPartDesc { get; set; }
        public string strInvPDocID { get; set; }
        public string strVendInvNo { get; set; }
        public long lngJourID { get; set; }
        public decimal decBuyQty { get; set; }
        public string strBuyUnit { get; set; }
        public decimal decStockQty { get; set; }
        public string strStockUnit { get; set; }
        public decimal decPriceEaExc { get; set; }
        public decimal decLineTotExc { get; set; }
        public byte intTransType { get; set; }
    }
}
