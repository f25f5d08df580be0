/*
 * Maps tblRebateSetupItems part-number lines, keyed by intRebateId alone, with intLineNo kept as
 * plain data.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblRebateSetupItems")]
    public class tblRebateSetupItems
    {
        [Key]
        public int intRebateId { get; set; }

        public string strPartNumber { get; set; }

        public int intLineNo { get; set; }
    }
}
