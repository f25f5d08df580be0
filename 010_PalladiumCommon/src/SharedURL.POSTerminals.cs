/*
 * Builds the web API request addresses that the client code uses for the price list updater,
 * inventory assembly, bulk label printing, incompatible items, AP browser, number rename map,
 * terminal setup, profiles, discounts and the POS dashboard. Every property is a static getter
 * that joins SharedConstants.WebAPIHostURL with a fixed "/Controller/Action" literal. The class
 * holds no state of its own, so the only shared input is the host value. Plain concatenation adds
 * no separator and strips none: a host ending in a slash gives two slashes before the controller,
 * and a null host gives just the path, because C# treats a null operand in string concatenation as
 * empty. Sending the request is left to the caller.
 */
using Palladium.Common;
using System.Collections.Generic;

namespace Palladium.Common
{
    public static partial class SharedURL
    {
        #region Price List Updater  

        /// <summary>
        /// Each property rebuilds its address from SharedConstants.WebAPIHostURL on every read. A
        /// change to the host therefore takes effect at the next read. A string a caller has
        /// already stored keeps the old host.
        /// </summary>
        public static string GetInvCategoryist { get { return SharedConstants.WebAPIHostURL + "/InvPriceListUpdaterSet/GetInvCategoryist"; } }
        /// <summary>
        /// The path carries no date or filter, so anything the server needs to select price lists
        /// must travel in the request body or query that the caller builds.
        /// </summary>
        public static string GetAllPriceList { get { return SharedConstants.WebAPIHostURL + "/InvPriceListUpdaterSet/GetAllPriceList"; } }
         /// <summary>
         /// GetPriceListsByDate and GetPriceListsByDateByDate below are two different action paths
         /// on the same controller. Swapping one property for the other calls a different server
         /// action.
         /// </summary>
         public static string GetPriceListsByDate { get { return SharedConstants.WebAPIHostURL + "/InvPriceListUpdaterSet/GetPriceListsByDate"; } }
        /// <summary>
        /// The repeated ByDate is part of the action name and is sent exactly as written.
        /// </summary>
        public static string GetPriceListsByDateByDate { get { return SharedConstants.WebAPIHostURL + "/InvPriceListUpdaterSet/GetPriceListsByDateByDate"; } }
        
        /// <summary>
        /// This differs from GetFlxPLSellingCopyList only by the PL in the action segment. They are
        /// separate actions, so the choice between the two properties decides which one the server
        /// runs.
        /// </summary>
        public static string GetFlxSellingCopyList { get { return SharedConstants.WebAPIHostURL + "/InvPriceListUpdaterSet/GetFlxSellingCopyList"; } }
        public static string GetFlxPLSellingCopyList { get { return SharedConstants.WebAPIHostURL + "/InvPriceListUpdaterSet/GetFlxPLSellingCopyList"; } }
        /// <summary>
        /// UpdateInvPriceData and UpdateInvPriceBasedOnPricelistTracking are the only names in this
        /// region that start with Update. Every other address here starts with Get.
        /// </summary>
        public static string UpdateInvPriceData { get { return SharedConstants.WebAPIHostURL + "/InvPriceListUpdaterSet/UpdateInvPriceData"; } }
        /// <summary>
        /// The action name mentions updating, but this address sits among the reads. The string
        /// fixes no HTTP method, so the caller chooses it.
        /// </summary>
        public static string GetPriceListDataForUpdatePriceList { get { return SharedConstants.WebAPIHostURL + "/InvPriceListUpdaterSet/GetPriceListDataForUpdatePriceList"; } }
        /// <summary>
        /// This path writes Pricelist with a lower-case l, as GetPricelistsLinkDetails does, while
        /// other paths in the region write PriceList. Each string is kept character for character.
        /// </summary>
        public static string UpdateInvPriceBasedOnPricelistTracking { get { return SharedConstants.WebAPIHostURL + "/InvPriceListUpdaterSet/UpdateInvPriceBasedOnPricelistTracking"; } }

        /// <summary>
        /// The path uses the plural Pricelists, unlike the singular forms in the neighbouring
        /// actions.
        /// </summary>
        public static string GetPricelistsLinkDetails { get { return SharedConstants.WebAPIHostURL + "/InvPriceListUpdaterSet/GetPricelistsLinkDetails"; } }

        /// <summary>
        /// This is the last InvPriceListUpdaterSet address. GetPriceListForPriceData in the bulk
        /// label region reverses the words and goes to a different controller.
        /// </summary>
        public static string GetPriceDataForPriceList { get { return SharedConstants.WebAPIHostURL + "/InvPriceListUpdaterSet/GetPriceDataForPriceList"; } }

        #endregion

        #region Inventory Assembly

        /// <summary>
        /// The Assembly, Work Order, Assembly/Disassembly, Disassembly and Dependent Bin groups all
        /// call the single InvAssembly controller. The regions only group the addresses by screen.
        /// </summary>
        public static string GetMaxAsmDocID { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/GetMaxAsmDocID"; } }
        /// <summary>
        /// Here the property name has an extra Inv prefix that the server path does not. The path
        /// ends in DeleteInvAsmDocDTBin.
        /// </summary>
        public static string InvDeleteInvAsmDocDTBin { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/DeleteInvAsmDocDTBin"; } }
        
        /// <summary>
        /// InsertDetailRecord and InsertDetailRecordForAssemblyItems are separate actions. The
        /// calling screen picks one, since nothing here chooses between them.
        /// </summary>
        public static string InsertDetailRecord { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/InsertDetailRecord"; } }
        public static string InsertDetailRecordForAssemblyItems { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/InsertDetailRecordForAssemblyItems"; } }
        /// <summary>
        /// The name refers to a company option, yet the path sends the request to InvAssembly. The
        /// controller segment decides where it goes, not the wording of the name.
        /// </summary>
        public static string GetARDefDeptFromCompanyOption { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/GetARDefDeptFromCompanyOption"; } }
        
        /// <summary>
        /// GetMinMaxASMDocID writes ASM in capitals, while GetMaxAsmDocID above writes Asm. These
        /// are two distinct action paths and are not interchangeable.
        /// </summary>
        public static string GetMinMaxASMDocID { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/GetMinMaxASMDocID"; } }
        public static string GetUserDataForAssembly { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/GetUserDataForAssembly"; } }
        /// <summary>
        /// GetSerialTypes on InvAssembly and GetSerialTypesDetails on InvBulkLabelPrinting are
        /// different controllers and different actions, even though their names overlap.
        /// </summary>
        public static string GetSerialTypes { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/GetSerialTypes"; } }
        
        public static string GetAssemblyTopList { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/GetAssemblyTopList"; } }
        /// <summary>
        /// GetOnHandQtyFromInvExt and GetAvailQtyFromInvExt below are two separate quantity
        /// lookups. Each returns its own path, so they cannot stand in for each other.
        /// </summary>
        public static string GetOnHandQtyFromInvExt { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/GetOnHandQtyFromInvExt"; } }
        public static string GetAvailQtyFromInvExt { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/GetAvailQtyFromInvExt"; } }
        
        /// <summary>
        /// FillDataInvAssembly and FillDataStockList share the FillData prefix but are separate
        /// actions on the same controller.
        /// </summary>
        public static string FillDataInvAssembly { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/FillDataInvAssembly"; } }
        public static string FillDataStockList { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/FillDataStockList"; } }
        /// <summary>
        /// The count action has its own address rather than being a variant of another path.
        /// </summary>
        public static string GetCountOfInvAsmDocDT { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/GetCountOfInvAsmDocDT"; } }

        #endregion

        #region Inventory Work Order

        /// <summary>
        /// These work order operations live on the InvAssembly controller, not on a controller of
        /// their own.
        /// </summary>
        public static string GetAssemblyListForWorkOrder { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/GetAssemblyListForWorkOrder"; } }
        /// <summary>
        /// The action name is written LoadProdJOB with an upper-case JOB, and the string passes it
        /// through unchanged.
        /// </summary>
        public static string LoadProdJOB { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/LoadProdJOB"; } }
        public static string GetAssemblyComponentListForWorkOrder { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/GetAssemblyComponentListForWorkOrder"; } }
        /// <summary>
        /// This is the longest action name in the Work Order region. Like the other three, it
        /// resolves to an InvAssembly path.
        /// </summary>
        public static string GetProductionScheduleDetailsForAssemblyJobs { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/GetProductionScheduleDetailsForAssemblyJobs"; } }

        #endregion

        #region Inventory Assembly/Disassembly
        /// <summary>
        /// In this region, RecordAssembly is the only action whose name begins with Record.
        /// GetInvLocBinUserCount, GetInvExtBinItems and GetInvDetailsByPartNumber are lookups on
        /// the same controller.
        /// </summary>
        public static string GetInvLocBinUserCount { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/GetInvLocBinUserCount"; } }
        public static string GetInvExtBinItems { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/GetInvExtBinItems"; } }
        public static string GetInvDetailsByPartNumber { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/GetInvDetailsByPartNumber"; } }
        /// <summary>
        /// RecordAssembly is named as a write, and it shares the InvAssembly controller with the
        /// many read addresses around it.
        /// </summary>
        public static string RecordAssembly { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/RecordAssembly"; } }
        #endregion

        #region Inventory Disassembly
        /// <summary>
        /// GetInvAsmDocDetails and GetInvLocBinDetails are separate detail lookups. Any document or
        /// bin key goes in the request, not in this path.
        /// </summary>
        public static string GetInvAsmDocDetails { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/GetInvAsmDocDetails"; } }
        public static string GetInvLocBinDetails { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/GetInvLocBinDetails"; } }
        /// <summary>
        /// GetMinDocDT asks for a minimum on its own. GetMinMaxASMDocID in the Assembly region is a
        /// different action.
        /// </summary>
        public static string GetMinDocDT { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/GetMinDocDT"; } }
        /// <summary>
        /// GetInvExtAssemblyDetails and GetInventoryAssemblyDetails in the Dependent Bin region
        /// overlap in wording but are two different paths.
        /// </summary>
        public static string GetInvExtAssemblyDetails { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/GetInvExtAssemblyDetails"; } }
        #endregion 

        #region Inventory Dependent Bin

        /// <summary>
        /// The Dependent Bin region has two addresses, and both resolve to InvAssembly paths.
        /// </summary>
        public static string GetInventoryAssemblyDetails { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/GetInventoryAssemblyDetails"; } }
        /// <summary>
        /// Whether assemblies or components are wanted is not encoded in this fixed path, so the
        /// caller must state it in the request.
        /// </summary>
        public static string GetInvDetailsForAssemblyOrComponents { get { return SharedConstants.WebAPIHostURL + "/InvAssembly/GetInvDetailsForAssemblyOrComponents"; } }
        #endregion 

        #region Bulk Label Printing        
        /// <summary>
        /// The serial and non-serial item lookups are separate server actions. Each one has its own
        /// address.
        /// </summary>
        public static string GetBulkLabelPrintingItemsSerial { get { return SharedConstants.WebAPIHostURL + "/InvBulkLabelPrinting/GetBulkLabelPrintingItemsSerial"; } }
        /// <summary>
        /// This is the non-serial counterpart of GetBulkLabelPrintingItemsSerial. Its path lacks
        /// the Serial suffix.
        /// </summary>
        public static string GetBulkLabelPrintingItems { get { return SharedConstants.WebAPIHostURL + "/InvBulkLabelPrinting/GetBulkLabelPrintingItems"; } }
        /// <summary>
        /// The controller here is InvBulkLabelPrinting, not InvPriceListUpdaterSet, even though the
        /// name deals with price lists.
        /// </summary>
        public static string GetPriceListForPriceData { get { return SharedConstants.WebAPIHostURL + "/InvBulkLabelPrinting/GetPriceListForPriceData"; } }
        /// <summary>
        /// GetBinLocation, GetLocationForBulkPrinting, GetCategoryForBulkPrinting and
        /// GetSubCategory are four separate lookups on the bulk label controller.
        /// </summary>
        public static string GetBinLocation { get { return SharedConstants.WebAPIHostURL + "/InvBulkLabelPrinting/GetBinLocation"; } }
        public static string GetLocationForBulkPrinting { get { return SharedConstants.WebAPIHostURL + "/InvBulkLabelPrinting/GetLocationForBulkPrinting"; } }
        public static string GetCategoryForBulkPrinting { get { return SharedConstants.WebAPIHostURL + "/InvBulkLabelPrinting/GetCategoryForBulkPrinting"; } }
        /// <summary>
        /// GetSubCategory here and GetSubCategoryForCategory in the incompatible items region go to
        /// different controllers. Picking the wrong property calls the wrong server.
        /// </summary>
        public static string GetSubCategory { get { return SharedConstants.WebAPIHostURL + "/InvBulkLabelPrinting/GetSubCategory"; } }
        /// <summary>
        /// FillDataProdLabels follows the FillData naming also used on InvAssembly, but its path
        /// sits on InvBulkLabelPrinting.
        /// </summary>
        public static string FillDataProdLabels { get { return SharedConstants.WebAPIHostURL + "/InvBulkLabelPrinting/FillDataProdLabels"; } }
        /// <summary>
        /// GetSerialTypesDetails is distinct from InvAssembly's GetSerialTypes.
        /// </summary>
        public static string GetSerialTypesDetails { get { return SharedConstants.WebAPIHostURL + "/InvBulkLabelPrinting/GetSerialTypesDetails"; } }
        /// <summary>
        /// GetCompanyDataForCompany resolves to InvBulkLabelPrinting. GetCompanyDataForPOS further
        /// down resolves to POSDashboard/GetCompanyData.
        /// </summary>
        public static string GetCompanyDataForCompany { get { return SharedConstants.WebAPIHostURL + "/InvBulkLabelPrinting/GetCompanyDataForCompany"; } }

        #endregion

        #region Inventory Incompatible Items     

        /// <summary>
        /// The region has six addresses on InvIncompatibleItems: four reads, one delete and one
        /// save.
        /// </summary>
        public static string GetCategoryFromIncompatibleStorageSubCat { get { return SharedConstants.WebAPIHostURL + "/InvIncompatibleItems/GetCategoryFromIncompatibleStorageSubCat"; } }
        /// <summary>
        /// The delete action has its own path, separate from the save action further down.
        /// </summary>
        public static string DeleteIncompatibleStorageSubCatDetails { get { return SharedConstants.WebAPIHostURL + "/InvIncompatibleItems/DeleteIncompatibleStorageSubCatDetails"; } }
        public static string GetIncompatibleStorageSubCatDetails { get { return SharedConstants.WebAPIHostURL + "/InvIncompatibleItems/GetIncompatibleStorageSubCatDetails"; } }
        /// <summary>
        /// GetSubCategoryForCategory takes the category through the request, because the path is
        /// fixed.
        /// </summary>
        public static string GetSubCategoryForCategory { get { return SharedConstants.WebAPIHostURL + "/InvIncompatibleItems/GetSubCategoryForCategory"; } }
        /// <summary>
        /// GetInvSubCat and GetSubCategoryForCategory are two separate sub-category lookups on the
        /// same controller.
        /// </summary>
        public static string GetInvSubCat { get { return SharedConstants.WebAPIHostURL + "/InvIncompatibleItems/GetInvSubCat"; } }
        /// <summary>
        /// SaveIncompatibleItemDetails is the only Save action in this region.
        /// </summary>
        public static string SaveIncompatibleItemDetails { get { return SharedConstants.WebAPIHostURL + "/InvIncompatibleItems/SaveIncompatibleItemDetails"; } }
        
        #endregion

        #region Create New AP Browser        
        /// <summary>
        /// The path is spelled GetBrowserOptFieldsFORAP, with upper-case FOR. It is kept exactly as
        /// written, because the property name cannot be relied on to rebuild it.
        /// </summary>
        public static string GetBrowserOptFieldsForAP { get { return SharedConstants.WebAPIHostURL + "/BrowserAP/GetBrowserOptFieldsFORAP"; } }
        /// <summary>
        /// The property name adds AP, but the path ends in GetVendorContacts without it.
        /// </summary>
        public static string GetVendorContactsAP { get { return SharedConstants.WebAPIHostURL + "/BrowserAP/GetVendorContacts"; } }
        /// <summary>
        /// This price-list-by-date lookup goes to BrowserAP. It is distinct from the
        /// GetPriceListsByDate address on InvPriceListUpdaterSet.
        /// </summary>
        public static string GetInvVendPriceListsByDate { get { return SharedConstants.WebAPIHostURL + "/BrowserAP/GetInvVendPriceListsByDate"; } }
        /// <summary>
        /// Unlike GetVendorContactsAP, GetRebateAP and GetRebateSummaryAP keep the AP suffix inside
        /// the path itself.
        /// </summary>
        public static string GetRebateAP { get { return SharedConstants.WebAPIHostURL + "/BrowserAP/GetRebateAP"; } }        
        public static string GetRebateSummaryAP { get { return SharedConstants.WebAPIHostURL + "/BrowserAP/GetRebateSummaryAP"; } }
        /// <summary>
        /// GetVendorInformation, GetVendorItemPricing and GetVendorTransactions are three separate
        /// vendor actions on BrowserAP.
        /// </summary>
        public static string GetVendorInformation { get { return SharedConstants.WebAPIHostURL + "/BrowserAP/GetVendorInformation"; } }        
        public static string GetVendorItemPricing { get { return SharedConstants.WebAPIHostURL + "/BrowserAP/GetVendorItemPricing"; } }        
        public static string GetVendorTransactions { get { return SharedConstants.WebAPIHostURL + "/BrowserAP/GetVendorTransactions"; } }
        /// <summary>
        /// The quotes and open orders lookups each have their own action path.
        /// </summary>
        public static string GetVendorQuotesInfo { get { return SharedConstants.WebAPIHostURL + "/BrowserAP/GetVendorQuotesInfo"; } }        
        public static string GetVendorOpenOrdersInfo { get { return SharedConstants.WebAPIHostURL + "/BrowserAP/GetVendorOpenOrdersInfo"; } }        
        /// <summary>
        /// GetVendorTrendsData and GetPurchaseData are separate actions, although both return
        /// history-style data by their names.
        /// </summary>
        public static string GetVendorTrendsData { get { return SharedConstants.WebAPIHostURL + "/BrowserAP/GetVendorTrendsData"; } }
        public static string GetPurchaseData { get { return SharedConstants.WebAPIHostURL + "/BrowserAP/GetPurchaseData"; } }
        /// <summary>
        /// Any currency selection goes in the request, because the path carries only the action
        /// name.
        /// </summary>
        public static string GetCurrencyDetailsForVendor { get { return SharedConstants.WebAPIHostURL + "/BrowserAP/GetCurrencyDetailsForVendor"; } }
        /// <summary>
        /// The age analysis has its own action and is not derived from GetVendorTransactions by
        /// this class.
        /// </summary>
        public static string GetVendorAgeAnalysisData { get { return SharedConstants.WebAPIHostURL + "/BrowserAP/GetVendorAgeAnalysisData"; } }
        /// <summary>
        /// GetVendPayAndTransData and GetVendTransDataOpenBal use Vend instead of Vendor in their
        /// names, and the strings keep that form.
        /// </summary>
        public static string GetVendPayAndTransData { get { return SharedConstants.WebAPIHostURL + "/BrowserAP/GetVendPayAndTransData"; } }
        public static string GetVendTransDataOpenBal { get { return SharedConstants.WebAPIHostURL + "/BrowserAP/GetVendTransDataOpenBal"; } }
        #endregion

        #region  Inventory Number Rename Map Details
        /// <summary>
        /// These four addresses all belong to the InvNumberRenameMap controller.
        /// </summary>
        public static string GetMapItemDetails { get { return SharedConstants.WebAPIHostURL + "/InvNumberRenameMap/GetMapItemDetails"; } }
        /// <summary>
        /// The part number goes in the request, because the path ends at the action name.
        /// </summary>
        public static string GetInvoiceDocPDetailsForPartNumber { get { return SharedConstants.WebAPIHostURL + "/InvNumberRenameMap/GetInvoiceDocPDetailsForPartNumber"; } }
        /// <summary>
        /// GetMapInvoiceDetails and GetMapItemDetails are separate map lookups on
        /// InvNumberRenameMap.
        /// </summary>
        public static string GetMapInvoiceDetails { get { return SharedConstants.WebAPIHostURL + "/InvNumberRenameMap/GetMapInvoiceDetails"; } }
        /// <summary>
        /// UpdateInvoiceDocPDTMapItems is the only write action in this region.
        /// </summary>
        public static string UpdateInvoiceDocPDTMapItems { get { return SharedConstants.WebAPIHostURL + "/InvNumberRenameMap/UpdateInvoiceDocPDTMapItems"; } }
        #endregion

        #region Terminal Setup Related WebAPI        
        /// <summary>
        /// These addresses set up a point-of-sale terminal and its offline database against the
        /// main server.
        /// </summary>
        public static string AddTerminalSetup { get { return SharedConstants.WebAPIHostURL + "/TerminalSetup/AddTerminalSetup"; } }
        /// <summary>
        /// AddTerminalSetup, GetTerminalSetup and DeleteTerminalSetup work on the terminal record.
        /// DeleteTerminalSetupDb further down is a separate action for the database.
        /// </summary>
        public static string GetTerminalSetup { get { return SharedConstants.WebAPIHostURL + "/TerminalSetup/GetTerminalSetup"; } }
        public static string DeleteTerminalSetup { get { return SharedConstants.WebAPIHostURL + "/TerminalSetup/DeleteTerminalSetup"; } }
        /// <summary>
        /// This TerminalSetup action is separate from the two POSDashboard drawer status updates
        /// later in the file.
        /// </summary>
        public static string UpdatePOSDrsStatusByTerminalId { get { return SharedConstants.WebAPIHostURL + "/TerminalSetup/UpdatePOSDrsStatusByTerminalId"; } }
        /// <summary>
        /// This is read together with the sync status addresses below. It reports whether invoices
        /// from a terminal are still waiting to be synchronised.
        /// </summary>
        public static string IsSyncInvoicePending { get { return SharedConstants.WebAPIHostURL + "/TerminalSetup/IsSyncInvoicePending"; } }
        /// <summary>
        /// GetTerminalServerConfiguration is a TerminalSetup read. Its path holds no terminal key,
        /// so the caller supplies one.
        /// </summary>
        public static string GetTerminalServerConfiguration { get { return SharedConstants.WebAPIHostURL + "/TerminalSetup/GetTerminalServerConfiguration"; } }
        /// <summary>
        /// CheckDatabaseExists, DeleteTerminalSetupDb, CreateOfflinePOSDb and RestorePOSDatabase
        /// are four separate database actions on TerminalSetup.
        /// </summary>
        public static string CheckDatabaseExists { get { return SharedConstants.WebAPIHostURL + "/TerminalSetup/CheckDatabaseExists"; } }
        public static string DeleteTerminalSetupDb { get { return SharedConstants.WebAPIHostURL + "/TerminalSetup/DeleteTerminalSetupDb"; } }
        public static string CreateOfflinePOSDb { get { return SharedConstants.WebAPIHostURL + "/TerminalSetup/CreateOfflinePOSDb"; } }
        /// <summary>
        /// The action segment is SQLServerList, with no Get verb.
        /// </summary>
        public static string SQLServerList { get { return SharedConstants.WebAPIHostURL + "/TerminalSetup/SQLServerList"; } }
        /// <summary>
        /// GetSyncDefaultDataTableNames and GetSyncDefaultDataByTableName are separate actions. The
        /// table name for the second goes in the request, since the path is fixed.
        /// </summary>
        public static string GetSyncDefaultDataTableNames { get { return SharedConstants.WebAPIHostURL + "/TerminalSetup/GetSyncDefaultDataTableNames"; } }
        public static string GetSyncDefaultDataByTableName { get { return SharedConstants.WebAPIHostURL + "/TerminalSetup/GetSyncDefaultDataByTableName"; } }
        /// <summary>
        /// This address and SyncDefaultDataMainServerToLocalServerWithDatatableParam resolve to the
        /// same server path. Any difference lies only in what the caller sends.
        /// </summary>
        public static string SyncDefaultDataMainServerToLocalServer { get { return SharedConstants.WebAPIHostURL + "/TerminalSetup/SyncDefaultDataMainServerToLocalServer"; } }

        
        /// <summary>
        /// The path matches SyncDefaultDataMainServerToLocalServer exactly. If one string is
        /// changed, check whether callers of the other expect the same change.
        /// </summary>
        public static string SyncDefaultDataMainServerToLocalServerWithDatatableParam { get { return SharedConstants.WebAPIHostURL + "/TerminalSetup/SyncDefaultDataMainServerToLocalServer"; } }
        /// <summary>
        /// UpdatePOSSyncStatus is on TerminalSetup. The per-kind Update...SyncStatus addresses are
        /// on POSDashboard.
        /// </summary>
        public static string UpdatePOSSyncStatus { get { return SharedConstants.WebAPIHostURL + "/TerminalSetup/UpdatePOSSyncStatus"; } }
        /// <summary>
        /// Any connection string travels in the request, not in this path.
        /// </summary>
        public static string AddServerConnectionString { get { return SharedConstants.WebAPIHostURL + "/TerminalSetup/AddServerConnectionString"; } }
        /// <summary>
        /// GetNextTerminalId is a plain read of the next id. Nothing in this class reserves or
        /// caches it.
        /// </summary>
        public static string GetNextTerminalId { get { return SharedConstants.WebAPIHostURL + "/TerminalSetup/GetNextTerminalId"; } }
        /// <summary>
        /// GetPOSSyncDate and IsSyncInvoicePending are separate TerminalSetup actions.
        /// </summary>
        public static string GetPOSSyncDate { get { return SharedConstants.WebAPIHostURL + "/TerminalSetup/GetPOSSyncDate"; } }
        public static string RestorePOSDatabase { get { return SharedConstants.WebAPIHostURL + "/TerminalSetup/RestorePOSDatabase"; } }
        /// <summary>
        /// POSTerminalCleanUp is the last TerminalSetup address in the file.
        /// </summary>
        public static string POSTerminalCleanUp { get { return SharedConstants.WebAPIHostURL + "/TerminalSetup/POSTerminalCleanUp"; } }
        #endregion

        #region Profile Related WebAPI Url

        /// <summary>
        /// AddProfiles and DeleteProfiles further down both use the plural form in their paths.
        /// </summary>
        public static string AddProfiles { get { return SharedConstants.WebAPIHostURL + "/Profile/AddProfiles"; } }
        /// <summary>
        /// The property is singular but the server action is GetProfiles. The string, not the name,
        /// decides which action is called.
        /// </summary>
        public static string GetProfile { get { return SharedConstants.WebAPIHostURL + "/Profile/GetProfiles"; } }
        /// <summary>
        /// GetProfileDataCount returns its own path and is not built from GetProfile.
        /// </summary>
        public static string GetProfileDataCount { get { return SharedConstants.WebAPIHostURL + "/Profile/GetProfileDataCount"; } }
        /// <summary>
        /// GetProfileItems goes to the Profile controller. GetProfileItemsForPOS resolves to
        /// POSDashboard/GetProfileItems.
        /// </summary>
        public static string GetProfileItems { get { return SharedConstants.WebAPIHostURL + "/Profile/GetProfileItems"; } }
        /// <summary>
        /// The name mentions a drawer, but this action sits on the Profile controller.
        /// </summary>
        public static string IsPOSProfileUseInDrawer { get { return SharedConstants.WebAPIHostURL + "/Profile/IsPOSProfileUseInDrawer"; } }
        public static string GetProfileMenuImgs { get { return SharedConstants.WebAPIHostURL + "/Profile/GetProfileMenuImgs"; } }
        /// <summary>
        /// DeleteProfiles is the only delete on the Profile controller in this file.
        /// </summary>
        public static string DeleteProfiles { get { return SharedConstants.WebAPIHostURL + "/Profile/DeleteProfiles"; } }
        /// <summary>
        /// DefaultProfileEntity has no Get verb in either the property name or the path.
        /// </summary>
        public static string DefaultProfileEntity { get { return SharedConstants.WebAPIHostURL + "/Profile/DefaultProfileEntity"; } }
        /// <summary>
        /// The Profile variants carry a ForProfile suffix. The POSDashboard controller exposes
        /// actions with the same names, GetItemImageByPartName and GetItemDescriptionByPartName,
        /// and the suffix keeps the two property names apart.
        /// </summary>
        public static string GetItemImageByPartNameForProfile { get { return SharedConstants.WebAPIHostURL + "/Profile/GetItemImageByPartName"; } }
        public static string GetItemDescriptionByPartNameForProfile { get { return SharedConstants.WebAPIHostURL + "/Profile/GetItemDescriptionByPartName"; } }
        /// <summary>
        /// GetProfileImageByProfileId differs from the ForProfile image lookup above, which goes by
        /// part name.
        /// </summary>
        public static string GetProfileImageByProfileId { get { return SharedConstants.WebAPIHostURL + "/Profile/GetProfileImageByProfileId"; } }
        #endregion

        #region Discount Related WebAPI Url
        /// <summary>
        /// Both discount addresses belong to the Discount controller.
        /// </summary>
        public static string GetTblAccountsByFormDiscountType { get { return SharedConstants.WebAPIHostURL + "/Discount/GetTblAccountsByFormDiscountType"; } }
        /// <summary>
        /// GetSalesPriceDataForUOM resolves to the Discount controller, not to POSDashboard.
        /// </summary>
        public static string GetSalesPriceDataForUOM { get { return SharedConstants.WebAPIHostURL + "/Discount/GetSalesPriceDataForUOM"; } }


        #endregion

        #region POS Dashboard Related WebAPI Url

      

        /// <summary>
        /// From here on the POS properties carry a ForPOS suffix where the POSDashboard action
        /// shares its name with an action elsewhere. The suffix does not appear in the path.
        /// </summary>
        public static string GetPOSDrawerStatusBySessionID { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetPOSDrawerStatusBySessionID"; } }
        /// <summary>
        /// GetPOSInventoryData keeps POS inside the path, unlike the ForPOS properties that follow.
        /// </summary>
        public static string GetPOSInventoryData { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetPOSInventoryData"; } }
        /// <summary>
        /// This is another price-list-by-date action, and it resolves to
        /// POSDashboard/GetPriceListByDocDate.
        /// </summary>
        public static string GetPriceListByDocDateForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetPriceListByDocDate"; } }
        /// <summary>
        /// The path ends in FetchInvLocation, with Fetch rather than Get.
        /// </summary>
        public static string FetchInvLocationForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/FetchInvLocation"; } }
        /// <summary>
        /// The customer for the credit check goes in the request. The path is just
        /// POSDashboard/GetCustomerForCreditCheck.
        /// </summary>
        public static string GetCustomerForCreditCheckForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetCustomerForCreditCheck"; } }
        /// <summary>
        /// GetInvoiceDocForPOS and ProcessInvoiceForPOS resolve to GetInvoiceDoc and ProcessInvoice
        /// on POSDashboard.
        /// </summary>
        public static string GetInvoiceDocForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetInvoiceDoc"; } }
        public static string ProcessInvoiceForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/ProcessInvoice"; } }
        /// <summary>
        /// RecordOrder, RecordQuote and RecordLayby have no ForPOS suffix, so their paths match
        /// their property names.
        /// </summary>
        public static string RecordOrder { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/RecordOrder"; } }
        public static string RecordQuote { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/RecordQuote"; } }
        public static string RecordLayby { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/RecordLayby"; } }

        /// <summary>
        /// The offline group pairs Save and Get addresses for the data held on a terminal. A
        /// matching Update...SyncStatus address marks each kind of data once it has been
        /// synchronised.
        /// </summary>
        public static string SaveOfflineInvoiceData { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/SaveOfflineInvoiceData"; } }
        /// <summary>
        /// GetOfflineInvoiceData reads what SaveOfflineInvoiceData stores, and each has its own
        /// path.
        /// </summary>
        public static string GetOfflineInvoiceData { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetOfflineInvoiceData"; } }
        public static string GetOfflineReceiptsData { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetOfflineReceiptsData"; } }
        /// <summary>
        /// SaveOfflineDocumentData carries a general Document name. The reads beside it are split
        /// by kind: orders and quotes, customers, drawers and receipts.
        /// </summary>
        public static string SaveOfflineDocumentData { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/SaveOfflineDocumentData"; } }
        public static string GetOfflineOrderAndQuoteData { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetOfflineOrderAndQuoteData"; } }
        public static string GetOfflineCustomerData { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetOfflineCustomerData"; } }
        /// <summary>
        /// GetOfflineDrawersData is the drawer read, and UpdateOfflineDrawersDTSyncStatus below is
        /// its sync marker.
        /// </summary>
        public static string GetOfflineDrawersData { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetOfflineDrawersData"; } }
        /// <summary>
        /// There is one sync status address per kind of offline data: orders and quotes, invoices,
        /// customers, receipts and drawers. A new kind of offline data needs its own address.
        /// </summary>
        public static string UpdateOfflineOrderAndQuoteDTSyncStatus { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/UpdateOfflineOrderAndQuoteDTSyncStatus"; } }
        public static string UpdateOfflineInvoiceDTSyncStatus { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/UpdateOfflineInvoiceDTSyncStatus"; } }
        public static string UpdateOfflineCustomerDTSyncStatus { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/UpdateOfflineCustomerDTSyncStatus"; } }
        public static string UpdateOfflineReceiptsDTSyncStatus { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/UpdateOfflineReceiptsDTSyncStatus"; } }
        /// <summary>
        /// Drawers also have UpdateOfflineDrawersDTSyncError in the auto sync region, which is a
        /// separate action from this status update.
        /// </summary>
        public static string UpdateOfflineDrawersDTSyncStatus { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/UpdateOfflineDrawersDTSyncStatus"; } }

        /// <summary>
        /// The property adds ForPOS but the path is POSDashboard/SMSMessageInsert.
        /// </summary>
        public static string SMSMessageInsertForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/SMSMessageInsert"; } }

        /// <summary>
        /// The path keeps the mixed-case ByuidSessionID exactly as written.
        /// </summary>
        public static string GetPOSDrsCashBalanceByuidSessionID { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetPOSDrsCashBalanceByuidSessionID"; } }

        /// <summary>
        /// The path is GetNextDocNumbersSales, without the ForPOS suffix.
        /// </summary>
        public static string GetNextDocNumbersSalesForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetNextDocNumbersSales"; } }

        /// <summary>
        /// The path is GetInvUpsellList, without ForPOS.
        /// </summary>
        public static string GetInvUpsellListForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetInvUpsellList"; } }        

        /// <summary>
        /// This points at the POSDashboard controller. GetProfile further up points at the Profile
        /// controller with the plural action.
        /// </summary>
        public static string GetProfileForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetProfile"; } }
        /// <summary>
        /// These two share their action names with the Profile controller's GetItemImageByPartName
        /// and GetItemDescriptionByPartName. The controller segment is what separates them.
        /// </summary>
        public static string GetItemImageByPartName { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetItemImageByPartName"; } }
        public static string GetItemDescriptionByPartName { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetItemDescriptionByPartName"; } }
        /// <summary>
        /// The path is POSDashboard/GetProfileItems. It is a separate action from the Profile
        /// controller's GetProfileItems.
        /// </summary>
        public static string GetProfileItemsForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetProfileItems"; } }
        /// <summary>
        /// The underscore in BinExt_Search is part of the action segment and is sent unchanged.
        /// </summary>
        public static string BinExt_SearchForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/BinExt_Search"; } }


        /// <summary>
        /// GetDefaultTaxCode and GetDefaultDashboardMenuScreenId have no suffix, so their paths
        /// match their names.
        /// </summary>
        public static string GetDefaultTaxCode { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetDefaultTaxCode"; } }
        public static string GetDefaultDashboardMenuScreenId { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetDefaultDashboardMenuScreenId"; } }
        /// <summary>
        /// The path is GetDefaultSalesPersonAndDepartment. Both values come from a single action.
        /// </summary>
        public static string GetDefaultSalesPersonAndDepartmentForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetDefaultSalesPersonAndDepartment"; } }
        /// <summary>
        /// GetNextDocNumbersPosSales is a separate action from GetNextDocNumbersSalesForPOS, which
        /// resolves to GetNextDocNumbersSales. Note Pos in mixed case.
        /// </summary>
        public static string GetNextDocNumbersPosSales { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetNextDocNumbersPosSales"; } }
        /// <summary>
        /// GetSalesPersons and GetSalesPersonList are separate server actions with separate
        /// addresses.
        /// </summary>
        public static string GetSalesPersonsForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetSalesPersons"; } }
        public static string GetSalesPersonListForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetSalesPersonList"; } }

        /// <summary>
        /// The path is GetCreditNoteReasons, without ForPOS.
        /// </summary>
        public static string GetCreditNoteReasonsForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetCreditNoteReasons"; } }

        /// <summary>
        /// The path is GetDefaultNotesOptions, without ForPOS.
        /// </summary>
        public static string GetDefaultNotesOptionsForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetDefaultNotesOptions"; } }

        /// <summary>
        /// GetReceiptAmountDetails has no suffix and resolves to a path of the same name.
        /// </summary>
        public static string GetReceiptAmountDetails { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetReceiptAmountDetails"; } }
        /// <summary>
        /// The path is GetOptionalFieldNames, without ForPOS.
        /// </summary>
        public static string GetOptionalFieldNamesForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetOptionalFieldNames"; } }

        /// <summary>
        /// Here POS is part of the action name itself, so the path keeps it:
        /// GetUserAssignedDrawerPOS.
        /// </summary>
        public static string GetUserAssignedDrawerPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetUserAssignedDrawerPOS"; } }
        /// <summary>
        /// GetDrawerInfoByDrawerName and GetDrawerDeptReciptByDrawerName below both take a drawer
        /// name through the request and are separate actions.
        /// </summary>
        public static string GetDrawerInfoByDrawerName { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetDrawerInfoByDrawerName"; } }

        /// <summary>
        /// GetPOSOptions and GetPOSDisplay below keep POS inside their paths.
        /// </summary>
        public static string GetPOSOptions { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetPOSOptions"; } }

        /// <summary>
        /// The path keeps the spelling Recipt exactly as written.
        /// </summary>
        public static string GetDrawerDeptReciptByDrawerName { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetDrawerDeptReciptByDrawerName"; } }

        public static string GetPOSDisplay { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetPOSDisplay"; } }

        /// <summary>
        /// The lower-case user at the end of the name is kept in the path.
        /// </summary>
        public static string GetUserDetailFromuser { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetUserDetailFromuser"; } }

        /// <summary>
        /// GetOrderDocForPOS, GetOrderDocDTForPOS and GetOrderDocDTData are three separate paths on
        /// POSDashboard.
        /// </summary>
        public static string GetOrderDocForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetOrderDoc"; } }

        public static string GetOrderDocDTForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetOrderDocDT"; } }

        /// <summary>
        /// Open laybys are fetched through their own sync address, apart from the other offline
        /// data.
        /// </summary>
        public static string GetOpenLaybyForSync { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetOpenLaybyForSync"; } }

        /// <summary>
        /// GetPickTicketsDataForPOS and GetPickTicketsDTDataForPOS resolve to GetPickTicketsData
        /// and GetPickTicketsDTData.
        /// </summary>
        public static string GetPickTicketsDataForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetPickTicketsData"; } }
        public static string GetPickTicketsDTDataForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetPickTicketsDTData"; } }
        /// <summary>
        /// The path is GetPickedItemsForDocConversion, without ForPOS.
        /// </summary>
        public static string GetPickedItemsForDocConversionForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetPickedItemsForDocConversion"; } }
        /// <summary>
        /// The path is GetAccountDesc, without ForPOS.
        /// </summary>
        public static string GetAccountDescForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetAccountDesc"; } }
        public static string GetOrderDocDTData { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetOrderDocDTData"; } }

        /// <summary>
        /// The path is GetCustomerSettings, without ForPOS.
        /// </summary>
        public static string GetCustomerSettingsForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetCustomerSettings"; } }

        /// <summary>
        /// These two addresses check the offline trading period and extend it by a number of hours.
        /// Both live on POSDashboard, not on TerminalSetup.
        /// </summary>
        public static string IsValidOfflinePOSPeriod { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/IsValidOfflinePOSPeriod"; } }
        /// <summary>
        /// The number of hours goes in the request, because the path holds only the action name.
        /// </summary>
        public static string ExtendOfflinePOSPeriodHours { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/ExtendOfflinePOSPeriodHours"; } }

        /// <summary>
        /// This resolves to POSDashboard/GetCompanyData. GetCompanyDataForCompany resolves to a
        /// different controller.
        /// </summary>
        public static string GetCompanyDataForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetCompanyData"; } }
        /// <summary>
        /// FillDataPOSSalesInvoice keeps POS in its path and has no suffix.
        /// </summary>
        public static string FillDataPOSSalesInvoice { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/FillDataPOSSalesInvoice"; } }
        
        /// <summary>
        /// IsValidTerminalForCashOutDrawer is a POSDashboard check, separate from the offline
        /// period checks above.
        /// </summary>
        public static string IsValidTerminalForCashOutDrawer { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/IsValidTerminalForCashOutDrawer"; } }
               
        /// <summary>
        /// UpdatePOSDrsStatusAndSession, UpdatePOSDrsStatusAndTerminal and TerminalSetup's
        /// UpdatePOSDrsStatusByTerminalId are three distinct server actions.
        /// </summary>
        public static string UpdatePOSDrsStatusAndSession { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/UpdatePOSDrsStatusAndSession"; } }
        /// <summary>
        /// The path is UpdatePrintedFlag, without ForPOS.
        /// </summary>
        public static string UpdatePrintedFlagForPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/UpdatePrintedFlag"; } }

        public static string UpdatePOSDrsStatusAndTerminal { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/UpdatePOSDrsStatusAndTerminal"; } }

        #region The webApi API's for POS Auto Sync Checker methods
        /// <summary>
        /// This nested region sits inside the POS Dashboard region. Both regions close together at
        /// the end of the file.
        /// </summary>
        public static string CheckDocumentIsAvailable { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/CheckDocumentIsAvailable"; } }
        /// <summary>
        /// CheckDocumentIsAvailable, CheckPOSDocumentSynced and CheckDocumentReceiptIsAvailable are
        /// three separate checks. The document to check goes in the request.
        /// </summary>
        public static string CheckPOSDocumentSynced { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/CheckPOSDocumentSynced"; } }
        public static string CheckDocumentReceiptIsAvailable { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/CheckDocumentReceiptIsAvailable"; } }
        /// <summary>
        /// Document numbers and receipt numbers for a terminal are advanced through separate
        /// addresses.
        /// </summary>
        public static string UpdateNextDocNumberForTerminal { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/UpdateNextDocNumberForTerminal"; } }
        public static string UpdateNextRCNumberForTerminal { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/UpdateNextRCNumberForTerminal"; } }
        /// <summary>
        /// Orders, quotes and laybys share this single path, while document numbers and receipt
        /// numbers have separate addresses above.
        /// </summary>
        public static string UpdateLastIdsForTerminalOrderQuoteLayby { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/UpdateLastIdsForTerminalOrderQuoteLayby"; } }
        /// <summary>
        /// Only invoices record both a sync attempt and an error. Receipts and drawers record an
        /// error only.
        /// </summary>
        public static string UpdateOfflineInvoiceDTSyncAttemptAndError { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/UpdateOfflineInvoiceDTSyncAttemptAndError"; } }
        public static string UpdateOfflineReceiptsDTSyncError { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/UpdateOfflineReceiptsDTSyncError"; } }
        public static string UpdateOfflineDrawersDTSyncError { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/UpdateOfflineDrawersDTSyncError"; } }


        /// <summary>
        /// The property adds a POS suffix, but the path is POSDashboard/GetInvSerialTypeData.
        /// </summary>
        public static string GetInvSerialTypeDataPOS { get { return SharedConstants.WebAPIHostURL + "/POSDashboard/GetInvSerialTypeData"; } }


        #endregion 
        #endregion


    }
}
