/*
 * Represents one job line at closing. It holds journal and job identifiers, customer and work
 * centre, quantities planned, closed and remaining, cost figures, and the bin and serial or lot
 * placing of the finished part. ManQtyClosed, ManufactureValue, UnitCost, BinCode and SerialLot
 * store into public backing auto-properties and then call the inherited OnPropertyChanged. All
 * other members are plain auto-properties, and nothing here computes one value from another.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities.Manufacturing
{
    public class ManClosedJobEntity : BaseEntity
    {
        #region Properties

        public long lngJourID { get; set; }
        public int LineNumber { get; set; }
        public string JBDocID { get; set; }
        public string CustomerNumber { get; set; }
        public string CustomerName { get; set; }
        public string WorkCenter { get; set; }
        public string Reference { get; set; }

        public DateTime JournalDate { get; set; }
        public DateTime SystemDate { get; set; }
        /// <summary>
        /// SystemDate and SystemDates are two separate non-nullable values, so each holds
        /// DateTime.MinValue until assigned.
        /// </summary>
        public DateTime SystemDates { get; set; }
        public decimal _manQtyClosed { get; set; }
        public decimal ManQtyClosed
        {
            get
            {
                return _manQtyClosed;
            }
            set
            {
                _manQtyClosed = value;
                OnPropertyChanged("ManQtyClosed");
            }
        }
        /// <summary>
        /// ManQtyRemaining is not derived from ManQty minus ManQtyClosed, so it changes only when
        /// assigned.
        /// </summary>
        public decimal ManQty { get; set; }

        public decimal ToManufacture { get; set; }
        public decimal ManQtyRemaining { get; set; }
        public decimal _manufactureValue { get; set; }
        public decimal ManufactureValue
        {
            get
            {
                return _manufactureValue;
            }
            set
            {
                _manufactureValue = value;
                OnPropertyChanged("ManufactureValue");
            }
        }
        /// <summary>
        /// UnitCost is neither computed from ManufactureValue nor switched to StandardCost by
        /// CloseJobStandardCost, so whichever cost applies must be assigned.
        /// </summary>
        public decimal UnitCost
        {
            get
            {
                return _unitCost;
            }
            set
            {
                _unitCost = value;
                OnPropertyChanged("UnitCost");
            }
        }
        public decimal _unitCost { get; set; }

        public decimal LastReceivedCost { get; set; }
        public decimal StandardCost { get; set; }

        public bool CloseJobStandardCost { get; set; }

        public bool SerialDimensionFlag { get; set; }

        public bool Rework { get; set; }

        /// <summary>
        /// BinId is a string here but a long on InventoryWIPEntity, so values cannot pass between
        /// the two without conversion.
        /// </summary>
        public string BinId { get; set; }
        public string BinCode
        {
            get
            {
                return _binCode;
            }
            set
            {
                _binCode = value;
                OnPropertyChanged("BinCode");
            }
        }
        public string _binCode { get; set; }
        public string Bin { get; set; }

        public decimal ActualCost { get; set; }

        public string Unit { get; set; }
        public string _serialLot { get; set; }
        public string SerialLot
        {
            get
            {
                return _serialLot;
            }
            set
            {
                _serialLot = value;
                OnPropertyChanged("SerialLot");
            }
        }

        public bool InventorySerialNumber { get; set; }
        public bool Method { get; set; }
        public List<SerialNumberEntity> UserData { get; set; }
        public decimal ManAmount { get; set; }
        public decimal OldQty { get; set; }
        public string UserName { get; set; }
        public string PartNumber { get; set; }
        public string Status { get; set; }
        public string Desc { get; set; }
        public string Location { get; set; }
        public string OldLocation { get; set; }
        public string WCCode { get; set; }
        /// <summary>
        /// Type is an int here but a byte on InventoryWIPEntity, so copying that one into this
        /// widens implicitly, while copying this one back needs a cast.
        /// </summary>
        public int Type { get; set; }

        public int RowId { get; set; }

        public string ParentBOM { get; set; }

        #endregion Properties
    }
}
