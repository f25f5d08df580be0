/*
 * Supplies a fixed, hard-coded navigation catalogue of menu and report entries through the
 * repository's navigation interface. GetItemsAsync builds the whole catalogue in one collection
 * initializer and returns it as an already completed task, with no I/O and no state shared between
 * calls. Each entry is placed by four numbers: ModuleId, TabId, GroupId and Id. TabId 1 entries
 * carry an Icon resource path, and TabId 2 and 3 entries carry a SubDescription instead. Entries
 * appear in declaration order, so any ordering by Id or grouping is left to the caller.
 */
using MELRONIX.Domain.Models.Navigation;
using MELRONIX.Domain.Repositories.Navigation;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MELRONIX.Infrastructure.Repository.Navigation
{
    public partial class NavigationRepository : INavigationRepository
    {
        /// <summary>
        /// Builds a new list on every call, so callers never share one list instance. It does no
        /// awaiting and no I/O, so the returned task is already complete when the method returns,
        /// and awaiting it continues synchronously. The result holds every entry for every module
        /// and tab at once; narrowing to one module, tab or group is left to the caller. For
        /// example, ModuleId 2 with TabId 1 comes back in the order Id 4, 7, 5, 8, so a caller that
        /// wants Id order has to sort.
        /// </summary>
        public Task<IReadOnlyList<NavigationItem>> GetItemsAsync()
        {
            // The cast to IReadOnlyList is needed because Task.FromResult takes its type argument
            // from its argument, and Task<T> is invariant. Without the cast the call would produce
            // Task<List<NavigationItem>>, which does not convert to the declared return type.
            // Entries that leave SubDescription unassigned, and report entries that leave Icon
            // unassigned, keep whatever defaults NavigationItem gives those properties. Icon
            // strings use the WPF "/Assembly;component/path" resource form, and paths such as
            // "Home/Navigation/Import.png" are reused by many entries.
            return Task.FromResult((IReadOnlyList<NavigationItem>)new List<NavigationItem>
    {
        // =========================
        // GENERAL LEDGER
        // =========================

        // Journals
        new NavigationItem
        {
            // Id numbering starts again at 1 in each module and tab, so Id by itself does not pick
            // out one entry. Id 1 here belongs to ModuleId 1 with TabId 1. Id 1 also appears with
            // ModuleId 2 and TabId 1 ("AccountEnquiries"), with ModuleId 1 and TabId 2
            // ("BalanceSheetStandard"), and with ModuleId 1 and TabId 3 ("Income"). The numbers
            // are also not contiguous: this module's TabId 1 run goes 1, 2, 3, 4, then 7. GroupId
            // values are reused across modules in the same way, with GroupId 2 used by most
            // modules and GroupId 20 used by several modules' reports.
            Id = 1,
            Name = "JournalEntry",
            Description = "Journal Entry",
            GroupId = 1,
            ModuleId = 1,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/General Ledger Edit.png"
        },
        new NavigationItem
        {
            Id = 2,
             Name = "ReceiptPaymentJournal",
            Description = "Receipt / Payment Journal",
            GroupId = 1,
            ModuleId = 1,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Settlement Method Edit.png"
        },

        // Transactions
        new NavigationItem
        {
            Id = 3,
            Name = "BankTransfer",
            Description = "Bank Transfer",
            GroupId = 1,
            ModuleId = 1,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Wire Transfer.png"
        },
        new NavigationItem
        {
            Id = 4,
             Name = "DepositSlips",
            Description = "Deposit Slips",
            GroupId = 1,
            ModuleId = 1,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Money Order.png"
        },

        new NavigationItem
        {
            Id = 7,
            Name = "Reconciliation",
             Description = "Reconciliations",
            GroupId = 1,
            ModuleId = 1,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Scale.png"
        },
        new NavigationItem
        {
            Id = 8,
            Name = "AccountOpenItemAllocations",
             Description = "Account Open Item Allocations",
            GroupId = 1,
            ModuleId = 1,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Money Deposit.png"
        },
        new NavigationItem
        {
            Id = 9,
            Name = "SubsidiaryLedger",
            Description = "Subsidiary Ledger",
            GroupId = 1,
            ModuleId = 1,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Reservations 2.png"
        },
        new NavigationItem
        {
            Id = 10,
            Name = "MergeAccounts",
            Description = "Merge Accounts",
            GroupId = 1,
            ModuleId = 1,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Accounting Records Refresh.png"
        },

        // System
        new NavigationItem
        {
            Id = 11,
            Name = "Accounts",
            Description = "Accounts",
            GroupId = 2,
            ModuleId = 1,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Accounts.png"
        },
        new NavigationItem
        {
            Id = 12,
            Name = "Departments",
            Description = "Departments",
            GroupId = 2,
            ModuleId = 1,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Accounts Add.png"
        },
        new NavigationItem
        {
            Id = 13,
            Name = "AccountSets",
            Description = "Account Sets",
            GroupId = 2,
            ModuleId = 1,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Accounts Configuration.png"
        },
        new NavigationItem
        {
            Id = 14,
            Name = "JournalCodes",
            Description = "Journal Codes",
            GroupId = 2,
            ModuleId = 1,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Financial Forecast.png"
        },
        new NavigationItem
        {
            Id = 17,
            Name = "ContractManagement",
            Description = "Contract Management",
            GroupId = 2,
            ModuleId = 1,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Agreement.png"
        },
        new NavigationItem
        {
            Id = 18,
            Name = "ProfitCenters",
            Description = "Profit Centers",
            GroupId = 5,
            ModuleId = 1,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Chart Bar Accounting.png"
        },
        new NavigationItem
        {
            Id = 19,
            Name = "ProfitCentersTemplates",
            Description = "Profit Centers Templates",
            GroupId = 5,
            ModuleId = 1,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Chart Bar Configuration.png"
        },

        // =========================
        // ACCOUNTS PAYABLE
        // =========================

        // Enquiries
        new NavigationItem
        {
            Id = 1,
            Name = "AccountEnquiries",
            Description = "Account Enquiries",
            GroupId = 1,
            ModuleId = 2,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/User Business Female Information.png"
        },

        // Transactions
        new NavigationItem
        {
            Id = 2,
            Name = "PurchaseInvoices",
            Description = "Purchase Invoices",
            GroupId = 1,
            ModuleId = 2,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Purchase Order.png"
        },
        new NavigationItem
        {
            Id = 3,
            Name = "ReceivingGRV",
            Description = "Receiving (GRV)",
            GroupId = 1,
            ModuleId = 2,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Delivery Truck Furniture.png"
        },
        new NavigationItem
        {
            Id = 4,
            Name = "PurchaseOrders",
            Description = "Purchase Orders",
            GroupId = 1,
            ModuleId = 2,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/AccountsReceivable/Medical_Invoice.png"
        },
        new NavigationItem
        {
            Id = 7,
            Name = "BulkReplenishment",
            Description = "Bulk Replenishment",
            GroupId = 1,
            ModuleId = 2,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/AccountsReceivable/Purchase Order Refresh.png"
        },
        new NavigationItem
        {
            Id = 5,
            Name = "POApproveDocuments",
            Description = "Approve Documents",
            GroupId = 1,
            ModuleId = 2,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Inventory/Group_Customers_Check.ico"
        },
        new NavigationItem
        {
            Id = 8,
            Name = "RequisitionsQuotations",
            Description = "Requisitions / Quotations",
            GroupId = 1,
            ModuleId = 2,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Transaction.png"
        },
        new NavigationItem
        {
            Id = 9,
            Name = "BulkRequestForQuotations",
            Description = "Bulk Request For Quotations",
            GroupId = 1,
            ModuleId = 2,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Transaction Check.png"
        },
        new NavigationItem
        {
            Id = 10,
            Name = "Returns",
            Description = "Returns",
            GroupId = 1,
            ModuleId = 2,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Purchase Return.png"
        },
        new NavigationItem
        {
            Id = 11,
            Name = "Payments",
            Description = "Payments",
            GroupId = 1,
            ModuleId = 2,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Receipt Send.png"
        },
        new NavigationItem
        {
            Id = 12,
            Name = "Payment Approvals",
            Description = "Payment Approvals",
            GroupId = 1,
            ModuleId = 2,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Receipt Check.png"
        },
        new NavigationItem
        {
            Id = 13,
            Name = "Tax Payments",
            Description = "Tax Payments",
            GroupId = 1,
            ModuleId = 2,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Taxes.png"
        },
        new NavigationItem
        {
            Id = 14,
            Name = "VendorReconciliation",
            Description = "Vendor Reconciliation",
            GroupId = 1,
            ModuleId = 2,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/AccountsReceivable/Scale.ico"
        },
        new NavigationItem
        {
            Id = 17,
            Name = "VendorReconWorksheet",
            Description = "Vendor Recon Worksheet",
            GroupId = 1,
            ModuleId = 2,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Spread Sheet Green Check.png"
        },
        new NavigationItem
        {
            Id = 18,
            Name = "PrintSending",
            Description = "Print Batches",
            GroupId = 6,
            ModuleId = 2,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Printer Laser.png"
        },

        // System
        new NavigationItem
        {
            Id = 19,
            Name = "Vendors",
            Description = "Vendors",
            GroupId = 2,
            ModuleId = 2,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/User Business Female.png"
        },
        new NavigationItem
        {
            Id = 20,
            Name = "Categories",
            Description = "Categories",
            GroupId = 2,
            ModuleId = 2,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Categories.png"
        },
        new NavigationItem
        {
            Id = 21,
            Name = "Buyers",
            Description = "Buyers",
            GroupId = 2,
            ModuleId = 2,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/AccountsPayable/Management_48.png"
        },
        new NavigationItem
        {
            Id = 22,
            Name = "ReconcilingItemTypes",
            Description = "Reconciling Item Types",
            GroupId = 2,
            ModuleId = 2,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Menu.png"
        },
        new NavigationItem
        {
            Id = 22,
            Name = "ProcessRebate",
            Description = "Process Rebate",
            GroupId = 1,
            ModuleId = 2,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/AccountsPayable/Receipt Check.ico"
        },
        new NavigationItem
        {
            Id = 22,
            Name = "RebateSetup",
            Description = "Rebate Setup",
            GroupId = 2,
            ModuleId = 2,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/AccountsPayable/29-512h.ico"
        },
         new NavigationItem
        {
            Id = 1,
            Name = "AccountsEnquiries",
            Description = "Account Enquiries",
            GroupId = 1,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/User Home Female Information.png"
        },

        // Transactions
        new NavigationItem
        {
            Id = 2,
            Name = "SalesInvoices",
            Description = "Sales Invoices",
            GroupId = 1,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Invoice.png"
        },
        new NavigationItem
        {
            Id = 3,
            Name = "DeliveryAdvice",
            Description = "Delivery Advice",
            GroupId = 1,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/AccountsReceivable/Mortgage.png"
        },
        new NavigationItem
        {
            Id = 4,
            Name = "SalesOrders",
            Description = "Sales Orders",
            GroupId = 1,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/AccountsReceivable/Medical_Invoice.png"
        },
        new NavigationItem
        {
            Id = 5,
            Name = "Layby",
            Description = "Lay-Bys",
            GroupId = 1,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/AccountsReceivable/layby.png"
        },
        new NavigationItem
        {
            Id = 7,
            Name = "SalesQuotes",
            Description = "Sales Quotes",
            GroupId = 1,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Transaction.png"
        },
        new NavigationItem
        {
            Id = 8,
            Name = "FreehandQuotes",
            Description = "Freehand Quotes",
            GroupId = 1,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Tech Support.png"
        },
        new NavigationItem
        {
            Id = 9,
            Name = "CreditNotes",
            Description = "Credit Notes",
            GroupId = 1,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Credit Note.png"
        },
        new NavigationItem
        {
            Id = 10,
            Name = "CreditRequests",
            Description = "Credit Requests",
            GroupId = 1,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Credit Request.png"
        },
        new NavigationItem
        {
            Id = 11,
            Name = "Receipts",
            Description = "Receipts",
            GroupId = 1,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Receipt.png"
        },
        new NavigationItem
        {
            Id = 12,
            Name = "CycleBilling",
            Description = "Cycle Billing",
            GroupId = 1,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Around the Clock.png"
        },
        new NavigationItem
        {
            Id = 13,
            Name = "InterestBilling",
            Description = "Interest Billing",
            GroupId = 1,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Sign Percentage - Blue.png"
        },
        new NavigationItem
        {
            Id = 14,
            Name = "CollectionLetters",
            Description = "Collection Letters",
            GroupId = 1,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Insurance_Plan.png"
        },
        new NavigationItem
        {
            Id = 17,
            Name = "ProcessContractBilling",
            Description = "Process Contract Billing",
            GroupId = 1,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Portfolio Progress.png"
        },
        new NavigationItem
        {
            Id = 18,
            Name = "PODManagement",
            Description = "POD Management",
            GroupId = 1,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        new NavigationItem
        {
            Id = 19,
            Name = "SendCustomerPricelists",
            Description = "Send Customer Pricelists",
            GroupId = 6,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Application.png"
        },
        new NavigationItem
        {
            Id = 20,
            Name = "PrintBatches",
            Description = "Print Batches",
            GroupId = 6,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Printer Laser.png"
        },
        new NavigationItem
        {
            Id = 21,
            Name = "EmailBatches",
            Description = "Email Batches",
            GroupId = 6,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Email_Inbox.png"
        },
        new NavigationItem
        {
            Id = 22,
            Name = "CourierWaybillAuditTrail",
            Description = "Courier Waybill Audit Trail",
            GroupId = 6,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Blueprints.png"
        },
        new NavigationItem
        {
            Id = 23,
            Name = "SalesOrderEDI",
            Description = "Sales Order EDI",
            GroupId = 6,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Shuffle_2.png"
        },
        new NavigationItem
        {
            Id = 24,
            Name = "SendCustomerOrderForms",
            Description = "Send Customer Order Forms",
            GroupId = 6,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Application.png"
        },

        // System
        new NavigationItem
        {
            Id = 25,
            Name = "Customers",
            Description = "Customers",
            GroupId = 2,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/User Home Female.png"
        },
        new NavigationItem
        {
            Id = 26,
            Name = "SalesPersons",
            Description = "Sales Persons",
            GroupId = 2,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/User_Agent_Male.png"
        },
        new NavigationItem
        {
            Id = 27,
            Name = "Categories",
            Description = "Categories",
            GroupId = 2,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Categories.png"
        },
        new NavigationItem
        {
            Id = 28,
            Name = "TradeDiscountMatrixType",
             Description = "Trade Discount Matrix Types",
            GroupId = 2,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Interest_Rate.png"
        },
        new NavigationItem
        {
            Id = 29,
            Name = "ContractBilling",
            Description = "Contract Billing",
            GroupId = 2,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Portfolio Edit.png"
        },
        new NavigationItem
        {
            Id = 30,
            Name = "ContractBillingType",
            Description = "Contract Billing Types",
            GroupId = 2,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Portfolio Add.png"
        },
        new NavigationItem
        {
            Id = 31,
            Name = "FSMSyncErrorsCustomers",
            Description = "FSM Sync Errors Customer",
            GroupId = 2,
            ModuleId = 3,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/errorSync.png"
        },
        new NavigationItem
        {
            Id = 1,
            Name = "InventoryEnquiries",
            Description = "Inventory Enquiries",
            GroupId = 1,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Package Closed Information.png"
        },

        // Transactions
        new NavigationItem
        {
            Id = 2,
            Name = "AdjustmentsRevaluation",
            Description = "Adjustments / Revaluation",
            GroupId = 1,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Shipping Box Edit.png"
        },
        new NavigationItem
        {
            Id = 3,
            Name = "IssueRequisition",
            Description = "Issue Requisition",
            GroupId = 1,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Spread Sheet Green.png"
        },
        new NavigationItem
        {
            Id = 4,
            Name = "IRApproveDocuments",
            Description = "Approve Documents",
            GroupId = 1,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Inventory/Group_Customers_Check.ico"
        },
        new NavigationItem
        {
            Id = 5,
            Name = "InternalRequisition",
            Description = "Internal Requisition",
            GroupId = 1,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Spread Sheet Green Edit.png"
        },
        new NavigationItem
        {
            Id = 7,
            Name = "BranchTransferReceipt",
            Description = "Branch Transfer Receipt",
            GroupId = 1,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Delivery Truck General Check.png"
        },
        new NavigationItem
        {
            Id = 8,
            Name = "BranchTransfer",
            Description = "Branch Transfer",
            GroupId = 1,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Delivery Truck General.png"
        },
        new NavigationItem
        {
            Id = 9,
            Name = "BranchTransferOrder",
            Description = "Branch Transfer Order",
            GroupId = 1,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Delivery Truck General Add.png"
        },
        new NavigationItem
        {
            Id = 10,
            Name = "BinTransfer",
            Description = "Bin Transfer",
            GroupId = 1,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Change Rooms.png"
        },
        new NavigationItem
        {
            Id = 11,
            Name = "StockCount",
            Description = "Stock Count",
            GroupId = 1,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Inspection.png"
        },
        new NavigationItem
        {
            Id = 12,
            Name = "StockCountPDT",
            Description = "Stock Count PDT",
            GroupId = 1,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Barcode Scanner.png"
        },
        new NavigationItem
        {
            Id = 13,
            Name = "InventoryForecasting",
            Description = "Inventory Forecasting",
            GroupId = 1,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Overnight Delivery.png"
        },
        new NavigationItem
        {
            Id = 14,
            Name = "BarcodeLoader",
            Description = "Barcode Loader",
            GroupId = 1,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Barcode.png"
        },
        new NavigationItem
        {
            Id = 17,
            Name = "ItemCostUpdater",
            Description = "Item Cost Updater",
            GroupId = 1,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Personal Finances.png"
        },
        new NavigationItem
        {
            Id = 18,
            Name = "BulkLabelPrinting",
            Description = "Bulk Label Printing",
            GroupId = 1,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Shipping Label Printer.png"
        },
        new NavigationItem
        {
            Id = 19,
            Name = "Repackaging",
            Description = "Repackaging",
            GroupId = 1,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Package Insert.png"
        },
        new NavigationItem
        {
            Id = 20,
            Name = "Assembly",
            Description = "Assembly",
            GroupId = 7,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Assembly.png"
        },
        new NavigationItem
        {
            Id = 21,
            Name = "WorkOrder",
            Description = "Work Order",
            GroupId = 7,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Workorder.png"
        },
        new NavigationItem
        {
            Id = 22,
            Name = "ProductionSchedule",
            Description = "Production Schedule",
            GroupId = 7,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Calendar 2 Events.png"
        },
        new NavigationItem
        {
            Id = 23,
            Name = "WorksCentres",
            Description = "Works Centres",
            GroupId = 7,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Under_Construction.png"
        },

        // System
        new NavigationItem
        {
            Id = 24,
            Name = "InventoryServices",
            Description = "Inventory Services",
            GroupId = 2,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Package Closed.png"
        },
        new NavigationItem
        {
             Id = 25,
            Name = "Pricelists",
            Description = "Pricelists",
            GroupId = 2,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/ImportExport/Spread Sheet Blue.ico"
        },
        new NavigationItem
        {
            Id = 26,
            Name = "ContractPricing",
            Description = "Contract Pricing",
            GroupId = 2,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Inventory/Portfolio.png"
        },
        new NavigationItem
        {
             Id = 27,
            Name = "PriceDiscountMatrix",
             Description = "Price Discount Matrix",
            GroupId = 2,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Buy_Down.png"
        },
        new NavigationItem
        {
            Id = 28,
            Name = "Locations",
            Description = "Locations",
            GroupId = 2,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Delivery Points.png"
        },
        new NavigationItem
        {
            Id = 29,
            Name = "Categories",
             Description = "Categories",
            GroupId = 2,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Categories.png"
        },
        new NavigationItem
        {
            Id = 30,
            Name = "ItemNumConvention",
            Description = "Item Num Convention",
            GroupId = 2,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Inventory/Smart_Card_2.ico"
        },
        new NavigationItem
        {
            Id = 31,
            Name = "SerialLotTypes",
            Description = "Serial Lot Types",
            GroupId = 2,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Shipping Label Configuration.ico"
        },
        new NavigationItem
        {
            Id = 32,
            Name = "LotNumberExpiryDates",
            Description = "Lot Number Expiry Dates",
            GroupId = 2,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Stopwatch.png"
        },
        new NavigationItem
        {
            Id = 33,
            Name = "ItemRenumbering",
            Description = "Item Renumbering",
            GroupId = 2,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Rename (2).png"
        },
        new NavigationItem
        {
            Id = 34,
            Name = "WebstoreSetup",
            Description = "Webstore Setup",
            GroupId = 2,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Shopping Cart.png"
        },
        new NavigationItem
        {
            Id = 35,
            Name = "DimensionProfile",
            Description = "Dimension Profile",
            GroupId = 2,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Floor_Plan.png"
        },
        new NavigationItem
        {
            Id = 36,
            Name = "Employees",
            Description = "Employees",
            GroupId = 2,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/User Group Diverse.png"
        },
         new NavigationItem
        {
            Id = 37,
            Name = "EmpMaterialsIssueProfile",
             Description = "Emp Materials Issue Profile",
            GroupId = 2,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Inventory/Menu.ico"
        },
        new NavigationItem
        {
            Id = 38,
            Name = "IncompatibleStorageItems",
            Description = "Incompatible Storage Items",
            GroupId = 2,
            ModuleId = 4,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Inventory/IncompatibleItem.png"
        },
         new NavigationItem
        {
            Id = 1,
            Name = "PickTickets",
             Description = "Pick Tickets",
            GroupId = 8,
            ModuleId = 5,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Fork Lift.png"
        },

        // Process
        new NavigationItem
        {
            Id = 2,
            Name = "PrintPickTickets",
            Description = "Print Pick Tickets",
            GroupId = 8,
            ModuleId = 5,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Printer Laser.png"
        },
        new NavigationItem
        {
            Id = 3,
            Name = "StockPick",
            Description = "Stock Pick",
            GroupId = 8,
            ModuleId = 5,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Conveyor Belt.png"
        },
        new NavigationItem
        {
            Id = 4,
            Name = "ShipmentEnquiries",
             Description = "Shipment Enquiries",
            GroupId = 9,
            ModuleId = 5,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Cargo Ship Information.png"
        },
        new NavigationItem
        {
            Id = 7,
            Name = "Shipments",
             Description = "Shipments",
            GroupId = 9,
            ModuleId = 5,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Cargo Ship.png"
        },
        new NavigationItem
        {
            Id = 8,
            Name = "PrintPackingSlips",
            Description = "Print Packing Slips",
            GroupId = 9,
            ModuleId = 5,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Printer Laser.png"
        },
        new NavigationItem
        {
            Id = 9,
            Name = "ShipmentContainers",
            Description = "Shipment Containers",
            GroupId = 9,
            ModuleId = 5,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Shipping Crate.png"
        },
       new NavigationItem
        {
             Id = 10,
            Name = "PrintContainerManifest",
            Description = "Print Container Manifest",
            GroupId = 9,
            ModuleId = 5,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Printer Laser.png"
        },

        // System
        new NavigationItem
        {
            Id = 11,
            Name = "DeliveryDrivers",
            Description = "Delivery Drivers",
            GroupId = 2,
            ModuleId = 5,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Delivery Man.png"
        },
        new NavigationItem
        {
             Id = 12,
            Name = "DeliveryVehicles",
            Description = "Delivery Vehicles",
            GroupId = 2,
            ModuleId = 5,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Delivery Truck General.png"
        },
        new NavigationItem
        {
            Id = 13,
            Name = "DeliveryRoutes",
            Description = "Delivery Routes",
            GroupId = 2,
            ModuleId = 5,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Compass.png"
        },
        new NavigationItem
        {
            Id = 14,
            Name = "DeliveryMethods",
             Description = "Delivery Methods",
            GroupId = 2,
            ModuleId = 5,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Warehouse/Freight Car.png"
        },
        new NavigationItem
        {
            Id = 1,
            Name = "ProcessJobs",
             Description = "Process Jobs",
            GroupId = 1,
            ModuleId = 6,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Manufacturing/Performance.ico"
        },
        new NavigationItem
        {
            Id = 2,
            Name = "CloseJobs",
            Description = "Close Jobs",
            GroupId = 1,
            ModuleId = 6,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Manufacturing/Performance_Stop.ico"
        },
        new NavigationItem
        {
            Id = 3,
            Name = "TransferJobs",
            Description = "Transfer Jobs",
            GroupId = 1,
            ModuleId = 6,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Manufacturing/Performance_Network.ico"
        },
        new NavigationItem
        {
            Id = 4,
             Name = "ProductionSchedule",
            Description = "Production Schedule",
            GroupId = 1,
            ModuleId = 6,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Calendar 2 Events.png"
        },
        new NavigationItem
        {
            Id = 5,
            Name = "IssueWorkInProgress",
            Description = "Issue Work In Progress",
            GroupId = 1,
            ModuleId = 6,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Manufacturing/Super_Computer.ico"
        },

        // System
        new NavigationItem
        {
            Id = 6,
            Name = "BillOfMaterials",
            Description = "Bill Of Materials",
            GroupId = 2,
            ModuleId = 6,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Technology.png"
        },
        new NavigationItem
        {
            Id = 7,
            Name = "WorkCentres",
            Description = "Work Centres",
            GroupId = 2,
            ModuleId = 6,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Under_Construction.png"
        },
        new NavigationItem
        {
            Id = 8,
            Name = "Labour",
            Description = "Labour",
            GroupId = 2,
            ModuleId = 6,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/User Group Labor.png"
        },
        new NavigationItem
        {
             Id = 9,
            Name = "Machinery",
            Description = "Machinery",
            GroupId = 2,
            ModuleId = 6,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Manufacturing/Tools.png"
        },
        new NavigationItem
        {
            Id = 1,
            Name = "AccountsEnquiries",
             Description = "Account Enquiries",
            GroupId = 1,
            ModuleId = 7,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/User Home Female Information.ico"
        },

        // Transactions
        new NavigationItem
        {
            Id = 2,
            Name = "InvoiceJobs",
            Description = "Invoice Jobs",
            GroupId = 1,
            ModuleId = 7,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Invoice.png"
        },
        new NavigationItem
        {
            Id = 3,
            Name = "ProcessJobs",
            Description = "Process Jobs",
            GroupId = 1,
            ModuleId = 7,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Workshop/Analyze.ico"
        },
       new NavigationItem
        {
             Id = 4,
            Name = "CreateQuotation",
            Description = "Create Quotation",
            GroupId = 1,
            ModuleId = 7,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Workshop/Clipboard.ico"
        },
        new NavigationItem
        {
            Id = 5,
            Name = "CreditNotes",
            Description = "Credit Notes",
            GroupId = 1,
            ModuleId = 7,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Credit Note.png"
        },
        new NavigationItem
        {
            Id = 6,
            Name = "CreditRequests",
            Description = "Credit Requests",
            GroupId = 1,
            ModuleId = 7,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Credit Request.png"
        },
        new NavigationItem
        {
            Id = 7,
            Name = "Receipts",
            Description = "Receipts",
            GroupId = 1,
            ModuleId = 7,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Receipt.png"
        },
        new NavigationItem
        {
            Id = 8,
            Name = "WorkshopSchedule",
             Description = "Workshop Schedule",
            GroupId = 1,
            ModuleId = 7,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Calendar 2 Events.png"
        },
        new NavigationItem
        {
            Id = 9,
            Name = "InventoryIssue",
            Description = "Inventory Issue",
            GroupId = 1,
            ModuleId = 7,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Coin Rolls.png"
        },
        new NavigationItem
        {
            Id = 10,
            Name = "ZaltetroJobs",
            Description = "Field Service Management Jobs",
            GroupId = 1,
            ModuleId = 7,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Workshop/zaltetroIcon.png"
        },
        new NavigationItem
        {
            Id = 11,
            Name = "JobAndQuoteErrors",
            Description = "Job And Quote Errors",
            GroupId = 1,
            ModuleId = 7,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Workshop/zaltetroIcon.png"
        },

        // System
        new NavigationItem
        {
            Id = 12,
            Name = "ServiceableItem",
             Description = "Serviceable Item",
            GroupId = 2,
            ModuleId = 7,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Configuration Tools.png"
        },
        new NavigationItem
        {
             Id = 13,
            Name = "ServiceableItemType",
            Description = "Serviceable Item Type",
            GroupId = 2,
            ModuleId = 7,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Hammer.png"
        },
        new NavigationItem
        {
            Id = 14,
            Name = "JobTemplate",
            Description = "Job Template",
            GroupId = 2,
            ModuleId = 7,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Script.png"
        },
        new NavigationItem
        {
             Id = 15,
            Name = "SetupTechnician",
            Description = "Setup Technician",
            GroupId = 2,
            ModuleId = 7,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Workshop/User_Agent_Male.png"
        },
        new NavigationItem
        {
            Id = 16,
            Name = "Owners",
            Description = "Owners",
            GroupId = 2,
            ModuleId = 7,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/User Home Female.png"
        },
        new NavigationItem
        {
            Id = 1,
            Name = "POSSales",
            Description = "POS Sales",
            GroupId = 1,
            ModuleId = 8,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/PointOfSale/POSDashboard.png"
        },

        // System
        new NavigationItem
        {
            Id = 2,
            Name = "CashDrawers",
            Description = "Cash Drawers",
            GroupId = 2,
            ModuleId = 8,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Money Drawer.png"
        },
        new NavigationItem
        {
            Id = 3,
            Name = "PerformDrop",
            Description = "Perform Drop",
            GroupId = 2,
            ModuleId = 8,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Safety Deposit Box.png"
        },
        new NavigationItem
        {
            Id = 4,
            Name = "TouchScreenDesign",
            Description = "Touch Screen Design",
            GroupId = 2,
            ModuleId = 8,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/PointOfSale/POSProfile.png"
        },
        new NavigationItem
        {
                Id = 5,
            Name = "DrawerGroups",
            Description = "Drawer Groups",
            GroupId = 2,
            ModuleId = 8,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Common/Accounting Records.ico"
        },
        new NavigationItem
        {
            Id = 6,
            Name = "TerminalSetup",
             Description = "Terminal Setup",
            GroupId = 10,
            ModuleId = 8,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/PointOfSale/POSTerminal.png"
        },
        new NavigationItem
        {
            Id = 7,
            Name = "TerminalList",
            Description = "Terminal List",
            GroupId = 10,
            ModuleId = 8,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/PointOfSale/TerminalList.png"
        },
        new NavigationItem
        {
            Id = 8,
            Name = "POSFormsSetup",
            Description = "Forms Setup",
            GroupId = 10,
            ModuleId = 8,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Medical_Report.png"
        },
        new NavigationItem
        {
             Id = 9,
            Name = "POSSync",
            Description = "Sync",
            GroupId = 10,
            ModuleId = 8,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/PointOfSale/POSSync.png"
        },
        new NavigationItem
        {
            Id = 10,
            Name = "POSReinstallStoredProcedures",
            Description = "Reinstall Stored Procedures",
            GroupId = 10,
            ModuleId = 8,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/PointOfSale/POSReinstallStoreProcedures.png"
        },
        new NavigationItem
        {
            Id = 11,
            Name = "POSErrorLog",
            Description = "Error Log",
            GroupId = 10,
            ModuleId = 8,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Format Numbering.png"
        },
        new NavigationItem
        {
            Id = 12,
            Name = "POSPoleDisplays",
            Description = "POS Pole Displays",
            GroupId = 10,
            ModuleId = 8,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Cash Register.png"
        },
       new NavigationItem
        {
             Id = 13,
            Name = "POSBulkLabelPrinting",
            Description = "Bulk Label Printing",
            GroupId = 10,
            ModuleId = 8,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Shipping Label Printer.png"
        },
        new NavigationItem
        {
            Id = 14,
            Name = "POSZRAManagement",
             Description = "ZRA Management",
            GroupId = 10,
            ModuleId = 8,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/CompanySetup/Management.ico"
        },

        new NavigationItem
        {
            Id = 1,
            Name = "CashBook",
             Description = "Cash Book",
            GroupId = 1,
            ModuleId = 9,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Settlement Method.png"
        },
        new NavigationItem
        {
            Id = 2,
            Name = "BankManager",
             Description = "Bank Transaction",
            GroupId = 1,
            ModuleId = 9,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Credit Card Gold.png"
        },
        new NavigationItem
        {
            Id = 3,
            Name = "ProjectsJobsCostings",
            Description = "Projects / Jobs Costings",
            GroupId = 2,
            ModuleId = 9,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Hardhat.png"
        },
        new NavigationItem
        {
            Id = 4,
            Name = "BankConfigurations",
             Description = "Bank Configurations",
            GroupId = 2,
            ModuleId = 9,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Bank Branch Configuration.png"
        },
        new NavigationItem
        {
            Id = 1,
            Name = "Messages",
            Description = "Messages",
            GroupId = 1,
            ModuleId = 10,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Symbol Chat.png"
        },
        new NavigationItem
        {
            Id = 2,
            Name = "Marketing",
            Description = "Marketing",
            GroupId = 1,
            ModuleId = 10,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/User Group Home Chat.png"
        },
        new NavigationItem
        {
            Id = 3,
            Name = "Debt Collection",
            Description = "Debt Collection",
            GroupId = 1,
            ModuleId = 10,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Invoice Chat.png"
        },
        new NavigationItem
        {
            Id = 4,
            Name = "SendBulk",
            Description = "Send Bulk",
            GroupId = 1,
            ModuleId = 10,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Presentation Chat.png"
        },
        new NavigationItem
        {
                Id = 5,
            Name = "Reminders",
            Description = "Reminders",
            GroupId = 2,
            ModuleId = 10,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/User Home Female Chat.png"
        },
        new NavigationItem
        {
            Id = 6,
            Name = "Credits",
            Description = "Credits",
            GroupId = 2,
            ModuleId = 10,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Coins Chat.png"
        },
        // Fixed Assets
        new NavigationItem
        {
            Id = 1,
            Name = "RunDepreciation",
            Description = "Run Depreciation",
            GroupId = 1,
            ModuleId = 11,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Hour Glass.png"
        },
        new NavigationItem
        {
            Id = 2,
            Name = "AssetsDisposal",
            Description = "Assets Disposal",
            GroupId = 1,
            ModuleId = 11,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/FixedAssets/Trash_Can.png"
        },
        new NavigationItem
        {
            Id = 3,
            Name = "Assets",
            Description = "Assets",
            GroupId = 2,
            ModuleId = 11,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/FixedAssets/Manufacturing.ico"
        },
        new NavigationItem
        {
            Id = 4,
            Name = "AssetTypes",
             Description = "Asset Types",
            GroupId = 2,
            ModuleId = 11,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Website Poll.png"
        },
        new NavigationItem
        {
            Id = 5,
            Name = "DepreciationMethods",
             Description = "Depreciation Methods",
            GroupId = 2,
            ModuleId = 11,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Depreciation.png"
        },
        new NavigationItem
        {
            Id = 6,
            Name = "ExoenseTypes",
            Description = "Expense Types",
            GroupId = 2,
            ModuleId = 11,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Cash Stack.png"
        },
        new NavigationItem
        {
             Id = 5,
            Name = "DisposalReasons",
            Description = "Disposal Reasons",
            GroupId = 2,
            ModuleId = 11,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Paper Shredder.png"
        },
        new NavigationItem
        {
            Id = 8,
            Name = "Locations",
             Description = "Locations",
            GroupId = 2,
            ModuleId = 11,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/FixedAssets/Location.png"
        },
        new NavigationItem
        {
             Id = 11,
              Name = "Setup",
            Description = "Setup",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Bank Head Office Edit.png"
        },
        new NavigationItem
        {
            Id = 12,
            Name = "Options",
            Description = "Options",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Window Group By.png"
        },
        new NavigationItem
        {
            Id = 13,
            Name = "SalesTaxesVat",
             Description = "Sales Taxes / VAT",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Taxes.png"
        },
        new NavigationItem
        {
            Id = 14,
            Name = "LinkedAccounts",
             Description = "Linked Accounts",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Accounts Information.png"
        },
        new NavigationItem
        {
            Id = 15,
            Name = "Terms",
            Description = "Terms",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Settlement Method.png"
        },
        new NavigationItem
        {
             Id = 16,
            Name = "Currencies",
             Description = "Currencies",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Money Yen Singles.png"
        },
        new NavigationItem
        {
             Id = 17,
             Name = "ExchangeRates",
             Description = "Exchange Rates",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Currency Conversion.png"
        },
        new NavigationItem
        {
             Id = 18,
            Name = "NumberDateFormats",
             Description = "Number Date Formats",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Sign Cent - Blue.png"
        },
        new NavigationItem
        {
            Id = 19,
            Name = "FormsSetup",
             Description = "Forms Setup",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Medical_Report.png"
        },
        new NavigationItem
        {
            Id = 20,
            Name = "CustomReports",
             Description = "Custom Reports",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/CompanySetup/Document_Black_List_Configuration.ico"
        },
         new NavigationItem
        {
             Id = 21,
            Name = "POSPoleDisplays",
            Description = "POS Pole Displays",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Cash Register.png"
        },
        new NavigationItem
        {
             Id = 22,
            Name = "BudgetsTargets",
            Description = "Budgets Targets",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Loan Approvals.png"
        },
       new NavigationItem
        {
            Id = 23,
             Name = "DocumentStatusTypes",
             Description = "Document Status Types",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Status Flag Blue.png"
        },
       new NavigationItem
        {
            Id = 24,
             Name = "ReasonCodes",
             Description = "Reason Codes",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Loop (2).png"
        },
        new NavigationItem
        {
            Id = 25,
             Name = "CountryDisplayNames",
             Description = "Country Display Names",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/CompanySetup/Globe Configuration.ico"
        },
        new NavigationItem
        {
             Id = 26,
            Name = "TenderTypes",
            Description = "Tender Types",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Checkbook.png"
        },
       new NavigationItem
        {
            Id = 27,
            Name = "JobTitles",
             Description = "Job Titles",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/User Group.png"
        },
        new NavigationItem
        {
             Id = 28,
            Name = "ApproverSetup",
            Description = "Approver Setup",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/User Group Home Edit.png"
        },
        new NavigationItem
        {
             Id = 29,
             Name = "CRMActivityGroup",
             Description = "CRM Activity Group",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Menu.png"
        },
        new NavigationItem
        {
            Id = 30,
            Name = "CRMActivityStatus",
             Description = "CRM Activity Status",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Status Flag Black.png"
        },
        new NavigationItem
        {
            Id = 31,
            Name = "CRMAction",
             Description = "CRM Action",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Task.png"
        },
        new NavigationItem
        {
             Id = 32,
            Name = "CRMActionStatus",
            Description = "CRM Action Status",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Status Flag Yellow.png"
        },
        new NavigationItem
        {
             Id = 33,
             Name = "CRMActivityPriority",
             Description = "CRM Activity Priority",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Status Flag Yellow.png"
        },
        new NavigationItem
        {
            Id = 34,
            Name = "ReportDesigner",
             Description = "Report Designer",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/ARlogo.png"
        },
        new NavigationItem
        {
            Id = 35,
             Name = "GAAPIntegration",
             Description = "GAAP Integration",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/CompanySetup/api.png"
        },
        new NavigationItem
        {
             Id = 36,
            Name = "PasswordPolicy",
            Description = "Password Policy",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;Component/CompanySetup/Safe Security.ico"
        },
       new NavigationItem
        {
             Id = 37,
            Name = "Abbreviations",
             Description = "Quick Codes",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/SMS/SymbolChat.ico"
        },
        new NavigationItem
        {
            Id = 38,
             Name = "ZRAManagement",
             Description = "ZRA Management",
            GroupId = 11,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/CompanySetup/Management.ico"
        },
        // Company Utilities
        new NavigationItem
        {
            Id = 37,
            Name = "CheckDataIntegrity",
             Description = "Check Data Integrity",
            GroupId = 12,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/CompanyAdministration/Knowledge_Base_Check.ico"
        },
       new NavigationItem
        {
             Id = 38,
            Name = "ClearData",
             Description = "Clear Data",
            GroupId = 12,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Clean Up.png"
        },
       new NavigationItem
        {
             Id = 39,
             Name = "ArchiveData",
             Description = "Archive Data",
            GroupId = 12,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Change Rooms.png"
        },
        new NavigationItem
        {
            Id = 40,
             Name = "ClosePeriod",
             Description = "Close Period",
            GroupId = 12,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Calendar 1 Security.png"
        },
        new NavigationItem
        {
             Id = 41,
            Name = "PerformYearEnd",
             Description = "Perform Year End",
            GroupId = 12,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Calendar 1 Refresh.png"
        },
        new NavigationItem
        {
             Id = 42,
            Name = "FinishEnteringHistory",
             Description = "Finish Entering History",
            GroupId = 12,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Insurance.png"
        },
        new NavigationItem
        {
            Id = 43,
             Name = "ExclusiveMode",
            Description = "Exclusive Mode",
            GroupId = 12,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Bank Head Office Security.png"
        },
        new NavigationItem
        {
            Id = 44,
            Name = "ViewUsersInCompany",
            Description = "View Users In Company",
            GroupId = 12,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/User Group Diverse Find.png"
        },
        new NavigationItem
        {
            Id = 45,
             Name = "Users",
            Description = "Users",
            GroupId = 13,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/User Group Diverse.png"
        },
        new NavigationItem
        {
            Id = 46,
            Name = "ServerPassword",
             Description = "Server Password",
            GroupId = 13,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/PC Workstation Security.png"
        },
        new NavigationItem
        {
            Id = 47,
             Name = "ImportTemplates",
             Description = "Import Templates",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        new NavigationItem
        {
            Id = 48,
            Name = "OpeningBalances",
            Description = "Import Opening Balances",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        new NavigationItem
        {
            Id = 49,
             Name = "LedgerAccounts",
             Description = "Ledger Accounts",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        new NavigationItem
        {
            Id = 50,
            Name = "Vendors",
            Description = "Vendors",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        new NavigationItem
        {
            Id = 51,
             Name = "VendorContacts",
             Description = "Vendor Contacts",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        new NavigationItem
        {
            Id = 52,
            Name = "Customers",
            Description = "Customers",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
         new NavigationItem
        {
             Id = 53,
            Name = "CustomerItems",
             Description = "Customer Items",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
       new NavigationItem
        {
            Id = 54,
             Name = "CustomerContacts",
             Description = "Customer Contacts",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        new NavigationItem
        {
             Id = 55,
             Name = "CustomerDelivery",
            Description = "Customer Delivery",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        new NavigationItem
        {
             Id = 56,
            Name = "Inventory",
            Description = "Inventory",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        new NavigationItem
        {
             Id = 57,
            Name = "InventoryLocations",
             Description = "Inventory Locations",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        new NavigationItem
        {
            Id = 58,
             Name = "InventoryBinLocations",
             Description = "Inventory Bin Locations",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        new NavigationItem
        {
            Id = 59,
            Name = "InventoryImages",
             Description = "Inventory Images",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        new NavigationItem
        {
             Id = 60,
            Name = "InventoryContainerItems",
             Description = "Inventory Container Items",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        new NavigationItem
        {
            Id = 61,
            Name = "InventoryItemDescriptions",
             Description = "Inventory Item Descriptions",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        new NavigationItem
        {
             Id = 62,
            Name = "InventoryUOM",
             Description = "Inventory UOM",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        new NavigationItem
        {
            Id = 63,
            Name = "ManufactureBOM",
             Description = "Manufacture BOM",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        new NavigationItem
        {
             Id = 64,
            Name = "InventoryVendorPricelists",
             Description = "Inventory Vendor Pricelists",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        new NavigationItem
        {
            Id = 65,
            Name = "Pricelists",
            Description = "Pricelists",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        new NavigationItem
        {
             Id = 66,
            Name = "PricelistsCombined",
             Description = "Pricelists Combined",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        new NavigationItem
        {
             Id = 67,
            Name = "SalesData",
            Description = "Sales Data",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        new NavigationItem
        {
            Id = 68,
             Name = "SerialLotNumbers",
             Description = "Serial Lot Numbers",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        new NavigationItem
        {
            Id = 69,
             Name = "FixedAssets",
              Description = "Fixed Assets",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        new NavigationItem
        {
             Id = 70,
             Name = "ContractBillInvoice",
              Description = "Contract Bill Invoice",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        new NavigationItem
        {
             Id = 71,
            Name = "Employees",
            Description = "Employees",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        new NavigationItem
        {
                Id = 72,
            Name = "AccountBudgets",
            Description = "Account Budgets",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
         new NavigationItem
        {
            Id = 73,
            Name = "DepartmentBudgets",
             Description = "Department Budgets",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        new NavigationItem
        {
             Id = 74,
            Name = "Rebates",
            Description = "Rebates",
            GroupId = 14,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Import.png"
        },
        // Data utilities
        new NavigationItem
        {
            Id = 75,
            Name = "ACCPACSimply",
            Description = "ACCPAC Simply",
            GroupId = 15,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Deployment.png"
        },
         new NavigationItem
        {
             Id = 76,
             Name = "DataImporterUtility",
             Description = "Data Importer Utility",
            GroupId = 15,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Deployment.png"
        },
        new NavigationItem
        {
             Id = 77,
             Name = "DataExtractorUtility",
            Description = "Data Extractor Utility",
            GroupId = 15,
            ModuleId = 12,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Deployment.png"
        },
        new NavigationItem
        {
             Id = 1,
            Name = "PalladiumWebstite",
             Description = "Palladium Website",
            GroupId = 16,
            ModuleId = 13,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Help/Internet.png"
        },
        new NavigationItem
        {
            Id = 2,
            Name = "PalladiumHelpdesk",
             Description = "Palladium Helpdesk",
            GroupId = 16,
            ModuleId = 13,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Help/User Tech Support.png"
        },
        new NavigationItem
        {
             Id = 3,
            Name = "OnlineDocumentation",
            Description = "Online Documentation",
            GroupId = 16,
            ModuleId = 13,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Symbol Help 2.png"
        },
        new NavigationItem
        {
            Id = 4,
            Name = "SubscribeToNewsletter",
            Description = "Subscribe To Newsletter",
            GroupId = 16,
            ModuleId = 13,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Help/NewsLetter.png"
        },
       new NavigationItem
        {
             Id = 6,
            Name = "FormTemplates",
            Description = "Form Templates",
            GroupId = 16,
            ModuleId = 13,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Medical_Report.png"
        },
        new NavigationItem
        {
            Id = 7,
             Name = "PDTCipherLabsFiles",
             Description = "PDT CipherLabs Files",
            GroupId = 16,
            ModuleId = 13,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Barcode Scanner.png"
        },
        new NavigationItem
        {
             Id = 9,
             Name = "ErrorLog",
             Description = "Error Log",
            GroupId = 16,
            ModuleId = 13,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Format Numbering.png"
        },
        new NavigationItem
        {
             Id = 10,
             Name = "LicenseAgreement",
             Description = "License Agreement",
            GroupId = 17,
            ModuleId = 13,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Script.png"
        },
        new NavigationItem
        {
             Id = 11,
            Name = "DeactivateSoftware",
             Description = "Deactivate Software",
            GroupId = 17,
            ModuleId = 13,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Component Stop.png"
        },
        new NavigationItem
        {
               Id = 12,
            Name = "ActivationPassword",
             Description = "Activation Password",
            GroupId = 17,
            ModuleId = 13,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Component Security.png"
        },
        new NavigationItem
        {
             Id = 13,
             Name = "PalladiumUpdates",
             Description = "Palladium Updates",
            GroupId = 17,
            ModuleId = 13,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Web_Server.png"
        },
        new NavigationItem
        {
             Id = 14,
             Name = "About",
             Description = "About",
            GroupId = 17,
            ModuleId = 13,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/Software CD Case Blue.png"
        },
        new NavigationItem
        {
             Id =15 ,
             Name = "ICB",
             Description = "ICB",
            GroupId = 18,
            ModuleId = 13,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Home/Navigation/ICB Logo.png"
        },
        new NavigationItem
        {
            Id = 16 , 
             Name = "SAIBA",
            Description = "SAIBA",
            GroupId = 18,
            ModuleId = 13,
            TabId = 1,
            Icon = @"/Palladium.Assets;component/Help/Saiba-Logo.jpg"
        },
        // =========================
        // REPORTS
        // =========================

        // GL Reports (Module 1)

        new NavigationItem
        {
            Id = 1,
            ModuleId = 1,
            TabId = 2,
            GroupId = 22,
            Name = "BalanceSheetStandard",
            Description = "Balance Sheet Standard",
            SubDescription = "Balance Asset Liabilities"
        },
        new NavigationItem
        {
            Id = 2,
            ModuleId = 1,
            TabId = 2,
            GroupId = 22,
            Name = "BalanceSheetComparative",
            Description = "Balance Sheet Comparative",
            SubDescription = "Compare Balance for 2 Periods Side by Side"
        },
        new NavigationItem
        {
            Id = 3,
            ModuleId = 1,
            TabId = 2,
            GroupId = 22,
            Name = "IncomeStatementStandard",
            Description = "Income Statement Standard",
            SubDescription = "Business Income Revenue over Expense"
        },
        new NavigationItem
        {
            Id = 4,
            ModuleId = 1,
            TabId = 2,
            GroupId = 22,
            Name = "IncomeStatementComparative",
            Description = "Income Statement Comparative",
            SubDescription = "Compare Income for 2 Periods Side by Side"
        },
        new NavigationItem
        {
            Id = 5,
            ModuleId = 1,
            TabId = 2,
            GroupId = 22,
            Name = "IncomeStatementMulti-Period",
            Description = "Income Statement Multi Period",
            SubDescription = "Income Statement Month by Month"
        },
        new NavigationItem
        {
            Id = 6,
            ModuleId = 1,
            TabId = 2,
            GroupId = 22,
            Name = "IncomeStatementGrossProfit",
            Description = "Income Statement Gross Profit",
            SubDescription = "Trading Income Statement Operating Revenue over Operating Expense"
        },
        new NavigationItem
        {
            Id = 7,
            ModuleId = 1,
            TabId = 2,
            GroupId = 22,
            Name = "IncomeStatementMini",
            Description = "Income Statement Mini",
            SubDescription = "Selected Revenue and Expense Accounts"
        },
        new NavigationItem
        {
            Id = 8,
            ModuleId = 1,
            TabId = 2,
            GroupId = 22,
            Name = "TrialBalance",
            Description = "Trial Balance",
            SubDescription = "Run a Trial Balance Report"
        },
        new NavigationItem
        {
            Id = 9,
            ModuleId = 1,
            TabId = 2,
            GroupId = 22,
            Name = "PeriodicMovementReport",
            Description = "Periodic Movement Report",
            SubDescription = "Account Movement Report Between Dates"
        },
        new NavigationItem
        {
            Id = 10,
            ModuleId = 1,
            TabId = 2,
            GroupId = 22,
            Name = "Multi-Company",
            Description = "Multi Company",
            SubDescription = "Multi Company Financial Management Reports"
        },

        // Account reports
        new NavigationItem
        {
            Id = 11,
            ModuleId = 1,
            TabId = 2,
            GroupId = 20,
            Name = "GeneralLedger",
            Description = "General Ledger",
            SubDescription = "View Transactions by Account"
        },
        new NavigationItem
        {
            Id = 12,
            ModuleId = 1,
            TabId = 2,
            GroupId = 20,
            Name = "GLEntryType",
            Description = "GL Entry Type",
            SubDescription = "Detailed Ledger Report by Entry Type"
        },
        new NavigationItem
        {
            Id = 13,
            ModuleId = 1,
            TabId = 2,
            GroupId = 20,
            Name = "CashBook",
            Description = "Cash Book",
            SubDescription = "Detailed Cash Book Report by Account"
        },
        new NavigationItem
        {
            Id = 14,
            ModuleId = 1,
            TabId = 2,
            GroupId = 20,
            Name = "SalesTaxes/VAT",
            Description = "Sales Taxes / VAT",
            SubDescription = ""
        },
        new NavigationItem
        {
            Id = 15,
            ModuleId = 1,
            TabId = 2,
            GroupId = 20,
            Name = "DocumentTransactions",
            Description = "Document Transactions",
            SubDescription = "View Primary Transactions by Date"
        },
        new NavigationItem
        {
            Id = 32,
            ModuleId = 1,
            TabId = 2,
            GroupId = 20,
            Name = "ZRAVatTransactions",
            Description = "ZRA Sales Taxes / VAT",
            SubDescription = "ZRA VAT Transaction Details"
        },

        // Budget reports
        new NavigationItem
        {
            Id = 16,
            ModuleId = 1,
            TabId = 2,
            GroupId = 24,
            Name = "BudgetAmounts",
            Description = "Budget Amounts",
            SubDescription = ""
        },
        new NavigationItem
        {
            Id = 17,
            ModuleId = 1,
            TabId = 2,
            GroupId = 24,
            Name = "BudgetComparativeIncomeStatement",
            Description = "Comparative Income Statement",
            SubDescription = "Compare Actual vs Budgeted Amounts"
        },
        new NavigationItem
        {
            Id = 18,
            ModuleId = 1,
            TabId = 2,
            GroupId = 24,
            Name = "FiscalComparativeIncome",
            Description = "Fiscal Comparative Income",
            SubDescription = ""
        },
        new NavigationItem
        {
            Id = 19,
            ModuleId = 1,
            TabId = 2,
            GroupId = 24,
            Name = "ComparativeBalanceSheet",
            Description = "Comparative Balance Sheet",
            SubDescription = "Compare Actual vs Budgeted Amounts"
        },

        // Department reports
        new NavigationItem
        {
            Id = 20,
            ModuleId = 1,
            TabId = 2,
            GroupId = 25,
            Name = "BalanceSheetStandardDpt",
            Description = "Balance Sheet Standard",
            SubDescription = "Balance Asset Liabilities by Department"
        },
        new NavigationItem
        {
            Id = 21,
            ModuleId = 1,
            TabId = 2,
            GroupId = 25,
            Name = "IncomeStatementStandardDpt",
            Description = "Income Statement Standard",
            SubDescription = "Business Income by Department"
        },
        new NavigationItem
        {
            Id = 22,
            ModuleId = 1,
            TabId = 2,
            GroupId = 25,
            Name = "IncomeStatementComparativeDpt",
            Description = "Income Statement Comparative",
            SubDescription = "Compare Departments Income Side by Side"
        },
        new NavigationItem
        {
            Id = 23,
            ModuleId = 1,
            TabId = 2,
            GroupId = 25,
            Name = "TrialBalanceDpt",
            Description = "Trial Balance",
            SubDescription = ""
        },
        new NavigationItem
        {
            Id = 24,
            ModuleId = 1,
            TabId = 2,
            GroupId = 25,
            Name = "GeneralLedgerDpt",
            Description = "General Ledger",
            SubDescription = "View Transactions by Account in Department"
        },
        new NavigationItem
        {
             Id = 25,
            ModuleId = 1,
            TabId = 2,
            GroupId = 25,
            Name = "BudgetAmountsDpt",
            Description = "Budget Amounts",
            SubDescription = "Department Budgets"
        },
        new NavigationItem()
        {
                Id = 26,
            ModuleId = 1,
            TabId = 2,
            GroupId = 25,
            Name = "ComparativeIncomeStatement",
            Description = "Comparative Income Statement",
            SubDescription = "Compare Actual vs Budgeted Amounts in Department"
        },

        // Contract Management
        new NavigationItem
        {
             Id = 27,
            ModuleId = 1,
            TabId = 2,
            GroupId = 26,
            Name = "ContractManagement",
            Description = "Contract Management",
            SubDescription = "Contract Details"
        },
        new NavigationItem()
        {
             Id = 28,
            ModuleId = 1,
            TabId = 2,
            GroupId = 26,
            Name = "IncomeStatementvsContracts",
            Description = "Income Statement vs Contracts",
            SubDescription = "Compare Actual vs Contract Amounts"
        },
        // List reports
        new NavigationItem
        {
             Id = 29,
            ModuleId = 1,
            TabId = 2,
            GroupId = 21,
            Name = "ChartofAccounts",
            Description = "Chart of Accounts",
            SubDescription = "List of all GL Accounts"
        },
        new NavigationItem
        {
                Id = 30,
            ModuleId = 1,
            TabId = 2,
            GroupId = 21,
            Name = "AccountSets",
            Description = "Account Sets",
            SubDescription = "List of all Account Sets"
        },
        new NavigationItem
        {
            Id = 31,
            ModuleId = 1,
            TabId = 2,
            GroupId = 21,
            Name = "JournalCodes",
            Description = "Journal Codes",
            SubDescription = "List of all Journal Codes"
        },

        // Profit Centers Reports
        new NavigationItem
        {
                Id = 1,
            ModuleId = 1,
            TabId = 3,
            GroupId = 22,
            Name = "Income",
            Description = "Income",
            SubDescription = "Revenue over Expense in Center"
        },
        new NavigationItem()
        {
            Id = 2,
            ModuleId = 1,
            TabId = 3,
            GroupId = 22,
            Name = "IncomeMulti-Period",
            Description = "Income Multi Period",
            SubDescription = "Center Income Month by Month"
        },
        new NavigationItem()
        {
            Id = 3,
            ModuleId = 1,
            TabId = 3,
            GroupId = 20,
            Name = "Allocations",
            Description = "Allocations",
            SubDescription = "Amounts Allocated to Profit Centers"
        },
        new NavigationItem()
        {
            Id = 4,
            ModuleId = 1,
            TabId = 3,
            GroupId = 20,
            Name = "MissingAllocations",
            Description = "Missing Allocations",
            SubDescription = "Documents Not Allocated to Profit Centers"
        },
        new NavigationItem()
        {
            Id = 5,
            ModuleId = 1,
            TabId = 3,
            GroupId = 26,
            Name = "ComparativetoBudget",
            Description = "Comparative to Budget",
            SubDescription = "Allocated Amounts as Compared to Center Budgets"
        },
        new NavigationItem()
        {
            Id = 6,
            ModuleId = 1,
            TabId = 3,
            GroupId = 21,
            Name = "ProfitCentersList",
            Description = "Profit Centers List",
            SubDescription = "List of All Profit Centers"
        },

        new NavigationItem
        {
            Id = 1,
            ModuleId = 2,
            TabId = 2,
            GroupId = 22,
            Name = "VendorAged",
            Description = "Vendor Aged",
            SubDescription = "Amounts Due to Vendors Aged by Individual Credit Terms"
        },
        new NavigationItem
        {
            Id = 2,
            ModuleId = 2,
            TabId = 2,
            GroupId = 20,
            Name = "VendorPurchases",
            Description = "Vendor Purchases",
            SubDescription = "Items Purchased from Vendors"
        },
        new NavigationItem
        {
            Id = 3,
            ModuleId = 2,
            TabId = 2,
            GroupId = 20,
            Name = "OriginalPurchaseDocuments",
            Description = "Original Purchase Documents",
            SubDescription = "Shows All Revisions of Adjusted Purchase Documents"
        },
        new NavigationItem
        {
            Id = 4,
            ModuleId = 2,
            TabId = 2,
            GroupId = 20,
            Name = "PendingPurchaseOrders",
            Description = "Pending Purchase Orders",
            SubDescription = "Outstanding Orders with Vendors"
        },
        new NavigationItem
        {
            Id = 5,
            ModuleId = 2,
            TabId = 2,
            GroupId = 20,
            Name = "PendingPurchaseRequisitions",
            Description = "Pending Purchase Requisitions",
            SubDescription = "Outstanding Requisitions with Vendors"
        },
        new NavigationItem
        {
            Id = 6,
            ModuleId = 2,
            TabId = 2,
            GroupId = 20,
            Name = "VendorTransactions",
            Description = "Vendor Transactions",
            SubDescription = "Displays all the transactions for the selected vendors"
        },
        new NavigationItem
        {
            Id = 7,
            ModuleId = 2,
            TabId = 2,
            GroupId = 20,
            Name = "PendingPaymentApprovals",
            Description = "Pending Payment Approvals",
            SubDescription = "Displays all the Pending Payment Approvals"
        },
         new NavigationItem
        {
            Id = 8,
            ModuleId = 2,
            TabId = 2,
            GroupId = 20,
            Name = "VendorAccrual",
            Description = "Vendor Accrual",
            SubDescription = "Goods Received with No Vendor Invoice Processed"
        },
        new NavigationItem
        {
            Id = 9,
            ModuleId = 2,
            TabId = 2,
            GroupId = 20,
            Name = "BulkRequestForQuotations",
            Description = "Bulk Request For Quotations",
            SubDescription = "Displays all the Outstanding and Approved Request for Quotations"
        },
        new NavigationItem
        {
            Id = 12,
            ModuleId = 2,
            TabId = 2,
            GroupId = 20,
            Name = "PendingPurchaseQuoteApprovals",
            Description = "Pending Purchase Quote Approvals",
            SubDescription = "Outstanding Purchase Quote Approvals by Approver"
        },
       new NavigationItem
        {
            Id = 13,
            ModuleId = 2,
            TabId = 2,
            GroupId = 20,
            Name = "OverBudgetOrders",
            Description = "Over Budget Orders",
            SubDescription = "Purchase Over Budget Orders with Reason"
        },
        new NavigationItem
        {
            Id = 14,
            ModuleId = 2,
            TabId = 2,
            GroupId = 20,
            Name = "BudgetAnalysis",
            Description = "Budget Analysis",
            SubDescription = "Budget Availability"
        },
        new NavigationItem
        {
             Id = 15,
            ModuleId = 2,
            TabId = 2,
            GroupId = 20,
            Name = "VendorRebates",
            Description = "Vendor Rebates",
            SubDescription = "Displays all the Rebates Processed for the Selected Vendors"
        },
        new NavigationItem
        {
                Id = 16,
              ModuleId = 2,
            TabId = 2,
            GroupId = 20,
            Name = "ZRAVendorPurchases",
            Description = "ZRA Vendor Purchases Summary",
            SubDescription = "ZRA Vendor Purchases Summary"
        },
        new NavigationItem
        {
                Id = 17,
              ModuleId = 2,
            TabId = 2,
            GroupId = 20,
            Name = "ETIMSPurchasesTrans",
            Description = "ETIMS",
            SubDescription = "ETIMS"
        },

        // Lists
        new NavigationItem
        {
                Id = 10,
               ModuleId = 2,
            TabId = 2,
            GroupId = 21,
            Name = "VendorsList",
            Description = "Vendors List",
            SubDescription = "List of Vendors by Type"
        },
        new NavigationItem
        {
                Id = 11,
              ModuleId = 2,
            TabId = 2,
            GroupId = 21,
            Name = "ContactList",
            Description = "Contact List",
            SubDescription = "List of Contacts by Vendor"
        },
        new NavigationItem
        {
            Id = 1,
            ModuleId = 3,
            TabId = 2,
            GroupId = 22,
            Name = "CustomerAged",
            Description = "Customer Aged",
            SubDescription = "Amounts Due from Customers Aged by Individual Credit Terms"
        },
         new NavigationItem
        {
            Id = 2,
            ModuleId = 3,
            TabId = 2,
            GroupId = 22,
            Name = "CallSheet",
            Description = "Call Sheet",
            SubDescription = "Amounts Due from Customers with Contact Details"
        },
        new NavigationItem
        {
            Id = 3,
            ModuleId = 3,
            TabId = 2,
            GroupId = 22,
            Name = "CustomerStatements",
            Description = "Customer Statements",
            SubDescription = "Statement Open Items Format"
        },
        new NavigationItem
        {
                Id = 4,
            ModuleId = 3,
            TabId = 2,
            GroupId = 22,
            Name = "SaleStatements",
            Description = "Sale Statements",
            SubDescription = "Customer Sales Report in Statement Format"
        },
        new NavigationItem
        {
            Id = 5,
            ModuleId = 3,
            TabId = 2,
            GroupId = 22,
            Name = "OrderStatements",
            Description = "Order Statements",
            SubDescription = "Customers Open Sales Report In Statement Format"
        },
        new NavigationItem
        {
                Id = 6,
            ModuleId = 3,
            TabId = 2,
            GroupId = 22,
            Name = "RebateStatements",
            Description = "Rebate Statements",
            SubDescription = "Send Sales Progress Report in Statement Format"
        },
        new NavigationItem
        {
                Id = 7,
            ModuleId = 3,
            TabId = 2,
            GroupId = 22,
            Name = "GrossProfitbyInvoice",
            Description = "Gross Profit by Invoice",
            SubDescription = "Approximate GP on each Invoice"
        },
         new NavigationItem
        {
                Id = 8,
            ModuleId = 3,
            TabId = 2,
            GroupId = 22,
            Name = "CustomerProfitability",
            Description = "Customer Profitability",
            SubDescription = ""
        },
        new NavigationItem
        {
                Id = 9,
            ModuleId = 3,
            TabId = 2,
            GroupId = 22,
            Name = "CustomerSalesTargets",
            Description = "Customer Sales Targets",
            SubDescription = "Sales Compared to Targets"
        },
        new NavigationItem
        {
                Id = 10,
            ModuleId = 3,
            TabId = 2,
            GroupId = 22,
            Name = "SalesTrendsbyCustomer",
            Description = "Sales Trends by Customer",
            SubDescription = "Customer Sales Trends"
        },
         new NavigationItem
        {
                Id = 11,
            ModuleId = 3,
            TabId = 2,
            GroupId = 22,
            Name = "SalesPersonsPerformance",
            Description = "Sales Persons Performance",
            SubDescription = "Sales and Profitability by Sales Person"
        },
        new NavigationItem
        {
            Id = 12,
            ModuleId = 3,
            TabId = 2,
            GroupId = 22,
            Name = "SalesPersonsTargets",
            Description = "Sales Persons Targets",
            SubDescription = "Sales Compared to Targets"
        },
        new NavigationItem{            Id = 35,            ModuleId = 3,            TabId = 2,            GroupId = 22,            Name = "SalesPersonCommission",            Description = "Sales Persons Commission",            SubDescription = "Sales Persons Commission" },
        new NavigationItem
        {
                Id = 13,
            ModuleId = 3,
            TabId = 2,
            GroupId = 20,
            Name = "CustomerSales",
            Description = "Customer Sales",
            SubDescription = "Items Sold to Customers"
        },
        new NavigationItem
        {
            Id = 14,
            ModuleId = 3,
            TabId = 2,
            GroupId = 20,
            Name = "SalesSummary",
            Description = "Sales Summary",
            SubDescription = "Sales Summary Report"
        },
        new NavigationItem
        {
                Id = 15,
            ModuleId = 3,
            TabId = 2,
            GroupId = 20,
            Name = "SalesPersonsSales",
            Description = "Sales Persons Sales",
            SubDescription = "Items Sold by Sales Persons"
        },
        new NavigationItem
        {
            Id = 16,
            ModuleId = 3,
            TabId = 2,
            GroupId = 20,
            Name = "MissingSalesPersons",
            Description = "Missing Sales Persons",
            SubDescription = "Sales Transactions not Allocated to a Sales Person"
        },
        new NavigationItem
        {
                Id = 17,
            ModuleId = 3,
            TabId = 2,
            GroupId = 20,
            Name = "OriginalSalesDocuments",
            Description = "Original Sales Documents",
            SubDescription = "Shows all Revisions of Adjusted Sales Documents"
        },
        new NavigationItem
        {
                Id = 18,
            ModuleId = 3,
            TabId = 2,
            GroupId = 20,
            Name = "CashUp",
            Description = "Cash Up",
            SubDescription = "Receipts Processed by Date Entered"
        },
        new NavigationItem
        {
            Id = 19,
            ModuleId = 3,
            TabId = 2,
            GroupId = 20,
            Name = "OpenSalesOrders",
            Description = "Open Sales Orders",
            SubDescription = "Outstanding Orders to Customers"
        },
        new NavigationItem
        {
                Id = 20,
            ModuleId = 3,
            TabId = 2,
            GroupId = 20,
            Name = "CancelledSalesDocuments",
            Description = "Cancelled Sales Documents",
            SubDescription = "Cancelled Sales Orders And Quotes"
        },
        new NavigationItem
        {
             Id = 21,
            ModuleId = 3,
            TabId = 2,
            GroupId = 20,
            Name = "ClosedSalesOrders",
            Description = "Closed Sales Orders",
            SubDescription = "Fully Invoiced or Removed Sales Orders"
        },
         new NavigationItem
        {
             Id = 22,
            ModuleId = 3,
            TabId = 2,
            GroupId = 20,
            Name = "CreditsbyReasonCodes",
            Description = "Credits by Reason Codes",
            SubDescription = "Analyse Credits By Reason Code Group"
        },
        new NavigationItem
        {
              Id = 23,
            ModuleId = 3,
            TabId = 2,
            GroupId = 20,
            Name = "CustomerTransactions",
            Description = "Customer Transactions",
            SubDescription = "Show all Transactions for Selected Customers"
        },
        new NavigationItem
        {
             Id = 24,
                ModuleId = 3,
            TabId = 2,
            GroupId = 20,
            Name = "OpenQuotes",
            Description = "Open Quotes",
            SubDescription = "Open Quotes By Customer"
        },
        new NavigationItem
        {
             Id = 25,
                ModuleId = 3,
            TabId = 2,
            GroupId = 20,
            Name = "MatrixTypeChangeLog",
            Description = "Matrix Type Change Log",
            SubDescription = "Track All Trade Discount Matrix Type Changes"
        },
        new NavigationItem
        {
                Id = 26,
            ModuleId = 3,
            TabId = 2,
            GroupId = 20,
            Name = "CustomerAccrual",
            Description = "Customer Accrual",
            SubDescription = "Delivery Advice with No Customer Invoice Processed"
        },
         new NavigationItem
        {
                Id = 27,
            ModuleId = 3,
            TabId = 2,
            GroupId = 20,
            Name = "RecurringInvoice",
            Description = "Recurring Invoice",
            SubDescription = "View Recurring Invoices Due for the Selected Period"
        },
        new NavigationItem
        {
                Id = 28,
            ModuleId = 3,
            TabId = 2,
            GroupId = 20,
            Name = "ContractExpiry",
            Description = "Contract Expiry",
            SubDescription = "Confirm Contract Expiry Dates"
        },
         new NavigationItem
        {
                Id = 29,
            ModuleId = 3,
            TabId = 2,
            GroupId = 20,
            Name = "ContractReconciliation",
            Description = "Contract Reconciliation",
            SubDescription = "Compare Recurring Invoices Generated By Period"
        },
        new NavigationItem
        {
             Id = 30,
                ModuleId = 3,
            TabId = 2,
            GroupId = 20,
            Name = "PODManagement",
            Description = "POD Management",
            SubDescription = "Shows Details of Received and Outstanding PODs"
        },

        // Lists
        new NavigationItem
        {
             Id = 31,
               ModuleId = 3,
            TabId = 2,
            GroupId = 21,
            Name = "CustomerPricelist",
            Description = "Customer Pricelist",
            SubDescription = "List of Items Services for Sale based on Customer Pricing"
        },
         new NavigationItem
        {
             Id = 32,
              ModuleId = 3,
            TabId = 2,
            GroupId = 21,
            Name = "CustomersList",
            Description = "Customers List",
            SubDescription = "List of Customers by Criteria"
        },
        new NavigationItem
        {
                Id = 33,
              ModuleId = 3,
            TabId = 2,
            GroupId = 21,
            Name = "SalesPersonsList",
            Description = "Sales Persons List",
            SubDescription = "List of all Sales Persons"
        },
        new NavigationItem
        {
                Id = 34,
               ModuleId = 3,
            TabId = 2,
            GroupId = 21,
            Name = "ContactsList",
            Description = "Contacts List",
            SubDescription = "List all Contacts by Customer"
        },

        // Inventory Reports
        new NavigationItem
        {
            Id = 1,
            ModuleId = 4,
            TabId = 2,
            GroupId = 22,
            Name = "InventoryAged",
            Description = "Inventory Aged",
            SubDescription = "Inventory Holdings Broken Down by Time Since Purchased"
        },
        new NavigationItem
        {
                Id = 2,
            ModuleId = 4,
            TabId = 2,
            GroupId = 22,
            Name = "InventoryValuation",
            Description = "Inventory Valuation",
            SubDescription = "Inventory Valuation Qty Value"
        },
        new NavigationItem
        {
                Id = 3,
              ModuleId = 4,
            TabId = 2,
            GroupId = 22,
            Name = "ValuebyLocationSummary",
            Description = "Value by Location Summary",
            SubDescription = "Inventory Valuation by Location Summary"
        },
         new NavigationItem
        {
                Id = 4,
                 ModuleId = 4,
            TabId = 2,
            GroupId = 22,
            Name = "InventorybyLocation",
            Description = "Inventory by Location",
            SubDescription = "Inventory Valuation by Location Qty Value"
        },
        new NavigationItem
        {
                Id = 5,
                  ModuleId = 4,
            TabId = 2,
            GroupId = 22,
            Name = "InventorybyBin",
            Description = "Inventory by Bin",
            SubDescription = "Inventory Valuation by Bin Qty Value"
        },
        new NavigationItem
        {
                Id = 6,
               ModuleId = 4,
            TabId = 2,
            GroupId = 22,
            Name = "Quantity",
            Description = "Quantity",
            SubDescription = "Item Quantity Report Stock Holding for Reorder Consideration"
        },
        new NavigationItem
        {
            Id = 7,
            ModuleId = 4,
            TabId = 2,
            GroupId = 22,
            Name = "QuantitybyLocation",
            Description = "Quantity by Location",
            SubDescription = "Item Quantity Report for Single Location"
        },
         new NavigationItem
        {
                Id = 8,
            ModuleId = 4,
            TabId = 2,
            GroupId = 22,
            Name = "InventorySalesTargets",
            Description = "Inventory Sales Targets",
            SubDescription = "Sales Compared to Targets"
        },
        new NavigationItem
        {
            Id = 9,
            ModuleId = 4,
            TabId = 2,
            GroupId = 20,
            Name = "InventorySales",
            Description = "Inventory Sales",
            SubDescription = "Items Sales and Profitability"
        },
        new NavigationItem
        {
                Id = 10,
            ModuleId = 4,
            TabId = 2,
            GroupId = 20,
            Name = "InventoryTransactions",
            Description = "Inventory Transactions",
            SubDescription = "Quantity and Value of Inventory Transactions"
        },
        new NavigationItem
        {
                Id = 11,
            ModuleId = 4,
            TabId = 2,
            GroupId = 20,
            Name = "InventoryLedger",
            Description = "Inventory Ledger",
            SubDescription = "Inventory Movements by Item"
        },
        new NavigationItem
        {
                Id = 12,
               ModuleId = 4,
            TabId = 2,
            GroupId = 20,
            Name = "LedgerbyLocation",
            Description = "Ledger by Location",
            SubDescription = "Inventory Movements by Item in Location"
        },
         new NavigationItem
        {
             Id = 13,
            ModuleId = 4,
            TabId = 2,
            GroupId = 20,
            Name = "InventoryEfficiency",
            Description = "Inventory Efficiency",
            SubDescription = "Inventory Efficiency and Days Sales on Hand"
        },
        new NavigationItem
        {
                Id = 14,
            ModuleId = 4,
            TabId = 2,
            GroupId = 20,
            Name = "NegativeInventoryCorrections",
            Description = "Negative Inventory Corrections",
            SubDescription = "COGS Corrections for Negative Inventory Purchases Adjustments"
        },
        new NavigationItem
        {
              Id = 15,
              ModuleId = 4,
            TabId = 2,
            GroupId = 20,
            Name = "PricelistChangeLog",
            Description = "Pricelist Change Log",
            SubDescription = "Track All Customer Pricelist Changes"
        },
       new NavigationItem
        {
                Id = 16,
             ModuleId = 4,
            TabId = 2,
            GroupId = 20,
            Name = "SegmentedInventoryMovement",
            Description = "Segmented Inventory Movement",
            SubDescription = "Segmented Inventory Movement"
        },
        new NavigationItem
        {
            Id = 17,
            ModuleId = 4,
            TabId = 2,
            GroupId = 20,
            Name = "SegmentedInventorySales",
            Description = "Segmented Inventory Sales",
            SubDescription = "Segmented Items Sales and Profitability"
        },
         new NavigationItem
        {
                Id = 18,
            ModuleId = 4,
            TabId = 2,
            GroupId = 20,
            Name = "SerialLotItemTracking",
            Description = "Serial Lot Item Tracking",
            SubDescription = "Serial Lot Item Tracking by Items and Serial Lot Numbers"
        },
        new NavigationItem
        {
                Id = 19,
                ModuleId = 4,
            TabId = 2,
            GroupId = 20,
            Name = "LotNumberMovement",
            Description = "Lot Number Movement",
            SubDescription = "Lot Number Movement Summary Report"
        },
        new NavigationItem
        {
                Id = 20,
                 ModuleId = 4,
            TabId = 2,
            GroupId = 20,
            Name = "InventoryAdjustments",
             Description = "Inventory Adjustments",
            SubDescription = "Stock Count Variance and Inventory Adjustments by Location"
        },
        new NavigationItem
        {
             Id = 21,
              ModuleId = 4,
            TabId = 2,
            GroupId = 20,
            Name = "InventoryIssues",
            Description = "Inventory Issues",
            SubDescription = "Inventory Issues"
        },
       new NavigationItem
        {
                Id = 22,
                 ModuleId = 4,
            TabId = 2,
            GroupId = 20,
            Name = "MRPReport",
            Description = "MRP Report",
            SubDescription = "Materials Requirement Planning"
        },
        new NavigationItem
        {
                Id = 23,
              ModuleId = 4,
            TabId = 2,
            GroupId = 20,
            Name = "Repackaging",
            Description = "Repackaging",
            SubDescription = "Inventory Repackaging"
        },
        new NavigationItem
        {
                Id = 24,
                 ModuleId = 4,
            TabId = 2,
            GroupId = 20,
            Name = "GoodsInTransit",
            Description = "Goods In Transit",
            SubDescription = "Goods In Transit Report"
        },

        // Lists
        new NavigationItem
        {
            Id = 25,
            ModuleId = 4,
            TabId = 2,
            GroupId = 21,
            Name = "ItemPricing",
            Description = "Item Pricing",
            SubDescription = "Item Pricing per Pricelist with Margins"
        },
        new NavigationItem
        {
            Id = 26,
            ModuleId = 4,
            TabId = 2,
            GroupId = 21,
            Name = "Inventory&ServicesList",
            Description = "Inventory Services List",
            SubDescription = "List of Items and Services by Type"
        },
        new NavigationItem
        {
            Id = 27,
             ModuleId = 4,
            TabId = 2,
            GroupId = 21,
            Name = "StockCountSheets",
            Description = "Stock Count Sheets",
            SubDescription = "Count Sheets for use in Physical Stock Counting"
        },
        new NavigationItem
        {
            Id = 28,
             ModuleId = 4,
            TabId = 2,
            GroupId = 21,
            Name = "ItemWhereUsed",
            Description = "Item Where Used",
            SubDescription = "Items Used in Bills of Material"
        },
        new NavigationItem
        {
             Id = 29,
             ModuleId = 4,
            TabId = 2,
            GroupId = 21,
            Name = "ProductionSchedule",
            Description = "Production Schedule",
            SubDescription = "List of Production Jobs"
        },

        // Analysis
        new NavigationItem
        {
            Id = 30,
             ModuleId = 4,
            TabId = 2,
            GroupId = 22,
            Name = "InventoryCostAnalysis",
            Description = "Inventory Cost Analysis",
            SubDescription = "Compare Item Moving Average Standard and Last Received Costs"
        },

        // Warehouse Reports
        new NavigationItem
        {
            Id = 1,
            ModuleId = 5,
            TabId = 2,
            GroupId = 19,
            Name = "PendingPurchaseOrders",
            Description = "Pending Purchase Orders",
            SubDescription = "Outstanding Purchase Orders"
        },
        new NavigationItem
        {
                Id = 2,
            ModuleId = 5,
            TabId = 2,
            GroupId = 19,
            Name = "PendingSalesOrders",
            Description = "Pending Sales Orders",
            SubDescription = "Outstanding Sales Orders"
        },
         new NavigationItem
        {
             Id = 2,
              ModuleId = 5,
            TabId = 2,
            GroupId = 19,
            Name = "PendingShipment",
            Description = "Pending Shipment",
            SubDescription = "Summary / Detail for all Shipments by Customer / Delivery Route"
        },

         new NavigationItem
        {
                Id = 1,
                 ModuleId = 6,
            TabId = 2,
            GroupId = 20,
            Name = "WorkInProgress",
            Description = "Work In Progress",
            SubDescription = "Work In Progress by Work Centres"
        },
        new NavigationItem
        {
                Id = 2,
            ModuleId = 6,
            TabId = 2,
            GroupId = 20,
            Name = "ProductionVariance",
            Description = "Production Variance",
            SubDescription = "Compare Assembled Items Original Quantities to Actual Quantities"
        },
        new NavigationItem
        {
                Id = 3,
            ModuleId = 6,
            TabId = 2,
            GroupId = 20,
            Name = "ManufacturingVariance",
            Description = "Manufacturing Variance",
            SubDescription = "Compare Components Original Quantities to Actual Quantities"
        },
         new NavigationItem
        {
                Id = 4,
                 ModuleId = 6,
            TabId = 2,
            GroupId = 20,
            Name = "WorkCentreTransfers",
            Description = "Work Centre Transfers",
            SubDescription = "Shows all the Work Centre Transfers for the Selected Jobs"
        },
        new NavigationItem
        {
                Id = 5,
                 ModuleId = 6,
            TabId = 2,
            GroupId = 20,
            Name = "JobStatus",
            Description = "Job Status",
            SubDescription = "Shows the Status for all Jobs"
        },
        new NavigationItem
        {
                   Id = 6,
              ModuleId = 6,
            TabId = 2,
            GroupId = 20,
            Name = "MRPReport",
            Description = "MRP Report",
            SubDescription = "Materials and Resource Requirement Planning"
        },
        new NavigationItem
        {
             Id = 7,
             ModuleId = 6,
            TabId = 2,
            GroupId = 21,
            Name = "BillOfMaterials",
            Description = "Bill Of Materials",
            SubDescription = "List of Bill Of Materials by Location"
        },
        new NavigationItem
        {
                Id = 8,
              ModuleId = 6,
            TabId = 2,
            GroupId = 21,
            Name = "Resources",
            Description = "Resources",
            SubDescription = "Detail of all the Resources Machine and Labour"
        },
        new NavigationItem
        {
                Id = 9,
             ModuleId = 6,
            TabId = 2,
            GroupId = 21,
            Name = "ItemWhereUsed",
            Description = "Item Where Used",
            SubDescription = "Items Used in Manufacturing Bill of Material"
        },
         new NavigationItem
        {
                Id = 10,
            ModuleId = 6,
            TabId = 2,
            GroupId = 21,
            Name = "SerialLotNumbers",
            Description = "Serial Lot Numbers",
            SubDescription = "Serial Lot Numbers out of Sequence"
        },
        new NavigationItem
        {
            Id = 1,
             ModuleId = 7,
            TabId = 2,
            GroupId = 20,
            Name = "JobsInProgress",
            Description = "Jobs In Progress",
            SubDescription = "Jobs In Progress by Location"
        },
        new NavigationItem
        {
                Id = 2,
              ModuleId = 7,
            TabId = 2,
            GroupId = 21,
            Name = "JobTemplateList",
            Description = "Job Template List",
            SubDescription = "List of Job Template in Workshop"
        },
        new NavigationItem
        {
                Id = 3,
               ModuleId = 7,
            TabId = 2,
            GroupId = 20,
            Name = "JobProfitability",
            Description = "Job Profitability",
            SubDescription = "Job Profitability Report"
        },
        new NavigationItem
        {
                Id = 4,
              ModuleId = 7,
            TabId = 2,
            GroupId = 20,
            Name = "ResourceUsage",
            Description = "Resource Usage",
            SubDescription = "Resource usage status for Inventory Labour Buyout"
        },
        new NavigationItem
        {
                Id = 6,
                   ModuleId = 7,
            TabId = 2,
            GroupId = 21,
            Name = "ServiceHistory",
            Description = "Service History",
            SubDescription = "Track work performed on Serviceable Items"
        },
         new NavigationItem
        {
                Id = 5,
            ModuleId = 7,
            TabId = 2,
            GroupId = 20,
            Name = "JobVariance",
            Description = "Job Variance",
            SubDescription = "Job Variance Report"
        },
        new NavigationItem
        {
            Id = 1,
            ModuleId = 8,
            TabId = 2,
            GroupId = 22,
            Name = "DrawerClosing",
            Description = "Drawer Closing",
            SubDescription = "Final Settlement for a Specific Drawer Session"
        },
        new NavigationItem
        {
                Id = 2,
            ModuleId = 8,
            TabId = 2,
            GroupId = 22,
            Name = "CashierVariance",
            Description = "Cashier Variance",
            SubDescription = "Drawers that Closed with Variances Grouped by Cashier"
        },
        new NavigationItem
        {
                Id = 3,
            ModuleId = 8,
            TabId = 2,
            GroupId = 21,
            Name = "CashDrawersList",
            Description = "Cash Drawers List",
            SubDescription = "List of All POS Cash Drawers"
        },
       new NavigationItem
        {
                Id = 1,
            ModuleId = 9,
            TabId = 2,
            GroupId = 3,
            Name = "Tender",
            Description = "Tender",
            SubDescription = "Total Tenders Change Orders in Project"
        },
        new NavigationItem
        {
             Id = 2,
            ModuleId = 9,
            TabId = 2,
            GroupId = 3,
            Name = "Allocations",
            Description = "Allocations",
            SubDescription = "Items Documents Allocated to Projects"
        },
        new NavigationItem
        {
                Id = 3,
            ModuleId = 9,
            TabId = 2,
            GroupId = 3,
            Name = "MissingAllocations",
            Description = "Missing Allocations",
            SubDescription = "Documents Not Allocated to Projects"
        },
         new NavigationItem
        {
                Id = 4,
            ModuleId = 9,
            TabId = 2,
            GroupId = 3,
            Name = "SalesMatrix",
            Description = "Sales Matrix",
            SubDescription = "Project Completion Summary Matrix"
        },
        new NavigationItem
        {
                Id = 5,
                 ModuleId = 9,
            TabId = 2,
            GroupId = 3,
            Name = "CostMatrix",
            Description = "Cost Matrix",
            SubDescription = "Project Budget Cost Summary Matrix"
        },
         new NavigationItem
        {
                Id = 6,
                 ModuleId = 9,
            TabId = 2,
            GroupId = 3,
            Name = "CombinedMatrix",
            Description = "Combined Matrix",
            SubDescription = "Project Profitability Summary Matrix"
        },
         new NavigationItem
        {
                Id = 7,
                 ModuleId = 9,
            TabId = 2,
            GroupId = 3,
            Name = "ActualVSBudget",
            Description = "Actual VS Budget",
            SubDescription = "Project Actual VS Budget Summary"
        },
        new NavigationItem
        {
                Id = 8,
              ModuleId = 9,
            TabId = 2,
            GroupId = 4,
            Name = "CompanyHistory",
            Description = "Company History",
            SubDescription = "Shows User Entry into Company Data File"
        },
         new NavigationItem
        {
                Id = 9,
                 ModuleId = 9,
            TabId = 2,
            GroupId = 3,
            Name = "ProjectClaim Statements",
            Description = "Project Claim Statements",
            SubDescription = "Show Claim Statements for Projects"
        },
        new NavigationItem
        {
             Id = 10,
                 ModuleId = 9,
            TabId = 2,
            GroupId = 3,
            Name = "Resources",
            Description = "Resources",
            SubDescription = "Resources Assigned To A Project By Date"
        },
        new NavigationItem
        {
             Id = 11,
              ModuleId = 9,
            TabId = 2,
            GroupId = 3,
            Name = "FinancialInfo",
            Description = "Financial Info",
            SubDescription = "All Financial Insurance and Guarantee Information"
        },
        new NavigationItem
        {
                Id = 12,
            ModuleId = 9,
            TabId = 2,
            GroupId = 3,
            Name = "Checklist",
            Description = "Checklist",
            SubDescription = "Detail Checklist Requirements and Comments"
        },

        new NavigationItem
        {
                Id = 1,
             ModuleId = 10,
            TabId = 2,
            GroupId = 23,
            Name = "SMSLog",
            Description = "SMS Log",
            SubDescription = "View SMS Send Replies Received Excludes Marketing Bulk Module"
        },
        new NavigationItem
        {
                Id = 1,
              ModuleId = 11,
            TabId = 2,
            GroupId = 20,
            Name = "AssetSummary",
            Description = "Asset Summary",
            SubDescription = "Asset Summary Report"
        },
        new NavigationItem
        {
                Id = 2,
               ModuleId = 11,
            TabId = 2,
            GroupId = 20,
            Name = "Disposals",
            Description = "Disposals",
            SubDescription = "Profit and Loss on Sale Report"
        },
        new NavigationItem
        {
            Id = 3,
             ModuleId = 11,
            TabId = 2,
            GroupId = 20,
            Name = "Purchases",
             Description = "Purchases",
            SubDescription = "Asset Purchase Report"
        },
       new NavigationItem
        {
                Id = 4,
                 ModuleId = 11,
            TabId = 2,
            GroupId = 20,
            Name = "AssetEfficiency",
            Description = "Asset Efficiency",
            SubDescription = "Asset Efficiency Report"
        },
         new NavigationItem
        {
                Id = 5,
              ModuleId = 11,
            TabId = 2,
            GroupId = 21,
            Name = "AssetListing",
             Description = "Asset Listing",
            SubDescription = "Asset Listing by Location and Type"
        },
        new NavigationItem
        {
                Id = 6,
                 ModuleId = 11,
            TabId = 2,
            GroupId = 20,
            Name = "AssetRegister",
            Description = "Asset Register",
            SubDescription = "Asset Register Summary"
        },
        new NavigationItem
        {
                Id = 7,
                 ModuleId = 11,
            TabId = 2,
            GroupId = 20,
            Name = "Depreciation",
            Description = "Depreciation",
            SubDescription = "Depreciation Periodic Report"
        }
    });
        }
    }
}
