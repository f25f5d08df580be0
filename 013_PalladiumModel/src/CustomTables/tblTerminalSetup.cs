using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model.CustomTables
{
    /// <summary>
    /// A point of sale terminal and the connection to its offline database.
    /// </summary>
    [Table("tblTerminalSetup")]
    public class tblTerminalSetup
    {
        [Key]
        public int intTerminalId { get; set; }

        [StringLength(50)]
        public string strTerminalCode { get; set; }

        [StringLength(100)]
        public string strDescription { get; set; }

        [StringLength(500)]
        public string strServerName { get; set; }

        [StringLength(500)]
        public string strUserName { get; set; }

        [StringLength(500)]
        public string strPassword { get; set; }
    }
}
