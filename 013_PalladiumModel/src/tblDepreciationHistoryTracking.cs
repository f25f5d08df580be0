/*
 * Audit rows for edits to depreciation history: each records who edited and when, which asset and
 * depreciation date, and the old and new value of each of the five depreciation amounts, linked to
 * the editing tblUser.
 */
namespace Palladium.Model
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Palladium.Model;

    [Table("tblDepreciationHistoryTracking")]
    public class tblDepreciationHistoryTracking
    {
        [Key]
        public long lngDepreciationHistoryTrackID { get; set; }

        public DateTime dteEditedDateTime { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        /// <summary>
        /// Allows 40 characters, while tblDepreciationHistory holds asset codes of up to 20; there
        /// is no navigation to the asset, so this mapping does not check a tracked code against
        /// tblAsset.
        /// </summary>
        [Required]
        [StringLength(40)]
        public string strAssetCode { get; set; }

        public DateTime dteDepreciationDate { get; set; }

        [Column(TypeName = "money")]
        public decimal decOtherValue1_OldValue { get; set; }

        [Column(TypeName = "money")]
        public decimal decOtherValue1_NewValue { get; set; }

        [Column(TypeName = "money")]
        public decimal decOtherValue2_OldValue { get; set; }

        [Column(TypeName = "money")]
        public decimal decOtherValue2_NewValue { get; set; }

        [Column(TypeName = "money")]
        public decimal decOtherValue3_OldValue { get; set; }

        [Column(TypeName = "money")]
        public decimal decOtherValue3_NewValue { get; set; }

        [Column(TypeName = "money")]
        public decimal decOtherValue4_OldValue { get; set; }

        [Column(TypeName = "money")]
        public decimal decOtherValue4_NewValue { get; set; }

        [Column(TypeName = "money")]
        public decimal decOtherValue5_OldValue { get; set; }

        [Column(TypeName = "money")]
        public decimal decOtherValue5_NewValue { get; set; }

        /// <summary>
        /// Stored as a plain int; this class gives its values no meaning.
        /// </summary>
        public int intType { get; set; }

        public virtual tblUser tblUser { get; set; }
    }
}
