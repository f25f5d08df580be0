/*
 * Voucher record tied to an invoice document line: PIN, expiry date, order number, three serial
 * values and a printed flag, all plain auto-properties.
 */
using System;

namespace Palladium.Entities
{
    public class InvoiceDocDTVouchersEntity : BaseEntity
    {
        public long ID { get; set; }
        public string InvDocID { get; set; }
        public int LineNo { get; set; }
        public string PinNumber { get; set; }
        public DateTime ExpiryDate { get; set; }
        public string OrderNumber { get; set; }
        public string Serial1 { get; set; }
        public string Serial2 { get; set; }
        public string Serial3 { get; set; }
        public bool IsPrinted { get; set; }
    }
}
