/*
 * Maps tblRebateSetupCategory rows of category, sub-category, group and line number. EF identifies
 * each row by intRebateId alone, so it tracks one row per rebate id.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblRebateSetupCategory")]
    public class tblRebateSetupCategory
    {
        [Key]
        public int intRebateId { get; set; }

        public string strCategory { get; set; }

        public string strSubCategory { get; set; }

        public string strSubCategoryGroup { get; set; }

        public int intLineNo { get; set; }
    }
}
