/*
 * Describes an asset type: its account numbers, up to five depreciation codes, each with an update
 * flag and a display flag, and five references to tblDepreciationMethod. Every member is a mapped
 * column or navigation; the class has no behaviour of its own.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class tblAssetType
    {
        [Key]
        [StringLength(20)]
        public string strCode { get; set; }

        [Required]
        [StringLength(100)]
        public string strDescription { get; set; }

        /// <summary>
        /// Despite the int prefix, the account fields are required strings of up to 30 characters,
        /// so account numbers are stored and compared as text and leading zeros are kept.
        /// </summary>
        [Required]
        [StringLength(30)]
        public string intDepAccNo { get; set; }

        [Required]
        [StringLength(30)]
        public string intExpAccNo { get; set; }

        [Required]
        [StringLength(30)]
        public string intAssetAccNo { get; set; }

        [Required]
        [StringLength(30)]
        public string intRepairAccNo { get; set; }

        [StringLength(20)]
        public string strDepreciationCode1 { get; set; }

        /// <summary>
        /// Each blnUpdateGLCode flag is a plain bool that defaults to false, while the
        /// blnNBVDisplay flags are bool? and can be null.
        /// </summary>
        public bool blnUpdateGLCode1 { get; set; }

        [StringLength(20)]
        public string strDepreciationCode2 { get; set; }

        public bool blnUpdateGLCode2 { get; set; }

        [StringLength(20)]
        public string strDepreciationCode3 { get; set; }

        public bool blnUpdateGLCode3 { get; set; }

        [StringLength(20)]
        public string strDepreciationCode4 { get; set; }

        public bool blnUpdateGLCode4 { get; set; }

        [StringLength(20)]
        public string strDepreciationCode5 { get; set; }

        public bool blnUpdateGLCode5 { get; set; }

        public bool bitInactive { get; set; }

        public bool? blnNBVDisplay1 { get; set; }

        public bool? blnNBVDisplay2 { get; set; }

        public bool? blnNBVDisplay3 { get; set; }

        public bool? blnNBVDisplay4 { get; set; }

        public bool? blnNBVDisplay5 { get; set; }

        [Required]
        [StringLength(30)]
        public string strProfitLossOnSaleAccNo { get; set; }

        /// <summary>
        /// The five navigations carry the suffixes none, 1, 2, 3 and 4, while the code columns run
        /// 1 to 5; no attribute here states which code column each one uses.
        /// </summary>
        public virtual tblDepreciationMethod tblDepreciationMethod { get; set; }

        public virtual tblDepreciationMethod tblDepreciationMethod1 { get; set; }

        public virtual tblDepreciationMethod tblDepreciationMethod2 { get; set; }

        public virtual tblDepreciationMethod tblDepreciationMethod3 { get; set; }

        public virtual tblDepreciationMethod tblDepreciationMethod4 { get; set; }
    }
}
