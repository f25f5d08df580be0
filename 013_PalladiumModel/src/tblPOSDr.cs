/*
 * Drawer entity keyed by its 35-character name, holding six 30-character account columns, optional
 * department and center IDs, terminal identifiers and a status. It links to six tblAccount rows
 * and a department, and owns the collection of tblPOSDr1 session rows, which point back to it
 * through their own strDrawerName.
 */
namespace Palladium.Model {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblPOSDr")]
    public class tblPOSDr {
        public tblPOSDr() {
            // Starting with an empty HashSet lets callers add sessions to a new drawer without a
            // null check.
            this.tblPOSDrs = new HashSet<tblPOSDr1>();
        }
        
        [Key]
        [StringLength(35)]
        public string strDrawerName { get; set; }
        [StringLength(30)]
        public string intCashCheq { get; set; }
        [StringLength(30)]
        public string intCreditCard { get; set; }
        [StringLength(30)]
        public string intCoupGift { get; set; }
        /// <summary>
        /// Only intOverShort and intPettyCash are Required; the other account columns may be null.
        /// </summary>
        [Required]
        [StringLength(30)]
        public string intOverShort { get; set; }
        [Required]
        [StringLength(30)]
        public string intPettyCash { get; set; }
        public Nullable<int> intDept { get; set; }
        public Nullable<System.Guid> uidCenterID { get; set; }
        [StringLength(30)]
        public string intAccReceipt { get; set; }
        public string strPEDID { get; set; }
        public Nullable<int> intOfflineTerminalId { get; set; }
        public int intStatus { get; set; }
    
        /// <summary>
        /// No ForeignKey attribute in this class ties any of these six navigations to a particular
        /// string column, so don't read the pairing from the suffix numbers.
        /// </summary>
        public virtual tblAccount tblAccount { get; set; }
        public virtual tblAccount tblAccount1 { get; set; }
        public virtual tblAccount tblAccount2 { get; set; }
        public virtual tblAccount tblAccount3 { get; set; }
        public virtual tblAccount tblAccount4 { get; set; }
        public virtual tblAccount tblAccount5 { get; set; }
        public virtual tblDepartment tblDepartment { get; set; }
        public virtual ICollection<tblPOSDr1> tblPOSDrs { get; set; }
    }
}
