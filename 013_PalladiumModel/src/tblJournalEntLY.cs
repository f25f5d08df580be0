/*
 * Maps rows of tblJournalEntLY. These are journal lines with the same amount, currency and
 * allocation columns as tblJournalEntHist, but keyed only by journal and line number, with no year
 * column. Besides the journal header and account, each line links to a currency, a department and
 * a collection of tblCenterEntLY rows.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblJournalEntLY")]
    public class tblJournalEntLY
    {
        public tblJournalEntLY()
        {
            // Starting the collection as an empty HashSet means a new line can take center entries
            // before it is saved. Code that iterates tblCenterEntLies never meets null on a
            // freshly built instance.
            this.tblCenterEntLies = new HashSet<tblCenterEntLY>();
        }
    
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngJourID { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNum { get; set; }

        [Required]
        [StringLength(30)]
        public string intGLNumber { get; set; }

        [Column(TypeName = "money")]
        public decimal decAmount { get; set; }

        [Column(TypeName = "money")]
        public decimal decDebits { get; set; }

        [Column(TypeName = "money")]
        public decimal decCredits { get; set; }

        [StringLength(200)]
        public string strComment { get; set; }

        /// <summary>
        /// Nullable int, so the column accepts NULL for lines that carry no department value.
        /// </summary>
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

        /// <summary>
        /// decUnAllocatedAmt is a stored column of its own; nothing in the entity computes it from
        /// decAmount or decAllocatedAmtToDate.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decUnAllocatedAmt { get; set; }
        public virtual tblAccount tblAccount { get; set; }
        public virtual ICollection<tblCenterEntLY> tblCenterEntLies { get; set; }
        public virtual tblCurrency tblCurrency { get; set; }
        public virtual tblDepartment tblDepartment { get; set; }
        public virtual tblJournalLY tblJournalLY { get; set; }
    }
}
