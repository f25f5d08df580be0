/*
 * Entity Framework entity for a detail row that links a tblCentersT template to a tblCenter with a
 * percentage, under a three-part composite key ordered by Column Order.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;

    [Table("tblCentersTDT")]
    public class tblCentersTDT
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(30)]
        public string strTemplate { get; set; }

        [Key]
        [Column(Order = 1)]
        public Guid uidCenterID { get; set; }

        /// <summary>
        /// Because decPct is part of the key, the same center can appear twice in one template with
        /// different percentages.
        /// </summary>
        [Key]
        [Column(Order = 2, TypeName = "smallmoney")]
        public decimal decPct { get; set; }

        public virtual tblCenter tblCenter { get; set; }

        public virtual tblCentersT tblCentersT { get; set; }
    }
}
