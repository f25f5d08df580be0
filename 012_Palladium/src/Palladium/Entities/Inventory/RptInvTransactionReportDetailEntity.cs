/*
 * Carries one transaction line for the inventory transaction detail report: the part, journal date
 * and ID, module, source, quantity and value in and out, and ordering text.
 */
using System;


namespace Palladium.Entities.Inventory
{
    public class RptInvTransactionReportDetailEntity
    {
       
        public string strPartNumber { get; set; }
        public string strDesc { get; set; }
        public DateTime dteJournalDate { get; set; }
        public byte intModule { get; set; }
        public long lngJourID { get; set; }
        public string strSource { get; set; }
        public decimal decQtyIn { get; set; }
        public decimal decQtyOut { get; set; }
        public decimal decValueIn { get; set; }
        public decimal decValueOut { get; set; }
        public string OrderbyCol { get; set; }
    }
}
