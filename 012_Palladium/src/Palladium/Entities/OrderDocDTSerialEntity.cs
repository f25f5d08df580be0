/*
 * Serial or lot entry for an order line on BaseEntity, with quantity, unit, an optional expiry
 * date and a bin. BinCode and the nullable BinID are separate, and nothing looks one up from the
 * other. Type, SerialLotType, NewType and Type1 are likewise independent.
 */
using System;

namespace Palladium.Entities
{
    public class OrderDocDTSerialEntity : BaseEntity
    {
        public string OrdDocID { get; set; }
        public int LineNo { get; set; }
        public string SerialNumber { get; set; }
        public decimal Qty { get; set; }
        public string Unit { get; set; }
        public long ID { get; set; }

        public bool IsExpiryDate { get; set; }

        public DateTime ?ExpiryDate { get; set; }

        public int SerialLotType { get; set; }
        public int Type { get; set; }
        public bool IsDimensionExist { get; set; }
        public string Dimension { get; set; }
        public string NewType { get; set; }
        public string Type1 { get; set; }
        public string BinCode { get; set; }
        public long? BinID { get; set; }
    }
}
