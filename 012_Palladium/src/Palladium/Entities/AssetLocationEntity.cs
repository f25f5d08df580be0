/*
 * Records an asset's location as of TransferDate: building, floor and room text, department
 * number, custodian contact details and an optional BuildingID. Dates and numbers are nullable, so
 * unset ones read null.
 */
using System;

namespace Palladium.Entities
{
    public class AssetLocationEntity
    {
        public Int64? ID { get; set; }
        public string AssetCode { get; set; }
        public DateTime? TransferDate { get; set; }
        public string Building { get; set; }
        public string Floors { get; set; }
        public string Room { get; set; }
        public Int32? Dept { get; set; }
        public string Custodian { get; set; }
        public string ContactNo { get; set; }
        public string Email { get; set; }
        public long? BuildingID { get; set; }
    }
}
