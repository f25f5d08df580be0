/*
 * Carries one shipment's document ID, journal and required dates, customer, reference, tracking
 * number and waybill number. All of these are plain stored values.
 */
using System;

namespace Palladium.Entities
{
    public class ShipmentEnquiryEntity : BaseEntity
    {
        public ShipmentEnquiryEntity() { }
        public string DocumentID { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime Required { get; set; }
        public string Customer { get; set; }
        public string Reference { get; set; }
        public string TrackingNo { get; set; }
        public string WayBillNo { get; set; }
    }
}
