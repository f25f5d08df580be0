/*
 * Maps the pricing rule behind a price list: its type, a percentage, a rounding setting and three
 * selling-price flags, keyed by a Guid. A single reference back to tblPriceListsByDate, whose key
 * has the same name, pairs the two types, and without [Table] the mapper's conventions name the
 * table.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    public class tblPricelist
    {
        [Key]
        public System.Guid uidPriceBasedID { get; set; }
        [Required]
        [StringLength(20)]
        public string strPricelist { get; set; }
        public int intPriceListType { get; set; }
        /// <summary>
        /// Stored as money, so the percentage keeps at most four decimal places.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decPercentage { get; set; }
        public int intRoundPrices { get; set; }
        public bool bitUpdateSellingPrice { get; set; }
        public bool bitOnlySellingPriceIncrease { get; set; }
        public bool bitShowZeroSellingPrice { get; set; }
    
        public virtual tblPriceListsByDate tblPriceListsByDate { get; set; }
    }
}
