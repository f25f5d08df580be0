/*
 * Maps the header of an issue request document, keyed by strInvIssReqDocID. It holds a numeric id,
 * optional tracking and journal ids, dates, user, location, comment, account text, a money total
 * and an optional department. Its own lines come through tblInvIssReqDocDTs. Internal request
 * documents that name it in their strInvIssReqDocID appear in tblInvIntReqDocs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblInvIssReqDoc")]
    public class tblInvIssReqDoc
    {
        /// <summary>
        /// Both collections start empty, so a new header can take lines and linked internal
        /// requests at once, and each HashSet keeps instances by reference.
        /// </summary>
        public tblInvIssReqDoc()
        {
            tblInvIntReqDocs = new HashSet<tblInvIntReqDoc>();
            tblInvIssReqDocDTs = new HashSet<tblInvIssReqDocDT>();
        }
        [Key]
        [StringLength(50)]
        public string strInvIssReqDocID { get; set; }
        public long intInvIssReqDocID { get; set; }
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
        public string strLocName { get; set; }
        [Required]
        [StringLength(50)]
        public string strComment { get; set; }
        [Required]
        [StringLength(30)]
        public string intAccount { get; set; }
        [Column(TypeName = "money")]
        public decimal decTotal { get; set; }
        public int? intDept { get; set; }
        public virtual tblDepartment tblDepartment { get; set; }
        public virtual ICollection<tblInvIntReqDoc> tblInvIntReqDocs { get; set; }
        public virtual tblInvLoc tblInvLoc { get; set; }
        public virtual ICollection<tblInvIssReqDocDT> tblInvIssReqDocDTs { get; set; }
    }
}
