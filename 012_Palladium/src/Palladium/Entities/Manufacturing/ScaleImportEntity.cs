/*
 * Import row for one scaled quantity of a part, with a serial or lot number, expiry date, unit and
 * serial settings, all set to defaults on construction.
 */
using System;

namespace Palladium.Entities.Manufacturing
{
    public class ScaleImportEntity: BaseEntity
    {
        public ScaleImportEntity()
        {
            // Strings start empty rather than null, so callers can read them without null checks
            // until a null is assigned.
            PartNumber = string.Empty;
            SerialLotNum = string.Empty;
            // ExpiryDate starts at the local time of construction; read it together with
            // IsExpiryDate, which starts false.
            ExpiryDate = DateTime.Now;
            ScaleQty = 0;
            Unit = string.Empty;
            InvSerialType = false;
            SerialLotType = 0;
            IsExpiryDate = false;
        }

        public string PartNumber { get; set; }
        public string SerialLotNum { get; set; }
        public DateTime ExpiryDate { get; set; }
        public decimal ScaleQty { get; set; }
        public string Unit { get; set; }
        public bool InvSerialType { get; set; }
        public int SerialLotType { get; set; }
        public bool IsExpiryDate { get; set; }
    }
}
