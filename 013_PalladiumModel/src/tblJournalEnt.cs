/*
 * One line of a journal, keyed by journal id and line number. It holds an account number string,
 * amount, debit and credit, the same three in an F-suffixed set, a currency code and exchange
 * rate, allocation amounts and an optional department.
 */
namespace Palladium.Model
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblJournalEnt")]
    public partial class tblJournalEnt
    {
        public tblJournalEnt()
        {
            this.tblCenterEnts = new HashSet<tblCenterEnt>();
        }

        /// <summary>
        /// Both key parts are supplied by the caller; Order 0 and 1 make the key (lngJourID,
        /// intLineNum), so a line number may repeat across journals but not within one.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngJourID { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNum { get; set; }

        /// <summary>
        /// A string of up to 30 characters despite the int prefix, so account numbers compare as
        /// text; for example "10" sorts before "9".
        /// </summary>
        [Required]
        [StringLength(30)]
        public string intGLNumber { get; set; }

        [Column(TypeName = "money")]
        public decimal decAmount { get; set; }

        /// <summary>
        /// The entity enforces no relation between decAmount, decDebits and decCredits, nor between
        /// their F-suffixed counterparts.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decDebits { get; set; }

        [Column(TypeName = "money")]
        public decimal decCredits { get; set; }

        [StringLength(200)]
        public string strComment { get; set; }

        public int? intDept { get; set; }

        [Column(TypeName = "money")]
        public decimal decAmountF { get; set; }

        [Column(TypeName = "money")]
        public decimal decDebitsF { get; set; }

        [Column(TypeName = "money")]
        public decimal decCreditsF { get; set; }

        /// <summary>
        /// Required and at most three characters.
        /// </summary>
        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }

        /// <summary>
        /// Unlike the money columns, this decimal has no column type, so its precision is left to
        /// the model's conventions.
        /// </summary>
        public decimal decExchange { get; set; }

        public bool bitForeignAcct { get; set; }

        [Column(TypeName = "money")]
        public decimal decAllocatedAmtToDate { get; set; }

        [Column(TypeName = "money")]
        public decimal decUnAllocatedAmt { get; set; }

        public virtual tblAccount tblAccount { get; set; }
        public virtual ICollection<tblCenterEnt> tblCenterEnts { get; set; }
        public virtual tblCurrency tblCurrency { get; set; }
        public virtual tblDepartment tblDepartment { get; set; }
        public virtual tblJournal tblJournal { get; set; }
    }
}
