/*
 * Holds one open IBT order detail row: document ID, journal and receiving dates, part, ordered,
 * remaining and on-hand quantities, description and location.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class OpenSalesOrderIBTDetailEntity
    {
        public string InvTrfOrdDocID { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime ReceivingDate { get; set; }
        public string PartNumber { get; set; }
        public decimal Qty { get; set; }
        public decimal QtyRemaining { get; set; }
        public decimal SumOnHand { get; set; }
        public string Descriptions { get; set; }
        public string LocName { get; set; }
    }
}
