/*
 * Maps tblCenterEntLY rows under the same three-part key as tblCenterEnt, linked to a
 * tblJournalEntLY line and to both tblCenter and tblCentersLY.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    /// <summary>
    /// The share of one tblJournalEntLY line allocated to a cost centre.
    /// </summary>
    [Table("tblCenterEntLY")]
    public class tblCenterEntLY
    {
        [Key]
        [Column(Order = 0)]
        public Guid uidCenterID { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngJourID { get; set; }

        /// <summary>
        /// Not generated by the database, so the line number must match an existing journal line
        /// when inserting.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNum { get; set; }

        public virtual tblCenter tblCenter { get; set; }
        public virtual tblCentersLY tblCentersLY { get; set; }
        public virtual tblJournalEntLY tblJournalEntLY { get; set; }
    }
}
