/*
 * Holds one open IBT order summary row: document ID, journal and receiving dates, and location
 * name.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class OpenSalesOrderIBTSumEntity
    {
        public string InvTrfOrdDocID { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime ReceivingDate { get; set; }
        public string LocName { get; set; }
    }

}
