/*
 * Entity Framework entity for a container detail row that links a tblContainer to a tblShipment.
 * All nine columns form the composite key, in the order set by Column Order.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;

    [Table("tblContainersDT")]
    public class tblContainersDT
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strCntDocID { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(50)]
        public string strShpDocID { get; set; }

        /// <summary>
        /// The money figures are key columns, so Entity Framework will not let them change on a
        /// tracked row. To alter one, remove the row and add it again.
        /// </summary>
        [Key]
        [Column(Order = 2, TypeName = "money")]
        public decimal decTotalValue { get; set; }

        [Key]
        [Column(Order = 3, TypeName = "money")]
        public decimal decVolW { get; set; }

        [Key]
        [Column(Order = 4, TypeName = "money")]
        public decimal decVolH { get; set; }

        [Key]
        [Column(Order = 5, TypeName = "money")]
        public decimal decVolD { get; set; }

        [Key]
        [Column(Order = 6, TypeName = "money")]
        public decimal decCuVol { get; set; }

        [Key]
        [Column(Order = 7, TypeName = "money")]
        public decimal decWeight { get; set; }

        /// <summary>
        /// DatabaseGeneratedOption.None means the database does not supply intSeqNo, so the caller
        /// must set it before saving.
        /// </summary>
        [Key]
        [Column(Order = 8)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intSeqNo { get; set; }

        public virtual tblContainer tblContainer { get; set; }

        public virtual tblShipment tblShipment { get; set; }
    }
}
