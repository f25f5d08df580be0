/*
 * Maps a named price list keyed by its code of up to 20 characters, with a required description,
 * inactive and price-inclusive flags, an optional two-character tax code, and collections of the
 * customers, item prices and company options tied to it.
 */
namespace Palladium.Model
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblPriceData")]
    public class tblPriceData
    {
        /// <summary>
        /// Starts every collection as an empty HashSet, so callers can add related rows at once
        /// without null checks; a mapper that loads the collections may replace these sets.
        /// </summary>
        public tblPriceData()
        {
            this.tblCustomers = new HashSet<tblCustomer>();
            this.tblInvPrices = new HashSet<tblInvPrice>();
            this.tblCoOpts = new HashSet<tblCoOpt>();
        }
    
        [Key]
        [StringLength(20)]
        public string strPricelist { get; set; }
        [Required]
        [StringLength(100)]
        public string strDesc { get; set; }
        public bool bitInactive { get; set; }
        public bool bitPriceIncl { get; set; }
        [StringLength(2)]
        public string strTaxCode { get; set; }
    
        public virtual ICollection<tblCustomer> tblCustomers { get; set; }
        public virtual ICollection<tblInvPrice> tblInvPrices { get; set; }
        public virtual ICollection<tblCoOpt> tblCoOpts { get; set; }
        public virtual tblTaxCode tblTaxCode { get; set; }
    }
}
