/*
 * Maps one row of tblJournalEntHist to an Entity Framework entity: a journal line identified by
 * year, journal and line number. Each row holds an account string, two parallel sets of money
 * amounts, a currency code, an exchange value, a foreign-account flag and allocation totals. The
 * two virtual navigation properties let the context load the related tblAccountsHist and
 * tblJournalHist records.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblJournalEntHist")]
    public class tblJournalEntHist
    {
        /// <summary>
        /// The three key columns form one composite key in Column Order, and none is
        /// database-generated. The caller supplies uidYearID, lngJourID and intLineNum, so a second
        /// row with the same three values conflicts.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public System.Guid uidYearID { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngJourID { get; set; }

        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNum { get; set; }

        [Required]
        [StringLength(30)]
        public string intGLNumber { get; set; }

        /// <summary>
        /// money columns keep four decimal places, so 12.34567 is stored as 12.3457.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decAmount { get; set; }

        [Column(TypeName = "money")]
        public decimal decDebits { get; set; }

        [Column(TypeName = "money")]
        public decimal decCredits { get; set; }

        [StringLength(200)]
        public string strComment { get; set; }

        public Nullable<int> intDept { get; set; }

        [Column(TypeName = "money")]
        public decimal decAmountF { get; set; }

        [Column(TypeName = "money")]
        public decimal decDebitsF { get; set; }

        [Column(TypeName = "money")]
        public decimal decCreditsF { get; set; }

        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }

        public decimal decExchange { get; set; }

        public bool bitForeignAcct { get; set; }

        [Column(TypeName = "money")]
        public decimal decAllocatedAmtToDate { get; set; }

        [Column(TypeName = "money")]
        public decimal decUnAllocatedAmt { get; set; }
        public virtual tblAccountsHist tblAccountsHist { get; set; }
        public virtual tblJournalHist tblJournalHist { get; set; }
    }
}
