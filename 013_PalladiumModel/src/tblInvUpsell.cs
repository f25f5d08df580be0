/*
 * Links a part number to another part item with a quantity to use and flags named for invoice,
 * order, quote, freehand quote and POS use.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblInvUpsell")]
    public partial class tblInvUpsell
    {
        /// <summary>
        /// The two Order values make (strPartNumber, strPartItemNumber) a composite key, so each
        /// pair appears once while one part can have many items.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strPartNumber { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(50)]
        public string strPartItemNumber { get; set; }

        /// <summary>
        /// Despite the int prefix this is a decimal stored as smallmoney, holding four decimal
        /// places within about plus or minus 214,748.
        /// </summary>
        [Column(TypeName = "smallmoney")]
        public decimal intQtyToUse { get; set; }

        public bool bitSalesInvoice { get; set; }

        public bool bitSalesOrder { get; set; }

        public bool bitSalesQuote { get; set; }

        public bool bitFreehandQuote { get; set; }

        public bool bitUseProportionateQty { get; set; }

        public bool bitPOS { get; set; }

        public virtual tblInv tblInv { get; set; }
    }
}
