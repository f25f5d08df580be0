/*
 * Maps rows of the tblTradeDiscMatrixTypesDT table, each holding a money range, a discount
 * percentage and an optional part number, linked to a tblTradeDiscMatrixType and a tblInv.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    [Table("tblTradeDiscMatrixTypesDT")]
    public partial class tblTradeDiscMatrixTypesDT
    {
        /// <summary>
        /// The key spans uidMatrixID, intType and intLineNo in that order, and Entity Framework
        /// needs Column Order on each part to build it.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public System.Guid uidMatrixID { get; set; }

        [Key]
        [Column(Order=1)]
        public byte intType { get; set; }

        /// <summary>
        /// With DatabaseGeneratedOption.None the caller must supply intLineNo, distinct within each
        /// matrix and type.
        /// </summary>
        [Key]
        [Column(Order=2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNo { get; set; }
    
        [Column(TypeName = "money")]
        public decimal decValueFrom { get; set; }
    
        [Column(TypeName = "money")]
        public decimal decValueTo { get; set; }
    
        [Column(TypeName = "money")]
        public decimal decDiscPerc { get; set; }

        [StringLength(50)]
        public string strPartNumber { get; set; }

        public virtual tblInv tblInv { get; set; }

        public virtual tblTradeDiscMatrixType tblTradeDiscMatrixType { get; set; }
    }
}
