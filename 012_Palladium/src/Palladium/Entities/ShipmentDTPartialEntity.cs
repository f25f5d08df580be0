/*
 * Holds one shipment line: the shipment and invoice document IDs, line number, part, invoice and
 * remaining quantity, the quantity to ship, prices, many generic text fields, customer addresses,
 * dates and tracking values. ShipQuantity and SequenceNumber notify on set and also control their
 * stored values. The rest are plain auto-properties. SequenceNumber never stores zero through its
 * setter, though the backing field starts at 0 until the setter runs.
 */
using System;

namespace Palladium.Entities
{
    public class ShipmentDTPartialEntity : BaseEntity
    {
        /// <summary>
        /// Backing store for ShipQuantity. Nothing clamps it, so negative values or values above
        /// InvRemQuantity are stored as given.
        /// </summary>
        private decimal _shipQuantity;
        /// <summary>
        /// Starts at 0 and stays there until SequenceNumber is assigned, because the coercion to 1
        /// lives only in the setter.
        /// </summary>
        private int _sequenceNumber;

        public string ShipDocumentID { get; set; }
        public string InvDocumentID { get; set; }
        public int LineNumber { get; set; }
        public string PartNumber { get; set; }
        public string PartDescription { get; set; }
        public decimal InvQuantity { get; set; }
        public decimal InvRemQuantity { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// Raises "ShipQuantity" on every assignment, so a bound total or grid can recompute when
        /// the quantity is edited.
        /// </summary>
        public decimal ShipQuantity { get => _shipQuantity; set { _shipQuantity = value; OnPropertyChanged("ShipQuantity"); } }
        public decimal PriceEaExc { get; set; }
        public decimal PriceEaInc { get; set; }
        public string Reference { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string Field4 { get; set; }
        public string Field5 { get; set; }
        public string Field6 { get; set; }
        public string Field7 { get; set; }
        public string Field8 { get; set; }
        public string Field9 { get; set; }
        public string Field10 { get; set; }
        public string Field11 { get; set; }
        public string Field12 { get; set; }
        /// <summary>
        /// These two are non-nullable DateTime values, so an unset value reads as
        /// DateTime.MinValue, not null.
        /// </summary>
        public DateTime Field13 { get; set; }
        public DateTime Field14 { get; set; }
        public string InvField1 { get; set; }
        public string InvField2 { get; set; }
        public string InvField3 { get; set; }
        public string InvField4 { get; set; }
        public string InvField5 { get; set; }
        public string InvField6 { get; set; }
        public string LineField1 { get; set; }
        public string LineField2 { get; set; }
        public string LineField3 { get; set; }
        public string LineField4 { get; set; }
        public string LineField5 { get; set; }
        public string LineField6 { get; set; }
        public string LineField7 { get; set; }
        public string LineField8 { get; set; }
        public string LineField9 { get; set; }
        public string LineField10 { get; set; }
        public string LineField11 { get; set; }
        public string LineField12 { get; set; }
        public string Customer { get; set; }
        public string SoldTo { get; set; }
        public string ShipTo { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Replaces 0 with 1 before storing, then raises "SequenceNumber". For example, assigning 0
        /// stores 1 and assigning 3 stores 3. Negative values such as -2 are stored unchanged.
        /// </summary>
        public int SequenceNumber { get => _sequenceNumber; set { if (value == 0) value = 1; _sequenceNumber = value; OnPropertyChanged("SequenceNumber"); } }
        public decimal ItemWeight { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime Required { get; set; }
        public string TrackingNo { get; set; }
        public string WayBillNo { get; set; }
        public string Route { get; set; }
        public ShipmentDTPartialEntity() { }
    }
}
