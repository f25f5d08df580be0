/*
 * Holds one dated journal tracking row per part and counterparty on a BaseEntity subclass; Expr1
 * and Expr2 are bare decimals with no relation enforced here.
 */
using System;

namespace Palladium.Entities
{
    public class WSResourceUsageDetailReportTrackingEntity:BaseEntity
    {
        public DateTime JournalDate { get; set; }
        public string Source { get; set; }
        public long JourID { get; set; }
        public decimal Expr1 { get; set; }
        public decimal Expr2 { get; set; }
        public string CustVend { get; set; }
        public string PartNumber { get; set; }
        public string CustVendDesc { get; set; }
    }
}
