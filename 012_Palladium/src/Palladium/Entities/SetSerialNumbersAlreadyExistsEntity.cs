/*
 * Identifies a serial number by document, line, location and part, with a short Type and five
 * independent flags about its source. Nothing keeps the flags exclusive, so several may be true
 * together.
 */
using System;

namespace Palladium.Entities
{
    public class SetSerialNumbersAlreadyExistsEntity : BaseEntity
    {
        public bool IsPosted { get; set; }

        public bool IsInvTransferOut { get; set; }

        public string DocNumber { get; set; }

        public int LineNumber { get; set; }

        public string Location { get; set; }

        public string PartNumber { get; set; }

        public string SerialNumber { get; set; }

        public short Type { get; set; }

        public bool IsInventoryAdjIn { get; set; }

        public bool IsGRV { get; set; }

        public bool IsInventoryStockIn { get; set; }
    }
}
