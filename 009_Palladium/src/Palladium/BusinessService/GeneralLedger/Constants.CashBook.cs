namespace Palladium.Common
{
    /// <summary>
    /// The cash book's line and tax codes: a receipt line debits the bank and a payment line
    /// credits it; its tax rows are general-journal rows, sales tax on receipts and purchase tax on
    /// payments (the values of modTxFunctions.PL_TaxModule and PL_TaxType).
    /// </summary>
    public static partial class Constants
    {
        public enum AccountEntryType { Receipt = 1, Payment = 2 }

        public enum TransactionType { Debits = 1, Credits = 2 }

        public enum TaxEntryModule { GeneralLedger = 6 }

        public enum TaxEntryType { Receipt = 1, Payment = 2 }
    }
}
