/*
 * Holds one bin's quantities and flags for a part at a location, and can nest further rows of the
 * same type through two child lists. MaximumQty, IsAllowed, IsDefault and IssueQty pass their own
 * names to the inherited OnPropertyChanged on every set, so listeners see edits to them. The other
 * members are plain auto-properties that raise nothing. The full constructor assigns through these
 * properties, so building an instance already triggers those four notifications.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class InvExtBinEntity : BaseEntity
    {
        #region Constructor

        public InvExtBinEntity()
        {

        }

        /// <summary>
        /// Copies each argument into the property of the same name. LineNo and the members after
        /// PickingBin are not parameters and keep their defaults, and the two lists default to null
        /// when omitted.
        /// </summary>
        public InvExtBinEntity(int ParentId, string PartNumber, string LocName, long BinId, decimal Avail,
            decimal Alloc, decimal OnHand, decimal MaximumQty, bool IsAllowed, bool IsDefault, string BinCode,
            string Description, bool IsAllowEditing, byte ItemType, decimal IssueQty, bool IsInvSerialType, int RowId,string DocId, bool PickingBin,
            List<InvExtBinEntity> lstInvExtBinEntity = null, List<InvExtBinEntity> lstInvExtBinEntity1 = null)
        {
            this.ParentId = ParentId;
            this.PartNumber = PartNumber;
            this.LocName = LocName;
            this.BinId = BinId;
            this.Avail = Avail;
            this.Alloc = Alloc;
            this.OnHand = OnHand;
            this.MaximumQty = MaximumQty;
            this.IsAllowed = IsAllowed;
            this.IsDefault = IsDefault;
            this.BinCode = BinCode;
            this.Description = Description;
            this.IsAllowEditing = IsAllowEditing;
            this.ItemType = ItemType;
            this.IssueQty = IssueQty;
            this.IsInvSerialType = IsInvSerialType;
            this.RowId = RowId;
            this.DocId = DocId;
            this.PickingBin = PickingBin;
            // Stores the caller's list references as given, so later changes to those lists are
            // visible through this instance.
            InvExtBinEntityList = lstInvExtBinEntity;
            InvExtBinEntityList1 = lstInvExtBinEntity1;
        }
        #endregion Constructor
        #region Properties

        public int ParentId { get; set; }
        public string PartNumber { get; set; }
        public int LineNo { get; set; }
        public string LocName { get; set; }
        public long BinId { get; set; }
        public decimal Avail { get; set; }
        public decimal Alloc { get; set; }
        public decimal OnHand { get; set; }
        /// <summary>
        /// Public backing value for MaximumQty; assigning _maximumQty directly changes what
        /// MaximumQty returns without calling OnPropertyChanged.
        /// </summary>
        public decimal _maximumQty { get; set; }
        public decimal MaximumQty
        {
            get
            {
                return _maximumQty;
            }
            set
            {
                _maximumQty = value;
                // Called after the store, so a handler that reads MaximumQty already sees the new
                // value.
                OnPropertyChanged("MaximumQty");
            }
        }
        bool _isAllowed;
        public bool IsAllowed
        {
            get
            {
                return _isAllowed;
            }
            set
            {
                _isAllowed = value;
                OnPropertyChanged("IsAllowed");
            }
        }
        /// <summary>
        /// As with _maximumQty, writing _isDefault directly skips the IsDefault notification.
        /// </summary>
        public bool _isDefault { get; set; }
        public bool IsDefault
        {
            get
            {
                return _isDefault;
            }
            set
            {
                _isDefault = value;
                OnPropertyChanged("IsDefault");
            }
        }
        public string BinCode { get; set; }
        public string Description { get; set; }
        public bool IsAllowEditing { get; set; }
        public bool IsInactive { get; set; }
        public byte ItemType { get; set; }
        decimal _issueQty;
        public decimal IssueQty
        {
            get
            {
                return _issueQty;
            }
            set
            {
                _issueQty = value;
                OnPropertyChanged("IssueQty");
            }
        }
        public bool IsInvSerialType { get; set; }
        public int RowId { get; set; }
        public string DocId { get; set; }
        /// <summary>
        /// InvExtBinEntityList and InvExtBinEntityList1 are independent and may be null, so code
        /// walking nested rows must check both.
        /// </summary>
        public List<InvExtBinEntity> InvExtBinEntityList { get; set; }
        public List<InvExtBinEntity> InvExtBinEntityList1 { get; set; }
        public decimal BinQtyFromRequision { get; set; }
        public bool PickingBin { get; set; }
        public bool ProductionBin { get; set; }
        public bool StockingBin { get; set; }
        public bool ReceivingBin { get; set; }
        public decimal OldQty { get; set; }
        public int NoOfBinCode { get; set; }
        public string UserName { get; set; }
        public int MainRowId { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public string Category { get; set; }
        public string AcctSet { get; set; }
        #endregion Properties
    }
}
