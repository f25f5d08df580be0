/*
 * Records one serial or lot entry assigned to a pick ticket line, matched by PkTkDocID and LineNo.
 * It holds quantity, unit, expiry, bin, dimension and a serial/lot type.
 */
using System;

namespace Palladium.Entities
{
    public class PickTicketsDTSerialEntity: BaseEntity
    {
        public PickTicketsDTSerialEntity() { }
        public string PkTkDocID { get; set; }
        public int LineNo { get; set; }
        public string SerialNumber { get; set; }
        public decimal Quantity { get; set; }
        public string Unit { get; set; }
        public long ID { get; set; }
        public bool IsExpiryDate { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public int SerialLotType { get; set; }
        public string Bin { get; set; }
        public object BinId { get; set; }
        private long _binIDLong;
        /// <summary>
        /// Setting BinIDLong also boxes the long into BinId and then notifies "BinIDLong" only.
        /// After BinIDLong = 42, BinId holds a boxed long 42. Assigning BinId directly leaves
        /// BinIDLong unchanged.
        /// </summary>
        public long BinIDLong { get { return _binIDLong; } set { _binIDLong = value; BinId = _binIDLong; OnPropertyChanged("BinIDLong"); } }
        public int RowId { get; set; }
        public string BinCode { get; set; }
        public string LogicalData { get; set; }
        public bool IsDimensionExists { get; set; }
        public string Dimension { get; set; }
        public decimal SerialLotQty { get; set; }
        public bool IsMethod { get; set; }
        public string PartNumber { get; set; }
    }
}
