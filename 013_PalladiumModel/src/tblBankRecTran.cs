/*
 * Maps one bank reconciliation transaction line keyed by lngID. It holds journal references,
 * debit, credit and effective amounts, three clearing flags, and a navigation back to its
 * tblBankRecAcct.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace Palladium.Model
{
    public partial class tblBankRecTran
    {
        /// <summary>
        /// Required rejects both null and empty GL strings during EF validation.
        /// </summary>
        [Required]
        [StringLength(30)]
        public string intGLNumber { get; set; }

        /// <summary>
        /// bitCleared, bitSavedAsCleared and bitUserSaved are separate non-nullable columns, each
        /// false on a new instance.
        /// </summary>
        public bool bitCleared { get; set; }

        public bool bitSavedAsCleared { get; set; }

        public byte intModule { get; set; }

        public byte intTransType { get; set; }

        [StringLength(200)]
        public string strComment { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteJourDate { get; set; }

        [Column(TypeName = "money")]
        public decimal decDebits { get; set; }

        [Column(TypeName = "money")]
        public decimal decCredits { get; set; }

        public long lngJourID { get; set; }

        [StringLength(100)]
        public string strSource { get; set; }

        [Column(TypeName = "money")]
        public decimal decEffectiveAmount { get; set; }

        public long lngBRSumIDPostedTo { get; set; }

        public bool bitUserSaved { get; set; }

        /// <summary>
        /// A lone long key, so EF treats it as store-generated and inserts take the database's
        /// value.
        /// </summary>
        [Key]
        public long lngID { get; set; }

        public int intLineNum { get; set; }

        public virtual tblBankRecAcct tblBankRecAcct { get; set; }
    }
}
