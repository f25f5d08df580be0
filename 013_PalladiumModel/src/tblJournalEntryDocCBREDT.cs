/*
 * Maps lines of a tblJournalEntryDocCBRE header. Each line holds an account string, descriptions,
 * three money totals, a tax code, serialized tax bytes, a type, an optional department and a
 * reference. Each line is linked to its header, account and department.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblJournalEntryDocCBREDT")]
    public class tblJournalEntryDocCBREDT
    {
        /// <summary>
        /// The key spans eight columns in Column Order: strREName, intGLNumber, the three money
        /// totals, strTaxCode, intType and strLineReference. Two lines are distinct only if one of
        /// these differs. Editing any of them, such as a total, on a tracked entity makes EF throw,
        /// so such a change means removing the row and adding a new one.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strREName { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(30)]
        public string intGLNumber { get; set; }

        [StringLength(200)]
        public string strDesc { get; set; }

        [StringLength(200)]
        public string strLineComment { get; set; }

        [Key]
        [Column(Order = 2, TypeName = "money")]
        public decimal decLineTotExc { get; set; }

        [Key]
        [Column(Order = 3, TypeName = "money")]
        public decimal decLineTaxAmt { get; set; }

        [Key]
        [Column(Order = 4, TypeName = "money")]
        public decimal decLineTotInc { get; set; }

        [Key]
        [Column(Order = 5)]
        [StringLength(2)]
        public string strTaxCode { get; set; }

        /// <summary>
        /// Not part of the key and nullable, so a line may store no tax object bytes.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] imgTaxObj { get; set; }

        [Key]
        [Column(Order = 6)]
        public byte intType { get; set; }

        /// <summary>
        /// The only nullable scalar besides the text and byte columns; a NULL department leaves the
        /// key unaffected.
        /// </summary>
        public Nullable<int> intDept { get; set; }

        [Key]
        [Column(Order = 7)]
        [StringLength(200)]
        public string strLineReference { get; set; }
        public virtual tblAccount tblAccount { get; set; }
        public virtual tblDepartment tblDepartment { get; set; }
        public virtual tblJournalEntryDocCBRE tblJournalEntryDocCBRE { get; set; }
    }
}
