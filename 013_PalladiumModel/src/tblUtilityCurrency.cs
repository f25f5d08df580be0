using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    /// <summary>
    /// Maps a currency of the converted system to a currency code.
    /// </summary>
    [Table("tblUtilityCurrency")]
    public class tblUtilityCurrency
    {
        [Key]
        [StringLength(50)]
        public string strPPCurrency { get; set; }

        [StringLength(50)]
        public string strCurrName { get; set; }

        [StringLength(3)]
        public string strCurrency { get; set; }
    }
}
