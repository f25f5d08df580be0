/*
 * Maps shipping details for one invoice document: waybill, service type, parcel count, overall
 * mass and size, receiver address lines, and a child collection of per-parcel dimension rows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    public class tblInvoiceDocParcel
    {
        /// <summary>
        /// The dimensions collection starts empty, so parcel rows can be added before saving.
        /// </summary>
        public tblInvoiceDocParcel()
        {
            tblInvoiceDocParcelsDimensions = new HashSet<tblInvoiceDocParcelsDimension>();
        }

        /// <summary>
        /// strInvDocID alone is the key, so there is at most one parcel row per invoice document
        /// ID. It is not generated and must be supplied.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strInvDocID { get; set; }

        [Required]
        [StringLength(50)]
        public string strWaybillNo { get; set; }

        [Required]
        [StringLength(50)]
        public string strServiceType { get; set; }

        /// <summary>
        /// The parcel count is a money column, so fractional counts can be stored.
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
        /// Receiver address lines are optional, and their allowed length shrinks from 100
        /// characters to 20 for the fifth.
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

        public virtual tblInvoiceDoc tblInvoiceDoc { get; set; }

        public virtual ICollection<tblInvoiceDocParcelsDimension> tblInvoiceDocParcelsDimensions { get; set; }
    }
}
