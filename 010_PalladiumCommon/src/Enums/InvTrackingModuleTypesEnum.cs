/*
 * Module kinds for inventory tracking, numbered 1 to 14.
 */
namespace Palladium.Common.Enums
{
    public enum InvTrackingModuleTypesEnum
    {
        Purchases = 1,

        Sales,

        BOMAndAssembly,

        AdjustmentsAndStockCount,

        Transfer,

        LandedCost,

        PurchasesDocsAdjEntries,

        SalesDocsAdjEntries,

        ImportItems,

        /// <summary>
        /// Manufacture is fixed at 10, the value the implicit run already reaches after ImportItems
        /// (9). A member inserted before it would duplicate 10 instead of shifting it.
        /// </summary>
        Manufacture = 10,

        aeitmt_Manufacturing_WorkinProgress = 11,
        invtmtCOR = 12,

        eDeliveryAdvice = 13,

        ReqDocument = 14
    }
}
