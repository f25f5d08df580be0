/*
 * Maps one inventory group row for Entity Framework. It holds a group code, a description, seven
 * account code fields and two tax types. No Table attribute is set, so the table name comes from
 * the context's conventions.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    public class tblUtilityPervInventoryGroup
    {
        [StringLength(3)]
        public string InvGroup { get; set; }

        [StringLength(30)]
        public string Description { get; set; }

        /// <summary>
        /// Each account field allows 7 characters, the same width as AccNumber in
        /// tblUtilityPervLedgerMaster and GLCode in tblUtilityPervInventory.
        /// </summary>
        [StringLength(7)]
        public string SalesAcc { get; set; }

        [StringLength(7)]
        public string PurchAcc { get; set; }

        [StringLength(7)]
        public string COSAcc { get; set; }

        [StringLength(7)]
        public string Adjustment { get; set; }

        [StringLength(7)]
        public string StockCtl { get; set; }

        [StringLength(7)]
        public string Variance { get; set; }

        [StringLength(7)]
        public string PurchVariance { get; set; }

        public short? SalesTaxType { get; set; }

        public short? PurchTaxType { get; set; }

        [Key]
        public int UtilityPervInventoryGroupsID { get; set; }
    }
}
