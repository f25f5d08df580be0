/*
 * Maps rows of the tblTradeDiscTracking table, each holding a matrix type, a user name, an update
 * date, a type number and two pairs of from and to money values, linked to a tblTradeDiscMatrix
 * through uidMatrixID.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    [Table("tblTradeDiscTracking")]
    public partial class tblTradeDiscTracking
    {
            /// <summary>
            /// A single long key with no DatabaseGenerated attribute is treated by Entity Framework
            /// convention as an identity the database assigns.
            /// </summary>
            [Key]
        public long lngTrackID { get; set; }
    
        [Required]
        [StringLength(20)]
        public string strMatrixType { get; set; }
    
        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteUpdatedDate { get; set; }
    
        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }
    
        public int intType { get; set; }
    
        [Column(TypeName = "money")]
        public decimal decDiscValueFrom { get; set; }
    
        [Column(TypeName = "money")]
        public decimal decDiscValueTo { get; set; }
    
        [Column(TypeName = "money")]
        public decimal decValueFrom { get; set; }
    
        [Column(TypeName = "money")]
        public decimal decValueTo { get; set; }
    
        public System.Guid uidMatrixID { get; set; }
    
        public virtual tblTradeDiscMatrix tblTradeDiscMatrix { get; set; }
    }
}
