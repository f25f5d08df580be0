/*
 * Maps each account type code to an integer range of account numbers, from intGLNumberFrom to
 * intGLNumberTo.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblAccountsLegend")]
    public partial class tblAccountsLegend
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intAccType { get; set; }

        public int intGLNumberFrom { get; set; }

        public int intGLNumberTo { get; set; }
    }
}
