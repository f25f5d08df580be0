/*
 * Maps tblReOrderDocDT detail lines. Twenty properties, ordered 0 to 19, form a composite key that
 * starts with strOrdDocID. EF therefore identifies a line by the whole set of its part, location,
 * quantity, price, tax and total values. intLineNo sits outside the key and may be null.
 * Navigation properties reach the inventory item, its location and the parent tblReOrderDoc.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblReOrderDocDT")]
    public class tblReOrderDocDT
    {
        /// <summary>
        /// Column Order fixes each key part's position in the composite key. EF needs it when a key
        /// has several properties, and any key values passed to Find must follow this order.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strOrdDocID { get; set; }

        public int? intLineNo { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(50)]
        public string strPartNumber { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(10)]
        public string strLocation { get; set; }

        [Key]
        [Column(Order = 3)]
        [StringLength(500)]
        public string strPartDesc { get; set; }

        [Key]
        [Column(Order = 4)]
        [StringLength(15)]
        public string strUnit { get; set; }

        /// <summary>
        /// Because these decimals are key members, they cannot be changed on a tracked entity; EF
        /// throws on such an update. Changing a quantity or price therefore means removing the line
        /// and adding a new one.
        /// </summary>
        [Key]
        [Column(Order = 5, TypeName = "money")]
        public decimal decOnHand { get; set; }

        [Key]
        [Column(Order = 6, TypeName = "money")]
        public decimal decOnSO { get; set; }

        [Key]
        [Column(Order = 7, TypeName = "money")]
        public decimal decOnPO { get; set; }

        [Key]
        [Column(Order = 8, TypeName = "money")]
        public decimal decToOrderStockUnit { get; set; }

        [Key]
        [Column(Order = 9, TypeName = "money")]
        public decimal decBuyToStock { get; set; }

        [Key]
        [Column(Order = 10, TypeName = "money")]
        public decimal decPurchaseQty { get; set; }

        [Key]
        [Column(Order = 11, TypeName = "money")]
        public decimal decToOrderBuyUnit { get; set; }

        [Key]
        [Column(Order = 12)]
        [StringLength(50)]
        public string strVendorName { get; set; }

        [Key]
        [Column(Order = 13, TypeName = "money")]
        public decimal decPrice { get; set; }

        [Key]
        [Column(Order = 14, TypeName = "money")]
        public decimal decDiscountPer { get; set; }

        [Key]
        [Column(Order = 15, TypeName = "money")]
        public decimal decDiscountAmount { get; set; }

        [Key]
        [Column(Order = 16)]
        [StringLength(10)]
        public string strLineTaxCode { get; set; }

        [Key]
        [Column(Order = 17, TypeName = "money")]
        public decimal decLineTaxPer { get; set; }

        [Key]
        [Column(Order = 18, TypeName = "money")]
        public decimal decLineTaxAmount { get; set; }

        [Key]
        [Column(Order = 19, TypeName = "money")]
        public decimal decLineTotalCost { get; set; }

        public virtual tblInv tblInv { get; set; }

        public virtual tblInvLoc tblInvLoc { get; set; }

        public virtual tblReOrderDoc tblReOrderDoc { get; set; }
    }
}
