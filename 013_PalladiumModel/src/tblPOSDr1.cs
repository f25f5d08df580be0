/*
 * Drawer session entity keyed by uidSessionID and tied to one tblPOSDr through strDrawerName. It
 * records the users who created, were assigned and closed the session, the terminal, a series of
 * money balances from the opening value through to the actual close and over/short, and the reason
 * text. A one-to-one tblPOSDrsCL close-out shares the same key, and per-tender close lines, detail
 * lines and split payments hang off the session as collections.
 */
namespace Palladium.Model {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblPOSDrs")]
    public class tblPOSDr1 {
        /// <summary>
        /// All three child collections start empty, so rows can be added to a fresh session before
        /// it is saved.
        /// </summary>
        public tblPOSDr1() {
            this.tblPOSDrsCLSPs = new HashSet<tblPOSDrsCLSP>();
            this.tblPOSDrsDTs = new HashSet<tblPOSDrsDT>();
            this.tblPOSDrsSplitPmts = new HashSet<tblPOSDrsSplitPmt>();
        }
        
        /// <summary>
        /// Same 35-character length as tblPOSDr.strDrawerName, the key it points to.
        /// </summary>
        [Required]
        [StringLength(35)]
        public string strDrawerName { get; set; }
        [Key]
        public System.Guid uidSessionID { get; set; }
        public int intStatus { get; set; }
        [Required]
        [StringLength(20)]
        public string strAssignedUser { get; set; }
        public System.DateTime dteSessionDate { get; set; }
        [Required]
        [StringLength(20)]
        public string strCreateUser { get; set; }
        public System.DateTime dteCreated { get; set; }
        /// <summary>
        /// dteCashedOut, strClosedUser and dteClosed are the only optional close fields; the
        /// balances are non-nullable, so an open session still stores explicit amounts, zero by
        /// default.
        /// </summary>
        public Nullable<System.DateTime> dteCashedOut { get; set; }
        [StringLength(20)]
        public string strClosedUser { get; set; }
        public Nullable<System.DateTime> dteClosed { get; set; }
        [Required]
        [StringLength(200)]
        public string strTerminal { get; set; }
        /// <summary>
        /// Every balance is a SQL money column with four decimal places, fewer than a C# decimal
        /// can carry.
        /// </summary>
        [Column(TypeName="money")]
        public decimal decOpenVal { get; set; }
        [Column(TypeName="money")]
        public decimal decCashBal { get; set; }
        [Column(TypeName="money")]
        public decimal decCkBal { get; set; }
        [Column(TypeName="money")]
        public decimal decCCBal { get; set; }
        [Column(TypeName="money")]
        public decimal decGiftCouBal { get; set; }
        [Column(TypeName="money")]
        public decimal decAccountBal { get; set; }
        [Column(TypeName="money")]
        public decimal decTotalDrops { get; set; }
        [Column(TypeName="money")]
        public decimal decTotalSales { get; set; }
        [Column(TypeName="money")]
        public decimal decCurrentVal { get; set; }
        [Column(TypeName="money")]
        public decimal decCloseVal { get; set; }
        [Column(TypeName="money")]
        public decimal decOvSht { get; set; }
        [Column(TypeName="money")]
        public decimal decActCloseVal { get; set; }
        /// <summary>
        /// Required with default settings rejects both null and empty strings, so some text must be
        /// set even when decOvSht is zero.
        /// </summary>
        [Required]
        [StringLength(300)]
        public string strOvShtReason { get; set; }
        public Nullable<int> intOfflineTerminalId { get; set; }
    
        public virtual tblPOSDr tblPOSDr { get; set; }
        public virtual tblPOSDrsCL tblPOSDrsCL { get; set; }
        public virtual ICollection<tblPOSDrsCLSP> tblPOSDrsCLSPs { get; set; }
        public virtual ICollection<tblPOSDrsDT> tblPOSDrsDTs { get; set; }
        public virtual ICollection<tblPOSDrsSplitPmt> tblPOSDrsSplitPmts { get; set; }
    }
}
