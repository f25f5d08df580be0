/*
 * Declares the integer-backed option sets used by the accounting, purchasing, sales and
 * action-tracking code. Most members carry a DescriptionAttribute, and
 * EnumHelper.GetDescriptionAttribute returns that text for display, or the member name where there
 * is none. Some enums fix their numbers explicitly and others take them from position, so a
 * member's stored number can depend on where it sits. Several enums share member names but not
 * numbers, among them the purchase, sales and credit-check sets, so casting an integer from one
 * enum to another changes its meaning. Alias members reuse numbers that already exist rather than
 * adding new ones.
 */
using System;
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum ActivityTypeEnum
    {
        /// <summary>
        /// Active is 0, the enum's default, so a field that is never assigned reads as Active.
        /// </summary>
        [Description("Active")]
        Active = 0,
        [Description("Inactive")]
        Inactive = 1
    }

    /// <summary>
    /// Numbering starts at 1, so default(AccountingGroupsEnum), which is 0, matches no member.
    /// </summary>
    public enum AccountingGroupsEnum
    {
        [Description("Creditors/Debtors")]
        CreditorsDebtors = 1,
        [Description("Cash/Bank")]
        CashBank = 2
    }

    public enum ActionPriorityEnum
    {
        [Description("Low")]
        Low = 0,
        [Description("Medium")]
        Medium = 1,
        [Description("High")]
        High = 2
    }


    public enum ActionTypeEnum
    {
        [Description("Call")]
        Call = 0,
        [Description("Odd Job")]
        OddJob = 1,
        [Description("Meeting")]
        Meeting = 2,
        [Description("To Do")]
        ToDo = 3
    }

    public enum AmendActionTypeEnum
    {
        [Description("Amend")]
        Amend = 0,
        [Description("Reschedule")]
        Reschedule = 1,
        [Description("Complete")]
        Complete = 2,
        [Description("Cancel")]
        Cancel = 3
    }

    /// <summary>
    /// Only the last two numbers are explicit: PurchaseInvoice 0, PurchaseOrder 1, Requisition 2,
    /// PurchaseReturns 3 and GoodsReceiving 5, which leaves 4 unused.
    /// </summary>
    public enum APPurchaseType
    {
        PurchaseInvoice,
        PurchaseOrder,
        Requisition,
        PurchaseReturns = 3,
        GoodsReceiving = 5
    }
    /// <summary>
    /// Numbered 0 to 4 in declared order, so the same names hold different numbers than in
    /// APPurchaseType: PurchaseOrder is 2 here but 1 there, and GoodsReceiving is 4 here but 5
    /// there.
    /// </summary>
    public enum APTransactionType
    {
        PurchaseInvoice,
        PurchaseReturns,
        PurchaseOrder,
        Requisition,
        GoodsReceiving
    }
    /// <summary>
    /// Allow 0, Warning 1, Block 2, the same order the two ARCreditBlockOnOverdue enums use.
    /// </summary>
    public enum AROverCreditLimitINVEnum
    {
        Allow,
        Warning,
        Block
    }
    /// <summary>
    /// Here Block is 0 and Ignore is 2, the reverse of AROverCreditLimitINVEnum's order, so the
    /// same name does not mean the same number across these settings.
    /// </summary>
    public enum ARConfirmDeliveryDateOnSaleEnum
    {
        Block,
        Warning,
        Ignore
    }
    /// <summary>
    /// Cancel takes Block's place at 2 in an otherwise matching Allow/Warning order.
    /// </summary>
    public enum ARPartialBackordersEnum
    {
        Allow,
        Warning,
        Cancel
    }

    /// <summary>
    /// Invoice through FreehandQoutes are numbered 0 to 11 by position, and the explicit numbers
    /// from DebitNote (12) continue that run; adding a member above DebitNote would push
    /// FreehandQoutes to 12, so two names would share one number.
    /// </summary>
    public enum ARSalesType
    {
        Invoice,
        SalesOrder,
        Quote,
        CreditRequest,
        CreditNote,
        ContractBillInvoice,
        DeliveryAdvice,
        WSServiceableItem,
        WSQuoteNumber,
        Layby,
        StockPick,
        FreehandQoutes,
        DebitNote = 12,
        Subscription = 13,
        REP = 14,
        Cash = 15,
        SRV = 16,
        FinanceInvoice = 17,
        RepairJobsInvoice = 18
    }
    /// <summary>
    /// Numbered 0 to 10 by position; the first five match ARSalesType, but from 5 on the meanings
    /// differ: 5 is QuoteSystem here and ContractBillInvoice there.
    /// </summary>
    public enum ARSalesTypeCRM
    {
        [Description("Invoice")]
        Invoice,
        [Description("Sales Order")]
        SalesOrder,
        [Description("Quote")]
        Quote,
        [Description("Credit Request")]
        CreditRequest,
        [Description("Credit Note")]
        CreditNote,
        /// <summary>
        /// The name and the description differ, so display text shows "Freehand Quotes" while
        /// ToString gives QuoteSystem.
        /// </summary>
        [Description("Freehand Quotes")]
        QuoteSystem,
        [Description("Invoice Job")]
        InvoiceJob,
        [Description("Process Job")]
        ProcessJob,
        [Description("Workshop Quotation")]
        Quotation,
        [Description("Workshop Credit Request")]
        WSCreditRequest,
        [Description("Workshop Credit Note")]
        WSCreditNote
    }

    /// <summary>
    /// Uses the same Allow/Warning/Block numbering as the ORD variant below, declared as a separate
    /// type.
    /// </summary>
    public enum ARCreditBlockOnOverdueINVEnum
    {
        Allow,
        Warning,
        Block
    }
    public enum ARCreditBlockOnOverdueORDEnum
    {
        Allow,
        Warning,
        Block
    }

    public enum AccountTypeEnum
    {
        /// <summary>
        /// Starts at 1, and the rest follow by position (Liability 2 through Expense 5); 0 has no
        /// name.
        /// </summary>
        [Description("Asset")]
        Asset = 1,
        [Description("Liability")]
        Liability,
        [Description("Equity")]
        Equity,
        [Description("Revenue")]
        Revenue,
        [Description("Expense")]
        Expense,
        // The names the Simply Accounting import uses (the account number's first digit); they
        // carry the same descriptions, whichever name a value prints as.
        [Description("Asset")]
        eAsset = Asset,
        [Description("Liability")]
        eLiabilities = Liability,
        [Description("Equity")]
        eEquity = Equity,
        [Description("Revenue")]
        eRevenues = Revenue,
        [Description("Expense")]
        eExpenses = Expense
    }

    /// <summary>
    /// Numbered by position from Asset 0 to NonExchangeTaintedCash 46; inserting or reordering a
    /// member here changes stored numbers and shifts the extra import classes that start after
    /// NonExchangeTaintedCash.
    /// </summary>
    public enum AccountClassEnum
    {
        Asset,
        AssetCash,
        Bank,
        AccountsReceivable,
        AllowanceForBadDebts,
        Inventory,
        Investments,
        FixedAsset,
        AccumAmortAndDepreciation,
        OtherAsset,
        Liability,
        LiablityCash,
        CreditCard,
        AccountsPayable,
        OtherPayable,
        SalesTaxPayable,
        PayrollTaxPayable,
        EmployeeDeductionsPayable,
        IncomeTaxPayable,
        ShortTermDebt,
        LongTermDebt,
        Equity,
        EquityCash,
        OwnerParnterContributions,
        OwnerPartnerWithdrawls,
        ShareCapital,
        Dividends,
        RetainedEarnings,
        CurrentEarnings,
        Revenue,
        OperatingRevenue,
        NonOperatingRevenue,
        OtherRevenue,
        Gain,
        Expense,
        CostOfGoodsSold,
        OperatingExpense,
        GeneralAndAdminExpense,
        AmortAndDepreciationExpense,
        BadDebtExpense,
        EmployeeBenefitExpense,
        PayrollExpense,
        InterestExpense,
        IncomeTaxExpense,
        NonOperatingExpense,
        Loss,
        NonExchangeTaintedCash,
        // The classes the Simply Accounting import maps to: those with a class above of the same
        // meaning are that class; the others follow.
        eBank = Bank,
        eCurrentAsset = Asset,
        eDebtsDebtors = AccountsReceivable,
        eInventory = Inventory,
        eOtherAsset = OtherAsset,
        eFixedAsset = FixedAsset,
        eFAssetDepreciation = AccumAmortAndDepreciation,
        eOtherLiabilities = Liability,
        eShortTermDebt = ShortTermDebt,
        eLongTermDebtLiabilities = LongTermDebt,
        eOtherAccountPayable = OtherPayable,
        eContributedCapital = OwnerParnterContributions,
        eActualCapital = ShareCapital,
        eDividend = Dividends,
        eRetainedEarnings = RetainedEarnings,
        eCurrentYearNetIncome = CurrentEarnings,
        eSales = OperatingRevenue,
        eOtherIncome = OtherRevenue,
        eOtherExpenses = Expense,
        eOtherOperatingCharge = OperatingExpense,
        eAdmAndRetail = GeneralAndAdminExpense,
        eInterestCosts = InterestExpense,
        eCorporationTax = IncomeTaxExpense,
        eNonOperatingCosts = NonOperatingExpense,
        /// <summary>
        /// Set explicitly because a positional number would follow eNonOperatingCosts (44) and
        /// become 45, which is already Loss; this makes it 47, and the names after it run on to
        /// eClosingEntries at 68.
        /// </summary>
        eFAssetAtCOST = NonExchangeTaintedCash + 1,
        eEmployeeAdvance,
        eDeferredTax,
        eReturnSales,
        eOtherSpecificLiabilities,
        eOutstandingInvest,
        eLoanFromGerman,
        ePreliminaryExpenses,
        eExpenddWithInterestLending,
        eOtherLongTermDebt,
        ePriorYearNetIncome,
        ePastYearNetIncome,
        eDisagreementItemToward,
        eOtherOperatingIncome,
        eOtherSalesIncome,
        eInterestDividend,
        eFixedCosts,
        eExchangeDifference,
        eOtherTaxesInclDutiesDuties,
        ePhoneNetFees,
        eAdjustingEntries,
        eClosingEntries
    }

    /// <summary>
    /// All is 0, Asset to Equity hold 1 to 3, and Revenue 4 and Expense 5 follow by position, so 1
    /// to 5 match AccountTypeEnum; the remaining filters run on to AllLinkedAccount at 24.
    /// </summary>
    public enum AcctToFind
    {
        All = 0,
        Asset = 1,  //debit balance expected
        Liability = 2, //credit balance expected
        Equity = 3,
        Revenue,
        Expense,
        AllNoLinked,
        RevenueAndExpense,
        InventoryAssets,//For Gain and loss account
        AllGLEntry,
        ReconOnly,
        Payments,
        Receipts,
        Bank,
        PaymentsDirect,
        BankTransfer,
        AssetLiabilityNoBank,
        VAT,
        POSClearing,
        LandedCost,
        AllAcctsAllCurrency,
        ServiceSets,
        AllAcctsNoBank,
        AllGLEntryNoBank,
        AllLinkedAccount
    }


    public enum ActionStatusEnums
    {
        [Description("ALL")]
        ALL,
        [Description("Overdue")]
        Overdue,
        [Description("Due Today")]
        DueToday,
        /// <summary>
        /// Open displays as "Current" through its description, not its name.
        /// </summary>
        [Description("Current")]
        Open,
        [Description("In Progress")]
        InProgress
    }


    /// <summary>
    /// Starts at 1, so 0 is not a named mode.
    /// </summary>
    public enum ActionUpdateMode
    {

        [Description("Main")]
        Main = 1,

        [Description("Sub")]
        Sub = 2,

        [Description("Completed")]
        Completed = 3,

    }

    public enum AccountNumberFormat
    {
        [Description("Alpha")]
        Alpha = 0,
        [Description("Numeric")]
        Numeric = 1,
    }
}
