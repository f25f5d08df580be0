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
    }
}
