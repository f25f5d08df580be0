/*
 * Maps stock for an item at one location. The composite key of strPartNumber then strLocName gives
 * one row per part at each location. Each row holds money figures for available, allocated,
 * on-hand, on-order and open quantities and values, along with reorder and level limits, an
 * optional account set and bin location, and flags. Tracking lines and WIP serial-out sequences
 * are reached from each row as collections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblInvExt")]
    public class tblInvExt
    {
        /// <summary>
        /// Both collections start empty, so a new row can take children at once, and each HashSet
        /// holds instances by reference.
        /// </summary>
        public tblInvExt()
        {
            tblInvTrackingDTs = new HashSet<tblInvTrackingDT>();
            tblManWIPCompInvSerialOutSeqs = new HashSet<tblManWIPCompInvSerialOutSeq>();
        }
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strPartNumber { get; set; }
        [Key]
        [Column(Order = 1)]
        [StringLength(10)]
        public string strLocName { get; set; }
        [Column(TypeName = "money")]
        public decimal decAvail { get; set; }
        [Column(TypeName = "money")]
        public decimal decAlloc { get; set; }
        [Column(TypeName = "money")]
        public decimal decOnHand { get; set; }
        [Column(TypeName = "money")]
        public decimal decValue { get; set; }
        [Column(TypeName = "money")]
        public decimal decOnOrder { get; set; }
        [Column(TypeName = "money")]
        public decimal decOpenQty { get; set; }
        [Column(TypeName = "money")]
        public decimal decOpenValue { get; set; }
        public int intReorderPoint { get; set; }
        [StringLength(40)]
        public string strAcctSet { get; set; }
        [StringLength(50)]
        public string strBinLoc { get; set; }
        [Column(TypeName = "money")]
        public decimal decMaxLevel { get; set; }
        [Column(TypeName = "money")]
        public decimal decMinimumLevel { get; set; }
        public bool bitInactive { get; set; }
        public bool bitDefault { get; set; }
        /// <summary>
        /// decManuf has no Column type, so it takes the default decimal mapping rather than money.
        /// </summary>
        public decimal decManuf { get; set; }
        public DateTime dteRowUpdated { get; set; }
        public virtual tblAccountSet tblAccountSet { get; set; }
        public virtual tblInv tblInv { get; set; }
        public virtual tblInvLoc tblInvLoc { get; set; }
        public virtual ICollection<tblInvTrackingDT> tblInvTrackingDTs { get; set; }
        public virtual ICollection<tblManWIPCompInvSerialOutSeq> tblManWIPCompInvSerialOutSeqs { get; set; }
    }
}
