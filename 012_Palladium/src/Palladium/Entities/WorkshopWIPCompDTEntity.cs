/*
 * Models one editable line with posted and to-post quantities and amounts, serial or lot data and
 * bin placement on a BaseEntity subclass. Only PostQty, SerialOrLot, UserData, the bin properties,
 * RowId, OldQty and OldLocation notify through OnPropertyChanged after storing; the rest are
 * auto-properties that change silently.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class WorkshopWIPCompDTEntity:BaseEntity
    {
        public string WIPDocID { get; set; }
        public int LineNo { get; set; }
        public string PartNumber { get; set; }
        public string Location { get; set; }
        /// <summary>
        /// PostedQty and PostQty, like PostedAmount and PostAmount, are separate values with no
        /// arithmetic between them here.
        /// </summary>
        public decimal PostedQty { get; set; }
        /// <summary>
        /// _postQty and _serialOrLot are public fields, so writing them directly bypasses the
        /// notification their properties raise.
        /// </summary>
        public decimal _postQty;
        public decimal PostQty { get { return _postQty; } set { _postQty = value; OnPropertyChanged("PostQty"); } }
        public decimal Amount { get; set; }
        public decimal PostedAmount { get; set; }
        public decimal PostAmount { get; set; }
        public long ID { get; set; }
        public int Type { get; set; }
        public decimal ReturnQty { get; set; }
        public string PartDesc { get; set; }
        public string Unit { get; set; }
        public decimal QuotedQty { get; set; }
        public bool IsSerailType { get; set; }
        public bool IsMethod { get; set; }
        public bool IsDimensionExist { get; set; }
        public string _serialOrLot;
        public string SerialOrLot { get { return _serialOrLot; } set { _serialOrLot = value; OnPropertyChanged("SerialOrLot"); } }
        /// <summary>
        /// Replacing UserData notifies, but adding to or removing from the same list does not,
        /// because List&lt;T&gt; raises no notification of its own.
        /// </summary>
        private List<Entities.SerialNumberEntity> _userData;
        public List<Entities.SerialNumberEntity> UserData { get { return _userData; } set { _userData = value; OnPropertyChanged("UserData"); } }
        public decimal JobQty { get; set; }
        public bool IsNewAddedRecord { get; set; }
        public string TypeDesc { get; set; }
        public long ProcessDocDTID { get; set; }

        public decimal StandardCost { get; set; }
        public decimal LastReceivedCost { get; set; }
        public decimal BuyoutCost { get; set; }
        public int ItemType { get; set; }

        /// <summary>
        /// These private fields back the bin, row and old-value properties below, each of which
        /// stores the value and then passes its own name to OnPropertyChanged.
        /// </summary>
        private int _rowId;
        private object _binId;
        private string _binLocation;
        private string _binCode;
        /// <summary>
        /// Nothing here copies PostQty or Location into OldQty or OldLocation, so they hold a prior
        /// state only if a caller saves it before editing.
        /// </summary>
        private decimal _oldQty;
        private string _oldLocation;

        public object BinId
        {
            get { return _binId; }
            set
            {
                _binId = value;
                OnPropertyChanged("BinId");
            }
        }
        public string BinLocation
        {
            get { return _binLocation; }
            set
            {
                _binLocation = value;
                OnPropertyChanged("BinLocation");
            }
        }
        public string BinCode
        {
            get { return _binCode; }
            set
            {
                _binCode = value;
                OnPropertyChanged("BinCode");
            }
        }
        public int RowId
        {
            get { return _rowId; }
            set { _rowId = value;
                OnPropertyChanged("RowId");
            }
        }
        public decimal OldQty
        {
            get { return _oldQty; }
            set
            {
                _oldQty = value;
                OnPropertyChanged("OldQty");
            }
        }
        public string OldLocation
        {
            get { return _oldLocation; }
            set
            {
                _oldLocation = value;
                OnPropertyChanged("OldLocation");
            }
        }

        public int CurrentQtyType { get; set; }        
        public bool IsDeletedRowFromIJB { get; set; }
    }
}
