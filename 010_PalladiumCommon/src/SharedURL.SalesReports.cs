/*
 * Builds full web API addresses as read-only static string properties, one fixed address per
 * property. Every getter joins SharedConstants.WebAPIHostURL with a relative path of the form
 * /Controller/Action and returns the new string, reading the host at each access rather than
 * storing a finished address. No property keeps state or uses another property, so they can be
 * read in any order. Property names usually echo the action name, but several map to a differently
 * named action or to a controller their name does not suggest, so the path string is the only
 * reliable guide to where a request goes.
 */
using Palladium.Common;

namespace Palladium.Common
{
    public static partial class SharedURL
    {
        /// <summary>
        /// Each path starts with a slash and nothing is inserted between host and path, so the host
        /// value must not end with a slash; with a host H the result is H followed by
        /// /RptSerialLotItemTracking/GetRptSerialLotUpdateDate, and a host ending in / would give a
        /// doubled slash.
        /// </summary>
        public static string GetRptSerialLotUpdateDate { get { return SharedConstants.WebAPIHostURL + "" + "/RptSerialLotItemTracking/GetRptSerialLotUpdateDate"; } }

        /// <summary>
        /// Options 8 to 11 of OrderStatSPCustStateOrders resolve under RptSerialLotItemTracking,
        /// while the lower-numbered options further down resolve under RptOrderStatements, so the
        /// option number alone does not tell which controller is called.
        /// </summary>
        public static string OrderStatSPCustStateOrdersOpt8 { get { return SharedConstants.WebAPIHostURL + "" + "/RptSerialLotItemTracking/OrderStatSPCustStateOrdersOpt8"; } }

        public static string OrderStatSPCustStateOrdersOpt9 { get { return SharedConstants.WebAPIHostURL + "" + "/RptSerialLotItemTracking/OrderStatSPCustStateOrdersOpt9"; } }

        public static string OrderStatSPCustStateOrdersOpt10 { get { return SharedConstants.WebAPIHostURL + "" + "/RptSerialLotItemTracking/OrderStatSPCustStateOrdersOpt10"; } }

        public static string OrderStatSPCustStateOrdersOpt11 { get { return SharedConstants.WebAPIHostURL + "" + "/RptSerialLotItemTracking/OrderStatSPCustStateOrdersOpt11"; } }

        /// <summary>
        /// The host is read when the getter runs, not when the type is initialised, so the address
        /// reflects the value SharedConstants.WebAPIHostURL holds at the moment of the read; a
        /// caller that stores the returned string keeps the host from that moment.
        /// </summary>
        public static string RptInventoryAged { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvAged/RptInventoryAged"; } }

        /// <summary>
        /// If SharedConstants.WebAPIHostURL is null, C# string concatenation treats it as empty, so
        /// the getter returns only the relative path /RptInvAged/GetRptInvAgedLocationData.
        /// </summary>
        public static string GetRptInvAgedLocationData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvAged/GetRptInvAgedLocationData"; } }

        public static string GetRptInvCAItemData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvCA/GetRptInvCAItemData"; } }

        public static string GetRptInvCALocationData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvCA/GetRptInvCALocationData"; } }

        /// <summary>
        /// The AsAt and Current report data are two separate actions under RptInvCA; the caller
        /// picks one by choosing the property, since neither address carries a parameter.
        /// </summary>
        public static string GetRptInvCAAsAtReportData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvCA/GetRptInvCAAsAtReportData"; } }

        public static string GetRptInvCACurrentReportData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvCA/GetRptInvCACurrentReportData"; } }

        /// <summary>
        /// Serial and lot data for inventory counts is fetched from RptInvCount, not from the
        /// RptSerialLotItemTracking controller used at the top.
        /// </summary>
        public static string GetInvCountReportSerialLotData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvCount/GetInvCountReportSerialLotData"; } }

        /// <summary>
        /// The property name differs from the action: GetRptInvCountItemData resolves to
        /// /RptInvCount/GetItemData, so a search by property name will not match the action name in
        /// the path.
        /// </summary>
        public static string GetRptInvCountItemData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvCount/GetItemData"; } }

        /// <summary>
        /// GetInvLocation is also the action behind GetRptInvSynBinInvLocation; only the controller
        /// segment tells the two addresses apart, and member names must be unique across all parts
        /// of the partial class, so each property carries its own prefix.
        /// </summary>
        public static string GetRptInvCountLocation { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvCount/GetInvLocation"; } }

        /// <summary>
        /// The GetInvCount prefix exists only in the property name; the action in the path is
        /// GetCustSalesReportData.
        /// </summary>
        public static string GetInvCountCustSalesReportData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvCount/GetCustSalesReportData"; } }

        public static string GetInvCountReportLocationData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvCount/GetInvCountReportLocationData"; } }

        public static string GetRptInvEfficiencyItemData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvEfficiency/GetRptInvEfficiencyItemData"; } }

        /// <summary>
        /// The path copies the action name letter for letter from the string literal, so renaming
        /// this property leaves the address unchanged, and editing the literal changes the action
        /// requested.
        /// </summary>
        public static string GetRptInvEfficiencytReportData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvEfficiency/GetRptInvEfficiencytReportData"; } }

        public static string GetInvGoodsInTransitLocationData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvGoodsInTransit/GetInvGoodsInTransitLocationData"; } }

        /// <summary>
        /// The summary and details addresses are two distinct actions under RptInvGoodsInTransit;
        /// neither derives from the other.
        /// </summary>
        public static string GetInvGoodInTransitSummaryReportData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvGoodsInTransit/GetInvGoodInTransitSummaryReportData"; } }

        public static string GetInvGoodInTransitDetailsReportData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvGoodsInTransit/GetInvGoodInTransitDetailsReportData"; } }

        public static string GetInvOpenReqReportData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvOpenReq/GetInvOpenReqReportData"; } }

        /// <summary>
        /// GetInvOpenReqReportData and GetInvOpenReqData are separate actions; the word Report in
        /// the action name is the only thing separating the two paths.
        /// </summary>
        public static string GetInvOpenReqData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvOpenReq/GetInvOpenReqData"; } }

        /// <summary>
        /// RptGetCenterLogicOnLoaded and GetCopFlag have no controller hint in their names but both
        /// resolve under RptInvOpenReq.
        /// </summary>
        public static string RptGetCenterLogicOnLoaded { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvOpenReq/RptGetCenterLogicOnLoaded"; } }

        public static string GetCopFlag { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvOpenReq/GetCopFlag"; } }

        public static string GetRptInvSalesWarehouseData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvSales/GetRptInvSalesWarehouseData"; } }

        public static string GetRptInvSalesItemData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvSales/GetRptInvSalesItemData"; } }

        public static string GetRptInvSalesSummaryReportData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvSales/GetRptInvSalesSummaryReportData"; } }

        public static string GetRptInvSalesDetailsReportData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvSales/GetRptInvSalesDetailsReportData"; } }

        public static string GetRptInvSegSalesCustomerData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvSegSales/GetRptInvSegSalesCustomerData"; } }

        /// <summary>
        /// Each item segment from 1 to 4 has its own fixed address; the digit is part of the action
        /// name and is not built from a number at run time.
        /// </summary>
        public static string GetRptInvSegSalesItemSeg1Data { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvSegSales/GetRptInvSegSalesItemSeg1Data"; } }

        public static string GetRptInvSegSalesItemSeg2Data { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvSegSales/GetRptInvSegSalesItemSeg2Data"; } }

        public static string GetRptInvSegSalesItemSeg3Data { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvSegSales/GetRptInvSegSalesItemSeg3Data"; } }

        public static string GetRptInvSegSalesItemSeg4Data { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvSegSales/GetRptInvSegSalesItemSeg4Data"; } }

        /// <summary>
        /// The RptInvSegSales prefix here and on the next property exists only in the member name;
        /// the actions in the paths are GetInvNumConvCount and GetSegmentData.
        /// </summary>
        public static string GetRptInvSegSalesInvNumConvCount { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvSegSales/GetInvNumConvCount"; } }

        public static string GetRptInvSegSalesSegmentData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvSegSales/GetSegmentData"; } }

        public static string GetRptInvSegSalesReportData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvSegSales/GetRptInvSegSalesReportData"; } }

        public static string GetRptListItemBin { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvSynBin/GetRptListItemBin"; } }

        public static string GetRptInvSynBinInvLocation { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvSynBin/GetInvLocation"; } }

        public static string GetRptItemBinListingSummary { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvSynBin/GetRptItemBinListingSummary"; } }

        public static string GetRptInvSynBinReportData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvSynBin/GetRptInvSynBinReportData"; } }

        /// <summary>
        /// GetRptInvSynLocSumBinReportData resolves under RptInvSynLocSum to an action named
        /// GetRptInvSynBinReportData, the same action name used under RptInvSynBin just above; only
        /// the controller segment differs.
        /// </summary>
        public static string GetRptInvSynLocSumBinReportData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvSynLocSum/GetRptInvSynBinReportData"; } }

        public static string GetRptInvTransItemData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvTrans/GetRptInvTransItemData"; } }

        public static string GetRptInvTransSummaryReportData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvTrans/GetRptInvTransSummaryReportData"; } }

        public static string GetRptInvTransDetailsReportData { get { return SharedConstants.WebAPIHostURL + "" + "/RptInvTrans/GetRptInvTransDetailsReportData"; } }

        public static string GetRptListInvSerReportData { get { return SharedConstants.WebAPIHostURL + "" + "/RptListInvServ/GetRptListInvSerReportData"; } }

        /// <summary>
        /// GetItemData is reached here through RptListInvServ, while the same action name under
        /// RptInvCount is returned by GetRptInvCountItemData.
        /// </summary>
        public static string GetRptListInvServItemData { get { return SharedConstants.WebAPIHostURL + "" + "/RptListInvServ/GetItemData"; } }

        /// <summary>
        /// The trailing 1 exists only in the property name; the address is
        /// /RptAssetsPurchases/SearchGrid, and GetReports below also resolves under
        /// RptAssetsPurchases despite its generic name.
        /// </summary>
        public static string SearchGrid1 { get { return SharedConstants.WebAPIHostURL + "" + "/RptAssetsPurchases/SearchGrid"; } }

        public static string GetReports { get { return SharedConstants.WebAPIHostURL + "" + "/RptAssetsPurchases/GetReports"; } }

        /// <summary>
        /// LoadItems is the action for three addresses in this class, under SalesPersonsSetup,
        /// RptCashUpSetReport and RptCustProfitabilitySet; the controller segment is what separates
        /// the requests.
        /// </summary>
        public static string SalesPersonsSetupLoadItems { get { return SharedConstants.WebAPIHostURL + "" + "/SalesPersonsSetup/LoadItems"; } }

        public static string GetSalesPersonsListReportData { get { return SharedConstants.WebAPIHostURL + "" + "/SalesPersonsSetup/GetSalesPersonsListReportData"; } }

        /// <summary>
        /// This property and the next start with a lower-case letter, and the path keeps that exact
        /// casing, as in /RptSalesTrendsCSet/getTotalSalesValue.
        /// </summary>
        public static string getTotalSalesValue { get { return SharedConstants.WebAPIHostURL + "" + "/RptSalesTrendsCSet/getTotalSalesValue"; } }

        public static string getTotalCustomerValue { get { return SharedConstants.WebAPIHostURL + "" + "/RptSalesTrendsCSet/getTotalCustomerValue"; } }

        public static string GetCustomerCurrency { get { return SharedConstants.WebAPIHostURL + "" + "/RptSalesTrendsCSet/GetCustomerCurrency"; } }

        /// <summary>
        /// GetCustomerInfo is requested under both RptSalesTrendsCSet and RptSalesSummary; the two
        /// properties differ only by their controller prefix.
        /// </summary>
        public static string GetRptSalesTrendsCSetCustomerInfo { get { return SharedConstants.WebAPIHostURL + "" + "/RptSalesTrendsCSet/GetCustomerInfo"; } }

        public static string GetSalesGetSalesTrndsByCustomeroptFormatReportData { get { return SharedConstants.WebAPIHostURL + "" + "/RptSalesTrendsCSet/GetSalesGetSalesTrndsByCustomeroptFormatReportData"; } }

        public static string GetCustomerListReportData { get { return SharedConstants.WebAPIHostURL + "" + "/RptSalesTrendsCSet/GetCustomerListReportData"; } }

        public static string GetCompanyImages { get { return SharedConstants.WebAPIHostURL + "" + "/RptSalesTrendsCSet/GetCompanyImages"; } }

        /// <summary>
        /// The R variant and the R variant ending in 1 are two more actions besides the format
        /// address above; here the trailing 1 is part of the action name as well as the property.
        /// </summary>
        public static string GetSalesGetSalesTrndsByCustomeroptFormatRReportData { get { return SharedConstants.WebAPIHostURL + "" + "/RptSalesTrendsCSet/GetSalesGetSalesTrndsByCustomeroptFormatRReportData"; } }

        public static string GetSalesGetSalesTrndsByCustomeroptFormatRReportData1 { get { return SharedConstants.WebAPIHostURL + "" + "/RptSalesTrendsCSet/GetSalesGetSalesTrndsByCustomeroptFormatRReportData1"; } }

        public static string GetRptSalesSummaryCustomerInfo { get { return SharedConstants.WebAPIHostURL + "" + "/RptSalesSummary/GetCustomerInfo"; } }

        public static string GetSalesSummaryListReportData { get { return SharedConstants.WebAPIHostURL + "" + "/RptSalesSummary/GetSalesSummaryListReportData"; } }

        public static string GetRecurringInvoiceListReportData { get { return SharedConstants.WebAPIHostURL + "" + "/RptRecurringInvoiceSetup/GetRecurringInvoiceListReportData"; } }

        /// <summary>
        /// The action name GetRecurringInvoiceListReportData is reached under two controllers: this
        /// property sends it to RptPOSVar, the one above to RptRecurringInvoiceSetup.
        /// </summary>
        public static string GetRptPOSVarRecurringInvoiceListReportData { get { return SharedConstants.WebAPIHostURL + "" + "/RptPOSVar/GetRecurringInvoiceListReportData"; } }

        public static string LoadRptCashUpSetItems { get { return SharedConstants.WebAPIHostURL + "" + "/RptCashUpSetReport/LoadItems"; } }

        public static string GetCashUpReportData { get { return SharedConstants.WebAPIHostURL + "" + "/RptCashUpSetReport/GetCashUpReportData"; } }

        /// <summary>
        /// This is the RptCustStatements copy of ActiveDocumentLevelFlg; the unprefixed property
        /// ActiveDocumentLevelFlg further down points to RptCustProfitabilitySet instead.
        /// </summary>
        public static string RptCustStatementsActiveDocumentLevelFlg { get { return SharedConstants.WebAPIHostURL + "" + "/RptCustStatements/ActiveDocumentLevelFlg"; } }

        public static string GetCompanyList { get { return SharedConstants.WebAPIHostURL + "" + "/RptCustStatements/GetCompanyList"; } }

        public static string GetViewTearmsData { get { return SharedConstants.WebAPIHostURL + "" + "/RptCustStatements/GetViewTearmsData"; } }

        public static string GetDepartmentList { get { return SharedConstants.WebAPIHostURL + "" + "/RptCustStatements/GetDepartmentList"; } }

        public static string GetCustomerStatReportDataList { get { return SharedConstants.WebAPIHostURL + "" + "/RptCustStatements/GetCustomerStatReportDataList"; } }

        public static string GetCustomerStatAllDataListReport { get { return SharedConstants.WebAPIHostURL + "" + "/RptCustStatements/GetCustomerStatAllDataListReport"; } }

        public static string GetContractList { get { return SharedConstants.WebAPIHostURL + "" + "/RptCustStatements/GetContractList"; } }

        /// <summary>
        /// The dsCustStatements variant is a separate action from GetCustomerStatAllDataListReport
        /// above, although both names end the same way.
        /// </summary>
        public static string GetdsCustStatementsCustomerStatAllDataListReport { get { return SharedConstants.WebAPIHostURL + "" + "/RptCustStatements/GetdsCustStatementsCustomerStatAllDataListReport"; } }

        /// <summary>
        /// Showing or hiding discounts, and below it open sales orders, is chosen by picking one of
        /// two properties with different actions, not by a flag in the address.
        /// </summary>
        public static string GetCustomerStatNotDisplayDiscReportDataList { get { return SharedConstants.WebAPIHostURL + "" + "/RptCustStatements/GetCustomerStatNotDisplayDiscReportDataList"; } }

        public static string GetCustomerStatDisplayDiscReportDataList { get { return SharedConstants.WebAPIHostURL + "" + "/RptCustStatements/GetCustomerStatDisplayDiscReportDataList"; } }

        public static string GetCustomerStatIsNotDisplayOpenSalesOrdersReportDataList { get { return SharedConstants.WebAPIHostURL + "" + "/RptCustStatements/GetCustomerStatIsNotDisplayOpenSalesOrdersReportDataList"; } }

        public static string GetCustomerStatIsDisplayOpenSalesOrdersReportDataList { get { return SharedConstants.WebAPIHostURL + "" + "/RptCustStatements/GetCustomerStatIsDisplayOpenSalesOrdersReportDataList"; } }

        public static string GetCatagoriestList { get { return SharedConstants.WebAPIHostURL + "" + "/RptCustStatements/GetCatagoriestList"; } }

        public static string RptCustStatementsLoadItems { get { return SharedConstants.WebAPIHostURL + "" + "/RptCustStatements/RptCustStatementsLoadItems"; } }

        public static string FillDataCustomerStatements { get { return SharedConstants.WebAPIHostURL + "" + "/RptCustStatements/FillDataCustomerStatements"; } }

        public static string GetEFDSigninvoiceResponseDetailsForAR { get { return SharedConstants.WebAPIHostURL + "" + "/RptCustStatements/GetEFDSigninvoiceResponseDetailsForAR"; } }

        /// <summary>
        /// The EFD and EFD Kenya response details are two addresses under RptCustStatements; the
        /// word Kenya inside the action is the only difference in the path.
        /// </summary>
        public static string GetEFDKenyaSigninvoiceResponseDetailsForAR { get { return SharedConstants.WebAPIHostURL + "" + "/RptCustStatements/GetEFDKenyaSigninvoiceResponseDetailsForAR"; } }

        public static string GetFormsDocsListForCustomerStatment { get { return SharedConstants.WebAPIHostURL + "" + "/RptCustStatements/GetFormsDocsListForCustomerStatment"; } }

        /// <summary>
        /// This unprefixed name resolves under RptCustProfitabilitySet; reading it when the
        /// statements flag is wanted would call the wrong controller.
        /// </summary>
        public static string ActiveDocumentLevelFlg { get { return SharedConstants.WebAPIHostURL + "" + "/RptCustProfitabilitySet/ActiveDocumentLevelFlg"; } }

        /// <summary>
        /// The G report and the plain report are separate actions whose names differ only by the
        /// letter G.
        /// </summary>
        public static string GetCustomerProfitabilityGReportData { get { return SharedConstants.WebAPIHostURL + "" + "/RptCustProfitabilitySet/GetCustomerProfitabilityGReportData"; } }

        public static string GetCustomerProfitabilityReportData { get { return SharedConstants.WebAPIHostURL + "" + "/RptCustProfitabilitySet/GetCustomerProfitabilityReportData"; } }

        public static string RptCustProfitabilitySetLoadItems { get { return SharedConstants.WebAPIHostURL + "" + "/RptCustProfitabilitySet/LoadItems"; } }

        public static string CallSheetAllCustomers { get { return SharedConstants.WebAPIHostURL + "" + "/RptCallSheet/CallSheetAllCustomers"; } }

        /// <summary>
        /// Category, department and sales person call sheets each have their own fixed address
        /// under RptCallSheet rather than one address taking a filter value.
        /// </summary>
        public static string CallSheetCategory { get { return SharedConstants.WebAPIHostURL + "" + "/RptCallSheet/CallSheetCategory"; } }

        public static string CallSheetDepartment { get { return SharedConstants.WebAPIHostURL + "" + "/RptCallSheet/CallSheetDepartment"; } }

        /// <summary>
        /// GetESDKENYA and GetESDKENYABARCODE resolve under RptCallSheet, and the path keeps the
        /// upper-case action names exactly as written.
        /// </summary>
        public static string GetESDKENYA { get { return SharedConstants.WebAPIHostURL + "" + "/RptCallSheet/GetESDKENYA"; } }

        public static string GetESDKENYABARCODE { get { return SharedConstants.WebAPIHostURL + "" + "/RptCallSheet/GetESDKENYABARCODE"; } }

        public static string CallSheetSalesPersons { get { return SharedConstants.WebAPIHostURL + "" + "/RptCallSheet/CallSheetSalesPersons"; } }

        /// <summary>
        /// RecPeriod has no controller hint in its name but resolves to /RptCallSheet/RecPeriod.
        /// </summary>
        public static string RecPeriod { get { return SharedConstants.WebAPIHostURL + "" + "/RptCallSheet/RecPeriod"; } }

        public static string CallSheetFilterByCategory { get { return SharedConstants.WebAPIHostURL + "" + "/RptCallSheet/CallSheetFilterByCategory"; } }

        /// <summary>
        /// The R suffix is part of the action name, so each CallSheetFilterBy address ending in R
        /// is a separate request from its companion without R, not a parameter of it.
        /// </summary>
        public static string CallSheetFilterByCategoryR { get { return SharedConstants.WebAPIHostURL + "" + "/RptCallSheet/CallSheetFilterByCategoryR"; } }

        public static string CallSheetFilterByCustomer { get { return SharedConstants.WebAPIHostURL + "" + "/RptCallSheet/CallSheetFilterByCustomer"; } }

        public static string CallSheetFilterByCustomerR { get { return SharedConstants.WebAPIHostURL + "" + "/RptCallSheet/CallSheetFilterByCustomerR"; } }

        public static string CallSheetFilterByDept { get { return SharedConstants.WebAPIHostURL + "" + "/RptCallSheet/CallSheetFilterByDept"; } }

        public static string CallSheetFilterByDeptR { get { return SharedConstants.WebAPIHostURL + "" + "/RptCallSheet/CallSheetFilterByDeptR"; } }

        public static string CallSheetFilterBySalesPersons { get { return SharedConstants.WebAPIHostURL + "" + "/RptCallSheet/CallSheetFilterBySalesPersons"; } }

        public static string CallSheetFilterBySalesPersonsR { get { return SharedConstants.WebAPIHostURL + "" + "/RptCallSheet/CallSheetFilterBySalesPersonsR"; } }

        /// <summary>
        /// The path is /RptContractExpiry/rptARContactExpiryLoad, lower-case first letter included,
        /// and only this string decides the request.
        /// </summary>
        public static string rptARContactExpiryLoad { get { return SharedConstants.WebAPIHostURL + "" + "/RptContractExpiry/rptARContactExpiryLoad"; } }

        public static string SearchContact { get { return SharedConstants.WebAPIHostURL + "" + "/RptCustContactsReport/SearchContact"; } }

        public static string ContactsJobTitles { get { return SharedConstants.WebAPIHostURL + "" + "/RptCustContactsReport/ContactsJobTitles"; } }

        /// <summary>
        /// SearchContact and SearchContactReport are two actions under RptCustContactsReport, and
        /// ContactsJobTitles is a third; none shares an address with another.
        /// </summary>
        public static string SearchContactReport { get { return SharedConstants.WebAPIHostURL + "" + "/RptCustContactsReport/SearchContactReport"; } }

        
        /// <summary>
        /// Open quotes are fetched per customer or per salesperson through two separate actions
        /// under RptOpenQuotes.
        /// </summary>
        public static string OpenQuotesCustomers { get { return SharedConstants.WebAPIHostURL + "" + "/RptOpenQuotes/OpenQuotesCustomers"; } }

        public static string OpenQuotesSalesPerson { get { return SharedConstants.WebAPIHostURL + "" + "/RptOpenQuotes/OpenQuotesSalesPerson"; } }

        /// <summary>
        /// SearchLocation1 resolves to /RptOpenSalesOrder/SearchLocation; the 1 exists only in the
        /// property name.
        /// </summary>
        public static string SearchLocation1 { get { return SharedConstants.WebAPIHostURL + "" + "/RptOpenSalesOrder/SearchLocation"; } }

        /// <summary>
        /// AllOrder and IBT each have a summary and a detail action, four fixed addresses in all,
        /// and the caller picks the property matching the combination needed.
        /// </summary>
        public static string AllOrderSummary { get { return SharedConstants.WebAPIHostURL + "" + "/RptOpenSalesOrder/AllOrderSummary"; } }

        public static string IBTSummary { get { return SharedConstants.WebAPIHostURL + "" + "/RptOpenSalesOrder/IBTSummary"; } }

        public static string AllOrderDetail { get { return SharedConstants.WebAPIHostURL + "" + "/RptOpenSalesOrder/AllOrderDetail"; } }

        public static string IBTDetail { get { return SharedConstants.WebAPIHostURL + "" + "/RptOpenSalesOrder/IBTDetail"; } }

        public static string OrderStatementsServiceGridEnable { get { return SharedConstants.WebAPIHostURL + "" + "/RptOrderStatements/OrderStatementsServiceGridEnable"; } }

        public static string OrderStatementGrid { get { return SharedConstants.WebAPIHostURL + "" + "/RptOrderStatements/OrderStatementGrid"; } }

        /// <summary>
        /// RptMultiLevelMarketing has two addresses here, a grid and a report whose action name
        /// ends in 1, each copied exactly into its path.
        /// </summary>
        public static string RptMultiLevelMarketingGird { get { return SharedConstants.WebAPIHostURL + "" + "/RptMultiLevelMarketing/RptMultiLevelMarketingGird"; } }

        public static string RptARMultiLevelMarketingReport1 { get { return SharedConstants.WebAPIHostURL + "" + "/RptMultiLevelMarketing/RptARMultiLevelMarketingReport1"; } }

        /// <summary>
        /// Options 1, 4, 5, 2, 6 and 7 are listed out of numeric order, but each is an independent
        /// fixed address, so the listing order affects nothing.
        /// </summary>
        public static string OrderStatSPCustStateOrdersOpt1 { get { return SharedConstants.WebAPIHostURL + "" + "/RptOrderStatements/OrderStatSPCustStateOrdersOpt1"; } }

        public static string OrderStatSPCustStateOrdersOpt4 { get { return SharedConstants.WebAPIHostURL + "" + "/RptOrderStatements/OrderStatSPCustStateOrdersOpt4"; } }

        public static string OrderStatSPCustStateOrdersOpt5 { get { return SharedConstants.WebAPIHostURL + "" + "/RptOrderStatements/OrderStatSPCustStateOrdersOpt5"; } }

        public static string OrderStatSPCustStateOrdersOpt2 { get { return SharedConstants.WebAPIHostURL + "" + "/RptOrderStatements/OrderStatSPCustStateOrdersOpt2"; } }

        public static string OrderStatSPCustStateOrdersOpt6 { get { return SharedConstants.WebAPIHostURL + "" + "/RptOrderStatements/OrderStatSPCustStateOrdersOpt6"; } }

        public static string OrderStatSPCustStateOrdersOpt7 { get { return SharedConstants.WebAPIHostURL + "" + "/RptOrderStatements/OrderStatSPCustStateOrdersOpt7"; } }

        /// <summary>
        /// RptSalesPersonsPerformance action names mix Perf and Pref; each path copies its action
        /// name letter for letter, so the address cannot be derived from a pattern.
        /// </summary>
        public static string SalesPersonsPerformanceGrid { get { return SharedConstants.WebAPIHostURL + "" + "/RptSalesPersonsPerformance/SalesPersonsPerformanceGrid"; } }

        public static string SalesPersonsPerfSumReport { get { return SharedConstants.WebAPIHostURL + "" + "/RptSalesPersonsPerformance/SalesPersonsPerfSumReport"; } }

        /// <summary>
        /// SalesPersonsPrefGSumEReport resolves to the action SalesPersonsPrefGSumReport; the E
        /// appears only in the property name.
        /// </summary>
        public static string SalesPersonsPrefGSumEReport { get { return SharedConstants.WebAPIHostURL + "" + "/RptSalesPersonsPerformance/SalesPersonsPrefGSumReport"; } }

        public static string SalesPersonsPrefReport { get { return SharedConstants.WebAPIHostURL + "" + "/RptSalesPersonsPerformance/SalesPersonsPrefReport"; } }

        public static string SalesPersonsPerfGReport { get { return SharedConstants.WebAPIHostURL + "" + "/RptSalesPersonsPerformance/SalesPersonsPerfGReport"; } }

        public static string SalesPersonsPrefAdjReport { get { return SharedConstants.WebAPIHostURL + "" + "/RptSalesPersonsPerformance/SalesPersonsPrefAdjReport"; } }

        /// <summary>
        /// The drill report is split into an IF action and an Else action, and the caller chooses
        /// between the two properties.
        /// </summary>
        public static string SalesPersonsPerfIFDrillReport { get { return SharedConstants.WebAPIHostURL + "" + "/RptSalesPersonsPerformance/SalesPersonsPerfIFDrillReport"; } }

        public static string SalesPersonsPerfElseDrillReport { get { return SharedConstants.WebAPIHostURL + "" + "/RptSalesPersonsPerformance/SalesPersonsPerfElseDrillReport"; } }

        public static string SalesPersonsPerfPurchAdjReport { get { return SharedConstants.WebAPIHostURL + "" + "/RptSalesPersonsPerformance/SalesPersonsPerfPurchAdjReport"; } }

        public static string SalesPersonsCustGrid { get { return SharedConstants.WebAPIHostURL + "" + "/RptSalesPersonsSales/SalesPersonsCustGrid"; } }

        public static string SalesPersonsGrid { get { return SharedConstants.WebAPIHostURL + "" + "/RptSalesPersonsSales/SalesPersonsGrid"; } }

        /// <summary>
        /// DetailReport and SummaryReport have generic names but resolve only under
        /// RptSalesPersonsSales.
        /// </summary>
        public static string DetailReport { get { return SharedConstants.WebAPIHostURL + "" + "/RptSalesPersonsSales/DetailReport"; } }

        public static string SummaryReport { get { return SharedConstants.WebAPIHostURL + "" + "/RptSalesPersonsSales/SummaryReport"; } }
        
        /// <summary>
        /// The lower-case first letter of rptBusinessMissingAllocations is kept in the path as well
        /// as in the property.
        /// </summary>
        public static string rptBusinessMissingAllocations { get { return SharedConstants.WebAPIHostURL + "" + "/RptMissingAllocations/rptBusinessMissingAllocations"; } }

        public static string RptProjectMatrixGrid { get { return SharedConstants.WebAPIHostURL + "" + "/RptProjectMatrix/RptProjectMatrixGrid"; } }

        public static string RptBusinessComMatrixReport { get { return SharedConstants.WebAPIHostURL + "" + "/RptProjectMatrix/RptBusinessComMatrixReport"; } }

        /// <summary>
        /// The controller segment RptComapnyHistory is used as written by both the grid and the
        /// report address.
        /// </summary>
        public static string RptBusinessCompHistoryGrid { get { return SharedConstants.WebAPIHostURL + "" + "/RptComapnyHistory/RptBusinessCompHistoryGrid"; } }

        public static string RptBusinessCompHistoryReport { get { return SharedConstants.WebAPIHostURL + "" + "/RptComapnyHistory/RptBusinessCompHistoryReport"; } }

        public static string RptBusinessCheckListLoad { get { return SharedConstants.WebAPIHostURL + "" + "/RptCheckList/RptBusinessCheckListLoad"; } }

        public static string RptBusinessCheckListReport { get { return SharedConstants.WebAPIHostURL + "" + "/RptCheckList/RptBusinessCheckListReport"; } }

        /// <summary>
        /// From here the addresses belong to the ProjectsAdd controller instead of a report
        /// controller, covering load, refresh and the New, Edit and Copy actions.
        /// </summary>
        public static string ProjectLoad { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectLoad"; } }

        public static string ProjectsRefreshForm { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsRefreshForm"; } }

        public static string ProjectsNewSalesPersonsDropDown { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsNewSalesPersonsDropDown"; } }

        public static string ProjectsNewOptLineFields { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsNewOptLineFields"; } }

        public static string ProjectsNewOptLineFieldList { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsNewOptLineFieldList"; } }

        /// <summary>
        /// The cmd numbers are part of the action names, each mapping to its own fixed action;
        /// ProjectEditcmd3 and ProjectEditcmd4 pair with the New cmd3 and cmd4 addresses.
        /// </summary>
        public static string ProjectsNewcmd2 { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsNewcmd2"; } }

        public static string ProjectsNewStages { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsNewStages"; } }

        public static string ProjectsNewPStages { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsNewPStages"; } }

        public static string ProjectsNewBudget { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsNewBudget"; } }

        public static string ProjectsNewStageBudget { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsNewStageBudget"; } }

        /// <summary>
        /// ProjectEditStageBudget starts with Project, not Projects, and is a different action from
        /// ProjectsEditStageBudget and ProjectsEditStageBudgetM further down, so the singular and
        /// plural forms must not be swapped.
        /// </summary>
        public static string ProjectEditStageBudget { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectEditStageBudget"; } }

        public static string ProjectsNewcmd3 { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsNewcmd3"; } }

        public static string ProjectEditcmd3 { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectEditcmd3"; } }

        public static string ProjectsNewcmd4 { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsNewcmd4"; } }

        public static string ProjectEditcmd4 { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectEditcmd4"; } }

        public static string ProjectsNewcmd5 { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsNewcmd5"; } }

        public static string ProjectsNewcmd6 { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsNewcmd6"; } }

        public static string ProjectsNewcmd7 { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsNewcmd7"; } }

        public static string ProjectsNewcmd8 { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsNewcmd8"; } }

        public static string ProjectsNewcmd9 { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsNewcmd9"; } }

        public static string ProjectsNewcmd17 { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsNewcmd17"; } }

        public static string ProjectsNewcmd18 { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsNewcmd18"; } }

        /// <summary>
        /// The ProjectsEdit addresses below mirror the ProjectsNew ones for stages, process stages
        /// and budgets, each with its own action rather than a shared one.
        /// </summary>
        public static string ProjectsEditProjectsTable { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsEditProjectsTable"; } }

        public static string ProjectsEditLoadCenter { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsEditLoadCenter"; } }

        public static string ProjectsEditPAYMENTSCHEDULE { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsEditPAYMENTSCHEDULE"; } }

        public static string ProjectsEditPStages { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsEditPStages"; } }

        public static string ProjectsEditStages { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsEditStages"; } }

        public static string ProjectsEditBudget { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsEditBudget"; } }

        /// <summary>
        /// The M suffix makes ProjectsEditStageBudgetM a separate action from
        /// ProjectsEditStageBudget on the next entry.
        /// </summary>
        public static string ProjectsEditStageBudgetM { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsEditStageBudgetM"; } }

        public static string ProjectsEditStageBudget { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsEditStageBudget"; } }

        /// <summary>
        /// The Copy addresses are separate from the Edit and New ones. Each maps to its own
        /// ProjectsAdd action.
        /// </summary>
        public static string ProjectsCopyRESOURCES { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsCopyRESOURCES"; } }

        /// <summary>
        /// Like every other entry, this address is rebuilt from the host on each read and holds no
        /// state, so it can be read before or after any other property.
        /// </summary>
        public static string ProjectsCopyStageBudget { get { return SharedConstants.WebAPIHostURL + "" + "/ProjectsAdd/ProjectsCopyStageBudget"; } }
    }
}
