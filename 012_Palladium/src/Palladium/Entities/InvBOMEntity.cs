using System;
using System.Collections.Generic;

namespace Palladium.Entities
{
    /// <summary>
    /// Inventory BOM entity
    /// </summary>
    public class InvBOMEntity : BaseEntity
    {
        /// <summary>
        /// Private auto-properties serve as backing stores. Only properties written through their
        /// public setters raise change events.
        /// </summary>
        private string _partNumber { get; set; }
        /// <summary>
        /// Gets and sets Part Number
        /// </summary>
        public string PartNumber
        {
            get { return _partNumber; }
            set { _partNumber = value; OnPropertyChanged("PartNumber"); }
        }
        private string _partItemNumber { get; set; }

        /// <summary>
        /// Gets and Sets PartItemNumber
        /// </summary>
        public string PartItemNumber
        {
            get { return _partItemNumber; }
            set { _partItemNumber = value; OnPropertyChanged("PartItemNumber"); }
        }

        /// <summary>
        /// Gets and sets Qty to use
        /// </summary>
        public decimal QtyToUse { get; set; }
        private string _locName { get; set; }
        /// <summary>
        /// Gets and sets Location Name
        /// </summary>
        public string LocName
        {
            get { return _locName; }
            set { _locName = value; OnPropertyChanged("LocName"); }
        }
        /// <summary>
        /// Gets and sets Line No
        /// </summary>
        public int LineNo { get; set; }
        /// <summary>
        /// Gets and sets Req Qty
        /// </summary>
        public decimal ReqQty { get; set; }
        /// <summary>
        /// Gets and sets Completed
        /// </summary>
        public bool Completed { get; set; }
        /// <summary>
        /// Gets and sets Is Cleared
        /// </summary>
        public bool IsCleared { get; set; }
        /// <summary>
        /// Gets and sets Description
        /// </summary>
        public string Desc { get; set; }
        /// <summary>
        /// Gets and sets DocId
        /// </summary>
        public string DocId { get; set; }
        /// <summary>
        /// Gets and sets BinId
        /// </summary>
        public string BinId { get; set; }
        public string BinCode { get; set; }
        /// <summary>
        /// Gets and sets Main Line.
        /// </summary>
        public int MainLineNo { get; set; }

        /// <summary>
        /// Qty is distinct from QtyToUse, ReqQty, BOMQty, QtyBOM and StockQty. No member here
        /// derives one from another.
        /// </summary>
        private decimal _qty { get; set; }
        /// <summary>
        /// Gets and Sets Qty
        /// </summary>
        public decimal Qty
        {
            get { return _qty; }
            set { _qty = value; OnPropertyChanged("Qty"); }
        }
        private string _itemPartNumberDesc { get; set; }
        /// <summary>
        /// Gets and Sets ItemPartNumberDesc
        /// </summary>
        public string ItemPartNumberDesc
        {
            get { return _itemPartNumberDesc; }
            set { _itemPartNumberDesc = value; OnPropertyChanged("ItemPartNumberDesc"); }
        }
        /// <summary>
        /// Gets and sets Auto build same loc
        /// </summary>
        public bool IsAutoBuildSameLoc { get; set; }

        /// <summary>
        /// BinIdLong and the string BinId are kept independently. Setting one leaves the other
        /// unchanged.
        /// </summary>
        public long BinIdLong { get; set; }
        /// <summary>
        /// Gets and sets Old Qty
        /// </summary>
        public decimal? OldQty { get; set; }
        /// <summary>
        /// Gets and sets Used Qty
        /// </summary>
        public decimal? UsedQty { get; set; }

        public bool IsInventorySerial { get; set; }
        /// <summary>
        /// Gets and sets BOM Qty
        /// </summary>
        public decimal? BOMQty { get; set; }
        /// <summary>
        /// Gets and sets UOM
        /// </summary>
        public string UOM { get; set; }
        /// <summary>
        /// Gets and sets GL Calc
        /// </summary>
        public decimal? GLCalc { get; set; }
        /// <summary>
        /// Gets and sets Amount
        /// </summary>
        public decimal? Amount { get; set; }

        public decimal Selling { get; set; }
        /// <summary>
        /// Gets and sets Type
        /// </summary>
        public byte Type { get; set; }
        /// <summary>
        /// Gets and sets Stock Avail
        /// </summary>
        public decimal StockAvail { get; set; }
        /// <summary>
        /// Gets and sets UseBOM
        /// </summary>
        public bool UseBOM { get; set; }
        /// <summary>
        /// Gets and sets JobNumber
        /// </summary>
        public string JobNumber { get; set; }
        /// <summary>
        /// Gets and sets QtyBOM
        /// </summary>
        public int QtyBOM { get; set; }
        /// <summary>
        /// Gets and sets ProdNumber
        /// </summary>
        public string ProdNumber { get; set; }
        /// <summary>
        /// Gets and sets OnHand
        /// </summary>
        public decimal OnHand { get; set; }
        /// <summary>
        /// Gets and sets Alloc
        /// </summary>
        public decimal Alloc { get; set; }
        /// <summary>
        /// Gets and sets ScheduleID
        /// </summary>
        public long ScheduleID { get; set; }
        /// <summary>
        /// Gets and sets intType
        /// </summary>
        public byte intType { get; set; }
        /// <summary>
        /// Gets and sets bitAutoBuild
        /// </summary>
        public bool bitAutoBuild { get; set; }
        /// <summary>
        /// Gets and sets intGLRevenue
        /// </summary>
        public string intGLRevenue { get; set; }
        /// <summary>
        /// Gets and sets bitAutoBuildSameLoc
        /// </summary>
        public bool bitAutoBuildSameLoc { get; set; }
        /// <summary>
        /// Gets and sets bitAllowAdjustKitCompOnDoc
        /// </summary>
        public bool bitAllowAdjustKitCompOnDoc { get; set; }
        /// <summary>
        /// Gets and sets IsDimension
        /// </summary>
        public bool? IsDimension { get; set; }
        /// <summary>
        /// Gets and sets StockQty
        /// </summary>
        public decimal StockQty { get; set; }
        private decimal _sellFromStock { get; set; }
        /// <summary>
        /// Gets and sets Sell FromStock
        /// </summary>
        public decimal SellFromStock
        {
            get { return _sellFromStock; }
            set
            {
                // Raises "SellFromStock" on every set, even when the value repeats.
                _sellFromStock = value;
                OnPropertyChanged("SellFromStock");
            }
        }
        private string _serialOrLot { get; set; }
        /// <summary>
        /// Gets and sets Serial Or Lot
        /// </summary>
        public string SerialOrLot
        {
            get { return _serialOrLot; }
            set
            {
                _serialOrLot = value;
                OnPropertyChanged("SerialOrLot");
            }
        }

        public string Unit { get; set; }

        /// <summary>
        /// UserData is null until assigned. Nothing here creates the list.
        /// </summary>
        public List<SerialNumberEntity> UserData { get; set; }

    }
}
