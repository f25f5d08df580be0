/*
 * Maps tblUtilityTaxCodeExt rows in which all seven columns together form a composite key, so a
 * row has no separate identifier and two rows are distinct only when some column differs.
 */
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Palladium.Model
{
    [Table("tblUtilityTaxCodeExt")]
    public partial class tblUtilityTaxCodeExt
    {
        /// <summary>
        /// Column Order fixes each key part's position, which is the order in which key values must
        /// be passed to DbSet.Find.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(15)]
        public string strTaxCode { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(50)]
        public string strTaxName { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(50)]
        public string strJournals { get; set; }

        [Key]
        [Column(Order = 3)]
        [StringLength(25)]
        public string strStatus { get; set; }

        /// <summary>
        /// money stores four decimal places, so a rate is kept to that precision.
        /// </summary>
        [Key]
        [Column(Order = 4, TypeName = "money")]
        public decimal decRate { get; set; }

        [Key]
        [Column(Order = 5)]
        public bool bitIncluded { get; set; }

        [Key]
        [Column(Order = 6)]
        public bool bitRefundable { get; set; }
    }
}
