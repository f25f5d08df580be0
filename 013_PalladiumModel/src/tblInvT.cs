/*
 * Holds twelve money-typed period amounts for one part number, keyed by that part number and
 * linked to its tblInv entity.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblInvT")]
    public partial class tblInvT
    {
        [Key]
        [StringLength(50)]
        public string strPartNumber { get; set; }

        /// <summary>
        /// The SQL Server money type keeps four decimal places, so a decimal with more digits is
        /// rounded when saved, and the same rule holds for all twelve columns.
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
    
        /// <summary>
        /// Virtual, so Entity Framework can load the inventory entity lazily through a proxy.
        /// </summary>
        public virtual tblInv tblInv { get; set; }
    }
}
