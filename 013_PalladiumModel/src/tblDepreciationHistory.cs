/*
 * Records depreciation results per asset and date, holding five money values against an asset code
 * and linking to tblAsset.
 */
namespace Palladium.Model
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Palladium.Model;

    [Table("tblDepreciationHistory")]
    public class tblDepreciationHistory
    {
        /// <summary>
        /// lngID is the only key, so nothing here stops two rows for the same asset and date.
        /// </summary>
        [Key]
        public long lngID { get; set; }

        [Required]
        [StringLength(20)]
        public string strAssetCode { get; set; }

        public DateTime dteDepreciationDate { get; set; }

        /// <summary>
        /// The five values keep four decimal places as money; this class gives none of them a
        /// meaning.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decOtherValue1 { get; set; }

        [Column(TypeName = "money")]
        public decimal decOtherValue2 { get; set; }

        [Column(TypeName = "money")]
        public decimal decOtherValue3 { get; set; }

        [Column(TypeName = "money")]
        public decimal decOtherValue4 { get; set; }

        [Column(TypeName = "money")]
        public decimal decOtherValue5 { get; set; }

        public virtual tblAsset tblAsset { get; set; }
    }
}
