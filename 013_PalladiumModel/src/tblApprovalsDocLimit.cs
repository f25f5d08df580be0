/*
 * Entity mapped to table tblApprovalsDocLimit: one row per approver user name, with a nullable
 * document limit, a notification preference, and integer approver type, group and priority values.
 */
namespace Palladium.Model {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblApprovalsDocLimit")]
    public class tblApprovalsDocLimit {
        public int ID { get; set; }
        [StringLength(50)]
        public string strUserName { get; set; }
        /// <summary>
        /// Nullable, so a row can carry no limit at all, which is not the same as a limit of zero.
        /// </summary>
        public Nullable<decimal> DocLimitIncl { get; set; }
        [StringLength(50)]
        public string PreferredNotification { get; set; }
        public int intApproverType { get; set; }
        public int intApproverGroupId { get; set; }
        public int priorityLevel { get; set; }
    }
}
