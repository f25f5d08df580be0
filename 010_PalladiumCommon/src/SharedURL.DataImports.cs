/*
 * Builds absolute Web API addresses for data-integrity checks, GL entry, company users, history
 * clearing, data clearing, period close, archiving, opening balances, imports and exports, price
 * lists, POS closing, POD documents, GL setup and bills of materials. Each property is a read-only
 * static getter that joins SharedConstants.WebAPIHostURL with a fixed "/Controller/Action" path.
 * The result is not cached, so every read concatenates again and picks up whatever the host value
 * holds at that moment. The class holds no state of its own; the host constant is its only shared
 * input. Nothing here sends a request or checks the host, so callers pass the returned string to
 * their own HTTP code.
 */
namespace Palladium.Common
{
    public static partial class SharedURL
    {
        /// <summary>
        /// Every path in this class starts with "/", so the host value should not end with one.
        /// With a host of "{host}", this getter returns
        /// "{host}/DataIntegrity/GetAccountWithJournalVariance". A host of "{host}/" would yield a
        /// double slash instead.
        /// </summary>
        public static string GetAccountWithJournalVariance{get{return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetAccountWithJournalVariance";}}
        /// <summary>
        /// The DataIntegrity controller's routes run through the property on the
        /// RecalculateOnHandQuantitiesAndValuesClick line. In this group each property name equals
        /// its action name, so renaming a property changes only the C# member, never the URL sent.
        /// </summary>
        public static string GetDuplicateStatusMove{get{return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetDuplicateStatusMove";}}
        public static string GetLocationVariance{get{return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetLocationVariance";}}
        public static string GetQuantityVariance{get{return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetQuantityVariance";}}
        public static string GetNegInvMovingAvg{get{return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetNegInvMovingAvg";}}
        public static string GetUnbalancedInvCount{get{return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetUnbalancedInvCount";}}
        public static string GetInvEntity{get{return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetInvEntity";}}
        public static string GetOrphanedValuesCount{get{return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetOrphanedValuesCount";}}
        public static string GetInvTrackingDataCount{get{return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetInvTrackingDataCount";}}
        /// <summary>
        /// This property only returns a route address. It opens nothing itself; any connection work
        /// is whatever the server does when the caller requests this URL.
        /// </summary>
        public static string GetConnection{get{return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetConnection";}}
        public static string FixInventory{get{return SharedConstants.WebAPIHostURL + "/DataIntegrity/FixInventory";}}
        public static string GetCheckIntegrityLocations{get{return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetCheckIntegrityLocations";}}
        public static string GetCheckIntegrityBinLocations{get{return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetCheckIntegrityBinLocations";}}
        public static string GetCheckIntegrityBinLocationsItems{get{return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetCheckIntegrityBinLocationsItems";}}
        public static string GetAccountBalance{get{return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetAccountBalance";}}
        public static string GetCheckIntegrityBankTransactionIncorrectEntries{get{return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetCheckIntegrityBankTransactionIncorrectEntries";}}
        /// <summary>
        /// The action segment ends in "Click" and is sent exactly as written. The server matches on
        /// this path text, so it must stay unchanged even if the property is renamed.
        /// </summary>
        public static string RecalculateOnHandQuantitiesAndValuesClick{get{return SharedConstants.WebAPIHostURL + "/DataIntegrity/RecalculateOnHandQuantitiesAndValuesClick";}}
        /// <summary>
        /// Here the property name and the route differ. GetIsActLastYearExist resolves to
        /// "/GLEntry/GetIsLastYearExist", so searching the code for the route text will not find
        /// this property by name.
        /// </summary>
        public static string GetIsActLastYearExist{get{return SharedConstants.WebAPIHostURL + "/GLEntry/GetIsLastYearExist";}}
        /// <summary>
        /// Spaced and unspaced getter bodies in this class behave identically. Each simply returns
        /// host plus path.
        /// </summary>
        public static string GetTrialCount { get { return SharedConstants.WebAPIHostURL + "/GLEntry/GetTrialCount"; } }
        /// <summary>
        /// The property is named GetGLAccountList but the route is "/GLEntry/GetAccountList". It is
        /// a different address from GetAccounts (AccountsImport controller) and from
        /// GetAllAccountsList.
        /// </summary>
        public static string GetGLAccountList{get{return SharedConstants.WebAPIHostURL + "/GLEntry/GetAccountList";}}
        public static string GetAccountSec { get { return SharedConstants.WebAPIHostURL + "/GLEntry/GetAccountSec"; } }
        public static string GetCountFromAccountDept{get{return SharedConstants.WebAPIHostURL + "/GLEntry/GetCountFromAccountDept";}}
        /// <summary>
        /// Each "LY" property targets its own route, separate from the route of its partner without
        /// the suffix. The pairs are GetCountFromAccountDept, AddJournal, GetAccountsDeptList and
        /// GetGLBalance. Picking one property never falls back to the other.
        /// </summary>
        public static string GetCountFromAccountDeptLY{get{return SharedConstants.WebAPIHostURL + "/GLEntry/GetCountFromAccountDeptLY";}}
        public static string AddJournal { get { return SharedConstants.WebAPIHostURL + "/GLEntry/AddJournal"; } }
        public static string AddJournalLY { get { return SharedConstants.WebAPIHostURL + "/GLEntry/AddJournalLY"; } }
        public static string GetAllAccountsLegend { get { return SharedConstants.WebAPIHostURL + "/GLEntry/GetAllAccountsLegend"; } }
        public static string GetAccountsDeptList{get{return SharedConstants.WebAPIHostURL + "/GLEntry/GetAccountsDeptList";}}
        /// <summary>
        /// GetAccountsLYList has no partner without the suffix among these properties. It maps
        /// one-to-one to "/GLEntry/GetAccountsLYList".
        /// </summary>
        public static string GetAccountsLYList { get { return SharedConstants.WebAPIHostURL + "/GLEntry/GetAccountsLYList"; } }
        public static string GetAccountsDeptLYList{get{return SharedConstants.WebAPIHostURL + "/GLEntry/GetAccountsDeptLYList";}}
        public static string GetGLBalance { get { return SharedConstants.WebAPIHostURL + "/GLEntry/GetGLBalance"; } }
        public static string GetGLBalanceLY { get { return SharedConstants.WebAPIHostURL + "/GLEntry/GetGLBalanceLY"; } }
        /// <summary>
        /// The action segment is just "Commit". The property carries a GLEntry prefix so its C#
        /// member name says which controller it reaches; the URL itself is "{host}/GLEntry/Commit".
        /// </summary>
        public static string GLEntryCommit { get { return SharedConstants.WebAPIHostURL + "/GLEntry/Commit"; } }
        /// <summary>
        /// The CompanyUser controller's five routes follow, down to DeleteUserSession. Their
        /// property names match the actions one-to-one.
        /// </summary>
        public static string GetAllCompanyUsers { get { return SharedConstants.WebAPIHostURL + "/CompanyUser/GetAllCompanyUsers"; } }
        public static string GetDatabaseName { get { return SharedConstants.WebAPIHostURL + "/CompanyUser/GetDatabaseName"; } }
        public static string KillProcess { get { return SharedConstants.WebAPIHostURL + "/CompanyUser/KillProcess"; } }
        public static string KillAllSleepingProcess { get { return SharedConstants.WebAPIHostURL + "/CompanyUser/KillAllSleepingProcess"; } }
        public static string DeleteUserSession { get { return SharedConstants.WebAPIHostURL + "/CompanyUser/DeleteUserSession"; } }
        /// <summary>
        /// The HistoryClear controller's routes run through GetDefaultAccounts1.
        /// </summary>
        public static string GetFinishEnteringHistoryData { get { return SharedConstants.WebAPIHostURL + "/HistoryClear/GetFinishEnteringHistoryData"; } }
        public static string GetInventoryClearHistoryData { get { return SharedConstants.WebAPIHostURL + "/HistoryClear/GetInventoryClearHistoryData"; } }
        public static string UpdateHistory { get { return SharedConstants.WebAPIHostURL + "/HistoryClear/UpdateHistory"; } }
        /// <summary>
        /// The trailing "1" exists only in the property name; the route is
        /// "/HistoryClear/GetDefaultAccounts". C# requires unique member names within the class,
        /// and this name keeps the property apart from any other member that might be called
        /// GetDefaultAccounts.
        /// </summary>
        public static string GetDefaultAccounts1 { get { return SharedConstants.WebAPIHostURL + "/HistoryClear/GetDefaultAccounts"; } }
        /// <summary>
        /// The next sixteen properties, through DeleteInvItemsWithoutSales, all address the
        /// ClearData controller. The property name and action segment match in each.
        /// </summary>
        public static string GetAllAccountHistory { get { return SharedConstants.WebAPIHostURL + "/ClearData/GetAllAccountHistory"; } }
        /// <summary>
        /// The action segment is sent with exactly the letters shown. It must match the server
        /// route as written, so keep the property's string as it is.
        /// </summary>
        public static string DeleteAcccountHistory { get { return SharedConstants.WebAPIHostURL + "/ClearData/DeleteAcccountHistory"; } }
        public static string DeleteTaxSummaryData { get { return SharedConstants.WebAPIHostURL + "/ClearData/DeleteTaxSummaryData"; } }
        public static string DeleteInvModuleDoc { get { return SharedConstants.WebAPIHostURL + "/ClearData/DeleteInvModuleDoc"; } }
        public static string DeleteInvAssemblyDocument { get { return SharedConstants.WebAPIHostURL + "/ClearData/DeleteInvAssemblyDocument"; } }
        public static string DeleteInvTrafDocument { get { return SharedConstants.WebAPIHostURL + "/ClearData/DeleteInvTrafDocument"; } }
        public static string DeleteDepositSlips { get { return SharedConstants.WebAPIHostURL + "/ClearData/DeleteDepositSlips"; } }
        public static string DeleteJournalEntryDoc { get { return SharedConstants.WebAPIHostURL + "/ClearData/DeleteJournalEntryDoc"; } }
        public static string DeleteBankReconData { get { return SharedConstants.WebAPIHostURL + "/ClearData/DeleteBankReconData"; } }
        public static string DeleteInventoryTrackingData { get { return SharedConstants.WebAPIHostURL + "/ClearData/DeleteInventoryTrackingData"; } }
        public static string DeleteSalesInvoiceAndReceipts { get { return SharedConstants.WebAPIHostURL + "/ClearData/DeleteSalesInvoiceAndReceipts"; } }
        public static string DeleteDocumentSalesModule { get { return SharedConstants.WebAPIHostURL + "/ClearData/DeleteDocumentSalesModule"; } }
        public static string DeletePurchaseAndPayment { get { return SharedConstants.WebAPIHostURL + "/ClearData/DeletePurchaseAndPayment"; } }
        public static string DeletePurchaseModuleDocument { get { return SharedConstants.WebAPIHostURL + "/ClearData/DeletePurchaseModuleDocument"; } }
        public static string DeleteCustWithoutSales { get { return SharedConstants.WebAPIHostURL + "/ClearData/DeleteCustWithoutSales"; } }
        public static string DeleteInvItemsWithoutSales { get { return SharedConstants.WebAPIHostURL + "/ClearData/DeleteInvItemsWithoutSales"; } }
        /// <summary>
        /// This is the only PeriodClose route here:
        /// "{host}/PeriodClose/UpdateCompanyOnClosePeriod".
        /// </summary>
        public static string UpdateCompanyOnClosePeriod { get { return SharedConstants.WebAPIHostURL + "/PeriodClose/UpdateCompanyOnClosePeriod"; } }
        /// <summary>
        /// This is the only DataArchive route here.
        /// </summary>
        public static string ArchiveData { get { return SharedConstants.WebAPIHostURL + "/DataArchive/ArchiveData"; } }
        /// <summary>
        /// The next ten properties, through GetVendorDataBasedOnVendorname, address the
        /// OpeningBalances controller.
        /// </summary>
        public static string GetTermInfo{get{return SharedConstants.WebAPIHostURL + "/OpeningBalances/GetTermInfo";}}
        public static string GetCustomerInfo { get { return SharedConstants.WebAPIHostURL + "/OpeningBalances/GetCustomerInfo"; } }
        public static string OpeningBalanceCustomers { get { return SharedConstants.WebAPIHostURL + "/OpeningBalances/OpeningBalanceCustomers"; } }
        public static string GetVendorInfo { get { return SharedConstants.WebAPIHostURL + "/OpeningBalances/GetVendorInfo"; } }
        public static string OpeningBalanceVendors { get { return SharedConstants.WebAPIHostURL + "/OpeningBalances/OpeningBalanceVendors"; } }
        public static string GetInvInfo { get { return SharedConstants.WebAPIHostURL + "/OpeningBalances/GetInvInfo"; } }
        public static string OpeningBalanceInventory { get { return SharedConstants.WebAPIHostURL + "/OpeningBalances/OpeningBalanceInventory"; } }
        /// <summary>
        /// The capitalisation differs across the three "BasedOn" actions here ("Basedon",
        /// "BasedOn", "Customername", "Vendorname"). Each string is sent exactly as written, so
        /// keep its case as shown.
        /// </summary>
        public static string GetCustomerTermBasedonCustomerName { get { return SharedConstants.WebAPIHostURL + "/OpeningBalances/GetCustomerTermBasedonCustomerName"; } }
        public static string GetCustomerDataBasedOnCustomername { get { return SharedConstants.WebAPIHostURL + "/OpeningBalances/GetCustomerDataBasedOnCustomername"; } }
        public static string GetVendorDataBasedOnVendorname { get { return SharedConstants.WebAPIHostURL + "/OpeningBalances/GetVendorDataBasedOnVendorname"; } }
        /// <summary>
        /// The AccountsImport controller's routes run through GetAllAccountsList. GetAccounts here
        /// is a separate address from the GLEntry property GetGLAccountList.
        /// </summary>
        public static string GetAccounts { get { return SharedConstants.WebAPIHostURL + "/AccountsImport/GetAccounts"; } }
        public static string GetGLAccountSegment { get { return SharedConstants.WebAPIHostURL + "/AccountsImport/GetGLAccountSegment"; } }
        public static string ImportAccounts { get { return SharedConstants.WebAPIHostURL + "/AccountsImport/ImportAccounts"; } }
        public static string GetAccountsClass { get { return SharedConstants.WebAPIHostURL + "/AccountsImport/GetAccountsClass"; } }
        public static string GetAllAccountsList { get { return SharedConstants.WebAPIHostURL + "/AccountsImport/GetAllAccountsList"; } }
        /// <summary>
        /// The budget routes interleave two controllers. ImportAccountBudget, IsGLNumberExist and
        /// GetAccountBudgets go to AccountBudgetsImportExport. ImportDepartmentBudget and
        /// GetDepartmentBudgets go to DeptBudgetsImportExport.
        /// </summary>
        public static string ImportAccountBudget{get{return SharedConstants.WebAPIHostURL + "/AccountBudgetsImportExport/ImportAccountBudget";}}
        public static string IsGLNumberExist { get { return SharedConstants.WebAPIHostURL + "/AccountBudgetsImportExport/IsGLNumberExist"; } }
        /// <summary>
        /// This route and the next use the DeptBudgetsImportExport controller, not the
        /// account-budget controller named on the surrounding lines.
        /// </summary>
        public static string ImportDepartmentBudget { get { return SharedConstants.WebAPIHostURL + "/DeptBudgetsImportExport/ImportDepartmentBudget"; } }
        public static string GetDepartmentBudgets { get { return SharedConstants.WebAPIHostURL + "/DeptBudgetsImportExport/GetDepartmentBudgets"; } }
        public static string GetAccountBudgets{get{return SharedConstants.WebAPIHostURL + "/AccountBudgetsImportExport/GetAccountBudgets";}}
        /// <summary>
        /// This property and UpdateAccountsFlags on the next line build the identical string
        /// "{host}/VendorsImportExport/UpdateAccountsFlags". Reading either gives the same address.
        /// </summary>
        public static string VendorsImportExportUpdateAccountsFlags { get { return SharedConstants.WebAPIHostURL + "/VendorsImportExport/UpdateAccountsFlags"; } }
        public static string UpdateAccountsFlags { get { return SharedConstants.WebAPIHostURL + "/VendorsImportExport/UpdateAccountsFlags"; } }
        /// <summary>
        /// The VendorsImportExport controller's routes continue through ImportVendors.
        /// </summary>
        public static string CheckAPPrepayFlagUpdatedCorrectly { get { return SharedConstants.WebAPIHostURL + "/VendorsImportExport/CheckAPPrepayFlagUpdatedCorrectly"; } }
        public static string SetVendorsAccountsToDefaultAccounts { get { return SharedConstants.WebAPIHostURL + "/VendorsImportExport/SetVendorsAccountsToDefaultAccounts"; } }
        public static string IsAllowControlAccAP { get { return SharedConstants.WebAPIHostURL + "/VendorsImportExport/IsAllowControlAccAP"; } }
        public static string GetVendorDueBalance { get { return SharedConstants.WebAPIHostURL + "/VendorsImportExport/GetVendorDueBalance"; } }
        /// <summary>
        /// The property carries the controller name as a prefix; the route itself is
        /// "/VendorsImportExport/CreateJournalEntriesToBalanceAccounts". No customer-side
        /// counterpart to this route appears among these properties.
        /// </summary>
        public static string VendorsImportExportCreateJournalEntriesToBalanceAccounts { get { return SharedConstants.WebAPIHostURL + "/VendorsImportExport/CreateJournalEntriesToBalanceAccounts"; } }
        public static string UpdateVendorsAccounts { get { return SharedConstants.WebAPIHostURL + "/VendorsImportExport/UpdateVendorsAccounts"; } }
        public static string GetVendorsData { get { return SharedConstants.WebAPIHostURL + "/VendorsImportExport/GetVendorsData"; } }
        public static string ImportVendors { get { return SharedConstants.WebAPIHostURL + "/VendorsImportExport/ImportVendors"; } }
        /// <summary>
        /// These two properties use the VendorsContactImport controller, separate from
        /// VendorsImportExport above.
        /// </summary>
        public static string GetVendorContactsData { get { return SharedConstants.WebAPIHostURL + "/VendorsContactImport/GetVendorContactsData"; } }
        public static string ImportVendorContacts { get { return SharedConstants.WebAPIHostURL + "/VendorsContactImport/ImportVendorContacts"; } }
        /// <summary>
        /// The CustomersImportExport controller's routes run through ImportCustomers. Several
        /// mirror vendor routes by action name, such as GetCustomerDueBalance against
        /// GetVendorDueBalance, but every string names its own controller.
        /// </summary>
        public static string CheckARDepositFlagUpdatedCorrectly { get { return SharedConstants.WebAPIHostURL + "/CustomersImportExport/CheckARDepositFlagUpdatedCorrectly"; } }
        public static string GetCustomersWithAccountNumbers { get { return SharedConstants.WebAPIHostURL + "/CustomersImportExport/GetCustomersWithAccountNumbers"; } }
        public static string GetCustomerDueBalance { get { return SharedConstants.WebAPIHostURL + "/CustomersImportExport/GetCustomerDueBalance"; } }
        public static string IsAllowControlAccAR { get { return SharedConstants.WebAPIHostURL + "/CustomersImportExport/IsAllowControlAccAR"; } }
        public static string SetCustomersAccountsToDefaultAccounts { get { return SharedConstants.WebAPIHostURL + "/CustomersImportExport/SetCustomersAccountsToDefaultAccounts"; } }
        public static string GetCustomersData { get { return SharedConstants.WebAPIHostURL + "/CustomersImportExport/GetCustomersData"; } }
        public static string ImportCustomers { get { return SharedConstants.WebAPIHostURL + "/CustomersImportExport/ImportCustomers"; } }
        /// <summary>
        /// The CombinedPriceListImportExport controller's routes run through
        /// GetPriceListByPartNumber.
        /// </summary>
        public static string GetCombinedPriceList{get{return SharedConstants.WebAPIHostURL + "/CombinedPriceListImportExport/GetCombinedPriceList";}}
        /// <summary>
        /// Another controller also has an action named GetPriceListByDate. This unprefixed property
        /// is the CombinedPriceListImportExport one; the PriceListImportExport one is
        /// PriceListGetPriceListByDate.
        /// </summary>
        public static string GetPriceListByDate { get { return SharedConstants.WebAPIHostURL + "/CombinedPriceListImportExport/GetPriceListByDate"; } }
        public static string ImportCombinedPriceListEntity { get { return SharedConstants.WebAPIHostURL + "/CombinedPriceListImportExport/ImportCombinedPriceListEntity"; } }
        /// <summary>
        /// The action segment keeps the exact letters shown, since the server route is matched as
        /// written.
        /// </summary>
        public static string GetInvetoryListForCombinedPriceList { get { return SharedConstants.WebAPIHostURL + "/CombinedPriceListImportExport/GetInvetoryListForCombinedPriceList"; } }
        public static string GetPriceListByPartNumber { get { return SharedConstants.WebAPIHostURL + "/CombinedPriceListImportExport/GetPriceListByPartNumber"; } }
        /// <summary>
        /// The PriceListImportExport properties mostly carry a "PriceList" prefix, so names like
        /// GetPriceListByDate can coexist with the combined-price-list property of the same action
        /// name.
        /// </summary>
        public static string PriceListGetAvailablePriceList { get { return SharedConstants.WebAPIHostURL + "/PriceListImportExport/GetAvailablePriceList"; } }
        public static string PriceListGetPriceListByDate { get { return SharedConstants.WebAPIHostURL + "/PriceListImportExport/GetPriceListByDate"; } }
        /// <summary>
        /// The property name ends in "Liste" but the route is
        /// "/PriceListImportExport/GetPriceList". Only the member name carries the extra letter.
        /// </summary>
        public static string PriceListGetPriceListe { get { return SharedConstants.WebAPIHostURL + "/PriceListImportExport/GetPriceList"; } }
        public static string PriceListImportPriceList { get { return SharedConstants.WebAPIHostURL + "/PriceListImportExport/ImportPriceList"; } }
        /// <summary>
        /// IsChildPricelist has no prefix yet still addresses PriceListImportExport.
        /// </summary>
        public static string IsChildPricelist { get { return SharedConstants.WebAPIHostURL + "/PriceListImportExport/IsChildPricelist"; } }
        /// <summary>
        /// These three properties address the RptPOSClosing controller.
        /// </summary>
        public static string LoadPOSClosingData { get { return SharedConstants.WebAPIHostURL + "/RptPOSClosing/LoadPOSClosingData"; } }
        public static string GetRptPOSClosingData { get { return SharedConstants.WebAPIHostURL + "/RptPOSClosing/GetRptPOSClosingData"; } }
        public static string GetPOSDrsData { get { return SharedConstants.WebAPIHostURL + "/RptPOSClosing/GetPOSDrsData"; } }
        /// <summary>
        /// The PODImportDocument controller's routes run through GetPODManagementData.
        /// </summary>
        public static string GetInvoicePODsData { get { return SharedConstants.WebAPIHostURL + "/PODImportDocument/GetInvoicePODsData"; } }
        /// <summary>
        /// PODImportDocumentSaveData resolves to "/PODImportDocument/PODImportDocumentSave". The
        /// similarly named PODImportDocumentSave property below resolves to
        /// "/PODViewer/PODImportDocumentSave" instead. Same action text, different controllers.
        /// </summary>
        public static string PODImportDocumentSaveData { get { return SharedConstants.WebAPIHostURL + "/PODImportDocument/PODImportDocumentSave"; } }
        /// <summary>
        /// The action is "GetActiveCustomers" on PODImportDocument. The unprefixed
        /// GetActiveCustomers property below targets the PODViewer controller instead.
        /// </summary>
        public static string GetPODImportDocumentActiveCustomers { get { return SharedConstants.WebAPIHostURL + "/PODImportDocument/GetActiveCustomers"; } }
        public static string GetPODManagementData { get { return SharedConstants.WebAPIHostURL + "/PODImportDocument/GetPODManagementData"; } }
        /// <summary>
        /// The PODViewer controller's routes run through GetActiveCustomers. The property names add
        /// "POD" where the action names do not.
        /// </summary>
        public static string GetPODDocuments { get { return SharedConstants.WebAPIHostURL + "/PODViewer/GetDocuments"; } }
        public static string GetPODCustomerEmail { get { return SharedConstants.WebAPIHostURL + "/PODViewer/GetCustomerEmail"; } }
        /// <summary>
        /// This is the PODViewer variant. Choosing between it and PODImportDocumentSaveData decides
        /// which controller receives the request.
        /// </summary>
        public static string PODImportDocumentSave { get { return SharedConstants.WebAPIHostURL + "/PODViewer/PODImportDocumentSave"; } }
        public static string GetActiveCustomers { get { return SharedConstants.WebAPIHostURL + "/PODViewer/GetActiveCustomers"; } }
        /// <summary>
        /// Property names and action segments differ here. ContractBillGetContractBill maps to
        /// "GetContractBillData", and ContractBillImportContractBillData maps to
        /// "ImportContractBillData".
        /// </summary>
        public static string ContractBillGetContractBill{get{return SharedConstants.WebAPIHostURL + "/ContractBillImportExport/GetContractBillData";}}
        public static string ContractBillImportContractBillData{get{return SharedConstants.WebAPIHostURL + "/ContractBillImportExport/ImportContractBillData";}}
        /// <summary>
        /// These two properties address the AccountsGLLegend controller, distinct from the GLEntry
        /// route GetAllAccountsLegend.
        /// </summary>
        public static string GetAccountLegend { get { return SharedConstants.WebAPIHostURL + "/AccountsGLLegend/GetAccountLegend"; } }
        public static string UpdateAccountsLegend { get { return SharedConstants.WebAPIHostURL + "/AccountsGLLegend/UpdateAccountsLegend"; } }
        /// <summary>
        /// This is the only AccountsGL route here.
        /// </summary>
        public static string StartEndDates { get { return SharedConstants.WebAPIHostURL + "/AccountsGL/StartEndDates"; } }
        /// <summary>
        /// The AccountsGLSetup controller's routes run through InsertUpdateGLAccounts.
        /// </summary>
        public static string GLSegmentSetupDefaultCodeAndDesc_Add { get { return SharedConstants.WebAPIHostURL + "/AccountsGLSetup/GLSegmentSetupDefaultCodeAndDesc_Add"; } }
        public static string UpdateGLAccountSegment { get { return SharedConstants.WebAPIHostURL + "/AccountsGLSetup/UpdateGLAccountSegment"; } }
        /// <summary>
        /// SaveGLSegmentFormatSetup and GLSegmentFormatSetup_Save on the next line build two
        /// different paths on the same controller. Swapping them changes which server action runs.
        /// </summary>
        public static string SaveGLSegmentFormatSetup { get { return SharedConstants.WebAPIHostURL + "/AccountsGLSetup/SaveGLSegmentFormatSetup"; } }
        public static string GLSegmentFormatSetup_Save { get { return SharedConstants.WebAPIHostURL + "/AccountsGLSetup/GLSegmentFormatSetup_Save"; } }
        public static string InsertUpdateGLAccounts { get { return SharedConstants.WebAPIHostURL + "/AccountsGLSetup/InsertUpdateGLAccounts"; } }
        /// <summary>
        /// The SerialNumberImportExport action segment keeps the exact letters shown. The property
        /// name spells it differently, and only the string reaches the server.
        /// </summary>
        public static string SerialNumberGetSerialNumerData { get { return SharedConstants.WebAPIHostURL + "/SerialNumberImportExport/GetSerialNumerData"; } }
        public static string SerialNumberImportSerialNumberData { get { return SharedConstants.WebAPIHostURL + "/SerialNumberImportExport/ImportSerialNumberData"; } }
        /// <summary>
        /// These two properties address the CustomersContactImport controller.
        /// </summary>
        public static string GetCustomerContactsData { get { return SharedConstants.WebAPIHostURL + "/CustomersContactImport/GetCustomerContactsData"; } }
        public static string ImportCustomerContacts { get { return SharedConstants.WebAPIHostURL + "/CustomersContactImport/ImportCustomerContacts"; } }
        /// <summary>
        /// These two properties address CustomersItemsImportExport.
        /// </summary>
        public static string GetCustomerItemsData{get{return SharedConstants.WebAPIHostURL + "/CustomersItemsImportExport/GetCustomerItemsData";}}
        public static string ImportCustomerItems{get{return SharedConstants.WebAPIHostURL + "/CustomersItemsImportExport/ImportCustomerItems";}}
        /// <summary>
        /// These two properties address CustomersDelLocImport.
        /// </summary>
        public static string GetCustomerDelLoc{get{return SharedConstants.WebAPIHostURL + "/CustomersDelLocImport/GetCustomerDelLoc";}}
        public static string ImportCustomerDelLoc{get{return SharedConstants.WebAPIHostURL + "/CustomersDelLocImport/ImportCustomerDelLoc";}}
        /// <summary>
        /// The InvImportExportBinLoc controller's routes run through UpdatetblInvExtBinDefaultBin,
        /// whose action segment is sent with its casing as shown.
        /// </summary>
        public static string GetInventoryBinLocData{get{return SharedConstants.WebAPIHostURL + "/InvImportExportBinLoc/GetInventoryBinLocData";}}
        public static string ImportInvBinLoc{get{return SharedConstants.WebAPIHostURL + "/InvImportExportBinLoc/ImportInvBinLoc";}}
        public static string UpdatetblInvExtBinDefaultBin{get{return SharedConstants.WebAPIHostURL + "/InvImportExportBinLoc/UpdatetblInvExtBinDefaultBin";}}
        /// <summary>
        /// These two properties address the InvImport controller.
        /// </summary>
        public static string GetInventoryData{get{return SharedConstants.WebAPIHostURL + "/InvImport/GetInventoryData";}}
        public static string ImportInventory{get{return SharedConstants.WebAPIHostURL + "/InvImport/ImportInventory";}}
        /// <summary>
        /// The InvImportImages controller's routes run through GetImagesByPartNumber. Both
        /// DeleteImagesByPartName and DeleteImagesById are separate routes.
        /// </summary>
        public static string DeleteImagesByPartName{get{return SharedConstants.WebAPIHostURL + "/InvImportImages/DeleteImagesByPartName";}}
        public static string DeleteImagesById{get{return SharedConstants.WebAPIHostURL + "/InvImportImages/DeleteImagesById";}}
        public static string GetInventoryPartNumber{get{return SharedConstants.WebAPIHostURL + "/InvImportImages/GetInventoryPartNumber";}}
        public static string SaveInventoryImages{get{return SharedConstants.WebAPIHostURL + "/InvImportImages/SaveInventoryImages";}}
        public static string GetImagesByPartNumber{get{return SharedConstants.WebAPIHostURL + "/InvImportImages/GetImagesByPartNumber";}}
        /// <summary>
        /// The InvLocImport controller's routes run through GetCountInvLocImport.
        /// </summary>
        public static string GetInvLocation{get{return SharedConstants.WebAPIHostURL + "/InvLocImport/GetInvLocation";}}
        public static string GetInventoryLocData{get{return SharedConstants.WebAPIHostURL + "/InvLocImport/GetInventoryLocData";}}
        public static string ImportInventoryLocation{get{return SharedConstants.WebAPIHostURL + "/InvLocImport/ImportInventoryLocation";}}
        public static string GetCountInvLocImport{get{return SharedConstants.WebAPIHostURL + "/InvLocImport/GetCountInvLocImport";}}
        /// <summary>
        /// These two properties address InvContainerItemsImport.
        /// </summary>
        public static string GetInvContainerData { get { return SharedConstants.WebAPIHostURL + "/InvContainerItemsImport/GetInvContainerData"; } }
        public static string ImportInvContainers { get { return SharedConstants.WebAPIHostURL + "/InvContainerItemsImport/ImportInvContainers"; } }
        /// <summary>
        /// These three properties address ManufactureImport.
        /// </summary>
        public static string GetManufactureBOM{get{return SharedConstants.WebAPIHostURL + "/ManufactureImport/GetManufactureBOM";}}
        public static string ImportManufactureBOM{get{return SharedConstants.WebAPIHostURL + "/ManufactureImport/ImportManufactureBOM";}}
        public static string GetCenterCount{get{return SharedConstants.WebAPIHostURL + "/ManufactureImport/GetCenterCount";}}
        /// <summary>
        /// The next thirty-two properties, through GetBOMRecoveryCostData, address the
        /// ManufactureBillofMaterials controller. Where the action name is generic, the property
        /// name adds a prefix that does not appear in the URL.
        /// </summary>
        public static string InsertBOMItem{get{return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/InsertBOMItem";}}
        /// <summary>
        /// The route is "/ManufactureBillofMaterials/GetLocationName". The long property name only
        /// keeps the member distinct within the class.
        /// </summary>
        public static string GetManufactureBillofMaterialsLocationName{get{return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/GetLocationName";}}
        public static string LngMaxID{get{return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/LngMaxID";}}
        public static string FetchImageData{get{return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/FetchImageData";}}
        /// <summary>
        /// The route is "/ManufactureBillofMaterials/GetCompanyData"; the prefix exists only in the
        /// property name.
        /// </summary>
        public static string GetManufactureBillofMaterialsCompanyData{get{return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/GetCompanyData";}}
        public static string InsertLabourData{get{return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/InsertLabourData";}}
        public static string InsertMachineryData{get{return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/InsertMachineryData";}}
        public static string InsertRecoveryCostData{get{return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/InsertRecoveryCostData";}}
        /// <summary>
        /// Singular and plural forms are separate routes. GetManufactureBOMID differs from
        /// GetManufactureBOMIDs, and GetLngManBOMID differs from GetLngManBOMIDs, so the trailing
        /// "s" selects a different action.
        /// </summary>
        public static string GetManufactureBOMID{get{return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/GetManufactureBOMID";}}
        public static string GetLngManBOMID{get{return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/GetLngManBOMID";}}
        public static string GetManufactureBOMIDs{get{return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/GetManufactureBOMIDs";}}
        public static string GetLngManBOMIDs{get{return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/GetLngManBOMIDs";}}
        public static string InsertBOMWorkCentreData{get{return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/InsertBOMWorkCentreData";}}
        public static string InsertBOMInventoryData{get{return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/InsertBOMInventoryData";}}
        /// <summary>
        /// The route is "/ManufactureBillofMaterials/NavigateDocumentNumberByCustomer". The
        /// inserted words live only in the property name.
        /// </summary>
        public static string NavigateDocumentManufactureBillofMaterialsNumberByCustomer{get{return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/NavigateDocumentNumberByCustomer";}}
        /// <summary>
        /// The route is "/ManufactureBillofMaterials/FetchInvLocation". It is a different address
        /// from the InvLocImport property GetInvLocation.
        /// </summary>
        public static string ManufactureBillofMaterialsFetchInvLocation{get{return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/FetchInvLocation";}}
        public static string UpdateBOMItemStatus{get{return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/UpdateBOMItemStatus";}}
        /// <summary>
        /// DeleteBOMItem and DeleteBOMItems on the next line are separate routes differing by one
        /// letter.
        /// </summary>
        public static string DeleteBOMItem{get{return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/DeleteBOMItem";}}
        public static string DeleteBOMItems{get{return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/DeleteBOMItems";}}
        /// <summary>
        /// The route is "/ManufactureBillofMaterials/GetDataForUserForm".
        /// </summary>
        public static string GetManufactureBillofMaterialsDataForUserForm{get{return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/GetDataForUserForm";}}
        public static string GetBOMItemCategories { get { return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/GetBOMItemCategories"; } }
        public static string GetManJobByProdCount { get { return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/GetManJobByProdCount"; } }
        public static string GetMaxBOMID { get { return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/GetMaxBOMID"; } }
        public static string GetFillBOMStockData { get { return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/GetFillBOMStockData"; } }
        public static string GetFillBOMData { get { return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/GetFillBOMData"; } }
        public static string GetBOMAllData { get { return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/GetBOMAllData"; } }
        public static string GetBOMInventoryData { get { return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/GetBOMInventoryData"; } }
        public static string GetBOMLabourData { get { return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/GetBOMLabourData"; } }
        public static string GetBOMItems { get { return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/GetBOMItems"; } }
        public static string GetBOMWorkCenterData { get { return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/GetBOMWorkCenterData"; } }
        public static string GetBOMMachineryData { get { return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/GetBOMMachineryData"; } }
        public static string GetBOMRecoveryCostData { get { return SharedConstants.WebAPIHostURL + "/ManufactureBillofMaterials/GetBOMRecoveryCostData"; } }
        /// <summary>
        /// This is the only ManufactureRevDate route here.
        /// </summary>
        public static string FetchBOMItemRevDate { get { return SharedConstants.WebAPIHostURL + "/ManufactureRevDate/FetchBOMItemRevDate"; } }
        /// <summary>
        /// This is the only ManufactureJobs route here:
        /// "{host}/ManufactureJobs/GetMinManufacturingJobDocID".
        /// </summary>
        public static string GetMinManufacturingJobDocID { get { return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetMinManufacturingJobDocID"; } }
    }
}
