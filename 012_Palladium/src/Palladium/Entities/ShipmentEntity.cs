/*
 * Holds a shipment header with document ID, dates, user, customer and reference, tracking and
 * waybill numbers, and type and transport. It also stores vehicle, driver and route codes, width,
 * height, depth, cubic volume, weight and notes. IsSelected is the only property that calls
 * OnPropertyChanged.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Palladium.Entities
{
    public class ShipmentEntity : BaseEntity
    {
        public ShipmentEntity() { }
        /// <summary>
        /// Selection starts false, and the setter notifies "IsSelected" on every assignment.
        /// </summary>
        private bool _isSelected = false;
        public string ShipDocID { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime Required { get; set; }
        public string UserName { get; set; }
        public DateTime SystemDate { get; set; }
        public string CustomerName { get; set; }
        public string Reference { get; set; }
        public string TrackingNo { get; set; }
        public bool IsSelected { get { return _isSelected; } set { _isSelected = value; OnPropertyChanged("IsSelected"); } }
        public string WayBillNo { get; set; }
        public string Type { get; set; }
        public string TransportType { get; set; }
        public string DelVehicleCode { get; set; }
        public string DelDriverCode { get; set; }
        public string DelRouteCode { get; set; }
        /// <summary>
        /// VolW, VolH, VolD and CuVol are stored separately. For dimensions 2, 3 and 4, CuVol is
        /// not set to 24 here.
        /// </summary>
        public decimal VolW { get; set; }
        public decimal VolH { get; set; }
        public decimal VolD { get; set; }
        public decimal CuVol { get; set; }
        public decimal Weight { get; set; }
        
        /// <summary>
        /// MaxLength(8000) only declares a limit for validators or mappings that read the
        /// attribute. The property setter itself accepts longer text.
        /// </summary>
        [MaxLength(8000)]
        public string Notes { get; set; }
    }
}
