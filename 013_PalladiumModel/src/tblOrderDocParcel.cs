/*
 * Maps shipping details for an order document: waybill, service type, parcel count, overall mass
 * and size, and optional receiver address lines. Since strOrdDocID alone is the key, a document
 * has at most one such row, while per-parcel measurements sit in tblOrderDocParcelsDimension rows
 * keyed by the same id. With no Table attribute, the table name comes from EF's naming
 * conventions.
 */
namespace Palladium.Model
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public partial class tblOrderDocParcel
    {
        public tblOrderDocParcel()
        {
            tblOrderDocParcelsDimensions = new HashSet<tblOrderDocParcelsDimension>();
        }

        [Key]
        [StringLength(50)]
        public string strOrdDocID { get; set; }

        [Required]
        [StringLength(50)]
        public string strWaybillNo { get; set; }

        [Required]
        [StringLength(50)]
        public string strServiceType { get; set; }

        /// <summary>
        /// The parcel count is a money-typed decimal, so nothing here restricts it to whole
        /// numbers.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decNoOfParcel { get; set; }

        [Column(TypeName = "money")]
        public decimal decMass { get; set; }

        [Column(TypeName = "money")]
        public decimal decHeight { get; set; }

        [Column(TypeName = "money")]
        public decimal decLength { get; set; }

        [Column(TypeName = "money")]
        public decimal decWidth { get; set; }

        /// <summary>
        /// All receiver address lines are optional, and their length limits differ: 100, 100, 50,
        /// 50, then 20.
        /// </summary>
        [StringLength(100)]
        public string strReceiverAddr1 { get; set; }

        [StringLength(100)]
        public string strReceiverAddr2 { get; set; }

        [StringLength(50)]
        public string strReceiverAddr3 { get; set; }

        [StringLength(50)]
        public string strReceiverAddr4 { get; set; }

        [StringLength(20)]
        public string strReceiverAddr5 { get; set; }

        public virtual tblOrderDoc tblOrderDoc { get; set; }

        public virtual ICollection<tblOrderDocParcelsDimension> tblOrderDocParcelsDimensions { get; set; }
    }
}
