/*
 * Describes one serial or lot number line for a part: location, quantity, unit, bin, expiry and
 * dimension data, a set of Old-prefixed values, and document references. SerialNumber, Quantity,
 * Unit, ExpiryDate, LineNumber, Bin and BinIdLong report each assignment through the base class's
 * OnPropertyChanged. Every other property is a plain auto-property and reports nothing. Setting
 * BinIdLong also copies its value into the object-typed BinId, but setting BinId leaves BinIdLong
 * unchanged.
 */
using System;

namespace Palladium.Entities
{
    public class SerialNumberEntity : BaseEntity
    {
        private string _serialNumber;
        public string SerialNumber
        {
            get
            {
                return _serialNumber;
            }
            set
            {
                _serialNumber = value;
                // The string must match the property name exactly. If the property is renamed
                // without updating it, the change is reported under the old name.
                base.OnPropertyChanged("SerialNumber");
            }
        }

        public string Location { get; set; }

        private decimal _quantity;

        public decimal Quantity
        {
            get
            {
                return _quantity;
            }
            set
            {
                _quantity = value;
                base.OnPropertyChanged("Quantity");
            }
        }

        private string _unit;

        public string Unit
        {
            get
            {
                return _unit;
            }
            set
            {
                _unit = value;
                base.OnPropertyChanged("Unit");
            }
        }

        public bool IsExpiryDateExists { get; set; }

        /// <summary>
        /// Public field: assigning _expiryDate directly skips the change report that the ExpiryDate
        /// setter makes.
        /// </summary>
        public DateTime? _expiryDate = null;
        public DateTime? ExpiryDate
        {
            get
            {
                return _expiryDate;
            }
            set
            {
                _expiryDate = value;
                base.OnPropertyChanged("ExpiryDate");
            }
        }

        public string LastDoc { get; set; }

        public int LastStatus { get; set; }

        public int SerialLotType { get; set; }

        /// <summary>
        /// Public field starting at 0; writing it directly bypasses the LineNumber setter and its
        /// change report.
        /// </summary>
        public int _lineNumber = 0;
        public int LineNumber
        {
            get
            {
                return _lineNumber;
            }
            set
            {
                _lineNumber = value;
                base.OnPropertyChanged("LineNumber");
            }
        }

        public bool IsDimensionExists { get; set; }

        public string Dimension { get; set; }

        public string OldSerialNumber { get; set; }

        public string OldSerialNumberGRV { get; set; }

        public string OldLocation { get; set; }

        public decimal OldQuantity { get; set; }

        public DateTime? OldExpiryDate { get; set; }

        public string OldLastDoc { get; set; }

        public int OldLastStatus { get; set; }

        public int OldSerialLotType { get; set; }

        public int OldLineNumber { get; set; }

        public string InvSerialType { get; set; }

        public string AvailableSerialLot { get; set; }


        public string PartNumber { get; set; }

        public long ID { get; set; }

        public int LineNo { get; set; }

        public string RepackDocID { get; set; }

        public string TransferDocID { get; set; }

        private string _bin;
        public string Bin
        {
            get
            {
                return _bin;
            }
            set
            {
                _bin = value;
                base.OnPropertyChanged("Bin");
            }
        }

        public long? SerailNumberBinId { get; set; }

        /// <summary>
        /// Holds a boxed long once BinIdLong has been set; otherwise it holds whatever was
        /// assigned, null by default. Check its runtime type before casting.
        /// </summary>
        public object BinId { get; set; }

        /// <summary>
        /// Private auto-property used as the store behind BinIdLong; it starts at 0 even while
        /// BinId is still null.
        /// </summary>
        private long _binIdLong { get; set; }
        public long BinIdLong
        {
            get
            {
                return _binIdLong;
            }
            set
            {
                _binIdLong = value;
                // Keeps BinId in step with BinIdLong. For example, setting BinIdLong to 42 leaves
                // BinId holding a boxed long 42, which unboxes only as long. Only the name
                // BinIdLong is reported, not BinId.
                BinId = _binIdLong;
                base.OnPropertyChanged("BinIdLong");
            }
        }

        public decimal AvailQty { get; set; }

        public bool IsNewLotNumber { get; set; }

        public int DaysExpire { get; set; }

        public string PkTkDocId { get; set; }

        public string AutLoadSN { get; set; }

        public Guid DimensionGuId { get; set; }

        public bool IsBinPicking { get; set; }
        public decimal PutAwayQty { get; set; }
    }
}
