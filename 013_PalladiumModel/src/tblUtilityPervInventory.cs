/*
 * Maps one inventory item row of tblUtilityPervInventory for Entity Framework. It holds codes,
 * description, barcode, tax types, account code, flags, user-defined fields and mass. Every column
 * except the key is nullable.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblUtilityPervInventory")]
    public class tblUtilityPervInventory
    {
        /// <summary>
        /// Category holds up to 3 characters, the same width as ICCode in
        /// tblUtilityPervInventoryCategory. No foreign key is declared between the two, so nothing
        /// in this class requires the code to exist there.
        /// </summary>
        [StringLength(3)]
        public string Category { get; set; }

        [StringLength(15)]
        public string ItemCode { get; set; }

        [StringLength(40)]
        public string Description { get; set; }

        [StringLength(15)]
        public string Barcode { get; set; }

        public short? DiscountType { get; set; }

        public byte? Blocked { get; set; }

        public byte? Fixed { get; set; }

        public byte? ShowQty { get; set; }

        public byte? Physical { get; set; }

        [StringLength(4)]
        public string UnitSize { get; set; }

        public short? SalesTaxType { get; set; }

        public short? PurchTaxType { get; set; }

        [StringLength(7)]
        public string GLCode { get; set; }

        public byte? AllowTax { get; set; }

        [StringLength(1)]
        public string LinkWeb { get; set; }

        public byte? SalesCommision { get; set; }

        public byte? SerialItem { get; set; }

        [StringLength(15)]
        public string Picture { get; set; }

        [StringLength(24)]
        public string UserDefText01 { get; set; }

        [StringLength(24)]
        public string UserDefText02 { get; set; }

        [StringLength(24)]
        public string UserDefText03 { get; set; }

        /// <summary>
        /// The user-defined numbers are money columns, so they keep four decimal places and round
        /// anything finer.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? UserDefNum01 { get; set; }

        [Column(TypeName = "money")]
        public decimal? UserDefNum02 { get; set; }

        [Column(TypeName = "money")]
        public decimal? UserDefNum03 { get; set; }

        [StringLength(8)]
        public string CommodityCode { get; set; }

        [Column(TypeName = "money")]
        public decimal? NettMass { get; set; }

        /// <summary>
        /// UpdatedOn is text, not a date, so sorting or comparing it orders characters and not
        /// points in time.
        /// </summary>
        [StringLength(19)]
        public string UpdatedOn { get; set; }

        /// <summary>
        /// This is the primary key and the only non-nullable column.
        /// </summary>
        [Key]
        public int UtilityPervInventoryID { get; set; }
    }
}
