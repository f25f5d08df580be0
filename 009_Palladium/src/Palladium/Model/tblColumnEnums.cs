namespace Palladium.Model
{
    /// <summary>
    /// Codes of tblAccount's intGroupCode, intAccType and intAccClass columns as the receipts
    /// account picker names them (numbered from 1, in the order the picker lists them).
    /// </summary>
    public static class tblAccountEnums
    {
        public enum intGroupCode { EquitiesAndCurrentLiabilities = 1, FixAssetsAndRevenue = 2 }

        public enum intAccType { Bank = 1, General = 2, SalePurchase = 3 }

        public enum intAccClass
        {
            Balancesheet = 1, Income = 2, Expense = 3, Interim = 4, Detail = 5, TaxCalculationDetail = 6,
            CGSTaxPaymentDetail = 7, CGSTaxReceiptDetail = 8
        }
    }

    /// <summary>
    /// Codes of tblTaxCode.intAllowedJournals: 0 every journal, 1 sales, 2 purchases (as
    /// modTxFunctions.PL_TaxType holds them), 3 general journals only.
    /// </summary>
    public static class tblTaxCodeEnums
    {
        public enum intAllowedJournals { OnlyInFromPurchases = 2, OnlyInFromJournals = 3 }
    }
}
