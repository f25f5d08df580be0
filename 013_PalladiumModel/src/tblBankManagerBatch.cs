/*
 * Maps one row of the tblBankManagerBatch table through Entity Framework attributes, keyed by the
 * string strBMDocID. EF checks Required and StringLength on SaveChanges, so a null or empty
 * required string, or an over-length one, makes the save fail with a validation exception.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace Palladium.Model
{
    [Table("tblBankManagerBatch")]
    public partial class tblBankManagerBatch
    {
        [Key]
        [StringLength(50)]
        public string strBMDocID { get; set; }

        /// <summary>
        /// smalldatetime keeps only minutes and has a narrower range than DateTime, so seconds are
        /// lost and out-of-range values fail at the database.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime dteDate { get; set; }

        [Required]
        [StringLength(30)]
        public string intGLNumber { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteSystemDate { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        [StringLength(200)]
        public string strComment { get; set; }

        /// <summary>
        /// Stored as an unsigned byte, so only values 0 to 255 fit.
        /// </summary>
        public byte intUpdateBank { get; set; }

        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }

        public decimal decExchange { get; set; }
    }
}
