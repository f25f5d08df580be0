/*
 * Maps tblBankRecOTP rows with a nine-column composite key. Only strComment and strSource fall
 * outside the key, so changing any other value gives a different entity. Each row carries a
 * navigation to one tblBankRecSum.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace Palladium.Model
{
    [Table("tblBankRecOTP")]
    public partial class tblBankRecOTP
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngBRSumID { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(30)]
        public string intGLNumber { get; set; }

        /// <summary>
        /// A byte key part, so it holds only 0 to 255. EF does not generate it, because only a lone
        /// integer key is store-generated by convention.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        public byte intModule { get; set; }

        [Key]
        [Column(Order = 3)]
        public byte intTransType { get; set; }

        [StringLength(200)]
        public string strComment { get; set; }

        [Key]
        [Column(Order = 4, TypeName = "smalldatetime")]
        public DateTime dteJourDate { get; set; }

        /// <summary>
        /// Debits, credits and, below, the effective amount are all key parts. A tracked row's
        /// amounts cannot be edited in place, so a new amount means removing and re-adding the row.
        /// </summary>
        [Key]
        [Column(Order = 5, TypeName = "money")]
        public decimal decDebits { get; set; }

        [Key]
        [Column(Order = 6, TypeName = "money")]
        public decimal decCredits { get; set; }

        /// <summary>
        /// DatabaseGeneratedOption.None, so the journal id must be assigned by the caller.
        /// </summary>
        [Key]
        [Column(Order = 7)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngJourID { get; set; }

        [StringLength(100)]
        public string strSource { get; set; }

        [Key]
        [Column(Order = 8, TypeName = "money")]
        public decimal decEffectiveAmount { get; set; }

        public virtual tblBankRecSum tblBankRecSum { get; set; }
    }
}
