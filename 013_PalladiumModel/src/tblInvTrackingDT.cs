/*
 * One detail line of an inventory tracking record. It holds a part number and location, quantity,
 * value, revenue, cost and on-hand money amounts, and a set of flags. lngInvTrackID ties the line
 * to its header, and lngID is the row's own key.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblInvTrackingDT")]
    public partial class tblInvTrackingDT
    {
        /// <summary>
        /// Same name and type as tblInvTracking's key, which lets Entity Framework convention use
        /// it as the foreign key behind the tblInvTracking navigation.
        /// </summary>
        public long lngInvTrackID { get; set; }

        [Required]
        [StringLength(50)]
        public string strPartNumber { get; set; }

        /// <summary>
        /// At most 10 characters, the same limit as the from and to location codes on tblInvTrfDoc.
        /// </summary>
        [StringLength(10)]
        public string strLocName { get; set; }

        public int intLineNo { get; set; }

        [StringLength(100)]
        public string strSource { get; set; }

        /// <summary>
        /// Every money column keeps four decimal places; the entity enforces no sum between decQty,
        /// decQtyIn and decQtyOut, or between the value columns.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decQty { get; set; }

        [Column(TypeName = "money")]
        public decimal decQtyIn { get; set; }

        [Column(TypeName = "money")]
        public decimal decQtyOut { get; set; }

        [Column(TypeName = "money")]
        public decimal decValue { get; set; }

        [Column(TypeName = "money")]
        public decimal decValueIn { get; set; }

        [Column(TypeName = "money")]
        public decimal decValueOut { get; set; }

        [Column(TypeName = "money")]
        public decimal decRevenue { get; set; }

        [Column(TypeName = "money")]
        public decimal decCOGS { get; set; }

        /// <summary>
        /// A single long key without a DatabaseGenerated attribute is treated by Entity Framework
        /// as an identity column, so the database assigns it on insert.
        /// </summary>
        [Key]
        public long lngID { get; set; }

        public bool bitService { get; set; }

        [Column(TypeName = "money")]
        public decimal decVariance { get; set; }

        [Column(TypeName = "money")]
        public decimal decOnHand { get; set; }

        [Column(TypeName = "money")]
        public decimal decNewOnHand { get; set; }

        public bool bitNegTrans { get; set; }

        public bool bitIsOpRev { get; set; }

        public bool bitIsOpExpC { get; set; }

        public bool bitIsOpExpV { get; set; }

        public bool bitDiscountTax { get; set; }

        [Column(TypeName = "money")]
        public decimal decStandardCost { get; set; }

        [Column(TypeName = "money")]
        public decimal decLastPPUnit { get; set; }

        public virtual tblInvExt tblInvExt { get; set; }

        public virtual tblInvTracking tblInvTracking { get; set; }
    }
}
