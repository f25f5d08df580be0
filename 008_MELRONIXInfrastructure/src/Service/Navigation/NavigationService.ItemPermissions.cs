/*
 * Maps each navigation item, identified by a (menu, group, item) number triple, to a predicate
 * that decides from the user's rights, company options and system context whether that item is
 * available. Most entries pair a module-wide check such as HasAnyGL or HasAnyAP with a single user
 * flag. A few entries also read system context: delivery advice and layby need their sales-order
 * settings, and some Workshop and Receivables items need IsFsmEnabled. Credit requests depend on
 * the company option CreditRequestActive instead of a user flag, and POS entries combine
 * PL_POSDisabled and IsTerminal. Menu 11 is the only menu with a second group, used for Fixed
 * Assets reports.
 */
using System;
using System.Collections.Generic;
using MELRONIX.Application.DTOs.Requests.Navigation.Navigation;
using MELRONIX.Application.DTOs.Responses.Common;
using MELRONIX.Application.DTOs.Responses.Navigation.Navigation;
using MELRONIX.Application.IServices.Common;
using MELRONIX.Application.IServices.Navigation;
using MELRONIX.Application.IServices.Users;
using Microsoft.Extensions.Configuration;

namespace MELRONIX.Infrastructure.Service.Navigation
{
    public partial class NavigationService : INavigationService
    {
        /// <summary>
        /// Returns a newly built dictionary on every call. Because the initializer uses indexer
        /// assignment, a repeated key would silently replace the earlier entry rather than throw.
        /// Tuple keys compare by value, so (1, 1, 14) matches any equal triple whatever its element
        /// names. The &amp;&amp; operators short-circuit left to right, so POS entries check
        /// PL_POSDisabled before calling HasAnyPOS. For example, (8, 1, 3) is true only when POS is
        /// enabled, HasAnyPOS(u) holds, blnPOSDrop is set and the machine is not a terminal.
        /// Entries such as (3, 1, 31), (8, 1, 9) and (8, 1, 11) never read the user.
        /// </summary>
        private static Dictionary<(int MenuId, int GroupId, int ItemId), Func<Application.DTOs.Responses.Users.Users.UserDto, CompanyOptionsDto, SystemContextDto, bool>> BuildItemPermissions() => new()
        {
            // General Ledger Items
            [(1, 1, 1)] = (u, c, s) => HasAnyGL(u) && u.blnJournal,
            [(1, 1, 2)] = (u, c, s) => HasAnyGL(u) && u.blnRecPayJournal,
            [(1, 1, 3)] = (u, c, s) => HasAnyGL(u) && u.blnBankTrans,
            [(1, 1, 4)] = (u, c, s) => HasAnyGL(u) && u.blnDeposits,
            [(1, 1, 7)] = (u, c, s) => HasAnyGL(u) && u.blnBankRecon,
            [(1, 1, 8)] = (u, c, s) => HasAnyGL(u) && u.blnGLOpenItemAlloc,
            [(1, 1, 9)] = (u, c, s) => HasAnyGL(u) && u.blnSubLedger,
            [(1, 1, 10)] = (u, c, s) => HasAnyGL(u) && u.blnMergeAcct,
            [(1, 1, 11)] = (u, c, s) => HasAnyGL(u) && u.blnGL,
            [(1, 1, 12)] = (u, c, s) => HasAnyGL(u) && u.blnDept,
            [(1, 1, 13)] = (u, c, s) => HasAnyGL(u) && u.blnAcctSets,
            [(1, 1, 14)] = (u, c, s) => HasAnyGL(u) && u.blnJournal,
            [(1, 1, 17)] = (u, c, s) => HasAnyGL(u) && u.blnGLContracts,
            [(1, 1, 18)] = (u, c, s) => HasAnyGL(u) && u.blnProjects,
            [(1, 1, 19)] = (u, c, s) => HasAnyGL(u) && u.blnTemplates,

            // Accounts Payable Items
            [(2, 1, 1)] = (u, c, s) => HasAnyAP(u) && u.blnAPBrowser,
            [(2, 1, 2)] = (u, c, s) => HasAnyAP(u) && u.blnAPPurch,
            [(2, 1, 3)] = (u, c, s) => HasAnyAP(u) && u.blnWHRec,
            [(2, 1, 4)] = (u, c, s) => HasAnyAP(u) && u.blnAPOrders,
            [(2, 1, 5)] = (u, c, s) => HasAnyAP(u) && (u.blnApproveInventoryRequistion || u.blnApprovePurchaseOrders),
            [(2, 1, 7)] = (u, c, s) => HasAnyAP(u) && u.blnAPBulkRFQ,
            [(2, 1, 8)] = (u, c, s) => HasAnyAP(u) && u.blnAPReq,
            [(2, 1, 9)] = (u, c, s) => HasAnyAP(u) && u.blnAPBulkRFQ,
            [(2, 1, 10)] = (u, c, s) => HasAnyAP(u) && u.blnAPReturnSelection,
            [(2, 1, 11)] = (u, c, s) => HasAnyAP(u) && u.blnPayPayments,
            [(2, 1, 12)] = (u, c, s) => HasAnyAP(u) && u.blnAPPaymentApprovals,
            [(2, 1, 13)] = (u, c, s) => HasAnyAP(u) && u.blnAPTax,
            [(2, 1, 14)] = (u, c, s) => HasAnyAP(u) && u.blnAPVenRecon,
            [(2, 1, 17)] = (u, c, s) => HasAnyAP(u) && u.blnAPVenReconWorksheet,
            [(2, 1, 18)] = (u, c, s) => HasAnyAP(u) && u.blnAPBatch,
            [(2, 1, 19)] = (u, c, s) => HasAnyAP(u) && u.blnPayables,
            [(2, 1, 20)] = (u, c, s) => HasAnyAP(u) && u.blnAPCats,
            [(2, 1, 21)] = (u, c, s) => HasAnyAP(u) && u.blnAPBuyers,
            [(2, 1, 22)] = (u, c, s) => HasAnyAP(u) && u.blnAPVenReconTypes,

            // Accounts Receivable Items
            [(3, 1, 1)] = (u, c, s) => HasAnyAR(u) && u.blnARBrowser,
            [(3, 1, 2)] = (u, c, s) => HasAnyAR(u) && u.blnARSales,
            [(3, 1, 3)] = (u, c, s) => HasAnyAR(u) && s.PL_DAFromSO && u.blnARDeliveryAdvice,
            [(3, 1, 4)] = (u, c, s) => HasAnyAR(u) && u.blnAROrders,

            [(3, 1, 5)] = (u, c, s) => HasAnyAR(u) && s.PL_LaybyFromSO && u.blnARLayby,
            
            [(3, 1, 7)] = (u, c, s) => HasAnyAR(u) && u.blnARQuotes,
            [(3, 1, 8)] = (u, c, s) => HasAnyAR(u) && u.blnARQuSys,
            [(3, 1, 9)] = (u, c, s) => HasAnyAR(u) && u.blnARCreditNotes,
            [(3, 1, 10)] = (u, c, s) => HasAnyAR(u) && c.CreditRequestActive,
            [(3, 1, 11)] = (u, c, s) => HasAnyAR(u) && u.blnRecReceipts,
            [(3, 1, 12)] = (u, c, s) => HasAnyAR(u) && u.blnCycle,
            [(3, 1, 13)] = (u, c, s) => HasAnyAR(u) && u.blnInterest,
            [(3, 1, 14)] = (u, c, s) => HasAnyAR(u) && u.blnCLetters,

            [(3, 1, 17)] = (u, c, s) => HasAnyAR(u) && u.blnProcessContractBilling,
            [(3, 1, 18)] = (u, c, s) => HasAnyAR(u) && u.blnARPODManagement,
            [(3, 1, 19)] = (u, c, s) => HasAnyAR(u) && u.blnARSendPricelists,
            [(3, 1, 20)] = (u, c, s) => HasAnyAR(u) && u.blnARBatch,
            [(3, 1, 21)] = (u, c, s) => HasAnyAR(u) && u.blnAREmail,
            [(3, 1, 22)] = (u, c, s) => HasAnyAR(u) && u.blnARShipmentsAuditTrail,
            [(3, 1, 23)] = (u, c, s) => HasAnyAR(u) && u.blnARSalesOrderEDI,
            [(3, 1, 24)] = (u, c, s) => HasAnyAR(u),
            [(3, 1, 25)] = (u, c, s) => HasAnyAR(u) && u.blnReceivables,
            [(3, 1, 26)] = (u, c, s) => HasAnyAR(u) && u.blnARPersons,
            [(3, 1, 27)] = (u, c, s) => HasAnyAR(u) && u.blnARCats,
            [(3, 1, 28)] = (u, c, s) => HasAnyAR(u) && u.blnARMatrixType,
            [(3, 1, 29)] = (u, c, s) => HasAnyAR(u) && u.blnContractBilling,
            [(3, 1, 30)] = (u, c, s) => HasAnyAR(u) && u.blnContractBillingType,
            [(3, 1, 31)] = (u, c, s) => s.IsFsmEnabled,

            // Inventory Items
            [(4, 1, 1)] = (u, c, s) => HasAnyInv(u) && u.blnInvBrowser,
            [(4, 1, 2)] = (u, c, s) => HasAnyInv(u) && u.blnInvAdjust,
            [(4, 1, 3)] = (u, c, s) => HasAnyInv(u) && u.blnInvIssReq,
            [(4, 1, 4)] = (u, c, s) => HasAnyInv(u) && (u.blnApproveInventoryRequistion || u.blnApprovePurchaseOrders),
            [(4, 1, 5)] = (u, c, s) => HasAnyInv(u) && u.blnInvIntReq,
            [(4, 1, 7)] = (u, c, s) => HasAnyInv(u) && u.blnIBTBranchTransferReceipt,
            [(4, 1, 8)] = (u, c, s) => HasAnyInv(u) && u.blnIBTBranchTransfer,
            [(4, 1, 9)] = (u, c, s) => HasAnyInv(u) && u.blnIBTBranchTransferOrder,
            [(4, 1, 10)] = (u, c, s) => HasAnyInv(u) && u.blnBinTransfer,
            [(4, 1, 11)] = (u, c, s) => HasAnyInv(u) && u.blnInvCount,
            [(4, 1, 12)] = (u, c, s) => HasAnyInv(u) && u.blnInvPDT,
            [(4, 1, 13)] = (u, c, s) => HasAnyInv(u) && u.blnInvForecasting,
            [(4, 1, 14)] = (u, c, s) => HasAnyInv(u) && u.blnInvBarcode,
            [(4, 1, 17)] = (u, c, s) => HasAnyInv(u) && u.blnInvItemCostUpdater,
            [(4, 1, 18)] = (u, c, s) => HasAnyInv(u) && u.blnInvBulkLabelPrinting,
            [(4, 1, 19)] = (u, c, s) => HasAnyInv(u) && u.blnInvIsRepackaging,
            [(4, 1, 20)] = (u, c, s) => HasAnyInv(u) && u.blnInvAssbly,
            [(4, 1, 21)] = (u, c, s) => HasAnyInv(u) && u.blnInvWorkOrder,
            [(4, 1, 22)] = (u, c, s) => HasAnyInv(u) && u.blnInvProdSchedule,
            [(4, 1, 23)] = (u, c, s) => HasAnyInv(u) && u.blnInvWorkCentres,
            [(4, 1, 24)] = (u, c, s) => HasAnyInv(u) && u.blnInventory,
            [(4, 1, 25)] = (u, c, s) => HasAnyInv(u) && u.blnInvPricelists,
            [(4, 1, 26)] = (u, c, s) => HasAnyInv(u) && u.blnContractBilling,
            [(4, 1, 27)] = (u, c, s) => HasAnyInv(u) && u.blnInvDiscMatrix,
            [(4, 1, 28)] = (u, c, s) => HasAnyInv(u) && u.blnInvLoc,
            [(4, 1, 29)] = (u, c, s) => HasAnyInv(u) && u.blnInvCats,
            [(4, 1, 30)] = (u, c, s) => HasAnyInv(u) && u.blnInvNumConv,
            [(4, 1, 31)] = (u, c, s) => HasAnyInv(u) && u.blnInvSerialTypes,
            [(4, 1, 32)] = (u, c, s) => HasAnyInv(u) && u.blnInvLotNumExpiryDates,
            [(4, 1, 33)] = (u, c, s) => HasAnyInv(u) && u.blnInvItemRenaming,
            [(4, 1, 34)] = (u, c, s) => HasAnyInv(u) && u.blnInventory,
            [(4, 1, 35)] = (u, c, s) => HasAnyInv(u) && u.blnInvDimensions,
            [(4, 1, 36)] = (u, c, s) => HasAnyInv(u) && u.blnInvEmployee,
            [(4, 1, 37)] = (u, c, s) => HasAnyInv(u) && u.blnMaterialProfile,
            [(4, 1, 38)] = (u, c, s) => HasAnyInv(u),


            // Warehouse Items
            [(5, 1, 1)] = (u, c, s) => HasAnyWarehouse(u) && u.blnWHPick,
            [(5, 1, 2)] = (u, c, s) => HasAnyWarehouse(u) && u.blnWHBatch,
            [(5, 1, 3)] = (u, c, s) => HasAnyWarehouse(u) && u.blnWHStPick,
            [(5, 1, 4)] = (u, c, s) => HasAnyWarehouse(u) && u.blnWHShBrow,
            [(5, 1, 7)] = (u, c, s) => HasAnyWarehouse(u) && u.blnWHShp,
            [(5, 1, 8)] = (u, c, s) => HasAnyWarehouse(u) && u.blnWHPrPack,
            [(5, 1, 9)] = (u, c, s) => HasAnyWarehouse(u) && u.blnWHCont,
            [(5, 1, 10)] = (u, c, s) => HasAnyWarehouse(u) && u.blnWHMani,
            [(5, 1, 11)] = (u, c, s) => HasAnyWarehouse(u) && u.blnWHDelDriver,
            [(5, 1, 12)] = (u, c, s) => HasAnyWarehouse(u) && u.blnWHDelVehicle,
            [(5, 1, 13)] = (u, c, s) => HasAnyWarehouse(u) && u.blnWHDelRoute,
            [(5, 1, 14)] = (u, c, s) => HasAnyWarehouse(u) && u.blnWHDelMethod,

            // Manufacturing Items
            [(6, 1, 1)] = (u, c, s) => HasAnyManufacturing(u) && u.blnMFJobs,
            [(6, 1, 2)] = (u, c, s) => HasAnyManufacturing(u) && u.blnMFCloseJobs,
            [(6, 1, 3)] = (u, c, s) => HasAnyManufacturing(u) && u.blnMFTransferJobs,
            [(6, 1, 4)] = (u, c, s) => HasAnyManufacturing(u) && u.blnMFProductionSchedule,
            [(6, 1, 5)] = (u, c, s) => HasAnyManufacturing(u) && u.blnMFPostWIP,
            [(6, 1, 6)] = (u, c, s) => HasAnyManufacturing(u) && u.blnMFBillOfMaterial,
            [(6, 1, 7)] = (u, c, s) => HasAnyManufacturing(u) && u.blnMFWorkCentres,
            [(6, 1, 8)] = (u, c, s) => HasAnyManufacturing(u) && u.blnMFLabour,
            [(6, 1, 9)] = (u, c, s) => HasAnyManufacturing(u) && u.blnMFMachinery,

            // Workshop Items
            [(7, 1, 1)] = (u, c, s) => HasAnyWS(u) && u.blnWSBrowser,
            [(7, 1, 2)] = (u, c, s) => HasAnyWS(u) && u.blnWSInvoice,
            [(7, 1, 3)] = (u, c, s) => HasAnyWS(u) && u.blnWSProcessJob,
            [(7, 1, 4)] = (u, c, s) => HasAnyWS(u) && u.blnWSQuote,
            [(7, 1, 5)] = (u, c, s) => HasAnyWS(u) && u.blnWSCreditNote,
            [(7, 1, 6)] = (u, c, s) => HasAnyWS(u) && u.blnWSCreditRequest,
            [(7, 1, 7)] = (u, c, s) => HasAnyWS(u) && u.blnWSReceipts,
            [(7, 1, 8)] = (u, c, s) => HasAnyWS(u) && u.blnWSSchedule,
            [(7, 1, 9)] = (u, c, s) => HasAnyWS(u) && u.blnWSInventoryIssue,
            [(7, 1, 10)] = (u, c, s) => HasAnyWS(u) && u.blnWSInventoryIssue && s.IsFsmEnabled,
           
            [(7, 1, 11)] = (u, c, s) => HasAnyWS(u) && u.blnWSInventoryIssue && s.IsFsmEnabled,
            [(7, 1, 12)] = (u, c, s) => HasAnyWS(u) && u.blnWSServiceableItem,
            [(7, 1, 13)] = (u, c, s) => HasAnyWS(u) && u.blnWSServiceableItemType,
            [(7, 1, 14)] = (u, c, s) => HasAnyWS(u) && u.blnWSJobTemplate,
            [(7, 1, 15)] = (u, c, s) => HasAnyWS(u) && u.blnWSSetupTechnician,
            [(7, 1, 16)] = (u, c, s) => HasAnyWS(u),

            // POS Items
            [(8, 1, 1)] = (u, c, s) => !s.PL_POSDisabled && HasAnyPOS(u) && u.blnPOSCash,
            [(8, 1, 2)] = (u, c, s) => !s.PL_POSDisabled && HasAnyPOS(u) && u.blnPOS,
            [(8, 1, 3)] = (u, c, s) => !s.PL_POSDisabled && HasAnyPOS(u) && u.blnPOSDrop && !s.IsTerminal,
            [(8, 1, 4)] = (u, c, s) => !s.PL_POSDisabled && !s.IsTerminal && HasAnyPOS(u) && u.blnPOSProfileMenu,
            [(8, 1, 5)] = (u, c, s) => !s.PL_POSDisabled && !s.IsTerminal && HasAnyPOS(u) && u.blnPOSDrawerGroups,
            [(8, 1, 6)] = (u, c, s) => !s.PL_POSDisabled && HasAnyPOS(u) && u.blnPOSTerminalSetup,
            [(8, 1, 7)] = (u, c, s) => !s.PL_POSDisabled && !s.IsTerminal && HasAnyPOS(u) && u.blnPOSTerminalSetupList,
            [(8, 1, 8)] = (u, c, s) => !s.PL_POSDisabled && s.IsTerminal,
            [(8, 1, 9)] = (u, c, s) => s.IsTerminal,
            [(8, 1, 10)] = (u, c, s) => !s.PL_POSDisabled && s.IsTerminal && u.blnPOSReinstallStoredProcedures,
            [(8, 1, 11)] = (u, c, s) => !s.PL_POSDisabled && s.IsTerminal,
            [(8, 1, 12)] = (u, c, s) => !s.PL_POSDisabled && s.IsTerminal,
            [(8, 1, 13)] = (u, c, s) => !s.PL_POSDisabled && s.IsTerminal,

            // Business Intelligence
            [(9, 1, 1)] = (u, c, s) => HasAnyBus(u) && u.blnCashBook,
            [(9, 1, 2)] = (u, c, s) => HasAnyBus(u) && u.blnBankManager,
            [(9, 1, 3)] = (u, c, s) => HasAnyBus(u) && u.blnProjects,
            [(9, 1, 4)] = (u, c, s) => HasAnyBus(u),

            // SMS
            [(10, 1, 1)] = (u, c, s) => HasAnySMS(u) && u.blnSMS,
            [(10, 1, 2)] = (u, c, s) => HasAnySMS(u) && u.blnMarketing,
            [(10, 1, 3)] = (u, c, s) => HasAnySMS(u) && u.blnCollection,
            [(10, 1, 4)] = (u, c, s) => HasAnySMS(u) && u.blnBulkSMS,
            [(10, 1, 5)] = (u, c, s) => HasAnySMS(u) && u.blnReminders,
            [(10, 1, 6)] = (u, c, s) => HasAnySMS(u) && u.blnSMSCredits,

            // Fixed Assets
            [(11, 1, 1)] = (u, c, s) => HasAnyFixedAssets(u) && u.blnFADepreciateAsset,
            [(11, 1, 2)] = (u, c, s) => HasAnyFixedAssets(u) && u.blnFAAssetsDisposal,
            [(11, 1, 3)] = (u, c, s) => HasAnyFixedAssets(u) && u.blnFAAssets,
            [(11, 1, 4)] = (u, c, s) => HasAnyFixedAssets(u) && u.blnFAAssetTypes,
            [(11, 1, 5)] = (u, c, s) => HasAnyFixedAssets(u) && u.blnFADepreciationMethods,
            [(11, 1, 6)] = (u, c, s) => HasAnyFixedAssets(u) && u.blnFACostTypes,
            [(11, 1, 8)] = (u, c, s) => HasAnyFixedAssets(u) && u.blnFAAssetsLocations,

            // Fixed Assets Reports
            [(11, 2, 1)] = (u, c, s) => HasAnyFixedAssetsReports(u) && u.blnFARSummary,
            [(11, 2, 2)] = (u, c, s) => HasAnyFixedAssetsReports(u) && u.blnFARDisposals,
            [(11, 2, 3)] = (u, c, s) => HasAnyFixedAssetsReports(u) && u.blnFARAssetPurchases,
            [(11, 2, 4)] = (u, c, s) => HasAnyFixedAssetsReports(u) && u.blnFARAssetEfficiency,
            [(11, 2, 5)] = (u, c, s) => HasAnyFixedAssetsReports(u) && u.blnFARAssetListing,
            [(11, 2, 6)] = (u, c, s) => HasAnyFixedAssetsReports(u) && u.blnFARAssetRegister,
            [(11, 2, 7)] = (u, c, s) => HasAnyFixedAssetsReports(u) && u.blnFARDepreciationListing,
        };
    }
}
