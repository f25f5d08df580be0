/*
 * Carries one detail line of the negative inventory correction report: part, INVDESC, journal
 * date, source, location, quantity and value in, cost of goods sold and ordering text.
 */
using System;


namespace Palladium.Entities.Inventory
{
    public class RptNegativeInvCorReportDetailEntity
    {
       
        public string strPartNumber { get; set; }
        public string INVDESC { get; set; }
        public DateTime dteJournalDate { get; set; }
        public string strSource { get; set; }
        public string strLocName { get; set; }
        public decimal decQtyIn { get; set; }
        public decimal decValueIn { get; set; }
        public decimal decCOGS { get; set; }
        public string OrderbyCol { get; set; }

    }
}
