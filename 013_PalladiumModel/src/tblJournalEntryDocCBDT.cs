/*
 * Maps detail lines of a tblJournalEntryDocCB document. Each line carries an account string,
 * descriptions, exclusive, tax and inclusive line totals, a two-character tax code, a serialized
 * tax object as bytes, a type byte and an optional department. A line links back to its header,
 * account and department, and owns tblJournalEntryDocCBDTPrj project rows that the constructor
 * starts as an empty set.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblJournalEntryDocCBDT")]
    public class tblJournalEntryDocCBDT
    {
        public tblJournalEntryDocCBDT()
        {
            this.tblJournalEntryDocCBDTPrjs = new HashSet<tblJournalEntryDocCBDTPrj>();
        }

        /// <summary>
        /// The composite key runs strJEDocID, intGLNumber, intType, intLineNo in Column Order,
        /// because intType, declared further down, has Order 2 and intLineNo has Order 3. Code that
        /// passes key values by position, such as DbSet.Find, must use that order.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strJEDocID { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(30)]
        public string intGLNumber { get; set; }

        [Key]
        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNo { get; set; }

        [StringLength(200)]
        public string strDesc { get; set; }

        [StringLength(200)]
        public string strLineComment { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineTotExc { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineTaxAmt { get; set; }

        [Column(TypeName = "money")]
        public decimal decLineTotInc { get; set; }

        [Required]
        [StringLength(2)]
        public string strTaxCode { get; set; }

        /// <summary>
        /// Holds an arbitrary byte array; no Required is set, so null is accepted.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] imgTaxObj { get; set; }

        [Key]
        [Column(Order = 2)]
        public byte intType { get; set; }

        public Nullable<int> intDept { get; set; }

        /// <summary>
        /// Required, so a null or empty reference fails validation on save, even though it is not
        /// part of the key.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string strLineReference { get; set; }
        public virtual tblAccount tblAccount { get; set; }
        public virtual tblDepartment tblDepartment { get; set; }
        public virtual tblJournalEntryDocCB tblJournalEntryDocCB { get; set; }
        public virtual ICollection<tblJournalEntryDocCBDTPrj> tblJournalEntryDocCBDTPrjs { get; set; }
    }
}
