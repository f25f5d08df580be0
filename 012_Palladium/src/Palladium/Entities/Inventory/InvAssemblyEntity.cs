/*
 * Row model for an assembly or disassembly line, carrying the item, locations, quantities,
 * serial/lot and bin details, costs, journal header values and lot-numbering settings. Seven
 * properties use private backing fields and pass their own name to the inherited OnPropertyChanged
 * on every set; all others are auto-properties that raise nothing. No property here computes from
 * another, so totals, amounts and remaining quantities must be set by the caller.
 */
namespace Palladium.Entities.Inventory
{
    using System;
    using System.Collections.Generic;

    public class InvAssemblyEntity : BaseEntity
    {
        /// <summary>
        /// Private backing fields for the notifying properties below; write through the properties
        /// rather than these fields so the change calls still run.
        /// </summary>
        private string _serialLot;
        private decimal _unitCost;
        private decimal _amount;
        private decimal _usedQty;
        private string _bin;
        private string _binCode;

        public string DocNumber { get; set; }

        public long AsmDocID { get; set; }

        /// <summary>
        /// Backing field for PartNumber, declared apart from the other backing fields but used the
        /// same way.
        /// </summary>
        private string _partNumber;

        public string PartNumber
        {
            get
            {
                return _partNumber;
            }
            set
            {
                _partNumber = value;
                OnPropertyChanged("PartNumber");
            }
        }

        public string LocName { get; set; }

        public string OldLocName { get; set; }

        /// <summary>
        /// RequiredQty and ReqQty are independent stored values; nothing here copies one into the
        /// other.
        /// </summary>
        public decimal RequiredQty { get; set; }

        public decimal ReqQty { get; set; }

        public decimal OnHandQty { get; set; }

        public decimal decAvail { get; set; }

        public decimal Quantity { get; set; }

        public decimal OldQty { get; set; }

        public string Description { get; set; }

        public bool SerialLotFlag { get; set; }

        public bool SerialDimFlag { get; set; }

        public int RowId { get; set; }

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

        public bool SerialType { get; set; }

        public bool DimensionExist { get; set; }

        public decimal BalanceQty { get; set; }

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

        /// <summary>
        /// Amount is stored as given; this class does not derive it from UnitCost and Quantity.
        /// </summary>
        public decimal Amount
        {
            get
            {
                return _amount;
            }
            set
            {
                _amount = value;
                OnPropertyChanged("Amount");
            }
        }

        public decimal UsedQty
        {
            get
            {
                return _usedQty;
            }
            set
            {
                _usedQty = value;
                OnPropertyChanged("UsedQty");
            }
        }

        public string Bin
        {
            get
            {
                return _bin;
            }
            set
            {
                _bin = value;
                OnPropertyChanged("Bin");
            }
        }

        /// <summary>
        /// strBinId and BinId are not linked: setting the string leaves the numeric BinId as it
        /// was.
        /// </summary>
        public string strBinId { get; set; }

        public long BinId { get; set; }

        public string ProdNumber { get; set; }

        public int BOMQty { get; set; }

        public decimal SumOnHand { get; set; }

        public decimal MultiplyQty { get; set; }

        /// <summary>
        /// Plain flag; no other property here changes when it is set.
        /// </summary>
        public bool Disassemble { get; set; }

        /// <summary>
        /// BinCode and Bin are separate notifying properties; updating one does not touch the
        /// other.
        /// </summary>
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

        public long JournalID { get; set; }

        public DateTime JournalDate { get; set; }

        public string Comment { get; set; }

        public string Account { get; set; }

        public int Department { get; set; }

        public decimal AddCost { get; set; }

        public decimal TotalCostCom { get; set; }

        public decimal TotalCostFin { get; set; }

        public int LineNo { get; set; }

        public bool InventorySerialNumber { get; set; }

        public bool Components { get; set; }

        public decimal RemainQty { get; set; }

        /// <summary>
        /// Null until assigned, since the class has no constructor that creates the list.
        /// </summary>
        public List<SerialNumberEntity> UserData { get; set; }

        public bool IsMethod { get; set; }

        public int MinValue { get; set; }

        public int MaxValue { get; set; }

        public int Format { get; set; }

        public int ExpiryDateAuthAS { get; set; }

        public int LotNumberStartsFrom { get; set; }

        public int NextLotNumber { get; set; }

        /// <summary>
        /// Declared as byte, so it only holds values from 0 to 255.
        /// </summary>
        public byte Type { get; set; }

        public bool TrackExpiryDate { get; set; }

        public bool AutoCreateLotNumber { get; set; }

        public string BuyUnit { get; set; }

        public string InvSerialType { get; set; }

        /// <summary>
        /// Held as a string, while AsmDocID above is a long.
        /// </summary>
        public string InvWODocID { get; set; }
    }
}
