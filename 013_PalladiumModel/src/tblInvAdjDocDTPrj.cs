/*
 * Maps a link from an adjustment document line, named by the strAdjDocID and intLineNo pair, to a
 * project number. The surrogate lngID key lets one line hold several project rows.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblInvAdjDocDTPrj")]
    public class tblInvAdjDocDTPrj
    {
        [Required]
        [StringLength(50)]
        public string strAdjDocID { get; set; }
        public int intLineNo { get; set; }
        [Required]
        [StringLength(50)]
        public string strProjNumber { get; set; }
        [Key]
        public long lngID { get; set; }
        public virtual tblInvAdjDocDT tblInvAdjDocDT { get; set; }
        public virtual tblProject tblProject { get; set; }
    }
}
