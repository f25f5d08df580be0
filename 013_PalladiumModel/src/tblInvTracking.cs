/*
 * Header of an inventory tracking record: a user name, system and journal dates, a module byte,
 * source and comment text and a journal id, with its detail lines in tblInvTrackingDTs.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblInvTracking")]
    public partial class tblInvTracking
    {
        public tblInvTracking()
        {
            this.tblInvTrackingDTs = new HashSet<tblInvTrackingDT>();
        }

        /// <summary>
        /// DatabaseGenerated None means the database will not assign this id, so the caller must
        /// set a unique value before insert or rows left at 0 collide.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngInvTrackID { get; set; }

        /// <summary>
        /// smalldatetime keeps minute precision within the years 1900 to 2079, so seconds are
        /// rounded and an unset DateTime.MinValue fails to save.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime dteSystemDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteJournalDate { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        public long lngJourID { get; set; }

        public byte intModule { get; set; }

        [StringLength(100)]
        public string strSource { get; set; }

        [StringLength(200)]
        public string strComment { get; set; }

        public virtual ICollection<tblInvTrackingDT> tblInvTrackingDTs { get; set; }
    }
}
