/*
 * Entity Framework maps this class to the tblInvPrice table. A row is identified by a GUID, a part
 * number and a price list together. It holds money amounts plus optional promotional and cash
 * values with their date ranges, and reaches related tblInv and tblPriceData rows through virtual
 * navigations.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblInvPrice")]
    public class tblInvPrice
    {
        /// <summary>
        /// Column Order ranks the three key columns, which Entity Framework needs in order to build
        /// a composite key. DbSet.Find expects the key values in this same order: GUID, then part
        /// number, then price list.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public Guid uidPriceBasedID { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(50)]
        public string strPartNumber { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(20)]
        public string strPricelist { get; set; }

        [Column(TypeName = "money")]
        public decimal decSelling { get; set; }

        [Column(TypeName = "money")]
        public decimal decEstLocalCost { get; set; }

        [Column(TypeName = "money")]
        public decimal decEstImportCost { get; set; }

        public decimal? decPromotionalPrice { get; set; }

        public decimal? decCashPrice { get; set; }

        public DateTime dteRowUpdated { get; set; }

        public DateTime? dtePromotionalStartDate { get; set; }

        public DateTime? dtePromotionalEndDate { get; set; }

        public bool? bitPromotionalPricing { get; set; }

        public bool? bitCashPricing { get; set; }

        public string strUnit { get; set; }

        public bool? bitStockUnit { get; set; }

        public virtual tblInv tblInv { get; set; }

        public virtual tblPriceData tblPriceData { get; set; }
    }
}
