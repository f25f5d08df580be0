/*
 * Holds one approval record per purchase-order document ID, with the chosen approver and a
 * nullable status. It has no [Table] attribute, so its table name follows Entity Framework's
 * conventions.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    public partial class tblOrdersDocP_POApprovals
    {        
        [Key]
        [StringLength(50)]
        public string strOrdPDocID { get; set; }

        [StringLength(100)]
        public string strSelectedApproverUserName { get; set; }
               
        public int? numPOApprovalStatus { get; set; }
    }
}
