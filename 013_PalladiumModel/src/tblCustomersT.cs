/*
 * Maps one row per customer name holding twelve money amounts, decPeriod1 through decPeriod12,
 * plus a navigation to the customer record.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblCustomersT")]
    public partial class tblCustomersT
    {
        /// <summary>
        /// The name is the whole key, so each name has at most one row here; EF will not change a
        /// key on a tracked entity, so renaming means removing the row and adding a new one.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strCustName { get; set; }

        /// <summary>
        /// money columns keep four decimal places.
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

        public virtual tblCustomer tblCustomer { get; set; }
    }
}
