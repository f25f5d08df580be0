/*
 * Describes an inventory adjustment document as a header with lines, where each line names one bin
 * code and lists serial or lot entries. All members are auto-properties, so Lines and
 * SerialLotNumbers start null. Department is a string here, while Inv.Adjustment holds it as an
 * int.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities.SoapAPI.WH
{
    public class InventoryAdjustmentDocument
    {
        public string DocNumber { get; set; }
        public DateTime JournalDate { get; set; }
        public string UserName { get; set; }
        public string Location { get; set; }
        public string Comment { get; set; }
        public string AccountNumber { get; set; }
        public decimal Total { get; set; }
        public string Department { get; set; }

        public List<InventoryAdjustmentDocumentLine> Lines { get; set; }
    }

    public class InventoryAdjustmentDocumentLine
    {
        public int    LineNo     { get; set; }
        public string PartNumber { get; set; }
        public decimal Quantity  { get; set; }
        public decimal UnitCost  { get; set; }
        public decimal Amount    { get; set; }
        public string BinCode    { get; set; }

        public List<InventoryAdjustmentSerialLotNumber> SerialLotNumbers { get; set; }
    }

    public class InventoryAdjustmentSerialLotNumber
    {
        public string    Serial     { get; set; }
        public decimal   Quantity   { get; set; }
        /// <summary>
        /// Nullable, so null means no expiry date was given.
        /// </summary>
        public DateTime? ExpiryDate { get; set; }
    }
}
