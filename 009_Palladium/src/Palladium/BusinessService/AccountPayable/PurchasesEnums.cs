namespace Palladium.Common.Enums
{
    /// <summary>
    /// The purchases document kinds and invoice modes held in PurchasesHelperEntity.TransactionType.
    /// The document kinds keep APPurchaseType's numbers (PO 1, RQ 2, DN 3, GRV 5); the invoice modes
    /// (process 0, post, post-process) only need to differ from each other and from those kinds.
    /// </summary>
    public enum TransactionType : byte
    {
        InvoieProcessTransaction = 0,
        PurchaseOrder = 1,
        Requisition = 2,
        Debit_Note = 3,
        GRV = 5,
        InvoicePostTransaction = 6,
        InvoicePostProcessTransaction = 7
    }

    /// <summary>
    /// How a GRV's accrual is posted (GRVAccrualType). NoPosting leaves the GRV's stock and ledger
    /// lines out; ByBuyingUnits accrues by the buying units.
    /// </summary>
    public static class AccrualType
    {
        public const int ByBuyingUnits = 0;
        public const int NoPosting = 1;
    }
}

namespace Palladium.BusinessService.AccountPayable
{
    /// <summary>
    /// The module a purchases document revision is filed under (4 is accounts payable).
    /// </summary>
    public enum PL_EntLevel
    {
        AccountsPayable = 4,
        PurchaseOrder = 5
    }

    /// <summary>
    /// The item type of a receiving line. Inventory is tblInv's stock part type (0), which the
    /// receiving hands on as the stock line's type; a serialised stock part has its own number.
    /// </summary>
    public enum ItemTypeEnum
    {
        Inventory = 0,
        Inventory_Serial = 4
    }

    /// <summary>
    /// The module a tax calculation is made for (InputTaxData.ModuleType): TaxCodeService takes 2
    /// as the vendor's tax type, which the goods received into inventory carry.
    /// </summary>
    public enum ModuleType
    {
        InventoryModule = 2
    }
}
