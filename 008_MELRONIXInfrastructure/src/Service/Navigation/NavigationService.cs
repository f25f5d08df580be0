/*
 * Builds a navigation response for one request by reading the catalog of items, groups and tabs
 * from a repository and adapting it to the caller. The three repository reads are started together
 * and awaited as a set, and only then are their results read. Items then go through
 * ApplyItemPermissions with the user, company options and system context, and tabs through
 * ApplyTabPermissions with the user and system context only. Groups are mapped straight to DTOs.
 * The many static predicates below each reduce a UserDto to one yes/no answer for a module area,
 * and none of them touches instance state.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Requests.Navigation.Navigation;
using MELRONIX.Application.DTOs.Responses.Navigation.Navigation;
using MELRONIX.Application.DTOs.Responses.Users.Users;
using MELRONIX.Application.IServices.Navigation;
using MELRONIX.Application.Mappers.Navigation;
using MELRONIX.Domain.Models.Navigation;
using MELRONIX.Domain.Repositories.Navigation;

namespace MELRONIX.Infrastructure.Service.Navigation
{
    public partial class NavigationService : INavigationService
    {
        /// <summary>
        /// The only instance state: set once in the constructor and never reassigned, so every call
        /// to GetNavigationAsync reads through the same repository.
        /// </summary>
        private readonly INavigationRepository _repo;

        public NavigationService(INavigationRepository repo)
        {
            // A null repository fails here at construction rather than later inside
            // GetNavigationAsync, where the first use would otherwise be the three fetch calls.
            _repo = repo ?? throw new ArgumentNullException(nameof(repo));
        }

        public async Task<NavigationResponse> GetNavigationAsync(GetNavigationRequest request)
        {
            // Only a null request is rejected; each of its three parts may be null on its own and
            // is given a default just below.
            if (request == null) throw new ArgumentNullException(nameof(request));

            // Replacing a missing part with a freshly constructed DTO means the permission calls
            // further down always receive non-null arguments, whatever the caller left out.
            var user    = request.UserPermissions ?? new UserDto();
            var company = request.CompanyOptions  ?? new CompanyOptionsDto();
            var sys     = request.SystemContext   ?? new SystemContextDto();

            // Fetch catalog in parallel (read-only)
            var itemsTask  = _repo.GetItemsAsync();
            // Each fetch is started without being awaited, so the three reads can be in flight at
            // once instead of one after another.
            var groupsTask = _repo.GetGroupsAsync();
            var tabsTask   = _repo.GetTabsAsync();

            // Waits for all three reads; if any of them faults, the exception surfaces here and no
            // response is built.
            await Task.WhenAll(itemsTask, groupsTask, tabsTask);

            // Reading Result is safe at this point because WhenAll has already completed every
            // task, so these calls do not block. Items are the only part that also receives the
            // company options.
            var itemDtos  = ApplyItemPermissions(itemsTask.Result, user, company, sys);
            // Groups skip any permission step: every group the repository returns is mapped
            // one-to-one through NavigationMapper.ToDto and returned as is.
            var groupDtos = groupsTask.Result.Select(NavigationMapper.ToDto).ToList();
            // Tabs receive the user and system context but not the company options, unlike items.
            var tabDtos   = ApplyTabPermissions(tabsTask.Result, user, sys);

            // The response simply carries the three lists side by side; it does not link items to
            // groups or tabs.
            return new NavigationResponse
            {
                Items  = itemDtos,
                Groups = groupDtos,
                Tabs   = tabDtos
            };
        }

        /// <summary>
        /// Admin short-circuits to true before any module flag is read. For a non-admin, one flag
        /// is enough: a user whose only true flag is blnJournal gets true here.
        /// </summary>
        private static bool HasAnyGL(UserDto u) => u.blnIsAdmin ||
                                                   u.blnGL || u.blnSubLedger || u.blnAcctSets || u.blnDept ||
                                                   u.blnBankTrans || u.blnDeposits || u.blnGLExpense ||
                                                   u.blnJournal || u.blnBankRecon || u.blnRecPayJournal ||
                                                   u.blnGLOpenItemAlloc || u.blnMergeAcct || u.blnGLContracts;

        /// <summary>
        /// Spans the financial, transaction, budget, department and listing report flags plus the
        /// blnGLLR parent flag. Any single true flag makes the whole check true. For example, a
        /// non-admin with only blnGLLRDeptLedger set passes.
        /// </summary>
        private static bool HasAnyGLLedgerReports(UserDto u) => u.blnIsAdmin ||
                                                                u.blnGLLR ||
                                                                // Financial
                                                                u.blnGLLRFin || u.blnGLLRFinBalSheetStd || u.blnGLLRFinBalSheetComp ||
                                                                u.blnGLLRFinIncomeStd || u.blnGLLRFinIncomeComp || u.blnGLLRFinIncomeMulti ||
                                                                u.blnGLLRFinIncomeGP || u.blnGLLRFinIncomeMini || u.blnGLLRFinTrialBal ||
                                                                u.blnGLLRFinPerMovement || u.blnGLLRFinMultiCompany ||
                                                                // Transactions
                                                                u.blnGLLRTran || u.blnGLLRTranLedger || u.blnGLLRTranEntryType ||
                                                                u.blnGLLRTranCashBook || u.blnGLLRTranTax || u.blnGLLRTranDocTran ||
                                                                // Budgets
                                                                u.blnGLLRBudgets || u.blnGLLRBudgetsAmounts || u.blnGLLRBudgetsCompIncome ||
                                                                u.blnGLLRBudgetsCompIncomeF || u.blnGLLRBudgetsCompBalSheet ||
                                                                // Departments
                                                                u.blnGLLRDept || u.blnGLLRDeptBalSheetStd || u.blnGLLRDeptIncomeStd ||
                                                                u.blnGLLRDeptIncomeComp || u.blnGLLRDeptTrialBal || u.blnGLLRDeptLedger ||
                                                                u.blnGLLRDeptBudgetAmounts || u.blnGLLRDeptCompIncome ||
                                                                // Listings
                                                                u.blnGLLRLists || u.blnGLLRListsAccounts || u.blnGLLRListsAccountSets || u.blnGLLRListsJournalCodes ||
                                                                u.blnGLLRContracts || u.blnGLLRContractsMonthly || u.blnGLLRContractsIncomeStatement;

        /// <summary>
        /// The same pattern as the ledger reports check, over the smaller set of blnGLCR flags.
        /// </summary>
        private static bool HasAnyGLCenterReports(UserDto u) => u.blnIsAdmin ||
                                                                u.blnGLCR ||
                                                                u.blnGLCRFin || u.blnGLCRFinIncome || u.blnGLCRFinIncomeMulti ||
                                                                u.blnGLCRTran || u.blnGLCRTranAlloc || u.blnGLCRTranAllocMissing ||
                                                                u.blnGLCRBudget || u.blnGLCRBudgetCompBudget ||
                                                                u.blnGLCRLists || u.blnGLCRListsProfitCenters;

        /// <summary>
        /// blnWHRec is listed here as well as in HasAnyWarehouse, so a user holding only that flag
        /// gets true from both checks.
        /// </summary>
        private static bool HasAnyAP(UserDto u) => u.blnIsAdmin ||
                                                   u.blnAPBatch || u.blnAPBrowser || u.blnAPPaymentApprovals ||
                                                   u.blnPayPayments || u.blnAPTax || u.blnAPPurch || u.blnWHRec ||
                                                   u.blnAPOrders || u.blnAPReq || u.blnAPBulkRFQ || u.blnPayables;

        /// <summary>
        /// True for admins, for the blnAPPR parent flag, or for any one of its financial,
        /// transaction or listing report flags.
        /// </summary>
        private static bool HasAnyPayablesReports(UserDto u) => u.blnIsAdmin ||
                                                                u.blnAPPR ||
                                                                u.blnAPPRFin || u.blnAPPRFinVendorAged ||
                                                                u.blnAPPRTran || u.blnAPPRTranVendorPurchases || u.blnAPPRTranPendingPurchaseOrders ||
                                                                u.blnAPPRTranPendingPurchaseReq || u.blnAPPRTranVendorTran ||
                                                                u.blnAPPRLists || u.blnAPPRListsVendors || u.blnAPPRListsContacts;

        /// <summary>
        /// This check also counts the contract billing flags and the payment-receipt flag
        /// blnRecReceipts alongside the blnAR flags, so any of these alone makes it true.
        /// </summary>
        private static bool HasAnyAR(UserDto u) => u.blnIsAdmin ||
                                                   u.blnARBrowser || u.blnARSales || u.blnAROrders || u.blnARQuotes ||
                                                   u.blnARQuSys || u.blnARCredit || u.blnARCreditNotes || u.blnARCreditRequests ||
                                                   u.blnRecReceipts || u.blnCycle || u.blnInterest || u.blnCLetters ||
                                                   u.blnAREmail || u.blnARBatch || u.blnReceivables ||
                                                   u.blnARDeliveryAdvice || u.blnARLayby ||
                                                   u.blnProcessContractBilling || u.blnContractBilling || u.blnContractBillingType;

        /// <summary>
        /// Covers the blnARRR parent flag and its financial, transaction and listing report flags.
        /// Evaluation stops at the first true operand, left to right.
        /// </summary>
        private static bool HasAnyReceivablesReports(UserDto u) => u.blnIsAdmin ||
                                                                   u.blnARRR ||
                                                                   u.blnARRRFin || u.blnARRRFinCustAged || u.blnARRRFinCallSheet ||
                                                                   u.blnARRRFinCustStatements || u.blnARRRFinSalesStatements ||
                                                                   u.blnARRRFinInvoiceGP || u.blnARRRFinCustProfiability ||
                                                                   u.blnARRRFinCustSalesTargets || u.blnARRRFinCustSalesTrends ||
                                                                   u.blnARRRFinSPPerf || u.blnARRRFinSPTargets ||
                                                                   u.blnARRRTran || u.blnARRRTranCustSales || u.blnARRRTranSPSales ||
                                                                   u.blnARRRTranSPMissing || u.blnARRRTranInvoiceDocs || u.blnARRRTranCashUp ||
                                                                   u.blnARRRTranPendingSalesOrders || u.blnARRRTranClosedSalesOrders ||
                                                                   u.blnARRRTranCredits || u.blnARRRTranCustTran || u.blnARRRTranOpenQuotes ||
                                                                   u.blnARRRLists || u.blnARRRListsPricelist || u.blnARRRListsCustomers ||
                                                                   u.blnARRRListsSalesPersons || u.blnARRRListsContactsList;

        /// <summary>
        /// Includes the three blnIBT branch transfer flags and blnBinTransfer in addition to the
        /// blnInv flags, so a user with only a branch transfer flag passes.
        /// </summary>
        private static bool HasAnyInv(UserDto u) => u.blnIsAdmin ||
                                                    u.blnInvBrowser || u.blnInvAdjust || u.blnInvCount || u.blnInventory ||
                                                    u.blnInvPricelists || u.blnInvLoc || u.blnInvCats || u.blnInvAssbly ||
                                                    u.blnInvTrans || u.blnInvPDT || u.blnInvForecasting || u.blnInvBarcode ||
                                                    u.blnInvItemCostUpdater || u.blnInvWorkOrder || u.blnInvIntReq ||
                                                    u.blnInvIssReq || u.blnBinTransfer || u.blnInvIsRepackaging ||
                                                    u.blnInvBulkLabelPrinting || u.blnIBTBranchTransfer ||
                                                    u.blnIBTBranchTransferOrder || u.blnIBTBranchTransferReceipt;

        /// <summary>
        /// Grouped like the ledger reports check: the blnIR parent flag, then its financial,
        /// transaction and listing flags, any one of which is enough.
        /// </summary>
        private static bool HasAnyInventoryReports(UserDto u) => u.blnIsAdmin ||
                                                                 u.blnIR ||
                                                                 // Financial
                                                                 u.blnIRFin || u.blnIRFinInvAged || u.blnIRFinInvValuation ||
                                                                 u.blnIRFinLocSum || u.blnIRFinInvLoc || u.blnIRFinQuantity ||
                                                                 u.blnIRFinQuantityLoc || u.blnIRFinInvSalesTargets ||
                                                                 // Transactions
                                                                 u.blnIRTran || u.blnIRTranInvSales || u.blnIRTranInvTran ||
                                                                 u.blnIRTranInvLedger || u.blnIRTranInvLedgerLoc ||
                                                                 u.blnIRTranNegInvCorrections || u.blnIRTranPricelistChangeLog ||
                                                                 u.blnIRTranSegInvMovement || u.blnIRTranSegInvSales ||
                                                                 u.blnIRTranSerializedItemTracking ||
                                                                 // Listings
                                                                 u.blnIRLists || u.blnIRListsPricing || u.blnIRListsInventory ||
                                                                 u.blnIRListsStockCountSheets || u.blnIRListsAdjustments;

        /// <summary>
        /// Shares blnWHRec with HasAnyAP. Otherwise it checks only the blnWH flags, including the
        /// delivery driver, vehicle, route and method flags.
        /// </summary>
        private static bool HasAnyWarehouse(UserDto u) => u.blnIsAdmin ||
                                                          u.blnWHPick || u.blnWHRec || u.blnWHStPick || u.blnWHShp ||
                                                          u.blnWHPrPack || u.blnWHCont || u.blnWHMani || u.blnWHShBrow ||
                                                          u.blnWHDelDriver || u.blnWHDelVehicle || u.blnWHDelRoute || u.blnWHDelMethod;

        /// <summary>
        /// Only four flags besides admin, all under blnWR and its pending purchase and sales order
        /// reports.
        /// </summary>
        private static bool HasAnyWarehouseReports(UserDto u) => u.blnIsAdmin ||
                                                                 u.blnWR || u.blnWROrders ||
                                                                 u.blnWROrdersPendingPurchaseOrders || u.blnWROrdersPendingSalesOrders;

        /// <summary>
        /// True for admins or for any one of the ten blnMF operational flags.
        /// </summary>
        private static bool HasAnyManufacturing(UserDto u) => u.blnIsAdmin ||
                                                              u.blnMFWorkOrders || u.blnMFJobs || u.blnMFProductionSchedule ||
                                                              u.blnMFPostWIP || u.blnMFBillOfMaterial || u.blnMFWorkCentres ||
                                                              u.blnMFLabour || u.blnMFMachinery || u.blnMFTransferJobs ||
                                                              u.blnMFCloseJobs;

        /// <summary>
        /// True for admins, for the blnMFR parent flag, or for any one of its report flags.
        /// </summary>
        private static bool HasAnyManufacturingReports(UserDto u) => u.blnIsAdmin ||
                                                                     u.blnMFR ||
                                                                     u.blnMFRTran || u.blnMFRWorkInProgress || u.blnMFRProdVariance ||
                                                                     u.blnMFRManVariance || u.blnMFRLists || u.blnMFRBillOfMaterial ||
                                                                     u.blnMFRResource || u.blnMFRItemWhereUsed ||
                                                                     u.blnMFRSerialLotOutOfSeq || u.blnMFRMRP;

        /// <summary>
        /// True for admins or for any one of the point-of-sale flags, terminal and profile menu
        /// flags included.
        /// </summary>
        private static bool HasAnyPOS(UserDto u) => u.blnIsAdmin ||
                                                    u.blnPOS || u.blnPOSCash || u.blnPOSDrop || u.blnPOSTerminalSetup ||
                                                    u.blnPOSTerminalSetupList || u.blnPOSProfileMenu;

        /// <summary>
        /// True for admins or for any blnPOSR flag, from the parent flag down to the cash drawer
        /// listing.
        /// </summary>
        private static bool HasAnyPOSReports(UserDto u) => u.blnIsAdmin ||
                                                           u.blnPOSR || u.blnPOSRFin || u.blnPOSRFinDrawerClosing ||
                                                           u.blnPOSRFinCashierVariance || u.blnPOSRLists || u.blnPOSRListsCashDrawers;

        /// <summary>
        /// Mixes blnBusMgr with blnCashBook, blnProjects and blnBankManager; any one of them is
        /// enough.
        /// </summary>
        private static bool HasAnyBus(UserDto u) => u.blnIsAdmin ||
                                                    u.blnBusMgr || u.blnCashBook || u.blnProjects || u.blnBankManager;

        /// <summary>
        /// Admin, the blnBR parent flag, or any one of its project or admin report flags.
        /// </summary>
        private static bool HasAnyBusinessReports(UserDto u) => u.blnIsAdmin ||
                                                                u.blnBR || u.blnBRProj || u.blnBRProjTender || u.blnBRProjAlloc ||
                                                                u.blnBRProjMissingAllow || u.blnBRProjSalesMatrix ||
                                                                u.blnBRProjPurchMatrix || u.blnBRProjCombinedMatrix ||
                                                                u.blnBRProjActvsBudget || u.blnBRAdmin || u.blnBRAdminHistory;

        /// <summary>
        /// True for admins or for any one of the SMS, reminder, marketing, collection, bulk SMS or
        /// credit flags.
        /// </summary>
        private static bool HasAnySMS(UserDto u) => u.blnIsAdmin ||
                                                    u.blnSMS || u.blnReminders || u.blnMarketing || u.blnCollection ||
                                                    u.blnBulkSMS || u.blnSMSCredits;

        /// <summary>
        /// The shortest check: admin, the blnSMSR parent flag, or the log report flag.
        /// </summary>
        private static bool HasAnySMSReports(UserDto u) => u.blnIsAdmin ||
                                                           u.blnSMSR || u.blnSMSRLog;

        /// <summary>
        /// True for admins or for any one of the blnFA flags, whether for depreciation, asset
        /// records, types, methods, cost types, disposals or locations.
        /// </summary>
        private static bool HasAnyFixedAssets(UserDto u) => u.blnIsAdmin ||
                                                            u.blnFADepreciateAsset || u.blnFAAssets || u.blnFAAssetTypes ||
                                                            u.blnFADepreciationMethods || u.blnFACostTypes ||
                                                            u.blnFADisposalMethods || u.blnFAAssetsDisposal || u.blnFAAssetsLocations;

        /// <summary>
        /// True for admins, for the blnFAR parent flag, or for any one of its summary, listing,
        /// transaction or register flags.
        /// </summary>
        private static bool HasAnyFixedAssetsReports(UserDto u) => u.blnIsAdmin ||
                                                                   u.blnFAR || u.blnFARSummary || u.blnFARAssetListing ||
                                                                   u.blnFARDisposals || u.blnFARDepreciationListing ||
                                                                   u.blnFARAssetPurchases || u.blnFARAssetEfficiency ||
                                                                   u.blnFARTran || u.blnFARLists || u.blnFARAssetRegister;

        /// <summary>
        /// Every operand after admin is a blnWS flag, from the workshop and browser flags through
        /// scheduling and inventory issue.
        /// </summary>
        private static bool HasAnyWS(UserDto u) => u.blnIsAdmin ||
                                                   u.blnWSWorkshop || u.blnWSBrowser || u.blnWSInvoice || u.blnWSProcessJob ||
                                                   u.blnWSQuote || u.blnWSCreditNote || u.blnWSCreditRequest || u.blnWSReceipts ||
                                                   u.blnWSServiceableItem || u.blnWSServiceableItemType || u.blnWSJobTemplate ||
                                                   u.blnWSSetupTechnician || u.blnWSSchedule || u.blnWSInventoryIssue;

        /// <summary>
        /// Unlike the other report checks, this one has no blnWSR-style parent flag. It relies on
        /// blnWSTran, blnWSLists and the individual report flags, so admin or any one of those
        /// makes it true.
        /// </summary>
        private static bool HasAnyWorkshopReports(UserDto u) => u.blnIsAdmin ||
                                                                u.blnWSTran || u.blnWSWorkInProgress || u.blnWSJobProfitability ||
                                                                u.blnWSResourceUsage || u.blnWSJobCostVariance || u.blnWSLists ||
                                                                u.blnWSJobTemplateList || u.blnWSProcDocuments;
    }
}
