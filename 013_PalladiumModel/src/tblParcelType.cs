/*
 * A lookup of parcel types keyed by a short code. It carries a description, a mass and three
 * dimensions stored as money, and an inactive flag. Two collections hold the invoice and order
 * parcel-dimension rows that use each type.
 */
namespace Palladium.Model
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblParcelType")]
    public partial class tblParcelType
    {
        /// <summary>
        /// Empty HashSets mean a new type reports zero uses rather than null.
        /// </summary>
        public tblParcelType()
        {
            tblInvoiceDocParcelsDimensions = new HashSet<tblInvoiceDocParcelsDimension>();
            tblOrderDocParcelsDimensions = new HashSet<tblOrderDocParcelsDimension>();
        }

        [Key]
        [StringLength(50)]
        public string strParcelType { get; set; }

        [Required]
        [StringLength(100)]
        public string strParcelTypeDescription { get; set; }
       
        /// <summary>
        /// money keeps four decimal places, so finer measurements lose precision.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decMass { get; set; }
       
        [Column(TypeName = "money")]
        public decimal decHeight { get; set; }

        [Column(TypeName = "money")]
        public decimal decLength { get; set; }

        [Column(TypeName = "money")]
        public decimal decWidth { get; set; }

        public bool bitInactive { get; set; }

        public virtual ICollection<tblInvoiceDocParcelsDimension> tblInvoiceDocParcelsDimensions { get; set; }

        public virtual ICollection<tblOrderDocParcelsDimension> tblOrderDocParcelsDimensions { get; set; }
    }
}
