/*
 * Pairs a tax code with a tax definition through a composite key of strTaxCode (2 characters, as
 * in tblTaxCode) and strTaxName (10, as in tblTaxDef), and stores the status, money rate and
 * included and refundable flags for that pair.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    [Table("tblTaxCodeExt")]
    public partial class tblTaxCodeExt
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(2)]
        public string strTaxCode { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(10)]
        public string strTaxName { get; set; }

        public int intStatus { get; set; }

        /// <summary>
        /// Money type, so a rate of 15 is stored as 15.0000.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decRate { get; set; }

        public bool bitIncluded { get; set; }

        public bool bitRefundable { get; set; }

        public virtual tblTaxCode tblTaxCode { get; set; }

        public virtual tblTaxDef tblTaxDef { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteRowUpdated { get; set; }
    }
}
