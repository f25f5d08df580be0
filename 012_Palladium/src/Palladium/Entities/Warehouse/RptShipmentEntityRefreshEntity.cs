/*
 * Carries one shipment report row that repeats every field of RptShipmentReportEntity and adds
 * customer names and a part line's shipped and remaining quantities. Because it repeats those
 * fields rather than deriving from that class, a change to one class does not carry over to the
 * other.
 */
using System;

namespace Palladium.Entities.Warehouse
{
    public class RptShipmentEntityRefreshEntity : BaseEntity
    {
        public string CustomerName { get; set; }
        public string CustomerDescription { get; set; }
        public string ShipDocID { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime DateRequired { get; set; }
        public string GroupName { get; set; }
        public string CustName { get; set; }
        public string Reference { get; set; }
        public string Typestring { get; set; }
        public string TrackingNo { get; set; }
        public string WayBillNo { get; set; }
        public string DocID { get; set; }
        public string PartNumber { get; set; }
        public string PartDescription { get; set; }
        public decimal ShipmentQty { get; set; }
        public decimal RemainQty { get; set; }

    }
}
