/*
 * Maps one dimension cell of an invoice document line, addressed by document ID, document line,
 * dimension line and dimension column. Each cell stores a value, a heading and visibility and
 * editing flags.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    /// <summary>
    /// The four-part key makes each cell unique per document line, dimension line and column. No
    /// part is generated, so callers assign all four.
    /// </summary>
    public class tblInvoiceDocPDimension
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(100)]
        public string strInvPDocID { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intDocLineNo { get; set; }

        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intDimLineNo { get; set; }

        [Key]
        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intDimColNo { get; set; }

        [Column(TypeName = "money")]
        public decimal decValue { get; set; }

        [Required]
        [StringLength(200)]
        public string strDimColHeading { get; set; }

        public bool bitVisible { get; set; }

        public bool bitAllowEditing { get; set; }
    }
}
