/*
 * Collects the web API addresses the client calls as members of one static class, so callers read
 * a route by name instead of building strings. Most members are get-only properties that join
 * SharedConstants.WebAPIHostURL, a slash and a controller/action path. That join runs again on
 * every read, so no address is cached and a later value of the host is picked up at once. The
 * paths fall under the Login, Common, ResetPassword, ForgotPassword, CustomerTradingTimes,
 * Province, PurchasesCopySO, ContractType and POSDashboard controllers. Each const member holds
 * only a controller/action path with no host, so whoever uses it must join a base address to it.
 */
namespace Palladium.Common
{
    public static partial class SharedURL
    {
        /// <summary>
        /// Each interpolated property works the same way: with WebAPIHostURL set to B, a read
        /// yields B + "/Login/GetPalladiumCompanyDbList". Nothing trims or adds separators, so a
        /// base ending in a slash gives a doubled slash. A null base becomes an empty string under
        /// interpolation, which leaves only the relative path starting with a slash. Because the
        /// property is expression-bodied, each read builds a new string.
        /// </summary>
        public static string GetPalladiumCompanyDbList => $"{SharedConstants.WebAPIHostURL}/Login/GetPalladiumCompanyDbList";

        /// <summary>
        /// Password policy is reachable through two routes: this one under the Common controller
        /// and GetPasswordPolicyForValidation under ResetPassword. They are separate server
        /// actions, so changing one route leaves the other untouched.
        /// </summary>
        public static string GetPasswordPolicy => $"{SharedConstants.WebAPIHostURL}/Common/GetPasswordPolicy";

        /// <summary>
        /// The next three properties share the ResetPassword controller segment and differ only in
        /// the final action, so renaming that controller on the server means editing all three
        /// strings together.
        /// </summary>
        public static string AuthenticateCurrentPassword => $"{SharedConstants.WebAPIHostURL}/ResetPassword/AuthenticateCurrentPassword";

        public static string SaveNewPassword => $"{SharedConstants.WebAPIHostURL}/ResetPassword/SaveNewPassword";

        public static string GetPasswordPolicyForValidation => $"{SharedConstants.WebAPIHostURL}/ResetPassword/GetPasswordPolicyForValidation";

        /// <summary>
        /// The next four properties target the ForgotPassword controller. As with every member
        /// here, the controller and action text must match the server route exactly; the compiler
        /// cannot check it, so a mismatch shows up only when the request is made.
        /// </summary>
        public static string GetFullUsername => $"{SharedConstants.WebAPIHostURL}/ForgotPassword/GetFullUsername";

        public static string AuthenticateToken => $"{SharedConstants.WebAPIHostURL}/ForgotPassword/AuthenticateToken";

        public static string SaveToken => $"{SharedConstants.WebAPIHostURL}/ForgotPassword/SaveToken";

        public static string AuthenticateMail => $"{SharedConstants.WebAPIHostURL}/ForgotPassword/AuthenticateMail";

        /// <summary>
        /// From here down to UpdateOpeningBalanceAccount, every member targets the Common
        /// controller, which holds the largest share of routes in the class.
        /// </summary>
        public static string GLAllSegmentFormatSetupADO => $"{SharedConstants.WebAPIHostURL}/Common/GLAllSegmentFormatSetupADO";

        /// <summary>
        /// The action segment is sent exactly as written. Renaming the property does not change the
        /// route, while editing the path string changes which server action is hit.
        /// </summary>
        public static string GetCompanySetttings => $"{SharedConstants.WebAPIHostURL}/Common/GetCompanySetttings";

        /// <summary>
        /// GetMaxJournalDate and GetMaxLYJournalDate are distinct actions that differ by the LY
        /// segment. The same pairing recurs further down with GetGLNumberFromAccounts and
        /// GetGLNumberFromAccountsLY.
        /// </summary>
        public static string GetMaxJournalDate => $"{SharedConstants.WebAPIHostURL}/Common/GetMaxJournalDate";

        public static string GetMaxLYJournalDate => $"{SharedConstants.WebAPIHostURL}/Common/GetMaxLYJournalDate";

        public static string GetVersionData => $"{SharedConstants.WebAPIHostURL}/Common/GetVersionData";

        /// <summary>
        /// SetDBSingleUser and SetDBMultiUser share a prefix and differ only in the last word of
        /// the action. A caller therefore chooses between two separate routes rather than passing a
        /// flag to one.
        /// </summary>
        public static string SetDBSingleUser => $"{SharedConstants.WebAPIHostURL}/Common/SetDBSingleUser";

        public static string SetDBMultiUser => $"{SharedConstants.WebAPIHostURL}/Common/SetDBMultiUser";

        public static string GetInvCategory => $"{SharedConstants.WebAPIHostURL}/Common/GetInvCategory";

        public static string GetAccountsLYCount => $"{SharedConstants.WebAPIHostURL}/Common/GetAccountsLYCount";

        public static string GetSMSControlData => $"{SharedConstants.WebAPIHostURL}/Common/GetSMSControlData";

        public static string GetDocumentCount => $"{SharedConstants.WebAPIHostURL}/Common/GetDocumentCount";

        public static string GetContractPrice => $"{SharedConstants.WebAPIHostURL}/Common/GetContractPrice";

        public static string GetTradeDiscounts => $"{SharedConstants.WebAPIHostURL}/Common/GetTradeDiscounts";

        public static string GetCustomerDescription => $"{SharedConstants.WebAPIHostURL}/Common/GetCustomerDescription";

        public static string GetVendorDescription => $"{SharedConstants.WebAPIHostURL}/Common/GetVendorDescription";

        /// <summary>
        /// GetAllDepartments and GetDepartments, lower down, are separate actions, as are
        /// GetAllCategories and GetInvCategory, so each name must be matched to its own server
        /// handler.
        /// </summary>
        public static string GetAllDepartments => $"{SharedConstants.WebAPIHostURL}/Common/GetAllDepartments";

        public static string GetAllCategories => $"{SharedConstants.WebAPIHostURL}/Common/GetAllCategories";

        public static string GetBarcodes => $"{SharedConstants.WebAPIHostURL}/Common/GetBarcodes";

        public static string GetInvLocationList => $"{SharedConstants.WebAPIHostURL}/Common/GetInvLocationList";

        public static string GetInventoryLocationData => $"{SharedConstants.WebAPIHostURL}/Common/GetInventoryLocationData";

        public static string GetDeliveryMethodsList => $"{SharedConstants.WebAPIHostURL}/Common/GetDeliveryMethodsList";

        public static string GetProjectsPickerData => $"{SharedConstants.WebAPIHostURL}/Common/GetProjectsPickerData";

        public static string GetVendorPickerData => $"{SharedConstants.WebAPIHostURL}/Common/GetVendorPickerData";

        public static string GetPurchaseDocuments => $"{SharedConstants.WebAPIHostURL}/Common/GetPurchaseDocuments";

        public static string CheckItemIsBOMGetCount => $"{SharedConstants.WebAPIHostURL}/Common/CheckItemIsBOMGetCount";

        /// <summary>
        /// Unlike its neighbours, this member is a compile-time constant holding only the relative
        /// path, with no host and no leading slash. A caller must prepend a base address and a
        /// separator, so a base B gives B + "/" + "Common/GetHSCodeByPartNumber". Because it is
        /// const, assemblies that reference it embed the value when compiled and need rebuilding to
        /// see a change.
        /// </summary>
        public const string GetHSCodeByPartNumber = "Common/GetHSCodeByPartNumber";

        public static string GetOptionFields => $"{SharedConstants.WebAPIHostURL}/Common/GetOptionFields";

        public static string GetInvoiceLocations => $"{SharedConstants.WebAPIHostURL}/Common/GetInvoiceLocations";

        public static string GetAdvanceSearchData => $"{SharedConstants.WebAPIHostURL}/Common/GetAdvanceSearchData";

        public static string GetVendorAdvanceSearchData => $"{SharedConstants.WebAPIHostURL}/Common/GetVendorAdvanceSearchData";

        public static string GetCustomerAdvanceSearchData => $"{SharedConstants.WebAPIHostURL}/Common/GetCustomerAdvanceSearchData";

        public static string GetEmployeeAdvanceSearchData => $"{SharedConstants.WebAPIHostURL}/Common/GetEmployeeAdvanceSearchData";

        public static string GetDepartments => $"{SharedConstants.WebAPIHostURL}/Common/GetDepartments";

        public static string GetAssetType => $"{SharedConstants.WebAPIHostURL}/Common/GetAssetType";

        /// <summary>
        /// The asset-type routes are the pagination list, the full list, delete, code count and
        /// SaveAssetType further down. All of them sit on the Common controller rather than a
        /// controller of their own.
        /// </summary>
        public static string GetAssetTypePaginationList => $"{SharedConstants.WebAPIHostURL}/Common/GetAssetTypePaginationList";

        public static string GetAssetTypesList => $"{SharedConstants.WebAPIHostURL}/Common/GetAssetTypesList";

        public static string DeleteAssetType => $"{SharedConstants.WebAPIHostURL}/Common/DeleteAssetType";

        public static string GetAssestTypeCodeCount => $"{SharedConstants.WebAPIHostURL}/Common/GetAssestTypeCodeCount";

        public static string GetActiveSalesNames => $"{SharedConstants.WebAPIHostURL}/Common/GetActiveSalesNames";

        public static string GetActiveStatusTypes => $"{SharedConstants.WebAPIHostURL}/Common/GetActiveStatusTypes";

        public static string GetActiveCNReasons => $"{SharedConstants.WebAPIHostURL}/Common/GetActiveCNReasons";

        public static string GetAutoCompleteData => $"{SharedConstants.WebAPIHostURL}/Common/GetAutoCompleteData";

        public static string GetCenterPickerData => $"{SharedConstants.WebAPIHostURL}/Common/GetCenterPickerData";

        public static string GetInvOptionFields => $"{SharedConstants.WebAPIHostURL}/Common/GetInvOptionFields";

        public static string GetInvGeneralCodeOptionFields => $"{SharedConstants.WebAPIHostURL}/Common/GetInvGeneralCodeOptionFields";

        /// <summary>
        /// AccountSelect, AccountSearch and SingleAccountSelect are three separate actions, not one
        /// action with options.
        /// </summary>
        public static string AccountSelect => $"{SharedConstants.WebAPIHostURL}/Common/AccountSelect";

        /// <summary>
        /// The property is named AccountSearch, but the path ends in AccountsSearch; go by the
        /// string when tracing this route to its server action.
        /// </summary>
        public static string AccountSearch => $"{SharedConstants.WebAPIHostURL}/Common/AccountsSearch";

        public static string GAdjHist => $"{SharedConstants.WebAPIHostURL}/Common/GAdjHist";

        public static string SingleAccountSelect => $"{SharedConstants.WebAPIHostURL}/Common/SingleAccountSelect";

        public static string SaveAssetType => $"{SharedConstants.WebAPIHostURL}/Common/SaveAssetType";

        public static string GetDepreciationMethodYearData => $"{SharedConstants.WebAPIHostURL}/Common/GetDepreciationMethodYearData";

        public static string GetDocumentList => $"{SharedConstants.WebAPIHostURL}/Common/GetDocumentList";

        public static string GetHomeCurrency => $"{SharedConstants.WebAPIHostURL}/Common/GetHomeCurrency";

        public static string GetOrderReceiptCount => $"{SharedConstants.WebAPIHostURL}/Common/GetOrderReceiptCount";

        public static string GetDefaultNotes => $"{SharedConstants.WebAPIHostURL}/Common/GetDefaultNotes";

        public static string GetTenderTypes => $"{SharedConstants.WebAPIHostURL}/Common/GetTenderTypes";

        public static string GetAirInformation => $"{SharedConstants.WebAPIHostURL}/Common/GetAirInformation";

        public static string GetOptionalFieldNames => $"{SharedConstants.WebAPIHostURL}/Common/GetOptionalFieldNames";

        public static string GetProfileCode => $"{SharedConstants.WebAPIHostURL}/Common/GetProfileCode";

        public static string GetPaymentMethodList => $"{SharedConstants.WebAPIHostURL}/Common/GetPaymentMethodList";

        public static string GetAccountStatus => $"{SharedConstants.WebAPIHostURL}/Common/GetAccountStatus";

        public static string GetUserCategory => $"{SharedConstants.WebAPIHostURL}/Common/GetUserCategory";

        public static string GetDistinctTerms => $"{SharedConstants.WebAPIHostURL}/Common/GetDistinctTerms";

        public static string GetCustomerSettings => $"{SharedConstants.WebAPIHostURL}/Common/GetCustomerSettings";

        /// <summary>
        /// The name and the route differ here too: GetCODTerms reads the GetCODTerm action, which
        /// is singular.
        /// </summary>
        public static string GetCODTerms => $"{SharedConstants.WebAPIHostURL}/Common/GetCODTerm";

        public static string GetTerms => $"{SharedConstants.WebAPIHostURL}/Common/GetTerms";

        public static string GetSalesName => $"{SharedConstants.WebAPIHostURL}/Common/GetSalesName";

        public static string GetExchangeRate => $"{SharedConstants.WebAPIHostURL}/Common/GetExchangeRate";

        public static string GetTaxName => $"{SharedConstants.WebAPIHostURL}/Common/GetTaxName";

        public static string GetVendorTaxName => $"{SharedConstants.WebAPIHostURL}/Common/GetVendorTaxName";

        public static string GetTaxNameWT => $"{SharedConstants.WebAPIHostURL}/Common/GetTaxNameWT";

        public static string GetValueBasedData => $"{SharedConstants.WebAPIHostURL}/Common/GetValueBasedData";

        public static string GetOverDueAmount => $"{SharedConstants.WebAPIHostURL}/Common/GetOverDueAmount";

        public static string GetCustomerAccountInfo => $"{SharedConstants.WebAPIHostURL}/Common/GetCustomerAccountInfo";

        public static string GetOwnerAccountInfo => $"{SharedConstants.WebAPIHostURL}/Common/GetOwnerAccountInfo";

        public static string CreateOwnerFromCustomer => $"{SharedConstants.WebAPIHostURL}/Common/CreateOwnerFromCustomer";

        public static string GetLocationName => $"{SharedConstants.WebAPIHostURL}/Common/GetLocationName";

        public static string GetLocationNames => $"{SharedConstants.WebAPIHostURL}/Common/GetLocationNames";

        public static string GetStandardCost => $"{SharedConstants.WebAPIHostURL}/Common/GetStandardCost";

        /// <summary>
        /// Several routes come in pairs of a base action and a ForPartNumbers variant: standard
        /// cost, inventory, discount and tax name. Each variant is a distinct action, so changing
        /// one does not affect its partner.
        /// </summary>
        public static string GetStandardCostForPartNumbers => $"{SharedConstants.WebAPIHostURL}/Common/GetStandardCostForPartNumbers";

        /// <summary>
        /// GetInventory and GetInventoryForPartNumbers point at GetInventoryData and
        /// GetInventoryDataForPartNumbers; the routes carry a Data segment that the property names
        /// lack.
        /// </summary>
        public static string GetInventory => $"{SharedConstants.WebAPIHostURL}/Common/GetInventoryData";

        public static string GetInventoryForPartNumbers => $"{SharedConstants.WebAPIHostURL}/Common/GetInventoryDataForPartNumbers";

        public static string GetDecimalQuantity => $"{SharedConstants.WebAPIHostURL}/Common/GetDecimalQuantity";

        public static string GetDiscount => $"{SharedConstants.WebAPIHostURL}/Common/GetDiscount";

        public static string GetAvailFromInvExt => $"{SharedConstants.WebAPIHostURL}/Common/GetAvailFromInvExt";

        public static string GetDiscountForPartNumbers => $"{SharedConstants.WebAPIHostURL}/Common/GetDiscountForPartNumbers";

        public static string GetTaxInvName => $"{SharedConstants.WebAPIHostURL}/Common/GetTaxInvName";

        public static string GetTaxInvNameForPartNumbers => $"{SharedConstants.WebAPIHostURL}/Common/GetTaxInvNameForPartNumbers";

        public static string CheckTaxIncluded => $"{SharedConstants.WebAPIHostURL}/Common/CheckTaxIncluded";

        public static string GetPartItemNumber => $"{SharedConstants.WebAPIHostURL}/Common/GetPartItemNumber";

        public static string GetPartItemNumberAlternate => $"{SharedConstants.WebAPIHostURL}/Common/GetPartItemNumberAlternate";

        public static string GetInvOnHandFreeHandQuote => $"{SharedConstants.WebAPIHostURL}/Common/GetInvOnHandFreeHandQuote";

        public static string GetWarehouseDetails => $"{SharedConstants.WebAPIHostURL}/Common/GetWarehouseDetails";

        /// <summary>
        /// GetARUsers and GetAPUsers are separate actions whose paths differ by a single letter, so
        /// swapping one for the other still gives a valid-looking route.
        /// </summary>
        public static string GetARUsers => $"{SharedConstants.WebAPIHostURL}/Common/GetARUsers";

        public static string GetAPUsers => $"{SharedConstants.WebAPIHostURL}/Common/GetAPUsers";

        /// <summary>
        /// Hidden-column settings have a general route and a separate Purchases route, and each is
        /// requested on its own.
        /// </summary>
        public static string GetHiddenColumns => $"{SharedConstants.WebAPIHostURL}/Common/GetHiddenColumns";

        public static string GetHiddenColumnsPurchases => $"{SharedConstants.WebAPIHostURL}/Common/GetHiddenColumnsPurchases";

        public static string GetPriceList => $"{SharedConstants.WebAPIHostURL}/Common/GetPriceList";

        public static string GetAllInvoiceDocParcelsID => $"{SharedConstants.WebAPIHostURL}/Common/GetAllInvoiceDocParcelsID";

        public static string GetAllOrderDocParcelsID => $"{SharedConstants.WebAPIHostURL}/Common/GetAllOrderDocParcelsID";

        public static string GetSingleSalesName => $"{SharedConstants.WebAPIHostURL}/Common/GetSingleSalesName";

        public static string GetPriceListDatewise => $"{SharedConstants.WebAPIHostURL}/Common/GetPriceListDatewise";

        public static string GetLocations => $"{SharedConstants.WebAPIHostURL}/Common/GetLocations";

        public static string GetContacts => $"{SharedConstants.WebAPIHostURL}/Common/GetContacts";

        public static string GetVendorCurrency => $"{SharedConstants.WebAPIHostURL}/Common/GetVendorCurrency";

        public static string GetVendorCurrencyRate => $"{SharedConstants.WebAPIHostURL}/Common/GetVendorCurrencyRate";

        public static string GetInvSerialNumbersDataCount => $"{SharedConstants.WebAPIHostURL}/Common/GetInvSerialNumbersDataCount";

        public static string GetInvSerialNumbers => $"{SharedConstants.WebAPIHostURL}/Common/GetInvSerialNumbers";

        /// <summary>
        /// Five variants of GetInvoiceDocREV follow, split by Sales, DT and ForUserEnter suffixes.
        /// Each is its own action, so a caller must choose the exact variant.
        /// </summary>
        public static string GetInvoiceDocREV => $"{SharedConstants.WebAPIHostURL}/Common/GetInvoiceDocREV";

        public static string GetInvoiceDocREVSales => $"{SharedConstants.WebAPIHostURL}/Common/GetInvoiceDocREVSales";

        public static string GetInvoiceDocREVDT => $"{SharedConstants.WebAPIHostURL}/Common/GetInvoiceDocREVDT";

        public static string GetInvoiceDocREVDTSales => $"{SharedConstants.WebAPIHostURL}/Common/GetInvoiceDocREVDTSales";

        public static string GetInvoiceDocREVForUserEnter => $"{SharedConstants.WebAPIHostURL}/Common/GetInvoiceDocREVForUserEnter";

        public static string GetInventoryDataContract => $"{SharedConstants.WebAPIHostURL}/Common/GetInventoryDataContract";

        public static string GetJournalEntryReportData => $"{SharedConstants.WebAPIHostURL}/Common/GetJournalEntryReportData";

        public static string GetJournalEntryReportData2 => $"{SharedConstants.WebAPIHostURL}/Common/GetJournalEntryReportData2";

        /// <summary>
        /// The property supplies only the address; whatever searching or deleting the action
        /// performs is decided entirely on the server.
        /// </summary>
        public static string DocumentSearchAndDelete => $"{SharedConstants.WebAPIHostURL}/Common/DocumentSearchAndDelete";

        public static string GetLocationCriteria => $"{SharedConstants.WebAPIHostURL}/Common/GetLocationCriteria";

        public static string GetCurrenctUserSessionID => $"{SharedConstants.WebAPIHostURL}/Common/GetCurrenctUserSessionID";

        public static string GetVendorSettings => $"{SharedConstants.WebAPIHostURL}/Common/GetVendorSettings";

        public static string GetPaymentDocuments => $"{SharedConstants.WebAPIHostURL}/Common/GetPaymentDocuments";

        public static string GetUserSessionList => $"{SharedConstants.WebAPIHostURL}/Common/GetUserSessionList";

        public static string GetRptJournalData => $"{SharedConstants.WebAPIHostURL}/Common/GetRptJournalData";

        /// <summary>
        /// Bin-related routes begin here and run through ListManWIPBin, with report routes right
        /// after. They are named by document kind with an action prefix such as Save, Delete, List
        /// or Get.
        /// </summary>
        public static string SaveInvBinLocation => $"{SharedConstants.WebAPIHostURL}/Common/SaveInvBinLocation";

        public static string BinLocationSearch => $"{SharedConstants.WebAPIHostURL}/Common/BinLocationSearch";

        public static string GetTotalBinQtyByLocation => $"{SharedConstants.WebAPIHostURL}/Common/GetTotalBinQtyByLocation";

        public static string CanDeleteInvBinLocation => $"{SharedConstants.WebAPIHostURL}/Common/CanDeleteInvBinLocation";

        /// <summary>
        /// In names such as BinExt_Search the underscore is also part of the route text, so the
        /// path and the property name match exactly.
        /// </summary>
        public static string BinExt_Search => $"{SharedConstants.WebAPIHostURL}/Common/BinExt_Search";

        public static string BinExtReceiving_Search => $"{SharedConstants.WebAPIHostURL}/Common/BinExtReceiving_Search";

        public static string BinExt_SearchTrans => $"{SharedConstants.WebAPIHostURL}/Common/BinExt_SearchTrans";

        public static string GetItemsForInvLocationBin => $"{SharedConstants.WebAPIHostURL}/Common/GetItemsForInvLocationBin";

        public static string SaveInvBinExtItems => $"{SharedConstants.WebAPIHostURL}/Common/SaveInvBinExtItems";

        public static string SaveInvBinExtByItemByLocation => $"{SharedConstants.WebAPIHostURL}/Common/SaveInvBinExtByItemByLocation";

        public static string DeleteInvBinExtItem => $"{SharedConstants.WebAPIHostURL}/Common/DeleteInvBinExtItem";

        public static string UpdateLocationNameToInvBinTable => $"{SharedConstants.WebAPIHostURL}/Common/UpdateLocationNameToInvBinTable";

        public static string GetLocationBins => $"{SharedConstants.WebAPIHostURL}/Common/GetLocationBins";

        public static string SaveInvIssReqDocDTBin => $"{SharedConstants.WebAPIHostURL}/Common/SaveInvIssReqDocDTBin";

        public static string SaveInvoiceDocBin => $"{SharedConstants.WebAPIHostURL}/Common/SaveInvoiceDocBin";

        public static string SaveSalesREDTBin => $"{SharedConstants.WebAPIHostURL}/Common/SaveSalesREDTBin";

        public static string SavePurchaseREDTBin => $"{SharedConstants.WebAPIHostURL}/Common/SavePurchaseREDTBin";
        /// <summary>
        /// These three read routes pair with SaveInvoiceDocBin, SaveSalesREDTBin and
        /// SavePurchaseREDTBin above. The sales and purchase save actions carry a DT segment that
        /// these read actions do not.
        /// </summary>
        public static string GetInvoiceDocBin => $"{SharedConstants.WebAPIHostURL}/Common/GetInvoiceDocBin";
        public static string GetSalesREBin => $"{SharedConstants.WebAPIHostURL}/Common/GetSalesREBin";
        public static string GetPurchaseREBin => $"{SharedConstants.WebAPIHostURL}/Common/GetPurchaseREBin";

        public static string SavePickTicketsDTBin => $"{SharedConstants.WebAPIHostURL}/Common/SavePickTicketsDTBin";

        public static string DeletePickTicketsDTBin => $"{SharedConstants.WebAPIHostURL}/Common/DeletePickTicketsDTBin";

        public static string ListPickTicketsDTBin => $"{SharedConstants.WebAPIHostURL}/Common/ListPickTicketsDTBin";

        public static string SaveInvRepackDocDTBin => $"{SharedConstants.WebAPIHostURL}/Common/SaveInvRepackDocDTBin";

        public static string DeleteInvRepackDocDTBin => $"{SharedConstants.WebAPIHostURL}/Common/DeleteInvRepackDocDTBin";

        public static string SaveOrderDocPGDTBin => $"{SharedConstants.WebAPIHostURL}/Common/SaveOrderDocPGDTBin";

        public static string ListOrderDocPGDTBin => $"{SharedConstants.WebAPIHostURL}/Common/ListOrderDocPGDTBin";

        public static string SaveInvAsmDocDTBin => $"{SharedConstants.WebAPIHostURL}/Common/SaveInvAsmDocDTBin";

        public static string DeleteInvAsmDocDTBin => $"{SharedConstants.WebAPIHostURL}/Common/DeleteInvAsmDocDTBin";
        /// <summary>
        /// GetInvAsmDocDTBin completes the Save, Delete and Get set for the InvAsm bin routes.
        /// </summary>
        public static string GetInvAsmDocDTBin => $"{SharedConstants.WebAPIHostURL}/Common/GetInvAsmDocDTBin";

        public static string SaveOrderDocDABin => $"{SharedConstants.WebAPIHostURL}/Common/SaveOrderDocDABin";

        public static string ListOrderDocDADTBin => $"{SharedConstants.WebAPIHostURL}/Common/ListOrderDocDADTBin";

        public static string ListInvIssReqDTBin => $"{SharedConstants.WebAPIHostURL}/Common/ListInvIssReqDTBin";

        /// <summary>
        /// Three XML generation routes sit on the Common controller; GenerateOX_XML and
        /// GenerateRX_XML keep the underscore in their paths.
        /// </summary>
        public static string GenerateInventoryXML => $"{SharedConstants.WebAPIHostURL}/Common/GenerateInventoryXML";

        public static string GenerateOX_XML => $"{SharedConstants.WebAPIHostURL}/Common/GenerateOX_XML";

        public static string GenerateRX_XML => $"{SharedConstants.WebAPIHostURL}/Common/GenerateRX_XML";

        public static string SaveManWIPCompInvBin => $"{SharedConstants.WebAPIHostURL}/Common/SaveManWIPCompInvBin";

        public static string ListInvoiceDocPDTBin => $"{SharedConstants.WebAPIHostURL}/Common/ListInvoiceDocPDTBin";
        /// <summary>
        /// Close-job bins have Save and List actions. WIP bins have SaveManWIPCompInvBin above and
        /// ListManWIPBin below, whose names do not mirror each other.
        /// </summary>
        public static string SaveManCloseJobBin => $"{SharedConstants.WebAPIHostURL}/Common/SaveManCloseJobBin";

        public static string ListManCloseJobBin => $"{SharedConstants.WebAPIHostURL}/Common/ListManCloseJobBin";

        public static string ListManWIPBin => $"{SharedConstants.WebAPIHostURL}/Common/ListManWIPBin";

        /// <summary>
        /// Item-bin report routes come as a detailed list and a summary listing.
        /// </summary>
        public static string RptListItemBin => $"{SharedConstants.WebAPIHostURL}/Common/RptListItemBin";

        public static string RptItemBinListingSummary => $"{SharedConstants.WebAPIHostURL}/Common/RptItemBinListingSummary";

        public static string DeleteSubCategory => $"{SharedConstants.WebAPIHostURL}/Common/DeleteSubCategory";

        public static string GetNegativeInv => $"{SharedConstants.WebAPIHostURL}/Common/GetNegativeInv";

        public static string ContractBillInvoiceSearch => $"{SharedConstants.WebAPIHostURL}/Common/ContractBillInvoiceSearch";

        public static string GetProcessCount => $"{SharedConstants.WebAPIHostURL}/Common/GetProcessCount";

        public static string GetContractBillTypesData => $"{SharedConstants.WebAPIHostURL}/Common/GetContractBillTypesData";
        /// <summary>
        /// The two lot-number routes are separate: one returns the list and the other the next lot
        /// number.
        /// </summary>
        public static string GetLotNumbers => $"{SharedConstants.WebAPIHostURL}/Common/GetLotNumbers";
        public static string GetLatestNextLotNumber => $"{SharedConstants.WebAPIHostURL}/Common/GetLatestNextLotNumber";

        public static string GetGLNumberFromAccounts => $"{SharedConstants.WebAPIHostURL}/Common/GetGLNumberFromAccounts";

        public static string GetGLNumberFromAccountsLY => $"{SharedConstants.WebAPIHostURL}/Common/GetGLNumberFromAccountsLY";

        /// <summary>
        /// Opening balances use UpdateOpeningBalance here and UpdateOpeningBalanceAccount below,
        /// alongside UpdateCurrentYearAccountTbl, each with its own action.
        /// </summary>
        public static string UpdateOpeningBalance => $"{SharedConstants.WebAPIHostURL}/Common/UpdateOpeningBalance";

        public static string UpdateCurrentYearAccountTbl => $"{SharedConstants.WebAPIHostURL}/Common/UpdateCurrentYearAccountTbl";

        public static string LoadListData => $"{SharedConstants.WebAPIHostURL}/Common/LoadListData";

        public static string GetGLNumberFromAccountsForLinkREarning => $"{SharedConstants.WebAPIHostURL}/Common/GetGLNumberFromAccountsForLinkREarning";

        public static string GetGLNumberFromAccountsForLinkCEarnings => $"{SharedConstants.WebAPIHostURL}/Common/GetGLNumberFromAccountsForLinkCEarnings";

        public static string GetDataFromAccountsForGLNumber => $"{SharedConstants.WebAPIHostURL}/Common/GetDataFromAccountsForGLNumber";

        public static string UpdateOpeningBalanceAccount => $"{SharedConstants.WebAPIHostURL}/Common/UpdateOpeningBalanceAccount";

        /// <summary>
        /// The CustomerTradingTimes controller starts here, with get, delete, add and find actions.
        /// </summary>
        public static string GetCustomerEnabledDaysByEnquiryType => $"{SharedConstants.WebAPIHostURL}/CustomerTradingTimes/GetCustomerEnabledDaysByEnquiryType";

        public static string DeleteCustomerTradingTimes => $"{SharedConstants.WebAPIHostURL}/CustomerTradingTimes/DeleteCustomerTradingTimes";

        public static string AddCustomerTradingTimes => $"{SharedConstants.WebAPIHostURL}/CustomerTradingTimes/AddCustomerTradingTimes";

        public static string FindCustomerTradingTimes => $"{SharedConstants.WebAPIHostURL}/CustomerTradingTimes/FindCustomerTradingTimes";

        /// <summary>
        /// The Province property names are plural, but the add and edit actions in the paths are
        /// singular: AddProvince and EditProvince.
        /// </summary>
        public static string GetAllProvinces => $"{SharedConstants.WebAPIHostURL}/Province/GetAllProvinces";

        public static string AddProvinces => $"{SharedConstants.WebAPIHostURL}/Province/AddProvince";

        public static string EditProvinces => $"{SharedConstants.WebAPIHostURL}/Province/EditProvince";

        public static string DeleteProvince => $"{SharedConstants.WebAPIHostURL}/Province/DeleteProvince";

        /// <summary>
        /// The PurchasesCopySO controller has three routes, beginning with this province lookup.
        /// </summary>
        public static string GetPurchasesCopySOAllProvinces => $"{SharedConstants.WebAPIHostURL}/PurchasesCopySO/GetPurchasesCopySOAllProvinces";

        public static string CopySO_AfterEdit => $"{SharedConstants.WebAPIHostURL}/PurchasesCopySO/CopySO_AfterEdit";

        /// <summary>
        /// CopySO_AfterEdit_1 is a distinct action from CopySO_AfterEdit; the suffix is part of the
        /// route, so the two cannot be swapped.
        /// </summary>
        public static string CopySO_AfterEdit_1 => $"{SharedConstants.WebAPIHostURL}/PurchasesCopySO/CopySO_AfterEdit_1";

        /// <summary>
        /// ContractType has a single route, which returns the full list of contract types.
        /// </summary>
        public static string GetAllContractTypes => $"{SharedConstants.WebAPIHostURL}/ContractType/GetAllContractTypes";

        /// <summary>
        /// The POSDashboard members below are all const relative paths with no host, like
        /// GetHSCodeByPartNumber. Each needs a base address and separator joined by the caller, and
        /// as constants their text is fixed at compile time in every referencing assembly.
        /// </summary>
        public const string GetEFDRegisterMauritiusSettings = "POSDashboard/GetEFDRegisterMauritiusSettings";
        public const string AddUpdateEFDRegisterConfigMauritius = "POSDashboard/AddUpdateEFDRegisterConfigMauritius";
        public const string GetAllESDTaxcodeMappingList = "POSDashboard/GetAllESDTaxcodeMappingList";
        public const string DeleteESDTaxCodeMapping = "POSDashboard/DeleteESDTaxCodeMapping";
        public const string GetMauritiusResponseData = "POSDashboard/GetMauritiusResponseData";
        /// <summary>
        /// The Uganda settings routes follow the same get, then add-or-update pattern as the
        /// Mauritius ones above.
        /// </summary>
        public const string GetEFRISRegisterUgandaSettings = "POSDashboard/GetEFRISRegisterUgandaSettings";
        public const string AddUpdateEFRISRegisterConfigUganda = "POSDashboard/AddUpdateEFRISRegisterConfigUganda";
        /// <summary>
        /// This is the last POSDashboard constant. Any route added here as const rather than as an
        /// interpolated property leaves callers to supply the host themselves.
        /// </summary>
        public const string AddKenyaeTIMSItemCollectionDetails = "POSDashboard/AddKenyaeTIMSItemCollectionDetails";
    }
}
