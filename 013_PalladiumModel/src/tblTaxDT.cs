/*
 * Maps one line of a tblTax record: line number, tax code and name, status, rate, refundable flag
 * and type, and three money amounts stored both plain and in F-suffixed form, with the currency
 * that links to tblCurrency.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    [Table("tblTaxDT")]
    public partial class tblTaxDT
    {
        /// <summary>
        /// Holds the parent tblTax key behind the tblTax navigation; it is not part of this row's
        /// own key.
        /// </summary>
        public long lngTaxID { get; set; }

        public int intLine { get; set; }

        /// <summary>
        /// Same lengths as tblTaxCodeExt's key, but no navigation to that table is declared, so
        /// these are plain values on the line.
        /// </summary>
        [Required]
        [StringLength(2)]
        public string strTaxCode { get; set; }

        [Required]
        [StringLength(10)]
        public string strTaxName { get; set; }

        public int intStatus { get; set; }

        [Column(TypeName = "money")]
        public decimal decRate { get; set; }

        public bool bitRefundable { get; set; }

        public int intType { get; set; }

        [Column(TypeName = "money")]
        public decimal decAmtSubTax { get; set; }

        [Column(TypeName = "money")]
        public decimal decTaxAmt { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotOthTax { get; set; }

        /// <summary>
        /// A single long key with no DatabaseGenerated attribute is treated by Entity Framework
        /// convention as a database identity.
        /// </summary>
        [Key]
        public long lngID { get; set; }

        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }

        public bool bitIsForeign { get; set; }

        [Column(TypeName = "money")]
        public decimal decAmtSubTaxF { get; set; }

        [Column(TypeName = "money")]
        public decimal decTaxAmtF { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotOthTaxF { get; set; }

        public virtual tblCurrency tblCurrency { get; set; }

        public virtual tblTax tblTax { get; set; }
    }
}
