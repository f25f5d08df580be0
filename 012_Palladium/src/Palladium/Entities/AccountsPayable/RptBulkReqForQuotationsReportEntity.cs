/*
 * Flat row for a bulk request-for-quotation report with no logic of its own. It puts
 * document-level fields (ID, journal and required dates, additional info, reference) in the same
 * object as one line's number, part, quantity, vendor, approval flag, currency and pricing.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class RptBulkReqForQuotationsReportEntity
    {
        public string strOrdRFQDocID { get; set; }
        public DateTime dteJournalDate { get; set; }
        public DateTime dteRequired { get; set; }
        public string strAddInfo { get; set; }
        public string strReference { get; set; }
        public int intLineNo { get; set; }
        public string strPartNumber { get; set; }
        public string strPartDesc { get; set; }
        public decimal decQty { get; set; }
        public string strVendName { get; set; }
        public bool bitApproved { get; set; }
        public string strCurrency { get; set; }
        public decimal decLinePriceEa { get; set; }
        public decimal decLineDiscPerc { get; set; }
        public decimal decLineDiscAmt { get; set; }
        public decimal decLineTotAmt { get; set; }
    }
}
