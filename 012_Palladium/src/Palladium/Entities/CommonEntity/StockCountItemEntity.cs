/*
 * Holds one line of a stock count: the part with its location, bin, lot and expiry, the current
 * on-hand, availability and cost, variance and value figures, and serial data in UserData.
 * IsNewColumn and Variance call the inherited OnPropertyChanged on each set. Every other member is
 * a plain auto-property the caller fills, so none is derived from another.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities.CommonEntity
{
    public class StockCountItemEntity : BaseEntity
    {
        public string PartNumber { get; set; }
        public string Description { get; set; }
        public decimal Qty { get; set; }
        public string LocationName { get; set; }
        public string BinName { get; set; }
        public string LotNumber { get; set; }
        /// <summary>
        /// Expiry as text; dteExpiryDate holds a DateTime separately and nothing here converts one
        /// into the other.
        /// </summary>
        public string ExpiryDate { get; set; }
        public string Category { get; set; }
        private bool _isNewColumn = false;
        public bool IsNewColumn
        {
            get { return _isNewColumn; }
            set
            {
                _isNewColumn = value;
                OnPropertyChanged("IsNewColumn");
            }
        }
        /// <summary>
        /// Backing field for Variance, public and starting at 0; writing it directly skips the
        /// OnPropertyChanged call that the property setter makes.
        /// </summary>
        public decimal _Variance = 0;
        public decimal CurrOnHand { get; set; }
        public string Unit { get; set; }
        public decimal Avail { get; set; }
        public string SerialLot { get; set; }
        public bool InvSerialNo { get; set; }
        public decimal UnitCost { get; set; }
        public bool InvSerialType { get; set; }
        public int SerialLotType { get; set; }
        public bool DimentionFlag { get; set; }
        public bool IsDimensionExist { get; set; }
        public string BinLocation { get; set; }
        public long BinId { get; set; }
        public string BinCode { get; set; }
        public decimal Variance
        {
            get { return _Variance; }
            set
            {
                _Variance = value;
                OnPropertyChanged("Variance");
            }
        }
        /// <summary>
        /// Variance1 and VarianceValue are plain decimals beside Variance and trigger no change
        /// call.
        /// </summary>
        public decimal Variance1 { get; set; }
        public decimal VarianceValue { get; set; }

        public decimal OnHand { get; set; }
        /// <summary>
        /// JournalID is nullable while InvTrackID is not, so a missing journal reads null but a
        /// missing track id reads 0.
        /// </summary>
        public long? JournalID { get; set; }
        public DateTime JournalDate { get; set; }
        public long InvTrackID { get; set; }
        public DateTime dteExpiryDate { get; set; }

        /// <summary>
        /// Not initialised, so it stays null until assigned.
        /// </summary>
        public List<SerialNumberEntity> UserData { get; set; }

        public string Dimension { get; set; }
        public decimal Actual { get; set; }
        public decimal Amount { get; set; }
        public decimal Value { get; set; }
        public decimal NewValue { get; set; }
        public decimal ActualCost { get; set; }
        public bool IsMethod { get; set; }
        public bool IsExpiryDateExits { get; set; }
        public int Type { get; set; }
        public int LineNo { get; set; }
    }
}
