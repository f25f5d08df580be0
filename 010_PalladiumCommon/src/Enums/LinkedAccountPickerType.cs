/*
 * Names the linked ledger account a picker sets, for the current or the last year, numbered by
 * position from 0 to 37.
 */
namespace Palladium.Common.Enums
{
    public enum LinkedAccountPickerType
    {
        CurrentYearRetainedEarnings,
        CurrentYearCurrentEarnings,
        CurrentYearDefaultBank,
        CurrentYearCurrencyExchange,
        CurrentYearAccountsPayable,
        CurrentYearPurchaseDiscount,
        CurrentYearPrePayments,
        CurrentYearAdditionalCost,
        CurrentYearAccountsReceivable,
        CurrentYearSalesDiscount,
        CurrentYearDeposits,
        CurrentYearDeliveryAdviceAccrual,
        CurrentYearItemAssemblyCosts,
        CurrentYearAdjustmentWriteOff,
        CurrentYearReceivedVouchers,
        CurrentYearWorkInProgress,
        CurrentYearStandardCostVariance,
        /// <summary>
        /// The last-year block repeats the current-year order, so for the first 17 kinds the
        /// last-year value is the current-year value plus 17. For example, CurrentYearDefaultBank
        /// at 2 pairs with LastYearDefaultBank at 19.
        /// </summary>
        LastYearRetainedEarnings,
        LastYearCurrentEarning,
        LastYearDefaultBank,
        LastYearCurrencyExchange,
        LastYearAccountsPayable,
        LastYearPurchaseDiscount,
        LastYearPrePayments,
        LastYearAdditionalCost,
        LastYearAccountsReceivable,
        LastYearSalesDiscount,
        LastYearDeposits,
        LastYearDeliveryAdviceAccrual,
        LastYearItemAssemblyCosts,
        LastYearAdjustmentWriteOff,
        LastYearReceivedVouchers,
        LastYearWorkInProgress,
        LastYearStandardCostVariance,
        /// <summary>
        /// From here the current and last-year members alternate instead: workshop work in progress
        /// at 34 and 35, goods in transit at 36 and 37. The plus-17 pairing therefore stops at 33.
        /// </summary>
        CurrentYearWorkshopWorkInProgress,
        LastYearWorkshopWorkInProgress,
        CurrentYearGoodsInTransit,
        LastYearGoodsInTransit
    }
}
