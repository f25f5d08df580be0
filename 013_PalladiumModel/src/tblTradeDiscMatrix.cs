/*
 * Defines a trade discount matrix record, keyed by a type code of up to 20 characters, with a
 * required description and inactive and apply-discount flags, linked to customers, matrix types
 * and tracking records.
 */
namespace Palladium.Model
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    /// <summary>
    /// Fixes the table name as tblTradeDiscMatrix instead of leaving it to naming conventions.
    /// </summary>
    [Table("tblTradeDiscMatrix")]
    public class tblTradeDiscMatrix
    {
        /// <summary>
        /// Starts the three collections empty so a new matrix can take related records at once.
        /// </summary>
        public tblTradeDiscMatrix()
        {
            this.tblCustomers = new HashSet<tblCustomer>();
            this.tblTradeDiscMatrixTypes = new HashSet<tblTradeDiscMatrixType>();
            this.tblTradeDiscTrackings = new HashSet<tblTradeDiscTracking>();
        }

        [Key]
        [StringLength(20)]
        public string strMatrixType { get; set; }

        [Required]
        [StringLength(100)]
        public string strDesc { get; set; }

        public bool bitInactive { get; set; }

        public bool bitApplyDisc { get; set; }

        public virtual ICollection<tblCustomer> tblCustomers { get; set; }
        public virtual ICollection<tblTradeDiscMatrixType> tblTradeDiscMatrixTypes { get; set; }
        public virtual ICollection<tblTradeDiscTracking> tblTradeDiscTrackings { get; set; }
    }
}
