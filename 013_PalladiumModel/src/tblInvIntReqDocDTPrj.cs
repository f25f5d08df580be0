/*
 * Maps a project assigned to an internal request line. strInvIntReqDocID and intLineNo match that
 * line's composite key, and the surrogate lngID key lets one line carry several projects.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblInvIntReqDocDTPrj")]
    public class tblInvIntReqDocDTPrj
    {
        [Required]
        [StringLength(50)]
        public string strInvIntReqDocID { get; set; }
        public int intLineNo { get; set; }
        [Required]
        [StringLength(50)]
        public string strProjNumber { get; set; }
        [Key]
        public long lngID { get; set; }
        public virtual tblInvIntReqDocDT tblInvIntReqDocDT { get; set; }
        public virtual tblProject tblProject { get; set; }
    }
}
