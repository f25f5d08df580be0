/*
 * Serial or lot entry tied to one assembly document line, with quantity, unit, bin and optional
 * expiry.
 */
namespace Palladium.Entities.Inventory
{
    using System;

    public class InvAssemblyDocDTSerialEntity : BaseEntity
    {
        public string AsmDocID { get; set; }

        public int LineNo { get; set; }

        public bool Components { get; set; }

        public string SerialNumber { get; set; }

        public decimal Qty { get; set; }

        public string Unit { get; set; }

        public long ID { get; set; }

        public bool IsExpiryDate { get; set; }

        /// <summary>
        /// Nullable; IsExpiryDate is a separate flag, and nothing here keeps the two consistent.
        /// </summary>
        public DateTime? ExpiryDate { get; set; }

        public int SerialLotType { get; set; }

        public long BinID { get; set; }

        public string BinCode { get; set; }

        public string InvSerialType { get; set; }
    }
}
