using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    /// <summary>
    /// Maps a term of the converted system to a term.
    /// </summary>
    [Table("tblUtilityTerm")]
    public class tblUtilityTerm
    {
        [Key]
        [StringLength(50)]
        public string strPPTerm { get; set; }

        [StringLength(50)]
        public string strTerm { get; set; }
    }
}
