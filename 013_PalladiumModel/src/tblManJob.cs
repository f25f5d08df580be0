/*
 * Maps one row of tblManJob, keyed by its document ID, to an object through data-annotation
 * attributes. It links the row to a customer and to rows in five related tables. The constructor
 * gives every collection an empty set, so children can be attached to a job that has not yet been
 * saved.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblManJob")]
    public class tblManJob
    {
        public tblManJob()
        {
            // Each collection starts as an empty HashSet, so code can add to it on a new job
            // without a null check. The class does not override Equals, so the set drops only a
            // second add of the same instance.
            tblManJobByProds = new HashSet<tblManJobByProd>();
            tblManJobCloses = new HashSet<tblManJobClose>();
            tblManJobOps = new HashSet<tblManJobOp>();
            tblManJobTransfers = new HashSet<tblManJobTransfer>();
            tblManWIPs = new HashSet<tblManWIP>();
        }
    
        /// <summary>
        /// The 50-character document ID is the whole key. The child classes carry a strJBDocID of
        /// the same length.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strJBDocID { get; set; }
    
        /// <summary>
        /// smalldatetime keeps minutes only and spans 1900-01-01 to 2079-06-06. A non-nullable
        /// DateTime left at its default of 0001-01-01 is out of range, so all three dates must be
        /// set before saving.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteSystemDate { get; set; }
    
        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteJournalDate { get; set; }
    
        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteRequired { get; set; }
    
        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }
    
        [Required]
        [StringLength(50)]
        public string strReference { get; set; }
    
        [StringLength(50)]
        public string strCustName { get; set; }
    
        public int intType { get; set; }
    
        [Required]
        [StringLength(20)]
        public string strWCCode { get; set; }

        /// <summary>
        /// money keeps four decimal places, so 12.34567 is stored as 12.3457.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decTotPartAmount { get; set; }

        public virtual tblCustomer tblCustomer { get; set; }
        public virtual ICollection<tblManJobByProd> tblManJobByProds { get; set; }
        public virtual ICollection<tblManJobClose> tblManJobCloses { get; set; }
        public virtual ICollection<tblManJobOp> tblManJobOps { get; set; }
        public virtual ICollection<tblManJobTransfer> tblManJobTransfers { get; set; }
        public virtual ICollection<tblManWIP> tblManWIPs { get; set; }
    }
}
