/*
 * All eight columns, bitInactive included, form the composite key of tblSalesOrderEDIs, which the
 * Table attribute names in the plural.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblSalesOrderEDIs")]
    public class tblSalesOrderEDI
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(100)]
        public string strEDI { get; set; }
        [Key]
        [Column(Order = 1)]
        [StringLength(100)]
        public string strEDIDescription { get; set; }
        [Key]
        [Column(Order = 2)]
        [StringLength(100)]
        public string strGLN { get; set; }
        [Key]
        [Column(Order = 3)]
        [StringLength(100)]
        public string strEDISwitch { get; set; }
        [Key]
        [Column(Order = 4)]
        [StringLength(100)]
        public string strFTPAddress { get; set; }
        [Key]
        [Column(Order = 5)]
        [StringLength(100)]
        public string strFTPUser { get; set; }
        [Key]
        [Column(Order = 6)]
        [StringLength(100)]
        public string strFTPPassword { get; set; }
        /// <summary>
        /// Because bitInactive is a key part, deactivating a row changes its identity. Entity
        /// Framework does not let a tracked entity's key values change, so the row must be removed
        /// and a new one added.
        /// </summary>
        [Key]
        [Column(Order = 7)]
        public bool bitInactive { get; set; }
    }
}
