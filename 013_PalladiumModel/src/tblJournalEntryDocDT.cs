/*
 * Maps detail lines of a tblJournalEntryDoc document. Each line has a composite key of document
 * ID, line number and module byte, plus a required strCuVeGeID with an optional department and
 * description. It also holds reference, comment and source text, debit and credit amounts, an
 * optional account string and department, tax totals with a serialized tax object, a currency and
 * a second F-suffixed set of amounts. A line links to its header, account, currency and
 * department, and owns applied and project rows, which the constructor starts empty.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblJournalEntryDocDT")]
    public class tblJournalEntryDocDT
    {
        public tblJournalEntryDocDT()
        {
            this.tblJournalEntryDocDTApplieds = new HashSet<tblJournalEntryDocDTApplied>();
            this.tblJournalEntryDocDTPrjs = new HashSet<tblJournalEntryDocDTPrj>();
        }

        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strJEDocID { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNo { get; set; }

        [Key]
        [Column(Order = 2)]
        public byte intModule { get; set; }

        [Required]
        [StringLength(50)]
        public string strCuVeGeID { get; set; }

        /// <summary>
        /// Nullable, separate from intDept further down, so a line can carry one department value,
        /// both or neither.
        /// </summary>
        public Nullable<int> intGeDept { get; set; }

        [StringLength(200)]
        public string strCuVeGeDesc { get; set; }

        [Required]
        [StringLength(200)]
        public string strLineReference { get; set; }

        [StringLength(200)]
        public string strLineComment { get; set; }

        [StringLength(100)]
        public string strSource { get; set; }

        [Column(TypeName = "money")]
        public decimal decDebits { get; set; }

        [Column(TypeName = "money")]
        public decimal decCredits { get; set; }

        /// <summary>
        /// Unlike strCuVeGeID and strLineReference, intGLNumber and strTaxCode have no Required, so
        /// a line may leave them null.
        /// </summary>
        [StringLength(30)]
        public string intGLNumber { get; set; }

        public Nullable<int> intDept { get; set; }

        [StringLength(200)]
        public string strDesc { get; set; }

        /// <summary>
        /// A plain int, not a byte like intModule, with no constraint on its range in this mapping.
        /// </summary>
        public int intTaxType { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineTotExc { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineTaxAmt { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineTotInc { get; set; }

        [StringLength(2)]
        public string strTaxCode { get; set; }

        [Column(TypeName = "image")]
        public byte[] imgTaxObj { get; set; }

        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }

        public decimal decExchange { get; set; }

        public bool bitIsForeign { get; set; }

        /// <summary>
        /// These five F columns mirror decDebits, decCredits and the three line totals as
        /// separately stored values. Nothing in the entity keeps the two sets in step.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decDebitsF { get; set; }

        [Column(TypeName = "money")]
        public decimal decCreditsF { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineTotExcF { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineTaxAmtF { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineTotIncF { get; set; }

        /// <summary>
        /// lngID is generated by the database but is not the key. EF reads the new value back after
        /// insert, so it is only meaningful once SaveChanges has run.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long lngID { get; set; }
        public virtual tblAccount tblAccount { get; set; }
        public virtual tblCurrency tblCurrency { get; set; }
        public virtual tblDepartment tblDepartment { get; set; }
        public virtual tblJournalEntryDoc tblJournalEntryDoc { get; set; }
        /// <summary>
        /// Applied and project rows each carry this line's three key values in their own columns.
        /// </summary>
        public virtual ICollection<tblJournalEntryDocDTApplied> tblJournalEntryDocDTApplieds { get; set; }
        public virtual ICollection<tblJournalEntryDocDTPrj> tblJournalEntryDocDTPrjs { get; set; }
    }
}
