/*
 * Holds a deposit document header: the account deposited to, dates, user, cash and cheque totals,
 * an optional department and currency details, with its account, cash and cheque lines as child
 * collections that refer back through strDepDocID.
 */
namespace Palladium.Model
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Collections.Generic;

    public class tblDeposit
    {
        public tblDeposit()
        {
            tblDepositsAs = new HashSet<tblDepositsA>();
            tblDepositsCAs = new HashSet<tblDepositsCA>();
            tblDepositsCKs = new HashSet<tblDepositsCK>();
        }

        [Key]
        [StringLength(50)]
        public string strDepDocID { get; set; }

        /// <summary>
        /// smalldatetime keeps minutes only and accepts dates from 1900 through 2079, so a DateTime
        /// left at its default cannot be saved here.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime dteSystemDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteJournalDate { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        public long lngJourID { get; set; }

        [StringLength(200)]
        public string strComment { get; set; }

        /// <summary>
        /// Held as text of up to 30 characters and required, so a null or empty account number
        /// fails validation.
        /// </summary>
        [Required]
        [StringLength(30)]
        public string intGLNumber { get; set; }

        /// <summary>
        /// Money columns keep four decimal places; the class ties no total to the others and no
        /// foreign amount to the exchange rate, leaving any such relation to the code that fills
        /// them.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decAmount { get; set; }

        [Column(TypeName = "money")]
        public decimal decCashTotal { get; set; }

        [Column(TypeName = "money")]
        public decimal decCheqTotal { get; set; }

        public int? intDept { get; set; }

        [StringLength(6)]
        public string strCurrency { get; set; }

        public bool bitIsForeign { get; set; }

        [Column(TypeName = "money")]
        public decimal decExchange { get; set; }

        [Column(TypeName = "money")]
        public decimal decAmountF { get; set; }

        public virtual tblAccount tblAccount { get; set; }

        public virtual tblDepartment tblDepartment { get; set; }

        public virtual ICollection<tblDepositsA> tblDepositsAs { get; set; }

        public virtual ICollection<tblDepositsCA> tblDepositsCAs { get; set; }

        public virtual ICollection<tblDepositsCK> tblDepositsCKs { get; set; }
    }
}
