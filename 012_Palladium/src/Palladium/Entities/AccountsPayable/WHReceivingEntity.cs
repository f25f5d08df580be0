/*
 * Holds one line of a warehouse receiving document as a plain set of settable properties, with no
 * logic of its own. The values cover the item, quantities against the order and stock, pricing,
 * tax, discount, serial or lot data, dimensions and custom line fields, and references to other
 * documents. Nothing here is computed or checked, so totals such as Amount or AmountIncTax are
 * only as consistent as the code that fills them. A new instance starts with decimals at zero,
 * strings and lists null, flags false and Guids empty.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities.AccountsPayable
{
    /// <summary>
    /// Derives from BaseEntity, whose members are not declared here; every property below is an
    /// auto-property with a public get and set.
    /// </summary>
    public class WHReceivingEntity : BaseEntity
    {
        #region Properties
        public string PartNumber { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        /// <summary>
        /// Quantities are decimal, so fractional receipts can be stored; nothing here keeps
        /// ReceivedQty, RemainQty and OrgPOQty in step with each other.
        /// </summary>
        public decimal ReceivedQty { get; set; }
        public string BinCode { get; set; }
        public decimal RemainQty { get; set; }
        public string Unit1 { get; set; }
        public decimal Price { get; set; }
        public string TaxCode { get; set; }
        public decimal Tax { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Typed as object, so any value can be stored and a reader must cast it; imgTaxObj below
        /// is a separate byte array.
        /// </summary>
        public object TaxObj { get; set; }
        public decimal BuyToStock { get; set; }
        public decimal OrgPOQty { get; set; }
        public decimal RemainPOStockQty { get; set; }
        public decimal LPPBuyUnit { get; set; }
        public decimal FixedCost { get; set; }
        public bool UseLPP { get; set; }
        public int ItemType { get; set; }
        public string InvField1 { get; set; }
        public string InvField2 { get; set; }
        public string InvField3 { get; set; }
        public string InvField4 { get; set; }
        public string InvField5 { get; set; }
        public string InvField6 { get; set; }
        public string LineField1 { get; set; }
        public string LineField2 { get; set; }
        public string LineField3 { get; set; }
        public string LineField4 { get; set; }
        public string LineField5 { get; set; }
        public string LineField6 { get; set; }
        public string LineField7 { get; set; }
        public string LineField8 { get; set; }
        public string LineField9 { get; set; }
        public string LineField10 { get; set; }
        public string LineField11 { get; set; }
        public string LineField12 { get; set; }
        public string ProjectName { get; set; }
        public string CopiedDoc { get; set; }
        public string CopiedDoc1 { get; set; }
        public int BookmarkType { get; set; }
        public string SerialLotNo { get; set; }
        public bool InventorySerial { get; set; }
        public decimal DiscPer { get; set; }

        public decimal DiscAmt { get; set; }

        public decimal DiscAmtF { get; set; }

        public bool IsDiscTAX { get; set; }

        public decimal OrgRecdQty { get; set; }

        public decimal ItemWeight { get; set; }

        public decimal VolumetricWeight { get; set; }

        public string UnitOfMeasureWeight { get; set; }
        public string DimensionProfile { get; set; }
        /// <summary>
        /// A Guid rather than a nullable Guid, so an unset line carries Guid.Empty instead of null;
        /// ContainerItemGUID further down is nullable.
        /// </summary>
        public Guid DimensionGUID { get; set; }

        public bool IsSerialDimension { get; set; }
        public Guid TransactionFieldGUID { get; set; }
        public string ExtendedDesc { get; set; }
        public string BinId { get; set; }
        public int RowId { get; set; }
        public decimal OldQty { get; set; }
        public string OldLocation { get; set; }
        public string Bin { get; set; }
        /// <summary>
        /// Nullable, so a line can leave this null, unlike LineNumber and RowId, which read as 0
        /// when unset.
        /// </summary>
        public int? SODocItemLineNo { get; set; }
        public decimal RecdStockQty { get; set; }
        public string BinLocation { get; set; }
        public int LineNumber { get; set; }

        public string SerialOrLot { get; set; }
        public string Unit { get; set; }
        public bool IsAllowChngPrice { get; set; }
        public decimal SellQty { get; set; }
        public decimal Discount { get; set; }
        public decimal StockQty { get; set; }
        public string StockUnit { get; set; }
        public decimal OrigPrice { get; set; }
        public decimal OrigDiscountPercent { get; set; }
        public decimal SellFromStock { get; set; }
        public decimal Cost { get; set; }
        public decimal OrigQtyRemain { get; set; }
        public bool IsCancelItemOrder { get; set; }
        public decimal ImageCount { get; set; }
        public bool IsVoucherEnabled { get; set; }
        /// <summary>
        /// Also typed as object, so no type is enforced on what is assigned.
        /// </summary>
        public object VoucherCode { get; set; }
        public bool IsCostPriceDefault { get; set; }
        public bool IsCostPriceOverride { get; set; }
        public decimal CostPriceValue { get; set; }
        public decimal CostPriceTotal { get; set; }
        public decimal SOQty { get; set; }
        public decimal SOQtyRemain { get; set; }
        public string PreviousSalesperson { get; set; }
        public bool IsSOToSI { get; set; }
        public bool IsSQToSI { get; set; }
        public string SODocNum { get; set; }
        public string SOCustName { get; set; }
        public string SQDocNum { get; set; }
        public bool IsMarginOverride { get; set; }
        public bool IsContainerItem { get; set; }
        public bool IsUpsellItem { get; set; }
        public bool IsUpsellItemLaunched { get; set; }
        public bool IsCostDel { get; set; }
        public int BillingMethod { get; set; }
        /// <summary>
        /// Not initialised here, so it stays null until a caller assigns a list; code that adds
        /// serial entries must create the list first.
        /// </summary>
        public List<SerialNumberEntity> UserData { get; set; }
        public string REName { get; set; }

        public Guid? ContainerItemGUID { get; set; }
        public bool IsApplyEmbeddedTypeQuantity { get; set; }
        public string Stage { get; set; }
        public bool IsApplyDiscountRow { get; set; }
        /// <summary>
        /// Nullable, so null is distinct from a cash price of zero, while CashAmount below always
        /// has a value and defaults to 0.
        /// </summary>
        public decimal? CashPrice { get; set; }

        public decimal CashAmount { get; set; }

        public bool IsCashAmountApplied { get; set; }
        public bool IsCashPrice { get; set; }
        public decimal AmountIncTax { get; set; }
        public string OrigDocID { get; set; }
        public bool IsFromInvoice { get; set; }
        public decimal BuyQty { get; set; }
        public string PODocNum { get; set; }
        public string POVendName { get; set; }

        public string Reason { get; set; }

        private bool _isVisible = true;

        /// <summary>
        /// A byte array that stays null until set, kept apart from the object-typed TaxObj.
        /// </summary>
        public byte[] imgTaxObj { get; set; }
        #endregion
    }
}
