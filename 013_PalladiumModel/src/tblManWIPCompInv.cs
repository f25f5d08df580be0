/*
 * Entity Framework 6 entity for table tblManWIPCompInv, an inventory line of a WIP document.
 * Quantities come as BOM, posted and post values, and amounts as amount, posted and post values,
 * all in money columns. Each line owns a set of serial rows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblManWIPCompInv")]
    public class tblManWIPCompInv
    {
        public tblManWIPCompInv()
        {
            this.tblManWIPCompInvSerials = new HashSet<tblManWIPCompInvSerial>();
        }

        /// <summary>
        /// Together with lngID this forms a two-part key, and EF6 needs the Column Order on both
        /// parts to know the key order.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strWIPDocID { get; set; }

        /// <summary>
        /// intLineNo is not part of the key, so two lines may share a number.
        /// </summary>
        public int intLineNo { get; set; }

        [Required]
        [StringLength(50)]
        public string strPartNumber { get; set; }

        [Required]
        [StringLength(10)]
        public string strLocation { get; set; }

        /// <summary>
        /// Quantities use money too, so only four decimal places are kept.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decBOMQty { get; set; }

        [Column(TypeName = "money")]
        public decimal decPostedQty { get; set; }

        [Column(TypeName = "money")]
        public decimal decPostQty { get; set; }

        [Column(TypeName = "money")]
        public decimal decAmount { get; set; }

        [Column(TypeName = "money")]
        public decimal decPostedAmount { get; set; }

        [Column(TypeName = "money")]
        public decimal decPostAmount { get; set; }

        [Key]
        [Column(Order = 1)]
        public long lngID { get; set; }

        [StringLength(50)]
        public string strBOMNumber { get; set; }

        public int intType { get; set; }

        [Column(TypeName = "money")]
        public decimal decReturnQty { get; set; }

        public virtual tblManWIP tblManWIP { get; set; }
        public virtual ICollection<tblManWIPCompInvSerial> tblManWIPCompInvSerials { get; set; }
    }
}
