/*
 * Maps one header row of tblManBOM per lngManBOMID, with a part number, location, quantity and
 * inactive flag, linked to tblInv and tblInvLoc. Its operations are reached through tblManBOMOps.
 * The component rows in the three tblManBOMComp tables each point back to one such operation.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblManBOM")]
    public partial class tblManBOM
    {
        /// <summary>
        /// Starts with an empty set, so operations can be added before the header is saved.
        /// </summary>
        public tblManBOM()
        {
            this.tblManBOMOps = new HashSet<tblManBOMOp>();
        }
    
        /// <summary>
        /// Assigned by the caller, not the database. The component tables repeat it as the first
        /// column of their keys.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngManBOMID { get; set; }

        [Required]
        [StringLength(50)]
        public string strPartNumber { get; set; }

        [Required]
        [StringLength(100)]
        public string strDesc { get; set; }

        [Required]
        [StringLength(10)]
        public string strLocation { get; set; }

        [Column(TypeName="smalldatetime")]
        public System.DateTime dteRevDate { get; set; }

        /// <summary>
        /// money keeps four decimal places, so 2.12345 is stored as 2.1235.
        /// </summary>
        [Column(TypeName="money")]
        public decimal decQty { get; set; }
        public bool bitInactive { get; set; }

        [Column(TypeName="smalldatetime")]
        public System.DateTime dteSystemDate { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }
    
        public virtual tblInv tblInv { get; set; }
        public virtual tblInvLoc tblInvLoc { get; set; }
        public virtual ICollection<tblManBOMOp> tblManBOMOps { get; set; }
    }
}
