/*
 * Header of an inventory transfer document. It holds a string key and a separate numeric id,
 * optional tracking and journal ids, dates, a user, from and to location codes, a comment, a money
 * total and an optional department, with its lines in tblInvTrfDocDTs.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblInvTrfDoc")]
    public partial class tblInvTrfDoc
    {
        public tblInvTrfDoc()
        {
            this.tblInvTrfDocDTs = new HashSet<tblInvTrfDocDT>();
        }

        [Key]
        [StringLength(50)]
        public string strTrfDocID { get; set; }

        /// <summary>
        /// Not marked as a key, so nothing in the annotations makes this numeric id unique.
        /// </summary>
        public long intTrfDocID { get; set; }

        /// <summary>
        /// Nullable, so a document can be saved with no tracking or journal id.
        /// </summary>
        public long? lngInvTrackID { get; set; }

        public long? lngJourID { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteSystemDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteJournalDate { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        [Required]
        [StringLength(10)]
        public string strFromLoc { get; set; }

        [Required]
        [StringLength(10)]
        public string strToLoc { get; set; }

        /// <summary>
        /// Required, so under default validation an empty comment is rejected as well as null.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string strComment { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotal { get; set; }

        public int? intDept { get; set; }

        public virtual tblDepartment tblDepartment { get; set; }
        public virtual tblInvLoc tblInvLoc { get; set; }
        public virtual ICollection<tblInvTrfDocDT> tblInvTrfDocDTs { get; set; }
    }
}
