/*
 * Builds the full web-API request addresses the client uses for customer categories, labour,
 * vendor reconciliation, customer report, point-of-sale drawer group, price list sending, email
 * and print batch, shipment audit trail, order form, sales cycle, sales order EDI and delivery
 * advice calls. Each read-only static property joins the shared host value,
 * SharedConstants.WebAPIHostURL, with one fixed controller-and-action path, so callers get a ready
 * URL string without assembling it. No state is held here; every read rebuilds the string from
 * whatever the host value is at that moment. Callers pick a property by the operation they want
 * and pass the string on to their own request code.
 */
namespace Palladium.Common
{
    public static partial class SharedURL
    {

        /// <summary>
        /// Each getter here runs on every read and builds a new string by concatenation; nothing is
        /// cached, so a change to SharedConstants.WebAPIHostURL shows up in the very next URL
        /// returned. With host value H this one yields
        /// H/CustomerCategories/SelectJournalDateForCustCategories.
        /// </summary>
        public static string SelectJournalDateForCustCategories
        {
            get
            {
                // The path begins with a slash and nothing is inserted between it and the host, so
                // the host value is expected to carry no trailing slash; with one, the result
                // holds a doubled slash. If the host is null, C# string concatenation treats it as
                // empty and only the relative path comes back.
                return SharedConstants.WebAPIHostURL + "/CustomerCategories/SelectJournalDateForCustCategories";
            }
        }
        /// <summary>
        /// Shares the CustomerCategories controller segment with the property above, so the two
        /// strings must change together if that segment is renamed on the server side.
        /// </summary>
        public static string GetSalesPersonData
        {
            get {
                return SharedConstants.WebAPIHostURL + "/CustomerCategories/GetSalesPersonData";
            }

        }
        /// <summary>
        /// The Labour properties all target one controller and differ only in the action segment,
        /// e.g. H/Labour/GetLabours versus H/Labour/GetLaboursCount. In this group the property
        /// name matches the action text exactly, so a search for an action name lands on the right
        /// member.
        /// </summary>
        public static string GetLabours
        {
            get {
                return SharedConstants.WebAPIHostURL + "/Labour/GetLabours";
            }
        }
        public static string GetLaboursCount
        {
            get {
                return SharedConstants.WebAPIHostURL + "/Labour/GetLaboursCount";
            }
        }
        /// <summary>
        /// GetManPickerLabours and GetManPickerLabData are separate actions whose names differ only
        /// in the tail; picking the wrong one still compiles and only shows as a different response
        /// at run time.
        /// </summary>
        public static string GetManPickerLabours
        {
            get {
                return SharedConstants.WebAPIHostURL + "/Labour/GetManPickerLabours";
            }
        }
        public static string GetManPickerLabData
        {
            get {
                return SharedConstants.WebAPIHostURL + "/Labour/GetManPickerLabData";
            }
        }
        public static string GetLabourByCode
        {
            get {
                return SharedConstants.WebAPIHostURL + "/Labour/GetLabourByCode";
            }
        }
        /// <summary>
        /// Editing a path string changes which server action a caller reaches, while renaming a
        /// property breaks every caller at compile time; the two kinds of change are independent
        /// and need separate checking.
        /// </summary>
        public static string DeleteLabour
        {
            get {
                return SharedConstants.WebAPIHostURL + "/Labour/DeleteLabour";
            }
        }
        public static string SaveLabour
        {
            get {
                return SharedConstants.WebAPIHostURL + "/Labour/SaveLabour";
            }
        }
        /// <summary>
        /// The VendorReconReasons properties form their own controller group, e.g.
        /// H/VendorReconReasons/GetVendorReconReasonsData. GetCountOfID and
        /// GetVendorReconcilingItemCount both sit under this controller yet name different actions.
        /// </summary>
        public static string GetVendorReconReasonsData
        {
            get {
                return SharedConstants.WebAPIHostURL + "/VendorReconReasons/GetVendorReconReasonsData";
            }
        }
        public static string DeleteVendorReconReasonsDataById
        {
            get {
                return SharedConstants.WebAPIHostURL + "/VendorReconReasons/DeleteVendorReconReasonsDataById";
            }
        }
        /// <summary>
        /// GetCountOfID carries no controller wording in its name, so its path is the only place
        /// that ties it to VendorReconReasons.
        /// </summary>
        public static string GetCountOfID
        {
            get {
                return SharedConstants.WebAPIHostURL + "/VendorReconReasons/GetCountOfID";
            }
        }
        public static string SaveVendorReconReasonsData
        {
            get {
                return SharedConstants.WebAPIHostURL + "/VendorReconReasons/SaveVendorReconReasonsData";
            }
        }
        public static string GetVendorReconcilingItemCount
        {
            get {
                return SharedConstants.WebAPIHostURL + "/VendorReconReasons/GetVendorReconcilingItemCount";
            }
        }
        /// <summary>
        /// From here the paths move to the VendorReconciliation controller, a different segment
        /// from VendorReconReasons above, so similar-looking property names in the two groups reach
        /// different actions.
        /// </summary>
        public static string GetSystemBalanceValue
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/VendorReconciliation/GetSystemBalanceValue";
            }
        }
        public static string GetEmailAddressByVendorId
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/VendorReconciliation/GetEmailAddressByVendorId";
            }
        }
        /// <summary>
        /// The property name adds a VendorReconciliation prefix that the path lacks: the URL ends
        /// in /VendorReconciliation/DocumentSave. Member names must be unique across every
        /// declaration of this partial static class, and the prefix keeps this one apart from any
        /// plain DocumentSave member.
        /// </summary>
        public static string VendorReconciliationDocumentSave
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/VendorReconciliation/DocumentSave";
            }
        }
        public static string UpdateVendorReconREData
        {
            get {
                return SharedConstants.WebAPIHostURL + "/VendorReconciliation/UpdateVendorReconREData";
            }
        }
        public static string DeleteVendorReconREData
        {
            get {
                return SharedConstants.WebAPIHostURL + "/VendorReconciliation/DeleteVendorReconREData";
            }
        }
        /// <summary>
        /// Another prefixed name: VendorReconREDataGetDocumentCount resolves to
        /// H/VendorReconciliation/GetDocumentCount, with no RE or Data segment in the path even
        /// though the name has both.
        /// </summary>
        public static string VendorReconREDataGetDocumentCount
        {
            get {
                return SharedConstants.WebAPIHostURL + "/VendorReconciliation/GetDocumentCount";
            }
        }
        public static string SaveVendorReconREData
        {
            get {
                return SharedConstants.WebAPIHostURL + "/VendorReconciliation/SaveVendorReconREData";
            }
        }
        /// <summary>
        /// SaveVendorReconData and SaveVendorReconREData sit side by side under the same controller
        /// and differ only by the RE infix, which is easy to miss when choosing between them.
        /// </summary>
        public static string SaveVendorReconData
        {
            get {
                return SharedConstants.WebAPIHostURL + "/VendorReconciliation/SaveVendorReconData";
            }
        }
        public static string GetUserEnteredDetails
        {
            get {
                return SharedConstants.WebAPIHostURL + "/VendorReconciliation/GetUserEnteredDetails";
            }
        }
        public static string GetVendorReconDataByVendorNo
        {
            get {
                return SharedConstants.WebAPIHostURL + "/VendorReconciliation/GetVendorReconDataByVendorNo";
            }
        }
        public static string GetVendorReconRE
        {
            get {
                return SharedConstants.WebAPIHostURL + "/VendorReconciliation/GetVendorReconRE";
            }
        }
        /// <summary>
        /// Prefixed again: the path is /VendorReconciliation/DocumentSearch, paired with
        /// DocumentSave above by controller rather than by property name.
        /// </summary>
        public static string VendorReconREDataDocumentSearch
        {
            get {
                return SharedConstants.WebAPIHostURL + "/VendorReconciliation/DocumentSearch";
            }
        }
        /// <summary>
        /// GetVendorReconDTDataByVenReconId, GetVendorReconRE and GetVendorReconREData are three
        /// separate actions; the DT and RE segments in their names are copied into the paths
        /// unchanged.
        /// </summary>
        public static string GetVendorReconDTDataByVenReconId
        {
            get {
                return SharedConstants.WebAPIHostURL + "/VendorReconciliation/GetVendorReconDTDataByVenReconId";
            }
        }
        public static string GetVendorReconPickerData
        {
            get {
                return SharedConstants.WebAPIHostURL + "/VendorReconciliation/GetVendorReconPickerData";
            }
        }
        public static string GetVendorReconREData
        {
            get {
                return SharedConstants.WebAPIHostURL + "/VendorReconciliation/GetVendorReconREData";
            }
        }
        /// <summary>
        /// The RptCustPricelistSetup group starts here. Casing varies between names such as
        /// GetPricelist and GetPriceListByCust, and each path reproduces its name's casing exactly
        /// as written.
        /// </summary>
        public static string GetPricelist
        {
            get {
                return SharedConstants.WebAPIHostURL + "/RptCustPricelistSetup/GetPricelist";
            }
        }
        public static string GetPriceListByCust
        {
            get {
                return SharedConstants.WebAPIHostURL + "/RptCustPricelistSetup/GetPriceListByCust";
            }
        }
        /// <summary>
        /// Name and path disagree in wording: GetRptCustPricelistSetupPriceListByDate yields
        /// H/RptCustPricelistSetup/GetPriceListsByDate, with plural Lists. GetPricelistsByDate
        /// further down points at CustomerPricelistSend instead, so the two are not
        /// interchangeable.
        /// </summary>
        public static string GetRptCustPricelistSetupPriceListByDate
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustPricelistSetup/GetPriceListsByDate";
            }
        }
        public static string GetCustomerInfoByUsername
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustPricelistSetup/GetCustomerInfoByUsername";
            }
        }
        /// <summary>
        /// GetAllItem, GetItemsByCategory, GetItem, GetItemService and GetItemBuyOut all share the
        /// RptCustPricelistSetup controller; only the action tail separates them.
        /// </summary>
        public static string GetAllItem
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustPricelistSetup/GetAllItem";
            }
        }
        public static string GetItemsByCategory
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustPricelistSetup/GetItemsByCategory";
            }
        }
        /// <summary>
        /// The brace sits on the declaration line, but the getter behaves like the rest: host plus
        /// /RptCustPricelistSetup/GetItem.
        /// </summary>
        public static string GetItem {
            get {
                return SharedConstants.WebAPIHostURL + "/RptCustPricelistSetup/GetItem";
            }
        }
        public static string GetItemService
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustPricelistSetup/GetItemService";
            }
        }
        public static string GetItemBuyOut
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustPricelistSetup/GetItemBuyOut";
            }
        }
        public static string GetCustPricelistReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustPricelistSetup/GetCustPricelistReportData";
            }
        }
        public static string GetPricelistByUID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustPricelistSetup/GetPricelistByUID";
            }
        }
        /// <summary>
        /// GetItemsData here targets RptCustomerAccrual, while GetItemData below targets
        /// RptCustSales; a single letter in the property name is what selects the controller.
        /// </summary>
        public static string GetItemsData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustomerAccrual/GetItemsData";
            }
        }
        public static string GetCustomerAccrualReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustomerAccrual/GetCustomerAccrualReportData";
            }
        }
        /// <summary>
        /// Prefixed name; the path is H/RptCustomerAccrual/GetCustomersData, without the
        /// RptCustomerAccrual wording repeated in the action.
        /// </summary>
        public static string GetRptCustomerAccrualCustomersData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustomerAccrual/GetCustomersData";
            }
        }
        /// <summary>
        /// The RptCreditNoteReason group holds customer data, reason data and report data actions,
        /// each reached through its own property and path.
        /// </summary>
        public static string GetCreditNoteReasonCustData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCreditNoteReason/GetCreditNoteReasonCustData";
            }
        }
        public static string GetCreditNoteReasonData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCreditNoteReason/GetCreditNoteReasonData";
            }
        }
        public static string GetCreditNoteReasonReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCreditNoteReason/GetCreditNoteReasonReportData";
            }
        }
        /// <summary>
        /// The two RptClosedSO paths differ only by the Report segment in the action name:
        /// GetClosedSOData against GetClosedSOReportData.
        /// </summary>
        public static string GetClosedSOData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptClosedSO/GetClosedSOData";
            }
        }
        public static string GetClosedSOReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptClosedSO/GetClosedSOReportData";
            }
        }
        /// <summary>
        /// GetItemData and the prefixed GetRptCustSalesCustomerData both live under RptCustSales;
        /// the latter's path is H/RptCustSales/GetCustomerData.
        /// </summary>
        public static string GetItemData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustSales/GetItemData";
            }
        }
        public static string GetRptCustSalesCustomerData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustSales/GetCustomerData";
            }
        }
        public static string GetCustSalesReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustSales/GetCustSalesReportData";
            }
        }
        /// <summary>
        /// The drill-down action has its own path, GetCustSalesDrillDownReportData, next to the
        /// plain GetCustSalesReportData; both use the RptCustSales controller.
        /// </summary>
        public static string GetCustSalesDrillDownReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustSales/GetCustSalesDrillDownReportData";
            }
        }
        /// <summary>
        /// RptCustStatSales group; GetRptCustStatSalesCompanyData is prefixed in its name and
        /// resolves to H/RptCustStatSales/GetCompanyData.
        /// </summary>
        public static string GetCustStatSalesCustData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustStatSales/GetCustStatSalesCustData";
            }
        }
        public static string GetRptCustStatSalesCompanyData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustStatSales/GetCompanyData";
            }
        }
        public static string GetCustomerReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustStatSales/GetCustomerReportData";
            }
        }
        /// <summary>
        /// The company logo, currency and sales statements report-data actions all sit under
        /// RptCustStatSales, each with its own property even though they share the controller.
        /// </summary>
        public static string GetCompanyImageLogoReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustStatSales/GetCompanyImageLogoReportData";
            }
        }
        public static string GetCustomerCurrencyReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustStatSales/GetCustomerCurrencyReportData";
            }
        }
        public static string GetCustomerSalesStatementsReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustStatSales/GetCustomerSalesStatementsReportData";
            }
        }
        /// <summary>
        /// The ucRptOrigInv properties use the action text as the property name, lower-case prefix
        /// included. The four variants, base, DT, New and NewDT, each map one to one onto an action
        /// of the same text under RptOrigInv.
        /// </summary>
        public static string ucRptOrigInv
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptOrigInv/ucRptOrigInv";
            }
        }

        public static string ucRptOrigInvDT
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptOrigInv/ucRptOrigInvDT";
            }
        }
        public static string ucRptOrigInvNew
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptOrigInv/ucRptOrigInvNew";
            }
        }

        public static string ucRptOrigInvNewDT
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptOrigInv/ucRptOrigInvNewDT";
            }
        }
        /// <summary>
        /// Single RptCustSalesTargets action, giving
        /// H/RptCustSalesTargets/GetCustomerSalesTargetReportData.
        /// </summary>
        public static string GetCustomerSalesTargetReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustSalesTargets/GetCustomerSalesTargetReportData";
            }
        }
        /// <summary>
        /// The RptCustAgedR group starts here. GetSalesOrderFlag and GetTermList have no aged
        /// wording in their names, so only the path ties them to this controller.
        /// </summary>
        public static string GetCustAgedData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustAgedR/GetCustAgedData";
            }
        }
        public static string GetSalesOrderFlag
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustAgedR/GetSalesOrderFlag";
            }
        }
        public static string GetTermList
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustAgedR/GetTermList";
            }
        }
        /// <summary>
        /// Prefixed name; resolves to H/RptCustAgedR/GetCompanyOptions.
        /// </summary>
        public static string GetRptCustAgedRCompanyOptions
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustAgedR/GetCompanyOptions";
            }
        }
        /// <summary>
        /// These report-data actions cover Home or Foreign amounts crossed with Summary or Detail;
        /// the caller picks one of four properties, e.g. foreign detail gives
        /// H/RptCustAgedR/GetCustAgedWithForeignAmountDetailReportData.
        /// </summary>
        public static string GetCustAgedWithHomeAmountSummaryReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustAgedR/GetCustAgedWithHomeAmountSummaryReportData";
            }
        }
        public static string GetCustAgedWithHomeAmountDetailReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustAgedR/GetCustAgedWithHomeAmountDetailReportData";
            }
        }
        public static string GetCustAgedWithForeignAmountSummaryReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustAgedR/GetCustAgedWithForeignAmountSummaryReportData";
            }
        }
        public static string GetCustAgedWithForeignAmountDetailReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustAgedR/GetCustAgedWithForeignAmountDetailReportData";
            }
        }
        /// <summary>
        /// The drill-down path names Home amounts and shares the RptCustAgedR controller with the
        /// report-data actions around it.
        /// </summary>
        public static string GetCustAgedHomeAmountDrillDownReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustAgedR/GetCustAgedHomeAmountDrillDownReportData";
            }
        }
        /// <summary>
        /// The UsingParameter variants repeat the same Home/Foreign and Summary/Detail combinations
        /// as separate actions whose names end in UsingParameter, so all eight report-data paths in
        /// this group are distinct.
        /// </summary>
        public static string GetCustAgedWithHomeAmountSummaryReportDataUsingParameter
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustAgedR/GetCustAgedWithHomeAmountSummaryReportDataUsingParameter";
            }
        }
        public static string GetCustAgedWithHomeAmountDetailReportDataUsingParameter
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustAgedR/GetCustAgedWithHomeAmountDetailReportDataUsingParameter";
            }
        }
        public static string GetCustAgedWithForeignAmountSummaryReportDataUsingParameter
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustAgedR/GetCustAgedWithForeignAmountSummaryReportDataUsingParameter";
            }
        }
        public static string GetCustAgedWithForeignAmountDetailReportDataUsingParameter
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustAgedR/GetCustAgedWithForeignAmountDetailReportDataUsingParameter";
            }
        }
        /// <summary>
        /// RptCustAgedRRefreshForm1 to RptCustAgedRRefreshForm4 are four numbered actions; the
        /// number is part of both property name and path, so e.g. the third maps to
        /// H/RptCustAgedR/RptCustAgedRRefreshForm3.
        /// </summary>
        public static string RptCustAgedRRefreshForm1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustAgedR/RptCustAgedRRefreshForm1";
            }
        }
        public static string RptCustAgedRRefreshForm2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustAgedR/RptCustAgedRRefreshForm2";
            }
        }
        public static string RptCustAgedRRefreshForm3
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustAgedR/RptCustAgedRRefreshForm3";
            }
        }
        public static string RptCustAgedRRefreshForm4
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCustAgedR/RptCustAgedRRefreshForm4";
            }
        }
        /// <summary>
        /// Project report paths use one controller per report: RptPrjTenders, RptPrjSalesMatrix,
        /// RptPrjActualVSBudget and RptPrjFinInfo.
        /// </summary>
        public static string GetRptPrjTendersReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptPrjTenders/GetRptPrjTendersReportData";
            }
        }
        public static string GetRptPrjSalesMatrixReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptPrjSalesMatrix/GetRptPrjSalesMatrixReportData";
            }
        }
        /// <summary>
        /// Although declared after the sales matrix property, LoadRptPrject points at the
        /// RptPrjTenders controller: H/RptPrjTenders/LoadRptPrject.
        /// </summary>
        public static string LoadRptPrject
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptPrjTenders/LoadRptPrject";
            }
        }
        public static string GetRptPrjActualVSBudgetReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptPrjActualVSBudget/GetRptPrjActualVSBudgetReportData";
            }
        }
        public static string GetRptPrjFinInfoReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptPrjFinInfo/GetRptPrjFinInfoReportData";
            }
        }
        /// <summary>
        /// The POSDrawerGroups group has paired plain and Sec actions for listing and deleting,
        /// e.g. GetAllDrawerGroups versus GetAllDrawerGroupsSec; each member of a pair is a
        /// different path, so the Sec suffix must be chosen deliberately.
        /// </summary>
        public static string GetAllDrawerGroups
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/POSDrawerGroups/GetAllDrawerGroups";
            }
        }
        public static string GetAllDrawerGroupsSec
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/POSDrawerGroups/GetAllDrawerGroupsSec";
            }
        }
        /// <summary>
        /// The property name and the path share the same text, GetrDrawerGroupUserNoAccessList,
        /// under POSDrawerGroups.
        /// </summary>
        public static string GetrDrawerGroupUserNoAccessList
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/POSDrawerGroups/GetrDrawerGroupUserNoAccessList";
            }
        }
        public static string DeleteDrawerGroup
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/POSDrawerGroups/DeleteDrawerGroup";
            }
        }
        public static string DeleteDrawerGroupSec
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/POSDrawerGroups/DeleteDrawerGroupSec";
            }
        }
        /// <summary>
        /// Insert, update and single-get actions for a drawer group each have their own path;
        /// InsertToDrawerGroupSec is the only insert path with the Sec wording.
        /// </summary>
        public static string InsertDrawerGroup
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/POSDrawerGroups/InsertDrawerGroup";
            }
        }
        public static string UpdateDrawerGroup
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/POSDrawerGroups/UpdateDrawerGroup";
            }
        }
        public static string GetDrawerGroup
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/POSDrawerGroups/GetDrawerGroup";
            }
        }
        public static string InsertToDrawerGroupSec
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/POSDrawerGroups/InsertToDrawerGroupSec";
            }
        }
        public static string GetAssignedDrawerList
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/POSDrawerGroups/GetAssignedDrawerList";
            }
        }
        /// <summary>
        /// CustomerPricelistSend group. GetPriceListsCustomerPricelistsSend resolves to
        /// H/CustomerPricelistSend/GetPriceLists and GetCustomerPricelistCategories to
        /// H/CustomerPricelistSend/GetCustomerCategoriesData, so name and action text differ in
        /// both.
        /// </summary>
        public static string GetPriceListsCustomerPricelistsSend
        {
            get {
                return SharedConstants.WebAPIHostURL + "/CustomerPricelistSend/GetPriceLists";
            }
        }
        public static string SearchCustomerForPricelistsSend
        {
            get {
                return SharedConstants.WebAPIHostURL + "/CustomerPricelistSend/SearchCustomerForPricelistsSend";
            }
        }
        public static string GetCustomerPricelistCategories
        {
            get {
                return SharedConstants.WebAPIHostURL + "/CustomerPricelistSend/GetCustomerCategoriesData";
            }
        }
        /// <summary>
        /// This GetPricelistsByDate is the CustomerPricelistSend action, not the
        /// RptCustPricelistSetup one reached through GetRptCustPricelistSetupPriceListByDate.
        /// </summary>
        public static string GetPricelistsByDate
        {
            get {
                return SharedConstants.WebAPIHostURL + "/CustomerPricelistSend/GetPricelistsByDate";
            }
        }
        public static string GetCustomerListForEmail
        {
            get {
                return SharedConstants.WebAPIHostURL + "/CustomerPricelistSend/GetCustomerListForEmail";
            }
        }
        /// <summary>
        /// GetSalesInvoiceBackOrders is declared just before the print-batch properties, but its
        /// path is under EmailBatchesREC.
        /// </summary>
        public static string GetSalesInvoiceBackOrders
        {
            get {
                return SharedConstants.WebAPIHostURL + "/EmailBatchesREC/GetSalesInvoiceBackOrders";
            }
        }
        /// <summary>
        /// GetInvoiceOrderDetails and GetInvoiceOrderDetailsEmail both call an action named
        /// GetInvoiceOrderDetails, on PrintBatchesREC and EmailBatchesREC respectively; the Email
        /// suffix exists only in the property name to keep the two members distinct.
        /// </summary>
        public static string GetInvoiceOrderDetails
        {
            get {
                return SharedConstants.WebAPIHostURL + "/PrintBatchesREC/GetInvoiceOrderDetails";
            }
        }
        /// <summary>
        /// The remove actions follow the same split: RemoverSelectedPrintBatch on PrintBatchesREC
        /// and RemoverSelectedEmailBatch on EmailBatchesREC, each name copied into its path
        /// unchanged.
        /// </summary>
        public static string RemoverSelectedPrintBatch
        {
            get {
                return SharedConstants.WebAPIHostURL + "/PrintBatchesREC/RemoverSelectedPrintBatch";
            }
        }
        public static string GetInvoiceOrderDetailsEmail
        {
            get {
                return SharedConstants.WebAPIHostURL + "/EmailBatchesREC/GetInvoiceOrderDetails";
            }
        }
        public static string RemoverSelectedEmailBatch
        {
            get {
                return SharedConstants.WebAPIHostURL + "/EmailBatchesREC/RemoverSelectedEmailBatch";
            }
        }
        public static string GetCustomerListForEmailBatch
        {
            get {
                return SharedConstants.WebAPIHostURL + "/EmailBatchesREC/GetCustomerListForEmailBatch";
            }
        }
        /// <summary>
        /// The EmailBatchesREC customer lookups carry Invoice or Order in their names, while the
        /// form-location lookups come as a plain one plus Order and Quote variants; each is a
        /// separate action under the same controller.
        /// </summary>
        public static string GetCustomerForInvoiceEmailBatchesREC
        {
            get {
                return SharedConstants.WebAPIHostURL + "/EmailBatchesREC/GetCustomerForInvoiceEmailBatchesREC";
            }
        }
        public static string GetFormLocationForEmailBatchesREC
        {
            get {
                return SharedConstants.WebAPIHostURL + "/EmailBatchesREC/GetFormLocationForEmailBatchesREC";
            }
        }
        public static string GetCustomerForOrderEmailBatchesREC
        {
            get {
                return SharedConstants.WebAPIHostURL + "/EmailBatchesREC/GetCustomerForOrderEmailBatchesREC";
            }
        }
        public static string GetFormLocationForOrderEmailBatchesREC
        {
            get {
                return SharedConstants.WebAPIHostURL + "/EmailBatchesREC/GetFormLocationForOrderEmailBatchesREC";
            }
        }
        public static string GetFormLocationForQuoteEmailBatchesREC
        {
            get {
                return SharedConstants.WebAPIHostURL + "/EmailBatchesREC/GetFormLocationForQuoteEmailBatchesREC";
            }
        }
        /// <summary>
        /// The ShipmentsAuditTrail group has two delivery-method actions,
        /// GetDeliveryMethodsCodeList and GetAllDeliveryMethods, with different paths; neither is
        /// the SalesCycleRun GetDelMethods action further down.
        /// </summary>
        public static string GetDeliveryMethodsCodeList
        {
            get {
                return SharedConstants.WebAPIHostURL + "/ShipmentsAuditTrail/GetDeliveryMethodsCodeList";
            }
        }
        /// <summary>
        /// The brace sits on the declaration line, same behaviour as the rest:
        /// H/ShipmentsAuditTrail/GetShipmentsAuditTrailData.
        /// </summary>
        public static string GetShipmentsAuditTrailData{
            get {
                return SharedConstants.WebAPIHostURL + "/ShipmentsAuditTrail/GetShipmentsAuditTrailData";
            }
        }
        public static string GetAllDeliveryMethods
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ShipmentsAuditTrail/GetAllDeliveryMethods";
            }
        }
        public static string GetAllCustomerInfo
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ShipmentsAuditTrail/GetAllCustomerInfo";
            }
        }
        /// <summary>
        /// The update and report actions use Shipment in the singular, while the data action above
        /// uses Shipments; each path keeps its own wording exactly.
        /// </summary>
        public static string UpdateShipmentAuditTrailData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ShipmentsAuditTrail/UpdateShipmentAuditTrailData";
            }
        }
        public static string GetShipmentAuditTrailReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ShipmentsAuditTrail/GetShipmentAuditTrailReportData";
            }
        }
        /// <summary>
        /// These two are declared after the shipments group but belong to CustomerPricelistSend;
        /// GetPriceListReportData is distinct from the CustomerOrderFormSend GetPriceListData
        /// below.
        /// </summary>
        public static string GetPriceBasedID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/CustomerPricelistSend/GetPriceBasedID";
            }
        }
        public static string GetPriceListReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/CustomerPricelistSend/GetPriceListReportData";
            }
        }
        /// <summary>
        /// CustomerOrderFormSend group. Several names differ from their actions:
        /// GetCustomerInformation goes to GetCustomerInfo, GetCustomersOrderList to GetCustomers
        /// and GetPriceCustomerOrderList to GetPriceList.
        /// </summary>
        public static string GetCustomerInformation
        {
            get {
                return SharedConstants.WebAPIHostURL + "/CustomerOrderFormSend/GetCustomerInfo";
            }
        }
        /// <summary>
        /// GetCustomerTaxCode and GetCustomerTaxCodeData are separate actions under the same
        /// controller; the Data suffix is the only difference.
        /// </summary>
        public static string GetCustomerTaxCode
        {
            get {
                return SharedConstants.WebAPIHostURL + "/CustomerOrderFormSend/GetCustomerTaxCode";
            }
        }
        public static string GetInvCustomerData
        {
            get {
                return SharedConstants.WebAPIHostURL + "/CustomerOrderFormSend/GetInvCustomerData";
            }
        }
        public static string GetPriceListData
        {
            get {
                return SharedConstants.WebAPIHostURL + "/CustomerOrderFormSend/GetPriceListData";
            }
        }
        public static string GetCustomersOrderList
        {
            get {
                return SharedConstants.WebAPIHostURL + "/CustomerOrderFormSend/GetCustomers";
            }
        }
        public static string GetTradeDiscountMatrixData
        {
            get {
                return SharedConstants.WebAPIHostURL + "/CustomerOrderFormSend/GetTradeDiscountMatrixData";
            }
        }
        public static string GetMatrixData
        {
            get {
                return SharedConstants.WebAPIHostURL + "/CustomerOrderFormSend/GetMatrixData";
            }
        }
        public static string GetCustomerOrderInvData
        {
            get {
                return SharedConstants.WebAPIHostURL + "/CustomerOrderFormSend/GetCustomerOrderInvData";
            }
        }
        public static string GetCustomerTaxCodeData
        {
            get {
                return SharedConstants.WebAPIHostURL + "/CustomerOrderFormSend/GetCustomerTaxCodeData";
            }
        }
        public static string GetPriceCustomerOrderList
        {
            get {
                return SharedConstants.WebAPIHostURL + "/CustomerOrderFormSend/GetPriceList";
            }
        }
        public static string GetCustomersDataCount
        {
            get {
                return SharedConstants.WebAPIHostURL + "/CustomerOrderFormSend/GetCustomersDataCount";
            }
        }
        /// <summary>
        /// GeneratedCustNumber keeps its action text exactly:
        /// H/CustomerOrderFormSend/GeneratedCustNumber.
        /// </summary>
        public static string GeneratedCustNumber
        {
            get {
                return SharedConstants.WebAPIHostURL + "/CustomerOrderFormSend/GeneratedCustNumber";
            }
        }
        /// <summary>
        /// SalesCycles group: list, data and data-count actions, then lookups by customers,
        /// inventory, price list and inactive users, then save and delete, each its own path under
        /// SalesCycles.
        /// </summary>
        public static string GetSalesCycles
        {
            get{
                return SharedConstants.WebAPIHostURL + "/SalesCycles/GetSalesCycles";
            }
        }
        public static string GetSalesCyclesData
        {
            get{
                return SharedConstants.WebAPIHostURL + "/SalesCycles/GetSalesCyclesData";
            }
        }
        public static string GetSalesCyclesDataCount
        {
            get{
                return SharedConstants.WebAPIHostURL + "/SalesCycles/GetSalesCyclesDataCount";
            }
        }
        public static string GetCustomersSalesCycles
        {
            get{
                return SharedConstants.WebAPIHostURL + "/SalesCycles/GetCustomersSalesCycles";
            }
        }
        public static string GetInventorySalesCycles
        {
            get{
                return SharedConstants.WebAPIHostURL + "/SalesCycles/GetInventorySalesCycles";
            }
        }
        public static string SaveSalesCycle
        {
            get{
                return SharedConstants.WebAPIHostURL + "/SalesCycles/SaveSalesCycle";
            }
        }
        public static string DeleteSalesCycle
        {
            get{
                return SharedConstants.WebAPIHostURL + "/SalesCycles/DeleteSalesCycle";
            }
        }
        public static string GetPriceListSalesCycles
        {
            get{
                return SharedConstants.WebAPIHostURL + "/SalesCycles/GetPriceListSalesCycles";
            }
        }
        public static string GetInactiveUsersSalesCycles
        {
            get{
                return SharedConstants.WebAPIHostURL + "/SalesCycles/GetInactiveUsersSalesCycles";
            }
        }
        /// <summary>
        /// From here the paths switch to the SalesCycleRun controller, separate from SalesCycles
        /// above; e.g. H/SalesCycleRun/GetDelMethods.
        /// </summary>
        public static string GetDelMethods
        {
            get{
                return SharedConstants.WebAPIHostURL + "/SalesCycleRun/GetDelMethods";
            }
        }
        public static string GetInvoiceItems
        {
            get{
                return SharedConstants.WebAPIHostURL + "/SalesCycleRun/GetInvoiceItems";
            }
        }
        /// <summary>
        /// UpdateRunTime and UpdateDelivery are both SalesCycleRun actions, told apart only by
        /// their action segment.
        /// </summary>
        public static string UpdateRunTime
        {
            get {
                return SharedConstants.WebAPIHostURL + "/SalesCycleRun/UpdateRunTime";
            }
        }
        public static string UpdateDelivery
        {
            get{
                return SharedConstants.WebAPIHostURL + "/SalesCycleRun/UpdateDelivery";
            }
        }
        /// <summary>
        /// SalesOrderEDI group; every property from here through SetProcessed uses that controller
        /// with the property name as the action, e.g. H/SalesOrderEDI/GetSalesOrderEDI.
        /// </summary>
        public static string GetSalesOrderEDI
        {
            get{
                return SharedConstants.WebAPIHostURL + "/SalesOrderEDI/GetSalesOrderEDI";
            }
        }
        public static string LoadCustomersSalesOrderEDI
        {
            get{
                return SharedConstants.WebAPIHostURL + "/SalesOrderEDI/LoadCustomersSalesOrderEDI";
            }
        }
        public static string LoadFilesSalesOrderEDI
        {
            get{
                return SharedConstants.WebAPIHostURL + "/SalesOrderEDI/LoadFilesSalesOrderEDI";
            }
        }
        public static string AddEditSalesOrderEDI
        {
            get{
                return SharedConstants.WebAPIHostURL + "/SalesOrderEDI/AddEditSalesOrderEDI";
            }
        }
        public static string GetSalesEDIData
        {
            get{
                return SharedConstants.WebAPIHostURL + "/SalesOrderEDI/GetSalesEDIData";
            }
        }
        public static string SaveFilesSalesOrderEDI
        {
            get{
                return SharedConstants.WebAPIHostURL + "/SalesOrderEDI/SaveFilesSalesOrderEDI";
            }
        }
        /// <summary>
        /// LoadOrders and SetProcessed carry no EDI wording in their names, so the path is the only
        /// link to SalesOrderEDI.
        /// </summary>
        public static string LoadOrders
        {
            get{
                return SharedConstants.WebAPIHostURL + "/SalesOrderEDI/LoadOrders";
            }
        }
        public static string GetSalesOrderEDIOrdersUTrans
        {
            get{
                return SharedConstants.WebAPIHostURL + "/SalesOrderEDI/GetSalesOrderEDIOrdersUTrans";
            }
        }
        public static string UpdateSalesOrderEDIOrders
        {
            get{
                return SharedConstants.WebAPIHostURL + "/SalesOrderEDI/UpdateSalesOrderEDIOrders";
            }
        }
        public static string SetProcessed
        {
            get{
                return SharedConstants.WebAPIHostURL + "/SalesOrderEDI/SetProcessed";
            }
        }
        /// <summary>
        /// A single CustomerAddLinked action: H/CustomerAddLinked/GetCustomerAddLinked.
        /// </summary>
        public static string GetCustomerAddLinked
        {
            get {
                return SharedConstants.WebAPIHostURL + "/CustomerAddLinked/GetCustomerAddLinked";
            }
        }
        /// <summary>
        /// The DeliveryAdvice group runs to the end of the class and every path in it shares that
        /// controller segment. Most names equal the action text, with prefixed exceptions such as
        /// GetDeliveryUsersData.
        /// </summary>
        public static string GetOrdDADocIDCount
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/GetOrdDADocIDCount";
            }
        }
        public static string GetDimensionProfilesCount
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/GetDimensionProfilesCount";
            }
        }
        /// <summary>
        /// NavigateDeliveryAdviceByCustomer and NavigateDeliveryAdviceByNumber are distinct
        /// actions; only the By segment differs.
        /// </summary>
        public static string NavigateDeliveryAdviceByCustomer
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/NavigateDeliveryAdviceByCustomer";
            }
        }
        public static string NavigateDeliveryAdviceByNumber
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/NavigateDeliveryAdviceByNumber";
            }
        }
        public static string GetDeliveryAdviceNumber
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/GetDeliveryAdviceNumber";
            }
        }
        public static string GetCompanyInformation
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/GetCompanyInformation";
            }
        }
        public static string GetSerialLotType
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/GetSerialLotType";
            }
        }
        public static string GetJourID
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/GetJourID";
            }
        }
        /// <summary>
        /// The OrderDoc actions come in close variants, GetOrderDocDADTData,
        /// GetOrderDocDADTBOMSerialData, GetOrderDocDADTForLoadSO and GetOrderDocDADTDataForRecord,
        /// each its own path, so a near-miss name still compiles and only shows at run time.
        /// </summary>
        public static string GetOrderDocDADTData
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/GetOrderDocDADTData";
            }
        }
        public static string GetOrderDocDADTBOMSerialData
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/GetOrderDocDADTBOMSerialData";
            }
        }
        public static string GetOrderDocLoadSO
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/GetOrderDocLoadSO";
            }
        }
        public static string GetOrderDocDADTForLoadSO
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/GetOrderDocDADTForLoadSO";
            }
        }
        /// <summary>
        /// Prefixed name: GetDeliveryUsersData resolves to H/DeliveryAdvice/GetUserData.
        /// </summary>
        public static string GetDeliveryUsersData
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/GetUserData";
            }
        }
        public static string GetSellFromStock
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/GetSellFromStock";
            }
        }
        public static string GetStockQtyRemaining
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/GetStockQtyRemaining";
            }
        }
        public static string GetDataFromInvInvExt
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/GetDataFromInvInvExt";
            }
        }
        /// <summary>
        /// Prefixed name: the path is H/DeliveryAdvice/GetInvTypeForBOM.
        /// </summary>
        public static string GetDeliveryAdviceInvTypeForBOM
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/GetInvTypeForBOM";
            }
        }
        /// <summary>
        /// GetOrderDocLoadSOForGRV is a separate action from GetOrderDocLoadSO above, differing
        /// only by the ForGRV tail.
        /// </summary>
        public static string GetOrderDocLoadSOForGRV
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/GetOrderDocLoadSOForGRV";
            }
        }
        /// <summary>
        /// InvTrackIDCount and COGSCount have no Get prefix, and their paths use the same text;
        /// GetCOG is a different action from COGSCount.
        /// </summary>
        public static string InvTrackIDCount
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/InvTrackIDCount";
            }
        }
        public static string COGSCount
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/COGSCount";
            }
        }
        public static string GetCOG
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/GetCOG";
            }
        }
        /// <summary>
        /// Prefixed names again: SaveDeliveryAdviceSalesBOM maps to /DeliveryAdvice/SaveSalesBOM
        /// and DeliveryOptDocLinesUpdate to /DeliveryAdvice/OptDocLinesUpdate.
        /// </summary>
        public static string SaveDeliveryAdviceSalesBOM
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/SaveSalesBOM";
            }
        }
        public static string DeliveryOptDocLinesUpdate
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/OptDocLinesUpdate";
            }
        }
        public static string RemoveDocumentDML
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/RemoveDocumentDML";
            }
        }
        public static string GetOrderDocDADTDataForRecord
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/GetOrderDocDADTDataForRecord";
            }
        }
        /// <summary>
        /// Last DeliveryAdvice action, H/DeliveryAdvice/ProcessDeliveryAdvice, built like every
        /// other property here: host value first, then the fixed path, read fresh on each access.
        /// </summary>
        public static string ProcessDeliveryAdvice
        {
            get {
                return SharedConstants.WebAPIHostURL + "/DeliveryAdvice/ProcessDeliveryAdvice";
            }
        }
    }
}
