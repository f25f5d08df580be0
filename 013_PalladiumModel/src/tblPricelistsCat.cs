/*
 * Maps the markup for one category within a price list; all four columns form the key, in the
 * order set by the Column attributes, and the category reference resolves to tblInvCat.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblPricelistsCat")]
    public class tblPricelistsCat
    {
        [Key]
        [Column(Order = 0)]
        public System.Guid uidPriceBasedID { get; set; }
        [Key]
        [Column(Order = 1)]
        [StringLength(20)]
        public string strPricelist { get; set; }
        [Key]
        [Column(Order = 2)]
        [StringLength(20)]
        public string strCategory { get; set; }
        /// <summary>
        /// The markup is itself a key part, so the same price list and category can appear twice
        /// with different markups, and editing a markup changes the row's identity instead of
        /// updating it.
        /// </summary>
        [Key]
        [Column(Order = 3, TypeName = "money")]
        public decimal decMarkup { get; set; }
    
        public virtual tblInvCat tblInvCat { get; set; }
    }
}
