/*
 * Holds one serial or lot entry of a repacking document line, linked by RepackDocID, LineNo and
 * IsOriginalItem, with its own long ID. IsExpiryDate is stored apart from the nullable ExpiryDate,
 * and nothing here ties one to the other.
 */
using System;

namespace Palladium.Entities
{
    public class InvRepackingDocDTSerialEntity : BaseEntity
    {
        public InvRepackingDocDTSerialEntity() { }

        public long ID { get; set; }
        public string RepackDocID { get; set; }
        public int LineNo { get; set; }
        public bool IsOriginalItem { get; set; }
        public string SerialNumber { get; set; }
        public decimal Qty { get; set; }
        public string Unit { get; set; }
        public bool IsExpiryDate { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public int SerialLotType { get; set; }
    }
}
