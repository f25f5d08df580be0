using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    /// <summary>
    /// The connection to the system being converted.
    /// </summary>
    [Table("tblUtilitySetupConnection")]
    public class tblUtilitySetupConnection
    {
        [Key]
        public int intID { get; set; }

        public bool bitEvo { get; set; }
    }
}
