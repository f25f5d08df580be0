/*
 * Maps one dated amount line of a customer transaction or payment, with owing-at-time balances in
 * home and foreign money.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblCustTransDT")]
    public partial class tblCustTransDT
    {
        /// <summary>
        /// With no DatabaseGenerated attribute, EF by default treats this long key as
        /// database-generated, unlike lngCustTrID.
        /// </summary>
        [Key]
        public long lngID { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteJournalDate { get; set; }

        /// <summary>
        /// Both links are nullable, so a line may point at a transaction, a payment, both or
        /// neither.
        /// </summary>
        public long? lngCustTrID { get; set; }

        public long? lngCustPayID { get; set; }

        [Column(TypeName = "money")]
        public decimal decAmount { get; set; }

        public byte intTransType { get; set; }

        [Column(TypeName = "money")]
        public decimal decAmtOwingAtTime { get; set; }

        public bool bitReversed { get; set; }

        /// <summary>
        /// Nullable, unlike dteJournalDate, so it may be left empty.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime? dteIntDate { get; set; }

        [Column(TypeName = "money")]
        public decimal decAmountF { get; set; }

        [Column(TypeName = "money")]
        public decimal decAmtOwingAtTimeF { get; set; }

        public bool bitIsForeign { get; set; }

        public virtual tblCustPay tblCustPay { get; set; }

        public virtual tblCustTran tblCustTran { get; set; }
    }
}
