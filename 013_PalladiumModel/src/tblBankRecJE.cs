/*
 * Maps tblBankRecJE rows, where eight of the ten columns together form the key. Two rows are the
 * same entity only when every key value matches, and only strSource and strComment lie outside the
 * key. Each row carries a navigation to one tblBankRecSum.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace Palladium.Model
{
    [Table("tblBankRecJE")]
    public partial class tblBankRecJE
    {
        /// <summary>
        /// The caller must supply this value. Column Order values 0 to 7 give the order of the
        /// values passed to Find.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngBRSumID { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(30)]
        public string intGLNumber { get; set; }

        /// <summary>
        /// Amount and posting date are key parts, so EF refuses to change them on a tracked entity.
        /// A different amount or date means removing the row and adding a new one.
        /// </summary>
        [Key]
        [Column(Order = 2, TypeName = "money")]
        public decimal decAmount { get; set; }

        [Key]
        [Column(Order = 3, TypeName = "smalldatetime")]
        public DateTime dteDatePosted { get; set; }

        [StringLength(100)]
        public string strSource { get; set; }

        [StringLength(200)]
        public string strComment { get; set; }

        [Key]
        [Column(Order = 4)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngJourID { get; set; }

        [Key]
        [Column(Order = 5)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNum { get; set; }

        [Key]
        [Column(Order = 6)]
        public byte intTransType { get; set; }

        /// <summary>
        /// Because it is a key part, this string cannot be null, even without Required.
        /// </summary>
        [Key]
        [Column(Order = 7)]
        [StringLength(50)]
        public string strNameOfAdj { get; set; }

        public virtual tblBankRecSum tblBankRecSum { get; set; }
    }
}
