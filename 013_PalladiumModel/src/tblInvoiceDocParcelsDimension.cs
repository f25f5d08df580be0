/*
 * Maps one parcel's type, mass and size within an invoice document's shipment, keyed by document
 * ID and a line number that the caller assigns.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    public class tblInvoiceDocParcelsDimension
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strInvDocID { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNo { get; set; }

        /// <summary>
        /// strParcelType is Required and sits beside the tblParcelType reference.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string strParcelType { get; set; }

        [Column(TypeName = "money")]
        public decimal decMass { get; set; }

        [Column(TypeName = "money")]
        public decimal decHeight { get; set; }

        [Column(TypeName = "money")]
        public decimal decLength { get; set; }

        [Column(TypeName = "money")]
        public decimal decWidth { get; set; }

        public virtual tblInvoiceDocParcel tblInvoiceDocParcel { get; set; }

        public virtual tblParcelType tblParcelType { get; set; }
    }
}
