/*
 * Records one serial-number or lot entry for a part: user and update time, the document and its
 * line, quantity, location, bin, expiry and dimension details, and attached InvEntity and
 * InvLocEntity objects. All members are plain auto-properties; ExpiryDate and DimensionDate are
 * nullable, so absent dates read as null.
 */
using System;

namespace Palladium.Entities
{
    public class SerialNumberTrackingEntity : BaseEntity
    {
        public long ID { get; set; }

        public string PartNumber { get; set; }

        public string SerialNumber { get; set; }

        public string UserName { get; set; }

        public DateTime UpdatedDate { get; set; }

        public byte Type { get; set; }

        public string DocID { get; set; }

        public int LineNo { get; set; }

        public decimal Qty { get; set; }

        public string Location { get; set; }

        public byte Status { get; set; }

        public Boolean Isexpired { get; set; }
        
        public DateTime? ExpiryDate { get; set; }

        public Boolean IsDimensionExist { get; set; }

        public DateTime? DimensionDate { get; set; }

        public InvEntity InvEntity { get; set; }

        public InvLocEntity InvLocEntity { get; set; }

        public decimal SerialLotQty { get; set; }

        /// <summary>
        /// BinID and BinId are two separate properties; writing one leaves the other unchanged.
        /// </summary>
        public long BinID { get; set; }

        public string BinCode { get; set; }

        public long BinId { get; set; }

        public string Dimension { get; set; }
    }
}
