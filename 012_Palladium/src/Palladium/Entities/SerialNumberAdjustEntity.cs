/*
 * Carries a serial number's current values beside a set of Old-prefixed values for serial number,
 * location, quantity, expiry, last document and status, lot type and line number, so one object
 * holds both states. It has no base class and no change reporting, and nothing here copies current
 * values into the Old ones.
 */
using System;

namespace Palladium.Entities
{
    public class SerialNumberAdjustEntity
    {
        public string PartNumber { get; set; }

        public string SerialNumber { get; set; }

        public int LineNumber { get; set; }

        public string Location { get; set; }

        public decimal Quantity { get; set; }

        public string Unit { get; set; }

        public bool IsExpiryDateExists { get; set; }

        public Nullable<DateTime> ExpiryDate { get; set; }

        public string LastDoc { get; set; }

        public int LastStatus { get; set; }

        public int SerialLotType { get; set; }

        public bool IsDimensionExists { get; set; }

        public string Dimension { get; set; }

        public string OldSerialNumberGRV { get; set; }

        public string OldLocation { get; set; }

        public decimal OldQuantity { get; set; }

        public Nullable<DateTime> OldExpiryDate { get; set; }

        public string OldLastDoc { get; set; }

        public int OldLastStatus { get; set; }

        public int OldSerialLotType { get; set; }

        public int OldLineNumber { get; set; }

        public string InvSerialType { get; set; }

        public string AvailableSerialLot { get; set; }

        public string OldSerialNumber { get; set; }

        /// <summary>
        /// Typed as object, so it may hold any boxed value or null. Readers must check and cast it,
        /// unlike the string Bin.
        /// </summary>
        public object BinID { get; set; }

        public string Bin { get; set; }
    }
}
