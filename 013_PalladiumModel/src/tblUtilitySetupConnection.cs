using System;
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

        [StringLength(100)]
        public string strName { get; set; }

        [StringLength(50)]
        public string strType { get; set; }

        [StringLength(100)]
        public string strUser { get; set; }

        [StringLength(100)]
        public string strPassword { get; set; }

        [StringLength(100)]
        public string strCompany { get; set; }

        [StringLength(100)]
        public string strServerName { get; set; }

        public bool bitEvo { get; set; }

        public int intPort { get; set; }
    }
}
