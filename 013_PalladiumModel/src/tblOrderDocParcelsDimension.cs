/*
 * Maps one measured parcel within an order document's shipping record, keyed by document id and
 * line number, with a parcel type, mass and three dimensions.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public partial class tblOrderDocParcelsDimension
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strOrdDocID { get; set; }

        /// <summary>
        /// The caller assigns line numbers, and each must be unique within its strOrdDocID.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNo { get; set; }

        /// <summary>
        /// Required, and it is the value tied to the tblParcelType navigation.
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

        public virtual tblOrderDocParcel tblOrderDocParcel { get; set; }

        public virtual tblParcelType tblParcelType { get; set; }
    }
}
