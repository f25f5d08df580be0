/*
 * Holds the enumerations shared by the ledger, sales, purchases and inventory code. The values are
 * fixed numbers, and some are spaced apart. Several enums give more than one name the same value,
 * so those names are interchangeable in comparisons and casts. Some names repeat across types with
 * other numbers: PL_TaxType.TXT_ORIGINAL here is 0, while the sales side of
 * modTxFunctions.PL_TaxType is 1.
 */
namespace NorreLio.Obberen.Common.Settings
{
    /// <summary>
    /// The company-wide enumerations the ledger, sales, purchases and inventory code share.
    /// </summary>
    public static class mEnums
    {
        public enum EN_AR_DocumentType
        {
            OdrType = 0,
        }

        public enum EnParamType
        {
            SalesOrderType = 0,
        }

        public enum MasterTrans
        {
            Invoice = 0,
            Deposit = 1,
        }

        public enum Module
        {
            SalesOrders = 0,
            WebBased = 1,
            Quotes = 2,
            Invoice = 3,
        }

        public enum PL_ARPartialBackorders
        {
            Order_Only = 0,
            DeleteOrCancellBackOrder = 1,
        }

        public enum PL_AccountClass
        {
            /// <summary>
            /// The values are spaced, not consecutive. A cast from any other stored number still
            /// succeeds but matches no name.
            /// </summary>
            Tax = 15,
            OperatingRevenue = 30,
            CostOfSales = 35,
            InterestPaid = 42,
        }

        public enum PL_AccountType
        {
            Revenue = 4,
            Expense = 5,
        }

        public enum PL_AdjustmentDocType
        {
            Normal = 0,
            Transfer = 1,
            Issue = 2,
            Inventory = 3,
            Requisition = 4,
        }

        public enum PL_AllocationSource
        {
            AR_OrderEntry = 0,
        }

        public enum PL_CustTransDTType
        {
            /// <summary>
            /// These numbers don't line up with PL_CustTransType, where INV is 1 but Invoice here
            /// is 3. A cast between the two changes the meaning.
            /// </summary>
            InvoicePayment = 0,
            CTJournalD = 1,
            CTPayment = 2,
            Invoice = 3,
            DT = 4,
        }

        public enum PL_CustTransType
        {
            CTJournal = 0,
            INV = 1,
            /// <summary>
            /// PAYMENT and Payment are both 2. Enum.Parse with ignoreCase set matches either and
            /// gives the same value.
            /// </summary>
            PAYMENT = 2,
            Payment = 2,
            ALLTRANSACTIONS = 3,
            DUETRANSACTIONSONLY = 4,
        }

        public enum PL_DepartmentReq
        {
            PL_DepartmentReq_Strict = 0,
        }

        public enum PL_DocType
        {
            Invoices = 0,
        }

        public enum PL_DocumentRevisionType
        {
            CreditNote = 0,
            TaxInvoices = 1,
        }

        public enum PL_InvAlertOnMinMarginPerc
        {
        }

        public enum PL_InvItemType
        {
            /// <summary>
            /// InvItem, InventoryPart and Item are all 0, the default of an unset field of this
            /// type, so an item type left unset reads as any of these names.
            /// </summary>
            InvItem = 0,
            InventoryPart = 0,
            Item = 0,
            Service = 1,
            Buyout = 2,
            NonInventoryProduct = 3,
        }

        public enum PL_InvPricelistRoundPrices
        {
            /// <summary>
            /// The ten names run from 0 to 9. The five aliases below take the values of the first
            /// five names, so changing one of those numbers moves its alias with it.
            /// </summary>
            NoRound = 0,
            nD0o05 = 1,
            n2DP = 2,
            n4DP = 3,
            n0p50 = 4,
            RoundPricesDollar = 5,
            RoundPricesFifty = 6,
            RoundPricesNickel = 7,
            RoundPricesCent = 8,
            DonTRound = 9,
            // The names the purchases price update uses for 0 to 4 (its comments give the numbers).
            Nearest_Dollar = NoRound,
            Nearest_Five_Cents = nD0o05,
            Up_To_Two_Decimals = n2DP,
            Up_To_Four_Decimals = n4DP,
            Nearest_Fifty_Cent = n0p50,
        }

        public enum PL_LedgerConsolidationMode
        {
        }

        public enum PL_ReceiptPaymentType
        {
            aerpt_Receipt = 0,
            aerpt_Payment = 1,
        }

        public enum PL_SalesAccrualProcessing
        {
            AccrualInvoice = 0,
            Invoice = 1,
        }

        public enum PL_SalesTransactionType
        {
            Invoice = 0,
            CreditNote = 1,
        }

        public enum PL_SerialLotType
        {
            LotNumberType = 0,
        }

        public enum PL_SpellCheckMode
        {
        }

        public enum PL_TaxModule
        {
            ACCOUNTS_RECEIVABLE = 0,
        }

        /// <summary>
        /// This 0 is not the sales value 1 of modTxFunctions.PL_TaxType or of TaxType below.
        /// </summary>
        public enum PL_TaxType
        {
            TXT_ORIGINAL = 0,
        }

        public enum PL_VendTransDTType
        {
            /// <summary>
            /// Payment 0, the journal name 1 and Invoice 2 have the same values as
            /// PL_VendTransType. This type adds OnAccount as 3.
            /// </summary>
            Payment = 0,
            PL_kVendDTJournal = 1,
            Invoice = 2,
            OnAccount = 3,
        }

        public enum PL_VendTransType
        {
            Payment = 0,
            PL_kVendTransJournal = 1,
            Invoice = 2,
        }

        public enum TaxType
        {
            /// <summary>
            /// Equal to modTxFunctions.PL_TaxType.PL_Sales, which is also 1.
            /// </summary>
            Sales = 1,
        }
    }
}
