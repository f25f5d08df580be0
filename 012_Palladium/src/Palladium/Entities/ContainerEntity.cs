/*
 * Holds one container row as plain data: document IDs, dates, customer and delivery route, vehicle
 * and driver codes, dimensions, weight, value and print and email flags. Only IsSelected raises a
 * change notification. Every other property is a plain auto-property that notifies nobody when it
 * is set.
 */
using System;

namespace Palladium.Entities
{
    public class ContainerEntity : BaseEntity
    {
        /// <summary>
        /// Backing store for IsSelected. It starts false, so a new container is unselected until
        /// something assigns true.
        /// </summary>
        private bool _isSelected = false;

        public ContainerEntity() { }

        public string CntDocID { get; set; }
        public string ShpDocID { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime Required { get; set; }
        public string CustomerName { get; set; }
        public string UserName { get; set; }
        public string Reference { get; set; }
        public string Type { get; set; }
        public string TrackingNo { get; set; }
        public decimal TotalValue { get; set; }
        public decimal Width { get; set; }
        public decimal Height { get; set; }
        public decimal Depth { get; set; }
        public decimal CubeVolume { get; set; }
        public decimal Weight { get; set; }
        public string SoldTo { get; set; }
        public string ShipTo { get; set; }
        public string Notes { get; set; }
        public bool IsCustMultiple { get; set; }
        public string DeliveryRouteCode { get; set; }
        public string DeliveryRouteDesc { get; set; }
        public string DeliveryVehicleCode { get; set; }
        public string DeliveryVehicleDesc { get; set; }
        public string DeliveryDriverCode { get; set; }
        public string DeliveryDriverDesc { get; set; }
        public int SequenceNo { get; set; }
        /// <summary>
        /// Calls the inherited OnPropertyChanged on every assignment, even when the value is
        /// unchanged. The literal "IsSelected" must match the property name, or listeners keyed on
        /// the name will miss the change.
        /// </summary>
        public bool IsSelected { get => _isSelected; set { _isSelected = value; OnPropertyChanged("IsSelected"); } }
        public string CustomerNumber { get; set; }
        public DateTime SystemDate { get; set; }
        public bool IsHistoryTrans { get; set; }
        public string WayBillNo { get; set; }
        public bool IsPrinted { get; set; }
        public bool IsEmailed { get; set; }
        public decimal VolH { get; set; }
        public decimal VolW { get; set; }
        public decimal VolD { get; set; }
    }
}
