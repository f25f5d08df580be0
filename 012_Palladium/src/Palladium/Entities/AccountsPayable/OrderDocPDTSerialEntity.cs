/*
 * Holds one serial or lot entry for an order document line, with part number, quantity, unit,
 * expiry, status, dimension, bin and put-away quantity.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class OrderDocPDTSerialEntity : BaseEntity
    {
        public int LineNo { get; set; }

        public string SerialNumber { get; set; }

        public decimal Qty { get; set; }

        public string Unit { get; set; }

        public long ID { get; set; }

        public bool IsExpiryDate { get; set; }

        public DateTime? ExpiryDate { get; set; }

        public int SerialLotType { get; set; }

        public string Status { get; set; }

        public string InvSerialType { get; set; }

        public bool IsDimensionExist { get; set; }

        public string Dimension { get; set; }

        public string OrderDocID { get; set; }

        /// <summary>
        /// A long here, while InvoiceOrderDocPDTSerialEntity keeps BinID as a string and mirrors a
        /// long through BinIDLong.
        /// </summary>
        public long BinID { get; set; }

        public decimal PutAwayQty { get; set; }

        public string BinCode { get; set; }

        public string PartNumber { get; set; }
        
    }
}
