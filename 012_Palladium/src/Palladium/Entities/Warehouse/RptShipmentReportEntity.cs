/*
 * Carries one shipment header row of document, date, customer, reference and tracking fields on a
 * BaseEntity subclass with no logic of its own.
 */
using System;

namespace Palladium.Entities.Warehouse
{
    public class RptShipmentReportEntity: BaseEntity
    {
        public string ShipDocID { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime DateRequired { get; set; }
        public string GroupName { get; set; }
        public string CustName { get; set; }
        public string Reference { get; set; }
        public string Typestring { get; set; }
        public string TrackingNo { get; set; }
        public string WayBillNo { get; set; }
    }
}
