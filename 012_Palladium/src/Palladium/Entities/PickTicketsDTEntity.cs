/*
 * Represents one line of a pick ticket, keyed by PkTkDocID and LineNo. It holds part, location,
 * description, ordered and picked quantities, unit, type, six InvField and twelve LineField text
 * slots, and bin, barcode and serial or lot details. Lists of bin entries and serial entries hang
 * off the line. IsInventorySerialType, PickStatus and IsSerialAssigned store their value and call
 * OnPropertyChanged with their own name; every other property is a plain auto-property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Palladium.Entities
{
    public class PickTicketsDTEntity : BaseEntity 
    {
        /// <summary>
        /// The empty constructor leaves every member at its default: numbers zero, strings and
        /// lists null, and DateTime fields at DateTime.MinValue.
        /// </summary>
        public PickTicketsDTEntity() { }

        public string PkTkDocID { get; set; }
        /// <summary>
        /// PickedQty and QuantityPicked are two separate stores, and setting one does not change
        /// the other.
        /// </summary>
        public decimal PickedQty { get; set; }

        public int LineNo { get; set; }
        public string PartNumber { get; set; }
        public string Location { get; set; }
        public string Description { get; set; }
        public decimal Quantity { get; set; }
        public decimal QuantityPicked { get; set; }
        public string Unit { get; set; }
        public byte Type { get; set; }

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

        public string BinLoc { get; set; }

        private bool _isInventorySerialType;
        /// <summary>
        /// These three setters notify on every assignment, whether or not the value differs.
        /// </summary>
        public bool IsInventorySerialType { get { return _isInventorySerialType; } set { _isInventorySerialType = value; OnPropertyChanged("IsInventorySerialType"); } }
        private string _pickStatus;
        public string PickStatus { get { return _pickStatus; } set { _pickStatus = value; OnPropertyChanged("PickStatus"); } }
        public byte SerialLotType { get; set; }

        public bool IsDimensionExist { get; set; }
        public bool IsMethod { get; set; }
        private bool _isSerialAssigned;
        public bool IsSerialAssigned
        {
            get { return _isSerialAssigned; }
            set { _isSerialAssigned = value; OnPropertyChanged("IsSerialAssigned"); }
        }
        /// <summary>
        /// BinData and UserData start as null, not as empty lists, so callers must assign a list
        /// before adding to it.
        /// </summary>
        public List<InvDocDTBinEntity> BinData { get; set; }
        public List<SerialNumberEntity> UserData { get; set; }

        public decimal StockQty { get; set; }
        public decimal SellFromStock { get; set; }
        public string BinCode { get; set; }
        public string BarCode { get; set; }
        public string BarCode2 { get; set; }
        /// <summary>
        /// BinId is typed object and keeps whatever value and type the caller assigns. PickingBin,
        /// by contrast, is always a long.
        /// </summary>
        public object BinId { get; set; }
        public int RowId { get; set; }
        public decimal OldQty { get; set; }
        public string Bin { get; set; }
        public string SerialNumber { get; set; }
        public bool IsExpiryDate { get; set; }
        /// <summary>
        /// ExpiryDate is non-nullable here, so a line with no expiry reads DateTime.MinValue.
        /// IsExpiryDate is the separate flag that marks whether the date applies.
        /// </summary>
        public DateTime ExpiryDate { get; set; }
        public string Dimension { get; set; }
        public long PickingBin { get; set; }
        public byte InvSerialTypeID { get; set; }
        public string InvSerialType { get; set; }
        public int LineNoGRV { get; set; }
        
        public bool IsDiscountTax { get; set; }
    }
}
