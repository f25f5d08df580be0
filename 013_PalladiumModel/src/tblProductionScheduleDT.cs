/*
 * Maps one component line of a production schedule, identified by order number, part, location and
 * required quantity taken together, with references to the item, the location and the parent
 * schedule.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblProductionScheduleDT")]
    public class tblProductionScheduleDT
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strProdNumber { get; set; }
        [Key]
        [Column(Order = 1)]
        [StringLength(50)]
        public string strPartNumber { get; set; }
        [Key]
        [Column(Order = 2)]
        [StringLength(10)]
        public string strLocName { get; set; }
        /// <summary>
        /// The quantity is part of the key, so two lines for the same part and location are
        /// distinct only when their quantities differ; money keeps four decimal places, so 2.5
        /// units stays 2.5.
        /// </summary>
        [Key]
        [Column(Order = 3, TypeName = "money")]
        public decimal decReqQty { get; set; }
    
        public virtual tblInv tblInv { get; set; }
        public virtual tblInvLoc tblInvLoc { get; set; }
        public virtual tblProductionSchedule tblProductionSchedule { get; set; }
    }
}
