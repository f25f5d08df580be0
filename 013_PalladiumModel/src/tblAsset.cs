/*
 * Describes one asset row for Entity Framework through data annotations. The asset code is the
 * primary key, the attributes set column types, lengths and nullability, and the virtual members
 * reach related rows: files, images, locations, repairs, sub-assets, usage and depreciation
 * history. The class holds data only and has no method that computes values, so nothing here keeps
 * the amounts consistent with each other. Child entities in this model, such as tblAssetF,
 * tblAssetImg and tblAssetsSub, carry a 20-character strAssetCode that matches the key.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class tblAsset
    {
        /// <summary>
        /// Starts every collection as an empty HashSet so code can add children to a new asset
        /// before it is saved, without a null check.
        /// </summary>
        public tblAsset()
        {
            tblAssetFs = new HashSet<tblAssetF>();
            tblAssetImgs = new HashSet<tblAssetImg>();
            tblAssetLocations = new HashSet<tblAssetLocation>();
            tblAssetRepairs = new HashSet<tblAssetRepair>();
            tblAssetsSubs = new HashSet<tblAssetsSub>();
            tblAssetUsages = new HashSet<tblAssetUsage>();
            tblDepreciationHistories = new HashSet<tblDepreciationHistory>();
        }

        /// <summary>
        /// Primary key of at most 20 characters with no database-generated value, so the caller
        /// must set a unique code before saving.
        /// </summary>
        [Key, StringLength(20)]
        public string strAssetCode { get; set; }

        /// <summary>
        /// A Required string fails data-annotation validation when it is null, empty or only
        /// whitespace, so every such column in this class needs real text before SaveChanges while
        /// validation is on.
        /// </summary>
        [Required]
        [StringLength(100)]
        public string strAssetDesc { get; set; }

        [Required]
        [StringLength(20)]
        public string strAssetTypeCode { get; set; }

        public Guid? uidCenterID { get; set; }

        [StringLength(50)]
        public string strProjNumber { get; set; }

        /// <summary>
        /// Stored as SQL money, which keeps four decimal places, so a quantity of 2.123456 is held
        /// as about 2.1235; the same limit holds for every money column in this class.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? decQuantity { get; set; }

        /// <summary>
        /// The date column type drops the time of day, so a value set to 2 p.m. reads back as
        /// midnight of the same day.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime? dteDepreciateFrom { get; set; }

        [StringLength(100)]
        public string strSerialNumber { get; set; }

        [StringLength(100)]
        public string strTagNumber { get; set; }

        [Column(TypeName = "date")]
        public DateTime? dteDisposalDate { get; set; }

        [StringLength(20)]
        public string strDisposalCode { get; set; }

        [Column(TypeName = "money")]
        public decimal? decDisposalAmount { get; set; }

        [Required]
        [StringLength(50)]
        public string strVendNumber { get; set; }

        /// <summary>
        /// Not nullable, so an unset value saves as DateTime.MinValue (year 1), which the date
        /// column type can hold, instead of failing.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime dtePurchaseDate { get; set; }

        [Required]
        [StringLength(100)]
        public string strFinanceMethod { get; set; }

        /// <summary>
        /// Non-nullable money columns like this one save as 0 when never set; only the decimal?
        /// amounts can stay null.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decIntRate { get; set; }

        public int intPeriod { get; set; }

        [Required]
        [StringLength(50)]
        public string strAccNumber { get; set; }

        [Required]
        [StringLength(50)]
        public string strCapexOrder { get; set; }

        [Column(TypeName = "money")]
        public decimal decPurchasePrice { get; set; }

        [Column(TypeName = "money")]
        public decimal decResidualValue { get; set; }

        [Column(TypeName = "money")]
        public decimal decInsuredValue { get; set; }

        [Column(TypeName = "money")]
        public decimal decSalvageValue { get; set; }

        [Column(TypeName = "money")]
        public decimal decReplacementValue { get; set; }

        [Column(TypeName = "money")]
        public decimal decDepreciableValue { get; set; }

        /// <summary>
        /// Unlike the other dates in this class it has no column type, so the time of day is kept.
        /// </summary>
        public DateTime? dteLastDeprecationDate { get; set; }

        [Column(TypeName = "money")]
        public decimal? decRemainingValue { get; set; }

        /// <summary>
        /// strField1 to strField12 are twelve required 100-character columns with no meaning given
        /// by this class; each must hold non-blank text to pass validation.
        /// </summary>
        [Required]
        [StringLength(100)]
        public string strField1 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField2 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField3 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField4 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField5 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField6 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField7 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField8 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField9 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField10 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField11 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField12 { get; set; }

        /// <summary>
        /// Required with no StringLength, so the column has no set maximum length (nvarchar(max) on
        /// SQL Server), yet a blank note still fails validation.
        /// </summary>
        [Required]
        public string strNotes { get; set; }

        public bool bitInactive { get; set; }

        public bool bitIsSubAsset { get; set; }

        public long? lngJourID { get; set; }

        [Column(TypeName = "money")]
        public decimal? decRevaluationValue { get; set; }

        public bool? bitIsRevaluationValueActive { get; set; }

        [Column(TypeName = "money")]
        public decimal? decProfitOrLossOnSale { get; set; }

        /// <summary>
        /// The numbered opening amounts and the numbered depreciation codes below share the
        /// suffixes 1 to 5; no attribute here ties them together, so code that reads them must keep
        /// the numbers aligned.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? decOpeningAccumulatedDepreciation1 { get; set; }

        [Column(TypeName = "money")]
        public decimal? decOpeningAccumulatedDepreciation2 { get; set; }

        [Column(TypeName = "money")]
        public decimal? decOpeningAccumulatedDepreciation3 { get; set; }

        [Column(TypeName = "money")]
        public decimal? decOpeningAccumulatedDepreciation4 { get; set; }

        [Column(TypeName = "money")]
        public decimal? decOpeningAccumulatedDepreciation5 { get; set; }

        [StringLength(300)]
        public string strBarCode { get; set; }

        [StringLength(50)]
        public string strVendorInvoiceNumber { get; set; }

        /// <summary>
        /// Each code is optional and at most 20 characters, the same length as the numbered
        /// depreciation codes on tblAssetType.
        /// </summary>
        [StringLength(20)]
        public string strDepreciationCode1 { get; set; }

        [StringLength(20)]
        public string strDepreciationCode2 { get; set; }

        [StringLength(20)]
        public string strDepreciationCode3 { get; set; }

        [StringLength(20)]
        public string strDepreciationCode4 { get; set; }

        [StringLength(20)]
        public string strDepreciationCode5 { get; set; }

        /// <summary>
        /// Virtual navigations let Entity Framework load related rows lazily through proxies when
        /// lazy loading is on; these collections are the ones filled in the constructor.
        /// </summary>
        public virtual ICollection<tblAssetF> tblAssetFs { get; set; }

        public virtual ICollection<tblAssetImg> tblAssetImgs { get; set; }

        public virtual ICollection<tblAssetLocation> tblAssetLocations { get; set; }

        public virtual ICollection<tblAssetRepair> tblAssetRepairs { get; set; }

        /// <summary>
        /// The only single-valued navigation in this class; no foreign-key attribute names its
        /// column, and the constructor does not set it, so it can be null.
        /// </summary>
        public virtual tblDisposalMethod tblDisposalMethod { get; set; }

        public virtual ICollection<tblAssetsSub> tblAssetsSubs { get; set; }

        public virtual ICollection<tblAssetUsage> tblAssetUsages { get; set; }

        public virtual ICollection<tblDepreciationHistory> tblDepreciationHistories { get; set; }

    }
}
