/*
 * Maps a row of tblManJobByProd, one per job and part number, with links to the job, the inventory
 * item and the location. Its serial rows hang off it in a set that the constructor starts empty.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblManJobByProd")]
    public class tblManJobByProd
    {
        public tblManJobByProd()
        {
            tblManJobByProdSerials = new HashSet<tblManJobByProdSerial>();
        }
    
        /// <summary>
        /// Column Order puts strJBDocID first and strPartNumber second in the composite key. The
        /// mapping needs this order whenever more than one property carries [Key].
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strJBDocID { get; set; }
    
        [Key]
        [Column(Order = 1)]
        [StringLength(50)]
        public string strPartNumber { get; set; }
    
        [Required]
        [StringLength(10)]
        public string strLocation { get; set; }

        /// <summary>
        /// Both quantities use money columns, so they are held to four decimal places.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decQty { get; set; }

        [Column(TypeName = "money")]
        public decimal decManQty { get; set; }
    
        [Required]
        [StringLength(100)]
        public string strDesc { get; set; }
    
        /// <summary>
        /// This date is nullable, so it may stay empty. A value it does hold must still fall inside
        /// the smalldatetime range.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public Nullable<DateTime> dteRevDate { get; set; }

        public virtual tblInv tblInv { get; set; }
        public virtual tblInvLoc tblInvLoc { get; set; }
        public virtual tblManJob tblManJob { get; set; }
        public virtual ICollection<tblManJobByProdSerial> tblManJobByProdSerials { get; set; }
    }
}
