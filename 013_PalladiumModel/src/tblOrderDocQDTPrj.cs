/*
 * Links one order-document line to a project. strOrdDocID plus intLineNo match the two-part key of
 * tblOrderDocQDT; since they are not the key here, one line can have many project rows.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblOrderDocQDTPrj")]
    public partial class tblOrderDocQDTPrj
    {
        [Required]
        [StringLength(50)]
        public string strOrdDocID { get; set; }

        public int intLineNo { get; set; }

        [Required]
        [StringLength(50)]
        public string strProjNumber { get; set; }

        /// <summary>
        /// A single long key with no DatabaseGenerated attribute, so Entity Framework's convention
        /// treats it as a database identity.
        /// </summary>
        [Key]
        public long lngID { get; set; }

        public virtual tblOrderDocQDT tblOrderDocQDT { get; set; }

        public virtual tblProject tblProject { get; set; }
    }
}
