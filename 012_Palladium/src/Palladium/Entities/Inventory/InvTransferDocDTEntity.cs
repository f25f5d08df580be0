/*
 * Holds one line of an inventory transfer document: the part, its quantities and unit cost, the
 * amount, source and destination bins and locations, unit-conversion settings, serial and lot
 * details, and fields carried during rollback and posting. There is no logic beyond the setters.
 * Amount, SerialLotType, FromBin, ToBin and IsSelected store the value and then call
 * OnPropertyChanged with their own name. Every other property is a plain auto-property that raises
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;



namespace Palladium.Entities.Inventory
{
    public class InvTransferDocDTEntity : BaseEntity
    {
        /// <summary>
        /// Backing store for SerialLotType. Here the lot type is a string, while
        /// InvTransferDocDTSerialTypeEntity declares its SerialLotType as an int, so copying
        /// between the two needs a conversion.
        /// </summary>
        private string _serialLotType;

        public string strDocNumber
        {
            get;
            set;
        }
        public DateTime JournalDate
        {
            get;
            set;
        }
        public string TransferDocID { get; set; }
        public string PartDesc { get; set; }
        /// <summary>
        /// decQty and Qty are independent auto-properties, and nothing in the class keeps them
        /// equal, so a reader must know which one the caller filled.
        /// </summary>
        public decimal decQty { get; set; }
        public int LineNumber { get; set; }
        public string PartNumber { get; set; }
        public decimal Qty { get; set; }
        public decimal OldQty { get; set; }
        public decimal UnitCost { get; set; }
        /// <summary>
        /// Private auto-property used only as Amount's backing store. The setter writes it before
        /// raising the notification, so listeners read the new value.
        /// </summary>
        private decimal _Amount { get; set; }
        /// <summary>
        /// Amount
        /// </summary>
        public decimal Amount
        {
            set
            {
                _Amount = value;
                // The string must match the property name exactly, so renaming Amount without
                // editing it leaves listeners notified under the old name.
                OnPropertyChanged("Amount");
            }
            get { return _Amount; }
        }
        public bool IsMethod { get; set; }
        public bool IsSerialType { get; set; }
        public List<SerialNumberEntity> UserSerialData { get; set; }
        public string Description { get; set; }

        public string SerialLotType
        {
            get { return _serialLotType; }
            set
            {
                _serialLotType = value;
                OnPropertyChanged("SerialLotType");
            }
        }



        public bool IsInventorySerialNumber { get; set; }
        public bool IsSerialDimension { get; set; }
        public int RowId { get; set; }
        public string Unit { get; set; }
        public object UnitPromtek { get; set; }
        private object _fromBin;
        /// <summary>
        /// FromBin
        /// </summary>
        public object FromBin
        {
            get { return _fromBin; }
            set { _fromBin = value; OnPropertyChanged("FromBin"); }
        }
        public long FromBinId { get; set; }
        public string FromBinCode { get; set; }
        private string _toBin;
        /// <summary>
        /// ToBin
        /// </summary>
        public string ToBin
        {
            get { return _toBin; }
            set { _toBin = value; OnPropertyChanged("ToBin"); }
        }
        public long ToBinId { get; set; }
        public string ToBinCode { get; set; }
        public string Type { get; set; }
        public string OldLocation { get; set; }
        public DateTime DocDate { get; set; }
        private bool _isSelected;
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }
        public decimal BinAvailQty { get; set; }

        public decimal BinMaxQty { get; set; }

        public string FromLoc { get; set; }

        public string ToLoc { get; set; }
        public string StockUnit { get; set; }
        public int Dept { get; set; }
        public int BTOLineNo { get; set; }
        public string ConversionType { get; set; }
        public decimal ConversionFactor { get; set; }
        public string StockUnitDefault { get; set; }

        // For Transfer Roll back process
        public bool IsRollBack { get; set; }
        /// <summary>
        /// The exception is only stored here, never thrown or inspected.
        /// </summary>
        public Exception ExceptionData { get; set; }

        public string DocNumber { get; set; }

        public long lngNextTransNumber { get; set; }
        public GLEntryHelperEntity GLHelper { get; set; }
    }
}
