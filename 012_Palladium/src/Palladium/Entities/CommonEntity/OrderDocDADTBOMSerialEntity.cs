/*
 * Holds a serial or lot allocation for one line of an order document, with quantity, unit, expiry,
 * dimension and bin details.
 */
using System;

namespace Palladium.Entities.CommonEntity
{
    public class OrderDocDADTBOMSerialEntity : BaseEntity
    {
        /// <summary>
        /// Backing value for BinIDLong, written only through that property's setter.
        /// </summary>
        private long _binIDLong;
        public string OrdDocDAID { get; set; }
        public int LineNo { get; set; }
        public int MainLineNo { get; set; }
        public string SerialNumber { get; set; }
        public decimal Qty { get; set; }
        public string Unit { get; set; }
        public long ID { get; set; }
        public bool IsExpiryDate { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public int SerialLotType { get; set; }
        public string Status { get; set; }
        public bool IsDimensionExist { get; set; }
        public string Dimension { get; set; }
        public string OrderDocID { get; set; }        
        public string BinID { get; set; }
        /// <summary>
        /// Setting BinIDLong also rewrites BinID as its decimal string (42 gives "42") and raises
        /// change notification. Setting BinID directly does not update BinIDLong, so the two can
        /// differ.
        /// </summary>
        public long BinIDLong { get { return _binIDLong;} set { _binIDLong = value; BinID = _binIDLong.ToString(); OnPropertyChanged("BinIDLong"); } }
        public string BinCode { get; set; }
        public string InvSerialType { get; set; }
    }
}
