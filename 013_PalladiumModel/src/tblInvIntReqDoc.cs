/*
 * Maps the header of an internal request document, keyed by strInvIntReqDocID. It holds a numeric
 * id, system and journal dates, user, location, comment, account text and a money total. The
 * nullable strInvIssReqDocID has the same 50-character length as the issue request key and can tie
 * the document to one issue request or to none. The nullable intDept does the same for a
 * department, and lines come through tblInvIntReqDocDTs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblInvIntReqDoc")]
    public class tblInvIntReqDoc
    {
        /// <summary>
        /// The lines collection starts empty, so lines can be added to a new header without a null
        /// check.
        /// </summary>
        public tblInvIntReqDoc()
        {
            tblInvIntReqDocDTs = new HashSet<tblInvIntReqDocDT>();
        }
        [Key]
        [StringLength(50)]
        public string strInvIntReqDocID { get; set; }
        public long intIntReqDocID { get; set; }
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
        public bool? bitCleared { get; set; }
        [StringLength(50)]
        public string strInvIssReqDocID { get; set; }
        public virtual tblDepartment tblDepartment { get; set; }
        public virtual tblInvIssReqDoc tblInvIssReqDoc { get; set; }
        public virtual tblInvLoc tblInvLoc { get; set; }
        public virtual ICollection<tblInvIntReqDocDT> tblInvIntReqDocDTs { get; set; }
    }
}
