/*
 * Holds twelve money amounts for one sales person, keyed by the same 50-character sales name as
 * tblSalesPerson, which has a single tblSalesPersonsT navigation. Because the name is the whole
 * key, each sales person has at most one such row.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblSalesPersonsT")]
    public class tblSalesPersonsT
    {
        [Key]
        [StringLength(50)]
        public string strSalesName { get; set; }

        /// <summary>
        /// Every period is a non-nullable decimal, so a newly constructed row starts all twelve at
        /// zero rather than null.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decPeriod1 { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod2 { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod3 { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod4 { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod5 { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod6 { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod7 { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod8 { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod9 { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod10 { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod11 { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod12 { get; set; }

        public virtual tblSalesPerson tblSalesPerson { get; set; }
    }
}
