/*
 * Records a quantity of one lot of a part at a named location and bin, with dimension, GRN number
 * and density kept as text.
 */
using System;

namespace Palladium.Entities
{
    public class InvLotExtEntity : BaseEntity
    {
        public string PartNumber { get; set; }
        public string LotNumber { get; set; }
        public string LocationName { get; set; }
        public decimal Quantity { get; set; }
        public bool IsExpiryDate { get; set; }
        /// <summary>
        /// ExpiryDate is nullable and IsExpiryDate is a separate flag, and this class does not keep
        /// the two consistent.
        /// </summary>
        public DateTime? ExpiryDate { get; set; }
        public DateTime UpdatedDate { get; set; }
        public long BinId { get; set; }
        public string Dimension { get; set; }
        public string GRNNo { get; set; }
        public string Density { get; set; }
    }
}
