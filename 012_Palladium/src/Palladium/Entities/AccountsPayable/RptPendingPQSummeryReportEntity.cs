/*
 * Summary row for pending purchase documents: ID, journal and required dates, total, buy quantity
 * and a byte document type code.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class RptPendingPQSummeryReportEntity
    {
        public string strOrdPDocID { get; set; }
        public DateTime dteJournalDate { get; set; }
        public DateTime dteRequired { get; set; }
        public decimal decTotal { get; set; }
        public decimal decBuyQty { get; set; }
        public byte intDocType { get; set; }
    }
}
