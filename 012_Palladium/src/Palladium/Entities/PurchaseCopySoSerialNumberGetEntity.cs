/*
 * Carries one serial or lot record tied to an invoice document line, with quantity, unit and
 * expiry; ExpiryDate is nullable, and IsExpiryDate is a separate flag.
 */
using System;

namespace Palladium.Entities
{
    public class PurchaseCopySoSerialNumberGetEntity : BaseEntity
    {
        public string InvDocID { get; set; }
        public int LineNumber { get; set; }
        public string SerialNumber { get; set; }
        public decimal Qty { get; set; }
        public string Unit { get; set; }
        public long InvoiceDocDTSerialId { get; set; }
        public bool IsExpiryDate { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public int SerialLotType { get; set; }
        public byte DocDtType { get; set; }
    }
}
