/*
 * Close-out record for one drawer session, sharing uidSessionID with tblPOSDr1. For cash, drops,
 * checks, cards, gift/coupon, account and the total, it stores three money columns: a base value,
 * an actual and a variance.
 */
namespace Palladium.Model {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblPOSDrsCL")]
    public class tblPOSDrsCL {
        /// <summary>
        /// This single key column is also the link to tblPOSDr1, so each session has at most one
        /// close-out row.
        /// </summary>
        [Key]
        public System.Guid uidSessionID { get; set; }
        [Column(TypeName="money")]
        public decimal decCash { get; set; }
        [Column(TypeName="money")]
        public decimal decCashAct { get; set; }
        /// <summary>
        /// The variance columns are plain stored properties; nothing in this class computes them
        /// from the other two, so whoever writes the row sets them.
        /// </summary>
        [Column(TypeName="money")]
        public decimal decCashVar { get; set; }
        [Column(TypeName="money")]
        public decimal decDrops { get; set; }
        [Column(TypeName="money")]
        public decimal decDropsAct { get; set; }
        [Column(TypeName="money")]
        public decimal decDropsVar { get; set; }
        [Column(TypeName="money")]
        public decimal decCK { get; set; }
        [Column(TypeName="money")]
        public decimal decCKAct { get; set; }
        [Column(TypeName="money")]
        public decimal decCKVar { get; set; }
        [Column(TypeName="money")]
        public decimal decCC { get; set; }
        [Column(TypeName="money")]
        public decimal decCCAct { get; set; }
        [Column(TypeName="money")]
        public decimal decCCVar { get; set; }
        [Column(TypeName="money")]
        public decimal decGiftCoup { get; set; }
        [Column(TypeName="money")]
        public decimal decGiftCoupAct { get; set; }
        [Column(TypeName="money")]
        public decimal decGiftCoupVar { get; set; }
        [Column(TypeName="money")]
        public decimal decAccount { get; set; }
        [Column(TypeName="money")]
        public decimal decAccountAct { get; set; }
        [Column(TypeName="money")]
        public decimal decAccountVar { get; set; }
        /// <summary>
        /// decTotal, decTotalAct and decTotalVar are likewise stored values, not summed from the
        /// tender columns here.
        /// </summary>
        [Column(TypeName="money")]
        public decimal decTotal { get; set; }
        [Column(TypeName="money")]
        public decimal decTotalAct { get; set; }
        [Column(TypeName="money")]
        public decimal decTotalVar { get; set; }
    
        /// <summary>
        /// The navigation is named tblPOSDr but typed tblPOSDr1, so it leads to the session, not
        /// the drawer.
        /// </summary>
        public virtual tblPOSDr1 tblPOSDr { get; set; }
    }
}
