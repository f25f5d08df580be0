/*
 * Maps a currency dictionary row with the same display columns as tblCurrency, keyed by a
 * three-character code, but without schedule settings or navigation properties.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblCurrencyDict")]
    public class tblCurrencyDict
    {
        [Key, StringLength(3)]
        public string strCurrency { get; set; }

        /// <summary>
        /// Every string here is [Required], unlike the optional ones in tblCurrency.
        /// </summary>
        [Required, StringLength(50)]
        public string strCurrName { get; set; }

        [Required, StringLength(5)]
        public string strCurrSymbol { get; set; }
        public bool bitTrailingSymb { get; set; }

        [Required, StringLength(1)]
        public string strThousSymb { get; set; }

        [Required, StringLength(1)]
        public string strDecSymb { get; set; }
        public byte intDecimals { get; set; }

        [Required, StringLength(50)]
        public string strCentsName { get; set; }
    }
}
