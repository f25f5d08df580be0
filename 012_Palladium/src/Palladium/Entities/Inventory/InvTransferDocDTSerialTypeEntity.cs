/*
 * Holds one serial or lot allocation for a transfer line, keyed by TransferDocID and LineNumber,
 * with its quantity, unit, optional expiry and dimension, and the part and bin location it applies
 * to.
 */
using System;


namespace Palladium.Entities.Inventory
{
    public class InvTransferDocDTSerialTypeEntity : BaseEntity
    {
        public string TransferDocID { get; set; }
        public int LineNumber { get; set; }
        public string SerialNumber { get; set; }
        public decimal Qty { get; set; }
        public string Unit { get; set; }
        public long ID { get; set; }
        public bool IsExpiry { get; set; }
        /// <summary>
        /// Nullable, so a serial without expiry can leave it null. IsExpiry is a separate flag that
        /// is not derived from it.
        /// </summary>
        public DateTime? ExpiryDate { get; set; }
        public int SerialLotType { get; set; }
        public bool IsDimensionExists { get; set; }
        public string Dimension { get; set; }
        public string PartNumber { get; set; }
        public string LocName { get; set; }
        public string BinLocName { get; set; }


    }
}
