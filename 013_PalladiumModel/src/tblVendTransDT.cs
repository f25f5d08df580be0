/*
 * Maps a vendor transaction detail row to tblVendTransDT. Because lngVendTrID and lngVendPayID are
 * both nullable, a row may point to a vendor transaction, a vendor payment, both, or neither.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblVendTransDT")]
    public class tblVendTransDT
    {
        /// <summary>
        /// No DatabaseGenerated option is set on this numeric key, so by Entity Framework
        /// convention the database generates it as an identity.
        /// </summary>
        [Key]
        public long lngID { get; set; }
        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteJournalDate { get; set; }
        public Nullable<long> lngVendTrID { get; set; }
        public Nullable<long> lngVendPayID { get; set; }
        [Column(TypeName = "money")]
        public decimal decAmount { get; set; }
        public byte intTransType { get; set; }
        [Column(TypeName = "money")]
        public decimal decAmtOwingAtTime { get; set; }
        public bool bitReversed { get; set; }
        [Column(TypeName = "money")]
        public decimal decAmountF { get; set; }
        [Column(TypeName = "money")]
        public decimal decAmtOwingAtTimeF { get; set; }
        public bool bitIsForeign { get; set; }
    
        public virtual tblVendPay tblVendPay { get; set; }
        public virtual tblVendTran tblVendTran { get; set; }
    }
}
