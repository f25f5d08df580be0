/*
 * Defines a depreciation method by code: a description, a calculation method number, percentages
 * and a year count, with per-year percentage rows in tblDepreciationMethodYears and the asset
 * types that refer to it.
 */
namespace Palladium.Model
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Collections.Generic;

    public class tblDepreciationMethod
    {
        public tblDepreciationMethod()
        {
            // Five separate tblAssetType collections mean asset types point at a method through
            // five distinct relationships; each collection holds only the types that use this
            // method through one of them.
            tblAssetTypes = new HashSet<tblAssetType>();
            tblAssetTypes1 = new HashSet<tblAssetType>();
            tblAssetTypes2 = new HashSet<tblAssetType>();
            tblAssetTypes3 = new HashSet<tblAssetType>();
            tblAssetTypes4 = new HashSet<tblAssetType>();
            tblDepreciationMethodYears = new HashSet<tblDepreciationMethodYear>();
        }

        [Key]
        [StringLength(20)]
        public string strCode { get; set; }

        [Required]
        [StringLength(100)]
        public string strDescription { get; set; }

        public int intCalculationMethod { get; set; }

        [Column(TypeName = "money")]
        public decimal decPercentage { get; set; }

        /// <summary>
        /// Typed decimal, not int, so fractional year counts can be stored; with no Column
        /// attribute it maps to decimal(18,2) by Entity Framework default.
        /// </summary>
        public decimal intYears { get; set; }

        [Column(TypeName = "money")]
        public decimal decIniPercentage { get; set; }

        public bool bitInactive { get; set; }

        public virtual ICollection<tblAssetType> tblAssetTypes { get; set; }

        public virtual ICollection<tblAssetType> tblAssetTypes1 { get; set; }

        public virtual ICollection<tblAssetType> tblAssetTypes2 { get; set; }

        public virtual ICollection<tblAssetType> tblAssetTypes3 { get; set; }

        public virtual ICollection<tblAssetType> tblAssetTypes4 { get; set; }

        public virtual ICollection<tblDepreciationMethodYear> tblDepreciationMethodYears { get; set; }
    }
}
