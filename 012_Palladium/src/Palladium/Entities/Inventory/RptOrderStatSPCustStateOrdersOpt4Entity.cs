/*
 * Holds one order's summary for the customer order statement: document ID, reference, extra info,
 * journal and required dates, total, and invoiced and outstanding amounts.
 */
using System;


namespace Palladium.Entities.Inventory
{
    public class RptOrderStatSPCustStateOrdersOpt4Entity
    {
       
        public string strOrdDocID { get; set; }
        public string strReference { get; set; }
        public string strAddInfo { get; set; }
        public DateTime dteJournalDate { get; set; }
        public DateTime dteRequired { get; set; }
        public decimal decTotal { get; set; }
        public decimal decInvoiced { get; set; }
        public decimal decOutstanding { get; set; }

    }
}
