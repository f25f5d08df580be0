/*
 * Holds one serial or lot entry for a purchase order line, with its quantity, unit, expiry,
 * dimensions, status, put-away quantity and bin.
 */
using NorreLio.Obberen.Common.Tax;
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class PurchaseOrderDocDTSerialEntity : BaseEntity
    {
        public string PurchaseOrderDocID { get; set; }
        public int LineNumber { get; set; }
        public string SerialNumber { get; set; }
        public int SerialLotType { get; set; }
        public decimal Qty { get; set; }
        public string Unit { get; set; }
        public long ID { get; set; }
        public bool IsExpiry { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public string SerialPartString { get; set; }
        /// <summary>
        /// SerialType is a string here, while the invoice serial entity uses an int, so a value
        /// copied between them needs a conversion.
        /// </summary>
        public string SerialType { get; set; }
        public bool IsDimensionsExist { get; set; }
        public string Dimensions { get; set; }
        public string Status { get; set; }
        public string OrderDocID { get; set; }
        public decimal PutAwayQty { get; set; }
        public string BinID { get; set; }
        private long _binIDLong;
        /// <summary>
        /// As on the invoice serial entity, setting BinIDLong rewrites BinID as text, turning 7
        /// into "7", and notifies only BinIDLong.
        /// </summary>
        public long BinIDLong
        {
            get
            {
                return _binIDLong;
            }
            set
            {
                _binIDLong = value;
                BinID = _binIDLong.ToString();
                OnPropertyChanged("BinIDLong");
            }
        }
        public string BinCode { get; set; }
    }
}
