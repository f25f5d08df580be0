/*
 * Detail row for pending purchase documents: header ID, dates, total and document type, then a
 * part line with buy unit and remaining quantity and value. Its first six properties match
 * RptPendingPQSummeryReportEntity.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class RptPendingPQReportEntity
    {
        public string strOrdPDocID { get; set; }
        public DateTime dteJournalDate { get; set; }
        public DateTime dteRequired { get; set; }
        public decimal decTotal { get; set; }
        public decimal decBuyQty { get; set; }
        public byte intDocType { get; set; }
        public string strPartNumber { get; set; }
        public string strPartDesc { get; set; }
        public string strBuyUnit { get; set; }
        public decimal decBuyQtyRemain { get; set; }
        public decimal decRemain { get; set; }
    }
}
