/*
 * Holds one serial or lot line for a WIP component: the WIP document and line, serial number,
 * quantity and unit, expiry, bin details and available quantity. The class does not derive from
 * BaseEntity, so none of its properties raise change notifications.
 */
using System;

namespace Palladium.Entities
{
    public class ManWIPCompInvSerialEntity
    {

        public string WIPDocID { get; set; }
        public long WIPID { get; set; }
        public int LineNo { get; set; }
        public string SerialNumber { get; set; }
        public decimal Qty { get; set; }
        public string Unit { get; set; }
        public long ID { get; set; }
        public bool IsExpiryDate { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public int SerialLotType { get; set; }
        public long BinID { get; set; }
        public string InvSerialType { get; set; }
        public string Bin { get; set; }
        public object BinId { get; set; }

        public decimal AvailQty
        {
            get;
            set;
        }
    }
}
