/*
 * Maps an Entity Framework entity keyed by one Guid, holding a matrix type code, start and finish
 * dates, an inactive flag, and navigation to a tblTradeDiscMatrix and its
 * tblTradeDiscMatrixTypesDT rows.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public partial class tblTradeDiscMatrixType
    {
        public tblTradeDiscMatrixType()
        {
            // Starting the collection empty lets detail rows be added to a new entity without a
            // null check.
            this.tblTradeDiscMatrixTypesDTs = new HashSet<tblTradeDiscMatrixTypesDT>();
        }
    
            [Key]
        public System.Guid uidMatrixID { get; set; }
    
        [Required]
        [StringLength(20)]
        public string strMatrixType { get; set; }
    
        /// <summary>
        /// smalldatetime keeps only minute precision and a narrower range than DateTime, so an
        /// unset default(DateTime) cannot be stored.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteStartDate { get; set; }
    
        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteFinishDate { get; set; }
    
        public bool bitInactive { get; set; }
    
        public virtual tblTradeDiscMatrix tblTradeDiscMatrix { get; set; }

        public virtual ICollection<tblTradeDiscMatrixTypesDT> tblTradeDiscMatrixTypesDTs { get; set; }
    }
}
