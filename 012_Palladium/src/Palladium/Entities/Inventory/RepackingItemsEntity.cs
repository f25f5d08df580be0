/*
 * Represents one line of a repacking document: the item, its old and new quantity and location,
 * weight, cost, serial or lot and bin. Four values, UnitCost, Amount, SerialLot and BinCode, live
 * in private fields and report each change through OnPropertyChanged inherited from BaseEntity.
 * The rest are plain auto-properties that raise nothing when set.
 */
using System.Collections.Generic;

namespace Palladium.Entities.Inventory
{
    public class RepackingItemsEntity : BaseEntity
    {
        /// <summary>
        /// Cost and amount start at zero, the same value a decimal has by default.
        /// </summary>
        private decimal _unitCost = 0;
        private decimal _amount = 0;
        private string _serialLot;
        private string _binCode;

        public RepackingItemsEntity()
        {
        }
        public int RowID { get; set; }
        public decimal OldQty { get; set; }
        public string OldLocation { get; set; }
        public bool IsOriginalItem { get; set; }
        public int LineNumber { get; set; }
        public string Number { get; set; }
        public string Location { get; set; }
        public decimal Quantity { get; set; }
        public string Description { get; set; }
        public decimal UnitWeight { get; set; }
        public decimal TotalWeight { get; set; }

        public decimal UnitCost
        {
            get { return _unitCost; }
            set
            {
                _unitCost = value;
                // The string names the property, so renaming UnitCost means changing this text
                // too.
                OnPropertyChanged("UnitCost");
            }
        }

        public decimal Amount
        {
            get { return _amount; }
            set
            {
                _amount = value;
                OnPropertyChanged("Amount");
            }
        }

        public string SerialLot
        {
            get { return _serialLot; }
            set
            {
                _serialLot = value;
                OnPropertyChanged("SerialLot");
            }
        }

        public bool IsInventorySerialNumberType { get; set; }
        public string JobNumber { get; set; }
        public decimal MultiplyQty { get; set; }
        public bool SerialDimensionFlag { get; set; }

        public string BinCode
        {
            get { return _binCode; }
            set
            {
                _binCode = value;
                OnPropertyChanged("BinCode");
            }
        }

        public long BinId { get; set; }

        /// <summary>
        /// The constructor does not set this, so it stays null until a caller assigns a list.
        /// </summary>
        public List<SerialNumberEntity> UserData { get; set; }
    }
}
