/*
 * Maps a row of ledger settings for Entity Framework: a money amount, two account codes of up to 7
 * characters, and four period boundary dates. With no Table attribute, its table name comes from
 * the context's conventions.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    public class tblUtilityPervLedgerParameter
    {
        [Column(TypeName = "money")]
        public decimal? LastProfitLossAmt { get; set; }

        [StringLength(7)]
        public string SalesAcc { get; set; }

        [StringLength(7)]
        public string PurchAcc { get; set; }

        /// <summary>
        /// Only the start of period 01 and the end of period 12 are stored, for this year and last.
        /// The boundaries of the periods in between are not columns of this class.
        /// </summary>
        public DateTime? PerStartThis01 { get; set; }

        public DateTime? PerStartLast01 { get; set; }

        public DateTime? PerEndThis12 { get; set; }

        public DateTime? PerEndLast12 { get; set; }

        [Key]
        public int UtilityPervLedgerParametersID { get; set; }
    }
}
