/*
 * Maps an invoice dimension cell that holds a money value, a column heading and visible and
 * editable flags. The cell is identified by invoice ID, document line, dimension line and
 * dimension column. Unlike the other entities here, it has no Table attribute and no navigation
 * properties.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public partial class tblInvoiceDocDimension
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(100)]
        public string strInvDocID { get; set; }

        /// <summary>
        /// DatabaseGeneratedOption.None means the database does not generate this value, so the
        /// caller must set each numeric key part, and the full four-part key must be unique.
        /// </summary>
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
