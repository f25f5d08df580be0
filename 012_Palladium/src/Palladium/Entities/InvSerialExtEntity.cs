/*
 * Records a quantity of one serial number of a part at a location, with a status code, document
 * ID, dimension and density text, and GRN number.
 */
using System;

namespace Palladium.Entities
{
    public class InvSerialExtEntity : BaseEntity
    {
        public string PartNumber { get; set; }
        public string SerialNumber { get; set; }
        public string LocationName { get; set; }
        public decimal Quantity { get; set; }
        public int Status { get; set; }
        public string DocID { get; set; }
        public DateTime UpdatedDate { get; set; }
        public bool IsDimensionExist { get; set; }
        public string Dimension { get; set; }
        public bool IsExpiryDate { get; set; }
        /// <summary>
        /// BinId is nullable here, so a serial with no bin reads as null rather than zero.
        /// IsExpiryDate is only a flag, and the class holds no expiry date.
        /// </summary>
        public long? BinId { get; set; }
        public string GRNNo { get; set; }
        public string Density { get; set; }
    }
}
