/*
 * Builds the full web API address for each server call in the regions below, as read-only static
 * string properties of the partial SharedURL class. Every property joins
 * SharedConstants.WebAPIHostURL with a fixed path of two segments, "/Group/Action". No state is
 * kept here beyond what that host value supplies. All but one property are expression-bodied and
 * rebuild the string on each read; GetInvLocations is built once during static initialization.
 * Regions only group properties for reading, and a region's name does not always match the first
 * path segment its properties use.
 */
namespace Palladium.Common
{
    public static partial class SharedURL
    {
        #region BrowserInventory
        /// <summary>
        /// This is the only property with an initializer, so its string is computed once, during
        /// SharedURL's static initialization, and then returned unchanged. If WebAPIHostURL can
        /// change at run time, this value keeps the earlier host while the expression-bodied
        /// properties follow the new one. GetInventoryLocations further down builds the same
        /// "/InvLocations/GetInvLocations" path on every read.
        /// </summary>
        public static string GetInvLocations { get; } = SharedConstants.WebAPIHostURL + "/InvLocations/GetInvLocations";

        /// <summary>
        /// Expression-bodied, so each read concatenates afresh. With WebAPIHostURL equal to H, it
        /// returns H/InvWorkCentres/GetInvWorkCentresCount. Every path here starts with a slash, so
        /// a host value ending in a slash yields a double slash. A null host yields just the
        /// relative path, because C# string concatenation treats null as empty.
        /// </summary>
        public static string GetInvWorkCentresCount =>  SharedConstants.WebAPIHostURL + "/InvWorkCentres/GetInvWorkCentresCount";

        /// <summary>
        /// The /InvWorkCentres group has four addresses: count, list, add-or-update and delete.
        /// They differ only in the final segment, which is sent exactly as written here, including
        /// its letter case.
        /// </summary>
        public static string GetInvWorkCentresList => SharedConstants.WebAPIHostURL + "/InvWorkCentres/GetInvWorkCentresList";
        public static string AddUpdateInvWorkCentre => SharedConstants.WebAPIHostURL + "/InvWorkCentres/AddUpdateInvWorkCentre";
        public static string DeleteInvWorkCentre => SharedConstants.WebAPIHostURL + "/InvWorkCentres/DeleteInvWorkCentre";

        /// <summary>
        /// Same path as GetInvLocations, but rebuilt on each read instead of fixed at static
        /// initialization. The two values can differ only if WebAPIHostURL changes after SharedURL
        /// is first initialized; otherwise either property gives the same string.
        /// </summary>
        public static string GetInventoryLocations => SharedConstants.WebAPIHostURL + "/InvLocations/GetInvLocations";
        /// <summary>
        /// From here to DefaultLocationChange, every property shares the /InvLocations prefix. To
        /// add another address, add one more property of the same shape. Its name must be unique
        /// across every partial declaration of SharedURL, since C# rejects duplicate member names
        /// in one class.
        /// </summary>
        public static string GetInvLocationsData => SharedConstants.WebAPIHostURL + "/InvLocations/GetInvLocationsData";
        public static string GetAllowedUsers => SharedConstants.WebAPIHostURL + "/InvLocations/GetAllowedUsers";
        public static string GetNoAccessUsers => SharedConstants.WebAPIHostURL + "/InvLocations/GetNoAccessUsers";
        public static string UpdateInvLocation => SharedConstants.WebAPIHostURL + "/InvLocations/UpdateInvLocation";
        public static string AddUpdateInvLocation => SharedConstants.WebAPIHostURL + "/InvLocations/AddUpdateInvLocation";
        /// <summary>
        /// The property returns only the address. Nothing here appends a query string or other
        /// parameters, so whatever the caller sends goes with the request separately from this
        /// string.
        /// </summary>
        public static string GetStrMsg => SharedConstants.WebAPIHostURL + "/InvLocations/GetStrMsg";
        public static string CheckAllBins => SharedConstants.WebAPIHostURL + "/InvLocations/CheckAllBins";
        public static string GetBinLocationList => SharedConstants.WebAPIHostURL + "/InvLocations/GetBinLocationList";
        public static string GetLocItemsList => SharedConstants.WebAPIHostURL + "/InvLocations/GetLocItemsList";
        public static string DeleteInvBin => SharedConstants.WebAPIHostURL + "/InvLocations/DeleteInvBin";
        /// <summary>
        /// The property name and the final path segment are spelled the same, including "Nummber".
        /// Renaming the property leaves the path text unchanged, while editing the string literal
        /// changes the address requested. The two can be changed independently, but only the
        /// literal reaches the server.
        /// </summary>
        public static string DeleteInvBinExtByLocByBinIdByPartNummber => SharedConstants.WebAPIHostURL + "/InvLocations/DeleteInvBinExtByLocByBinIdByPartNummber";
        public static string UpdateTblInvLocBinSec => SharedConstants.WebAPIHostURL + "/InvLocations/UpdateTblInvLocBinSec";
        public static string GetSumOfOnHand => SharedConstants.WebAPIHostURL + "/InvLocations/GetSumOfOnHand";
        public static string GetBinIdbyBinAndLocation => SharedConstants.WebAPIHostURL + "/InvLocations/GetBinIdbyBinAndLocation";
        /// <summary>
        /// This is the count companion to GetInvLocationsData above. Both share the /InvLocations
        /// prefix and differ only by the "Count" suffix on the final segment.
        /// </summary>
        public static string GetInvLocationsDataCount => SharedConstants.WebAPIHostURL + "/InvLocations/GetInvLocationsDataCount";
        public static string GetLocItemsCategoryList => SharedConstants.WebAPIHostURL + "/InvLocations/GetLocItemsCategoryList";
        public static string GetLocItemsAccountSets => SharedConstants.WebAPIHostURL + "/InvLocations/GetLocItemsAccountSets";
        public static string GetLocItemsPartNumber => SharedConstants.WebAPIHostURL + "/InvLocations/GetLocItemsPartNumber";
        public static string DeleteLocation => SharedConstants.WebAPIHostURL + "/InvLocations/DeleteLocation";
        public static string DeleteInvBinLocation => SharedConstants.WebAPIHostURL + "/InvLocations/DeleteInvBinLocation";
        public static string AddInvLocBinItems => SharedConstants.WebAPIHostURL + "/InvLocations/AddInvLocBinItems";
        public static string SaveInvLocBinItems => SharedConstants.WebAPIHostURL + "/InvLocations/SaveInvLocBinItems";
        /// <summary>
        /// This is the last /InvLocations address in the region. The properties after the blank gap
        /// switch to the /BrowserInv prefix.
        /// </summary>
        public static string DefaultLocationChange => SharedConstants.WebAPIHostURL + "/InvLocations/DefaultLocationChange";




        /// <summary>
        /// From here to the end of the region, addresses use the /BrowserInv prefix. The
        /// BrowserInventory region therefore spans three prefixes: /InvWorkCentres, /InvLocations
        /// and /BrowserInv.
        /// </summary>
        public static string GetUOMInfoForBrowserInv => SharedConstants.WebAPIHostURL + "/BrowserInv/GetUOMInfoForBrowserInv";
        public static string InvBinForLocationEntity => SharedConstants.WebAPIHostURL + "/BrowserInv/InvBinForLocationEntity";

        public static string InvBranchTransferOrders => SharedConstants.WebAPIHostURL + "/BrowserInv/InvBranchTransferOrders";

        public static string GetInvFilesData => SharedConstants.WebAPIHostURL + "/BrowserInv/GetInvFilesData";

        public static string GetBrowserInvTrends => SharedConstants.WebAPIHostURL + "/BrowserInv/GetBrowserInvTrends";
        public static string GetInvActivity => SharedConstants.WebAPIHostURL + "/BrowserInv/GetInvActivity";
        public static string GetInvExtOpenQtyAndOpenValue => SharedConstants.WebAPIHostURL + "/BrowserInv/GetInvExtOpenQtyAndOpenValue";
        public static string IsDimensionExists => SharedConstants.WebAPIHostURL + "/BrowserInv/IsDimensionExists";
        public static string GetInvLotExt => SharedConstants.WebAPIHostURL + "/BrowserInv/GetInvLotExt";
        /// <summary>
        /// The four Man* properties that follow also sit under /BrowserInv. With host H,
        /// GetManLabourInfo returns H/BrowserInv/GetManLabourInfo, and its siblings differ only in
        /// the final segment.
        /// </summary>
        public static string GetManInventory => SharedConstants.WebAPIHostURL + "/BrowserInv/GetManInventory";
        public static string GetManufacturingInfo => SharedConstants.WebAPIHostURL + "/BrowserInv/GetManufacturingInfo";
        public static string GetManLabourInfo => SharedConstants.WebAPIHostURL + "/BrowserInv/GetManLabourInfo";
        public static string GetManMachineryInfo => SharedConstants.WebAPIHostURL + "/BrowserInv/GetManMachineryInfo";
        public static string GetManOverheadInfo => SharedConstants.WebAPIHostURL + "/BrowserInv/GetManOverheadInfo";
        public static string GetInternalRequisitionInfo => SharedConstants.WebAPIHostURL + "/BrowserInv/GetInternalRequisitionInfo";
        /// <summary>
        /// The part number in the name is not part of the address. The string ends at the final
        /// segment, so the value to look up is not supplied by this property.
        /// </summary>
        public static string GetInvItemAttachmentListByPartNumber => SharedConstants.WebAPIHostURL + "/BrowserInv/GetInvItemAttachmentListByPartNumber";
        #endregion

        #region LandingPage 
        /// <summary>
        /// Every property in the LandingPage region uses the /LandingPage prefix, and most final
        /// segments equal the property name exactly.
        /// </summary>
        public static string SetSystemVariables => SharedConstants.WebAPIHostURL + "/LandingPage/SetSystemVariables";
        public static string DoSMSReminders => SharedConstants.WebAPIHostURL + "/LandingPage/DoSMSReminders";
        public static string GetInvTransReportData => SharedConstants.WebAPIHostURL + "/LandingPage/GetInvTransReportData";
        public static string GetAPTransactionReportData => SharedConstants.WebAPIHostURL + "/LandingPage/GetAPTransactionReportData";
        public static string GetTabJournalEntries => SharedConstants.WebAPIHostURL + "/LandingPage/GetTabJournalEntries";
        public static string GetTabLedgerTransactions => SharedConstants.WebAPIHostURL + "/LandingPage/GetTabLedgerTransactions";
        public static string GetInvSalesReportData => SharedConstants.WebAPIHostURL + "/LandingPage/GetInvSalesReportData";
        public static string GetTabInventoryTransactions => SharedConstants.WebAPIHostURL + "/LandingPage/GetTabInventoryTransactions";
        public static string GetTabCustomerTransactions => SharedConstants.WebAPIHostURL + "/LandingPage/GetTabCustomerTransactions";
        /// <summary>
        /// Extra spaces after the arrow, here and in the next few properties, are whitespace only
        /// and do not change the string produced.
        /// </summary>
        public static string GetTabReceiptDue =>  SharedConstants.WebAPIHostURL + "/LandingPage/GetTabReceiptDue";
        public static string GetTabVendorTransactions =>   SharedConstants.WebAPIHostURL + "/LandingPage/GetTabVendorTransactions";
        public static string GetUserSetData =>  SharedConstants.WebAPIHostURL + "/LandingPage/GetUserSetData";
        public static string GetTabPaymentDue =>   SharedConstants.WebAPIHostURL + "/LandingPage/GetTabPaymentDue";
        public static string GetHomeCurrenciesCount =>   SharedConstants.WebAPIHostURL + "/LandingPage/GetHomeCurrenciesCount";
        public static string JournalItemActivate =>  SharedConstants.WebAPIHostURL + "/LandingPage/JournalItemActivate";
        /// <summary>
        /// GeneralTransactionFindEntry, GeneralTransaction and GeneralTransactionPeriodReporting
        /// share a name stem. Each addresses its own final segment under /LandingPage.
        /// </summary>
        public static string GeneralTransactionFindEntry =>   SharedConstants.WebAPIHostURL + "/LandingPage/GeneralTransactionFindEntry";

        public static string GeneralTransaction =>  SharedConstants.WebAPIHostURL + "/LandingPage/GeneralTransaction";
        public static string GetARTransactionReportData =>  SharedConstants.WebAPIHostURL + "/LandingPage/GetARTransactionReportData";
        public static string GeneralTransactionPeriodReporting =>  SharedConstants.WebAPIHostURL + "/LandingPage/GeneralTransactionPeriodReporting";
        /// <summary>
        /// The property name lacks the "ADO" suffix that ends the path. With host H, it returns
        /// H/LandingPage/CheckSessionDateInFutureADO. Searching the code for the property name and
        /// for the path text therefore finds different places.
        /// </summary>
        public static string CheckSessionDateInFuture => SharedConstants.WebAPIHostURL + "/LandingPage/CheckSessionDateInFutureADO";
        public static string GetMachineName => SharedConstants.WebAPIHostURL + "/LandingPage/GetMachineName";
        #endregion

        #region MainHome
        /// <summary>
        /// As with CheckSessionDateInFuture, the property name drops the "ADO" suffix that the path
        /// keeps. GetLostSalesData does the same, while GetPerformanceIndicatorData matches its
        /// path exactly.
        /// </summary>
        public static string GetSalesPurchaseDocumentsCount => SharedConstants.WebAPIHostURL + "/MainHome/GetSalesPurchaseDocumentsCountADO";
        public static string GetLostSalesData => SharedConstants.WebAPIHostURL + "/MainHome/GetLostSalesDataADO";
        public static string GetPerformanceIndicatorData => SharedConstants.WebAPIHostURL + "/MainHome/GetPerformanceIndicatorData";
        #endregion

        #region SalesPurchaseDocuments
        /// <summary>
        /// Six addresses sit under /SalesPurchaseDocuments, one for each pairing of sales or
        /// purchase with invoice, order or quote. They differ only in the final segment.
        /// </summary>
        public static string GetSalesInvoiceDocuments => SharedConstants.WebAPIHostURL + "/SalesPurchaseDocuments/GetSalesInvoiceDocuments";
        public static string GetSalesOrderDocuments => SharedConstants.WebAPIHostURL + "/SalesPurchaseDocuments/GetSalesOrderDocuments";
        public static string GetSalesQuoteDocuments => SharedConstants.WebAPIHostURL + "/SalesPurchaseDocuments/GetSalesQuoteDocuments";
        public static string GetPurchaseInvoiceDocuments => SharedConstants.WebAPIHostURL + "/SalesPurchaseDocuments/GetPurchaseInvoiceDocuments";
        public static string GetPurchaseOrderDocuments => SharedConstants.WebAPIHostURL + "/SalesPurchaseDocuments/GetPurchaseOrderDocuments";
        public static string GetPurchaseQuoteDocuments => SharedConstants.WebAPIHostURL + "/SalesPurchaseDocuments/GetPurchaseQuoteDocuments";
        #endregion

        #region CustVendInvDocuments
        /// <summary>
        /// The number 20 appears only in the names and the path text. Nothing in these properties
        /// sets or limits how many rows come back.
        /// </summary>
        public static string GetTop20Customers => SharedConstants.WebAPIHostURL + "/CustVendInvDocuments/GetTop20Customers";
        public static string GetTop20Vendors => SharedConstants.WebAPIHostURL + "/CustVendInvDocuments/GetTop20Vendors";
        public static string GetTop20Inventory => SharedConstants.WebAPIHostURL + "/CustVendInvDocuments/GetTop20Inventory";
        #endregion

        #region MainHomeTransactions
        /// <summary>
        /// This is the only address under /MainHomeTransactions. With host H, it returns
        /// H/MainHomeTransactions/GetMainHomeTransactionData.
        /// </summary>
        public static string GetMainHomeTransactionData => SharedConstants.WebAPIHostURL + "/MainHomeTransactions/GetMainHomeTransactionData";
        #endregion
        #region MyStatistics
        /// <summary>
        /// These two addresses differ only in the final segment. Choosing between current-user and
        /// all-user data is left to the caller, since neither string carries a user.
        /// </summary>
        public static string GetMyStatisticsDataForCurrentUser => SharedConstants.WebAPIHostURL + "/MyStatistics/GetMyStatisticsDataForCurrentUser";
        public static string GetMyStatisticsDataForAllUser => SharedConstants.WebAPIHostURL + "/MyStatistics/GetMyStatisticsDataForAllUser";
        #endregion
        #region CompanyBulletins

        /// <summary>
        /// Thirteen addresses share the /CompanyBulletins prefix, including the notification ones
        /// further down. Notification calls therefore live under the bulletin prefix and not under
        /// a group of their own.
        /// </summary>
        public static string DeleteBulletin => SharedConstants.WebAPIHostURL + "/CompanyBulletins/DeleteBulletin";
        public static string SaveBulletin => SharedConstants.WebAPIHostURL + "/CompanyBulletins/SaveBulletin";
        public static string GetBulletin => SharedConstants.WebAPIHostURL + "/CompanyBulletins/GetBulletin";
        public static string GetBulletinList => SharedConstants.WebAPIHostURL + "/CompanyBulletins/GetBulletinList";
        public static string GetCompanyBulletinUserList => SharedConstants.WebAPIHostURL + "/CompanyBulletins/GetCompanyBulletinUserList";
        public static string UpdateBulletin => SharedConstants.WebAPIHostURL + "/CompanyBulletins/UpdateBulletin";
        public static string GetBulletinUserByID => SharedConstants.WebAPIHostURL + "/CompanyBulletins/GetBulletinUserByID";
        public static string GetBulletinReadUnreadUserList => SharedConstants.WebAPIHostURL + "/CompanyBulletins/GetBulletinReadUnreadUserList";
        /// <summary>
        /// GetNotificationByUser and GetNotificationListByUser are separate addresses with separate
        /// final segments, though their names differ only by "List".
        /// </summary>
        public static string GetNotificationByUser => SharedConstants.WebAPIHostURL + "/CompanyBulletins/GetNotificationByUser";
        public static string UpdateNotificationDetails => SharedConstants.WebAPIHostURL + "/CompanyBulletins/UpdateNotificationDetails";
        public static string UpdateActivityNotificationDetails => SharedConstants.WebAPIHostURL + "/CompanyBulletins/UpdateActivityNotificationDetails";
        public static string GetNotificationListByUser => SharedConstants.WebAPIHostURL + "/CompanyBulletins/GetNotificationListByUser";
        public static string GetCRMGroupUserList => SharedConstants.WebAPIHostURL + "/CompanyBulletins/GetCRMGroupUserList";
        #endregion
        #region FileCabinet
        /// <summary>
        /// The FileCabinet region holds three addresses under /FileCabinet: get, save and delete.
        /// </summary>
        public static string GetFiles => SharedConstants.WebAPIHostURL + "/FileCabinet/GetFiles";
        public static string SaveFiles => SharedConstants.WebAPIHostURL + "/FileCabinet/SaveFiles";
        public static string DeleteFile => SharedConstants.WebAPIHostURL + "/FileCabinet/DeleteFile";
        #endregion
        #region BusinessIntelligence
        /// <summary>
        /// The BusinessIntelligence region uses the /BusinessIntelligence prefix. The Cubes region
        /// below uses the same prefix, so a final segment added in either region addresses the same
        /// group.
        /// </summary>
        public static string GetBIList => SharedConstants.WebAPIHostURL + "/BusinessIntelligence/GetBIList";
        public static string GetViewsList => SharedConstants.WebAPIHostURL + "/BusinessIntelligence/GetViewsList";
        public static string GetAllUsername => SharedConstants.WebAPIHostURL + "/BusinessIntelligence/GetAllUsername";
        public static string InsertViewCube => SharedConstants.WebAPIHostURL + "/BusinessIntelligence/InsertViewCube";
        public static string GetSelectedView => SharedConstants.WebAPIHostURL + "/BusinessIntelligence/GetSelectedView";
        #endregion        
	
	#region TaskList
        /// <summary>
        /// The TaskList region holds four addresses under /TaskList, differing only in the final
        /// segment.
        /// </summary>
        public static string GetTaskList => SharedConstants.WebAPIHostURL + "/TaskList/GetTaskList";
        public static string SaveUpdateTask => SharedConstants.WebAPIHostURL + "/TaskList/SaveUpdateTask";
        public static string UpdateTaskStatus => SharedConstants.WebAPIHostURL + "/TaskList/UpdateTaskStatus";
        public static string DeleteTask => SharedConstants.WebAPIHostURL + "/TaskList/DeleteTask";
        #endregion  

        #region Cubes 
        /// <summary>
        /// The Cubes region reuses the /BusinessIntelligence prefix instead of a /Cubes one. With
        /// host H, GetCubeViewsList returns H/BusinessIntelligence/GetCubeViewsList.
        /// </summary>
        public static string GetCubeViewsList => SharedConstants.WebAPIHostURL + "/BusinessIntelligence/GetCubeViewsList";
        public static string InsertNewCubeView => SharedConstants.WebAPIHostURL + "/BusinessIntelligence/InsertNewCubeView";
        public static string UpdateCubeView => SharedConstants.WebAPIHostURL + "/BusinessIntelligence/UpdateCubeView";
        public static string UpdateUserCubeView => SharedConstants.WebAPIHostURL + "/BusinessIntelligence/UpdateUserCubeView";
        /// <summary>
        /// CubeTracking and InsertTrackingDashboardView in the Dashboard region have similar names
        /// but different prefixes: /BusinessIntelligence here, /Dashboard there.
        /// </summary>
        public static string CubeTracking => SharedConstants.WebAPIHostURL + "/BusinessIntelligence/CubeTracking";
        public static string InsertUserCubeViews => SharedConstants.WebAPIHostURL + "/BusinessIntelligence/InsertUserCubeViews";
        public static string DeleteCubeViews => SharedConstants.WebAPIHostURL + "/BusinessIntelligence/DeleteCubeViews";
        public static string GetOLAPViewData => SharedConstants.WebAPIHostURL + "/BusinessIntelligence/GetOLAPViewData"; 
        #endregion

        #region Dashboard
        /// <summary>
        /// Eleven addresses share the /Dashboard prefix, covering view management and the category,
        /// customer, salesperson and vendor lists.
        /// </summary>
        public static string InsertDashboardView => SharedConstants.WebAPIHostURL + "/Dashboard/InsertDashboardView";
        public static string GetDashboardViewList => SharedConstants.WebAPIHostURL + "/Dashboard/GetDashboardViewList";
        public static string UpdateDashboardView => SharedConstants.WebAPIHostURL + "/Dashboard/UpdateDashboardView";
        public static string DeleteDashboardView => SharedConstants.WebAPIHostURL + "/Dashboard/DeleteDashboardView";
        public static string InsertTrackingDashboardView => SharedConstants.WebAPIHostURL + "/Dashboard/InsertTrackingDashboardView";
        public static string GetCustomerCategoryList => SharedConstants.WebAPIHostURL + "/Dashboard/GetCustomerCategoryList";
        public static string GetDashCustomerList => SharedConstants.WebAPIHostURL + "/Dashboard/GetDashCustomerList";
        public static string GetDashSalesPersonsList => SharedConstants.WebAPIHostURL + "/Dashboard/GetDashSalesPersonsList";
        public static string GetDashboardViewByViewName => SharedConstants.WebAPIHostURL + "/Dashboard/GetDashboardViewByViewName";
        public static string GetVendorCategoryList => SharedConstants.WebAPIHostURL + "/Dashboard/GetVendorCategoryList";
        public static string GetDashVendorList => SharedConstants.WebAPIHostURL + "/Dashboard/GetDashVendorList";
        #endregion
        #region VoucherPicker
        /// <summary>
        /// This is the only address in the VoucherPicker region, under /VoucherPicker.
        /// </summary>
        public static string GetAllVouchers => SharedConstants.WebAPIHostURL + "/VoucherPicker/GetAllVouchers";
        #endregion

        #region InvCategory
        /// <summary>
        /// Fifteen addresses share the /InvCategory prefix, from the delete calls down to
        /// GetInvCategoriesCount.
        /// </summary>
        public static string DeleteInvCategory => SharedConstants.WebAPIHostURL + "/InvCategory/DeleteInvCategory";
        public static string DeleteInvSubCategoryGroup => SharedConstants.WebAPIHostURL + "/InvCategory/DeleteInvSubCategoryGroup";
        public static string SelectJournalDateForInvCategories => SharedConstants.WebAPIHostURL + "/InvCategory/SelectJournalDateForInvCategories";
        /// <summary>
        /// These user-list addresses sit under /InvCategory. GetAllowedUsers and GetNoAccessUsers
        /// in the BrowserInventory region are separate addresses under /InvLocations.
        /// </summary>
        public static string GetUserNameForInventory => SharedConstants.WebAPIHostURL + "/InvCategory/GetUserNameForInventory";
        public static string GetUserNoAccessListForInventory => SharedConstants.WebAPIHostURL + "/InvCategory/GetUserNoAccessListForInventory";
        public static string InsertUpdateInvCategory => SharedConstants.WebAPIHostURL + "/InvCategory/InsertUpdateInvCategory";
        public static string DefaultInvCategory => SharedConstants.WebAPIHostURL + "/InvCategory/DefaultInvCategory";
        public static string GetInvAccountSets => SharedConstants.WebAPIHostURL + "/InvCategory/GetInvAccountSets";
        public static string GetInvSubCategory => SharedConstants.WebAPIHostURL + "/InvCategory/GetInvSubCategory";
        public static string GetInvSubCategoryGroup => SharedConstants.WebAPIHostURL + "/InvCategory/GetInvSubCategoryGroup";
        public static string GetInvSubCategoryitems => SharedConstants.WebAPIHostURL + "/InvCategory/GetInvSubCategoryitems";
        public static string DeleteIncompatibleStorageSubCat => SharedConstants.WebAPIHostURL + "/InvCategory/DeleteIncompatibleStorageSubCat";
        public static string InsertUpdateInvSubCat => SharedConstants.WebAPIHostURL + "/InvCategory/InsertUpdateInvSubCat";
        public static string GetInvCategories => SharedConstants.WebAPIHostURL + "/InvCategory/GetInvCategories";
        /// <summary>
        /// This count address pairs with GetInvCategories on the line above. The two share the
        /// /InvCategory prefix and differ only by the "Count" suffix.
        /// </summary>
        public static string GetInvCategoriesCount => SharedConstants.WebAPIHostURL + "/InvCategory/GetInvCategoriesCount";
        #endregion

        #region InvPriceLists
        /// <summary>
        /// Forty-six addresses share the /InvPriceLists prefix, running to GetInvPriceListsAllData
        /// at the end of the region.
        /// </summary>
        public static string GetInvPriceLists => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetInvPriceLists";
        /// <summary>
        /// GetInvPriceListsAllDataCount is listed here, while the GetInvPriceListsAllData address
        /// it shares a stem with sits at the end of the region. Both use the /InvPriceLists prefix.
        /// </summary>
        public static string GetInvPriceListsAllDataCount => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetInvPriceListsAllDataCount";
        public static string DeletePriceLists => SharedConstants.WebAPIHostURL + "/InvPriceLists/DeletePriceLists";
        public static string GetInvTaxCodeList => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetInvTaxCodeList";
        public static string GetInvPriceListsByDateList => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetInvPriceListsByDateList";
        public static string GetInvPriceListsData => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetInvPriceListsData";
        public static string GetPricelistsItemsMasterData => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetPricelistsItemsMasterData";
        public static string GetInvPriceListPricingData => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetInvPriceListPricingData";
        public static string GetInvPriceListCatBuyOut => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetInvPriceListCatBuyOut";
        public static string GetInvPriceListCategory => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetInvPriceListCategory";
        public static string GetInvPriceListCatData => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetInvPriceListCatData";
        public static string GetInvSpecialPricing => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetInvSpecialPricing";
        /// <summary>
        /// The property name and final segment start with a lowercase "g", unlike their neighbours.
        /// The path text is sent exactly as written, so changing the case of the literal changes
        /// the address requested.
        /// </summary>
        public static string getInvPriceListCashOnTenderData => SharedConstants.WebAPIHostURL + "/InvPriceLists/getInvPriceListCashOnTenderData";
        /// <summary>
        /// GetDefaultInvPriceListPricingData, GetDefaultInvSpecialPricing and
        /// GetDefaultInvCashOnTender each have a non-default counterpart above with its own final
        /// segment. Each pair yields two distinct addresses.
        /// </summary>
        public static string GetDefaultInvPriceListPricingData => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetDefaultInvPriceListPricingData";
        public static string GetDefaultInvSpecialPricing => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetDefaultInvSpecialPricing";
        public static string GetDefaultInvCashOnTender => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetDefaultInvCashOnTender";
        public static string GetMarkupByCategoryData => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetMarkupByCategoryData";
        public static string GetInvDefaultItemData => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetInvDefaultItemData";
        public static string GetInvPricelistByItemSetup => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetInvPricelistByItemSetup";
        public static string GetInvPricelistLinkByItems => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetInvPricelistLinkByItems";
        public static string GetInvPricelistLinkByCategory => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetInvPricelistLinkByCategory";
        public static string GetInvBasePricelistData => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetInvBasePricelistData";
        public static string GetInvBasePricelist => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetInvBasePricelist";
        public static string GetPriceListByItem => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetPriceListByItem";
        public static string GetInvPricelistByItemData => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetInvPricelistByItemData";
        public static string DeletePriceListData => SharedConstants.WebAPIHostURL + "/InvPriceLists/DeletePriceListData";
        public static string InsertInvPriceData => SharedConstants.WebAPIHostURL + "/InvPriceLists/InsertInvPriceData";
        public static string InvPriceListInsertUpdateQuery => SharedConstants.WebAPIHostURL + "/InvPriceLists/InvPriceListInsertUpdateQuery";
        public static string GetAllInvPriceList => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetAllInvPriceList";
        public static string InsertUpdatePricelistsCatBuyout => SharedConstants.WebAPIHostURL + "/InvPriceLists/InsertUpdatePricelistsCatBuyout";
        public static string InsertUpdateInvAndInvPriceTable => SharedConstants.WebAPIHostURL + "/InvPriceLists/InsertUpdateInvAndInvPriceTable";
        public static string SelectIntPriceListType => SharedConstants.WebAPIHostURL + "/InvPriceLists/SelectIntPriceListType";
        /// <summary>
        /// The name GetRecordCount is generic, but the path places it under /InvPriceLists. Because
        /// member names must be unique across all partial declarations of SharedURL, no other part
        /// can reuse this name for a different group.
        /// </summary>
        public static string GetRecordCount => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetRecordCount";
        public static string InsertUpdateMarkupOnCostByCategory => SharedConstants.WebAPIHostURL + "/InvPriceLists/InsertUpdateMarkupOnCostByCategory";
        public static string DeletePriceListItemsAndItemsMasterData => SharedConstants.WebAPIHostURL + "/InvPriceLists/DeletePriceListItemsAndItemsMasterData";
        public static string UpdateMarkupOnCostByCategory => SharedConstants.WebAPIHostURL + "/InvPriceLists/UpdateMarkupOnCostByCategory";
        public static string InsertUpdatePriceListMaster => SharedConstants.WebAPIHostURL + "/InvPriceLists/InsertUpdatePriceListMaster";
        /// <summary>
        /// The link-to-other-price-list addresses come in two triples: record count, delete and
        /// insert, first for items and then for category. With host H, the items count address is
        /// H/InvPriceLists/GetLinkToOtherPricelistForItemsRecordCount.
        /// </summary>
        public static string GetLinkToOtherPricelistForItemsRecordCount => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetLinkToOtherPricelistForItemsRecordCount";
        public static string DeleteLinkToOtherPricelistItems => SharedConstants.WebAPIHostURL + "/InvPriceLists/DeleteLinkToOtherPricelistItems";
        public static string InsertLinkToOtherPricelistItems => SharedConstants.WebAPIHostURL + "/InvPriceLists/InsertLinkToOtherPricelistItems";
        public static string GetLinkToOtherPricelistForCategoryRecordCount => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetLinkToOtherPricelistForCategoryRecordCount";
        public static string DeleteLinkToOtherPriceListCategory => SharedConstants.WebAPIHostURL + "/InvPriceLists/DeleteLinkToOtherPriceListCategory";
        public static string InsertLinkToOtherPricelistCategory => SharedConstants.WebAPIHostURL + "/InvPriceLists/InsertLinkToOtherPricelistCategory";
        public static string UpdateInvPricelistsData => SharedConstants.WebAPIHostURL + "/InvPriceLists/UpdateInvPricelistsData";
        public static string InsertUpdatePriceListProcess => SharedConstants.WebAPIHostURL + "/InvPriceLists/InsertUpdatePriceListProcess";
        public static string GetInvPriceListsAllData => SharedConstants.WebAPIHostURL + "/InvPriceLists/GetInvPriceListsAllData";

        #endregion
        #region InvSerialNumberType
        /// <summary>
        /// Five addresses share the /InvSerialNumberType prefix. GetDimensionProfiles also sits
        /// under this prefix despite its name.
        /// </summary>
        public static string GetDimensionProfiles => SharedConstants.WebAPIHostURL + "/InvSerialNumberType/GetDimensionProfiles";
        public static string DeleteInventorySerialType => SharedConstants.WebAPIHostURL + "/InvSerialNumberType/DeleteInventorySerialType";
        public static string GetSingleInvSerialNumberType => SharedConstants.WebAPIHostURL + "/InvSerialNumberType/GetSingleInvSerialNumberType";
        public static string GetInvSerialNumberCount => SharedConstants.WebAPIHostURL + "/InvSerialNumberType/GetInvSerialNumberCount";
        public static string InsertUpdateInvSerialTypes => SharedConstants.WebAPIHostURL + "/InvSerialNumberType/InsertUpdateInvSerialTypes";
        #endregion

        #region InvRepacking
        /// <summary>
        /// This is the only address under /InvRepacking. The generic name GetNextDocNumber is now
        /// taken for the whole partial SharedURL class, so a next-number address for another group
        /// needs a different property name.
        /// </summary>
        public static string GetNextDocNumber => SharedConstants.WebAPIHostURL + "/InvRepacking/GetNextDocNumber";    
        #endregion
        
    }
}
