/*
 * Builds the full request URLs that client code uses to reach the Web API's inventory, price
 * updater, allocation, contract billing, trade discount, account browser, interest billing,
 * collection letter, receipt and report controllers. Each member is a static read-only property
 * whose getter joins SharedConstants.WebAPIHostURL with a fixed "/Controller/Action" route by
 * plain string concatenation, with no encoding or checking. The concatenation runs again on every
 * read, so each URL uses whatever value the base holds at that moment. The class keeps no state of
 * its own and needs no call order. Callers see the property name, but the server sees only the
 * route text, and for some members the two differ: GetCustomerLocation, for example, targets
 * /ContractBilling/GetCustomerDeliveryLocation.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Formatting;

namespace Palladium.Common
{
    public static partial class SharedURL
    {
        #region --------Const URLs of Inv.Items--------
        //Common Service
        public static string GetStockUnitFromINV => SharedConstants.WebAPIHostURL + "/InvItems/GetStockUnitFromINV";
        //Inventory Control Service
        public static string GetInvPriceListDetails => SharedConstants.WebAPIHostURL + "/InvItems/GetInvPriceListDetails";
        //Edit Inventory Control for Edit(Container)
        public static string DeleteInvCustomerForPartNumber => SharedConstants.WebAPIHostURL + "/InvItems/DeleteInvCustomerForPartNumber";
        /// <summary>
        /// Each route starts with "/" and is appended directly to the base, so the base should
        /// carry no trailing slash. With a base H this property gives H +
        /// "/InvItems/InsertInvExtDetails", while a base ending in "/" would put "//" before the
        /// controller name.
        /// </summary>
        public static string InsertInvExtDetails => SharedConstants.WebAPIHostURL + "/InvItems/InsertInvExtDetails";
        /// <summary>
        /// The controller segment of the route decides which server controller receives the
        /// request, not the region heading above it. Every member of this first region uses
        /// InvItems.
        /// </summary>
        public static string InsertInvContainers => SharedConstants.WebAPIHostURL + "/InvItems/InsertInvContainers";
        /// <summary>
        /// Route strings are plain literals with no compile-time link to the server actions, so a
        /// mismatch with the server only shows when a request is sent to the URL.
        /// </summary>
        public static string DeleteInvDescriptionList => SharedConstants.WebAPIHostURL + "/InvItems/DeleteInvDescriptionList";

        //Edit Inventory Control for Edit(Alternate)
        public static string LoadAlternateItems => SharedConstants.WebAPIHostURL + "/InvItems/LoadAlternateItems";
        /// <summary>
        /// These properties carry no HTTP verb or body, only the address. An Update, Insert or
        /// Delete prefix on a name enforces nothing about how the request is sent.
        /// </summary>
        public static string UpdateInvForecastDetails => SharedConstants.WebAPIHostURL + "/InvItems/UpdateInvForecastDetails";
        public static string InsertInvAlternateItems => SharedConstants.WebAPIHostURL + "/InvItems/InsertInvAlternateItems";
        public static string DeleteInvAlternateItems => SharedConstants.WebAPIHostURL + "/InvItems/DeleteInvAlternateItems";
        /// <summary>
        /// LoadAlternateItems, InsertInvAlternateItems, DeleteInvAlternateItems and this lookup all
        /// address the InvItems controller. Only the action segment tells them apart.
        /// </summary>
        public static string GetInventoryDetailsForAlternateItems => SharedConstants.WebAPIHostURL + "/InvItems/GetInventoryDetailsForAlternateItems";
        //For(InsertInvDescriptionList)
        public static string InsertInvDescriptionList => SharedConstants.WebAPIHostURL + "/InvItems/InsertInvDescriptionList";
        /// <summary>
        /// This differs from InsertInvDescriptionList only in its action segment. Picking the wrong
        /// property still builds a well-formed URL, because nothing here checks the action name.
        /// </summary>
        public static string InsertInvDescriptionAutoComplete => SharedConstants.WebAPIHostURL + "/InvItems/InsertInvDescriptionAutoComplete";

        //For(GetCBDefaultItemFromCoOpts)
        public static string GetCBDefaultItemFromCoOpts => SharedConstants.WebAPIHostURL + "/InvItems/GetCBDefaultItemFromCoOpts";
        //For(Edit InsertInvEditCotainerData)
        public static string InsertInvEditCotainerData => SharedConstants.WebAPIHostURL + "/InvItems/InsertInvEditCotainerData";
        //For(Edit DeleteInsertOptLineFields)
        public static string DeleteInsertOptLineFields => SharedConstants.WebAPIHostURL + "/InvItems/DeleteInsertOptLineFields"; 

        //Inventory Control for Edit(Pricelist)
        public static string InsertInvPricelistData => SharedConstants.WebAPIHostURL + "/InvItems/InsertInvPricelistData";
        /// <summary>
        /// InsertInvPricelistData and UpdateInvPricelistData point to separate actions. This class
        /// holds no record of whether a price list row already exists, so choosing between them is
        /// left to the code that reads them.
        /// </summary>
        public static string UpdateInvPricelistData => SharedConstants.WebAPIHostURL + "/InvItems/UpdateInvPricelistData";
        /// <summary>
        /// The location name this action is keyed on is not part of the URL built here. Any query
        /// or body values must be added after the property is read.
        /// </summary>
        public static string GetBinInvExtDataByLocName => SharedConstants.WebAPIHostURL + "/InvItems/GetBinInvExtDataByLocName";
        //For(GetDimensionProfileFromItems)
        public static string GetDimensionProfileFromItems => SharedConstants.WebAPIHostURL + "/InvItems/GetDimensionProfileFromItems";
        //Kenya Clasification Service
        public static string GetKenyaClasificationList => SharedConstants.WebAPIHostURL + "/InvItems/GetKenyaClasificationList";
        /// <summary>
        /// GetKenyaClasificationList and GetKenyaClasificationData share the InvItems controller
        /// and differ only in their last segment, which is written exactly as in the property
        /// names.
        /// </summary>
        public static string GetKenyaClasificationData => SharedConstants.WebAPIHostURL + "/InvItems/GetKenyaClasificationData";
        public static string GetKenyaItemCountryCodeData => SharedConstants.WebAPIHostURL + "/InvItems/GetKenyaItemCountryCodeData";
        public static string GetMaxKenyaItemCounter => SharedConstants.WebAPIHostURL + "/InvItems/GetMaxKenyaItemCounter";
        public static string UpdateInvDataForKenya => SharedConstants.WebAPIHostURL + "/InvItems/UpdateInvDataForKenya";
        #endregion
        #region --------Const URLs of Inv.PriceUpdater--------
        /// <summary>
        /// From here the InvPricelistUpdater controller is used. The property names carry an
        /// "InvPriceUpdater" prefix the route itself does not have.
        /// </summary>
        public static string GetSellingPrice => SharedConstants.WebAPIHostURL + "/InvPricelistUpdater/GetSellingPrice";
        /// <summary>
        /// The property is GetInvPriceUpdaterInvCategory, but the route is
        /// "/InvPricelistUpdater/GetInvCategory". The prefix keeps the property name apart from other
        /// category lookups in this partial class.
        /// </summary>
        public static string GetInvPriceUpdaterInvCategory => SharedConstants.WebAPIHostURL + "/InvPricelistUpdater/GetInvCategory";
        /// <summary>
        /// The route is "/InvPricelistUpdater/GetPriceList". Only the property name carries the prefix.
        /// </summary>
        public static string GetInvPriceUpdaterPriceList => SharedConstants.WebAPIHostURL + "/InvPricelistUpdater/GetPriceList";
        /// <summary>
        /// This maps to the GetPriceListByDate action. Like the two properties above it, only the
        /// property name carries the InvPriceUpdater prefix.
        /// </summary>
        public static string GetInvPriceUpdaterPriceListByDate => SharedConstants.WebAPIHostURL + "/InvPricelistUpdater/GetPriceListByDate";
        /// <summary>
        /// UpdateInvPrice has no prefix, and its action segment is identical to the property name.
        /// </summary>
        public static string UpdateInvPrice => SharedConstants.WebAPIHostURL + "/InvPricelistUpdater/UpdateInvPrice";
        #endregion
        #region --------Const URLs of Inv.Inventory Control--------
        /// <summary>
        /// This region returns to the InvItems controller, so GetCopyPriceListData and
        /// GetPriceListCategory are served by the same controller as the first region, not by
        /// InvPricelistUpdater.
        /// </summary>
        public static string GetCopyPriceListData => SharedConstants.WebAPIHostURL + "/InvItems/GetCopyPriceListData";
        public static string GetPriceListCategory => SharedConstants.WebAPIHostURL + "/InvItems/GetPriceListCategory";
        #endregion
        #region ========PurchasesCopySO.cs========

        /// <summary>
        /// This region has a single member, and its property name and action segment are identical.
        /// </summary>
        public static string GetPurchasesCopySOSearch => SharedConstants.WebAPIHostURL + "/PurchasesCopySO/GetPurchasesCopySOSearch";
        #endregion

        #region ========Authorization.cs========

        /// <summary>
        /// GetAuthorizationReason and GetAuthorizationRequired address the Authorization controller
        /// and differ only in their action segment.
        /// </summary>
        public static string GetAuthorizationReason => SharedConstants.WebAPIHostURL + "/Authorization/GetAuthorizationReason";
        public static string GetAuthorizationRequired => SharedConstants.WebAPIHostURL + "/Authorization/GetAuthorizationRequired";
        /// <summary>
        /// Although it sits under the Authorization heading, this URL targets the ProjectAllocation
        /// controller and follows that controller's routing.
        /// </summary>
        public static string GetProjAllowPostInactive => SharedConstants.WebAPIHostURL + "/ProjectAllocation/GetProjAllowPostInactive";


        #endregion
        #region ========CommonRestAPIHandler========
        /// <summary>
        /// This region spans two controllers: its first four members go to ProjectAllocation and
        /// the rest go to CenterAllocation.
        /// </summary>
        public static string GetAllProjectAllocations => SharedConstants.WebAPIHostURL + "/ProjectAllocation/GetAllProjectAllocations";
        public static string RecordProjectAllocation => SharedConstants.WebAPIHostURL + "/ProjectAllocation/RecordProjectAllocation";
        public static string DeleteProjectAllocation => SharedConstants.WebAPIHostURL + "/ProjectAllocation/DeleteProjectAllocation";
        public static string GetProjectAllocationStage => SharedConstants.WebAPIHostURL + "/ProjectAllocation/GetProjectAllocationStage";
        /// <summary>
        /// From here to the end of the region, every route uses the CenterAllocation controller.
        /// </summary>
        public static string CheckForCenterAllocatedTransaction => SharedConstants.WebAPIHostURL + "/CenterAllocation/CheckForCenterAllocatedTransaction";
        public static string CheckICRDeleted => SharedConstants.WebAPIHostURL + "/CenterAllocation/CheckICRDeleted";
        /// <summary>
        /// PQValidateControlsData and PQValidateControlsDataID are distinct actions whose names
        /// differ only by the ID suffix. Each property keeps exactly the suffix of its route.
        /// </summary>
        public static string PQValidateControlsData => SharedConstants.WebAPIHostURL + "/CenterAllocation/PQValidateControlsData";
        public static string PQValidateControlsDataID => SharedConstants.WebAPIHostURL + "/CenterAllocation/PQValidateControlsDataID";
        public static string DsGetAllPQApproversPQ => SharedConstants.WebAPIHostURL + "/CenterAllocation/DsGetAllPQApproversPQ";
        public static string LoadControlsData => SharedConstants.WebAPIHostURL + "/CenterAllocation/LoadControlsData";
        public static string LoadControlsGridData => SharedConstants.WebAPIHostURL + "/CenterAllocation/LoadControlsGridData";
        /// <summary>
        /// InsertPQOkclick, UpdatePQOkclick and DeletePQOkclick share one naming pattern and one
        /// controller, so the leading verb is all that separates the three URLs.
        /// </summary>
        public static string InsertPQOkclick => SharedConstants.WebAPIHostURL + "/CenterAllocation/InsertPQOkclick";
        public static string UpdatePQOkclick => SharedConstants.WebAPIHostURL + "/CenterAllocation/UpdatePQOkclick";
        public static string DeletePQOkclick => SharedConstants.WebAPIHostURL + "/CenterAllocation/DeletePQOkclick";
        public static string InsertAddNewApproverPQOkclick => SharedConstants.WebAPIHostURL + "/CenterAllocation/InsertAddNewApproverPQOkclick";
        /// <summary>
        /// This shares the CheckForCenterAllocat stem with CheckForCenterAllocatedTransaction.
        /// Swapping the two still compiles and yields a well-formed URL to the other action.
        /// </summary>
        public static string CheckForCenterAllocationAmount => SharedConstants.WebAPIHostURL + "/CenterAllocation/CheckForCenterAllocationAmount";
        public static string GetActiveCentersTemplates => SharedConstants.WebAPIHostURL + "/CenterAllocation/GetActiveCentersTemplates";
        public static string GetCenterLinesForJournal => SharedConstants.WebAPIHostURL + "/CenterAllocation/GetCenterLinesForJournal";
        public static string GetCentersTemplatesDetails => SharedConstants.WebAPIHostURL + "/CenterAllocation/GetCentersTemplatesDetails";
        public static string GetLinesCheckSecurity => SharedConstants.WebAPIHostURL + "/CenterAllocation/GetLinesCheckSecurity";
        /// <summary>
        /// CentersEntInsert puts the verb last, unlike InsertPQOkclick. The property mirrors the
        /// route, so the name is kept as it stands.
        /// </summary>
        public static string CentersEntInsert => SharedConstants.WebAPIHostURL + "/CenterAllocation/CentersEntInsert";
        public static string GetCentersJournalData => SharedConstants.WebAPIHostURL + "/CenterAllocation/GetCentersJournalData";
        public static string GetCentersAllocatedTransaction => SharedConstants.WebAPIHostURL + "/CenterAllocation/GetCentersAllocatedTransaction";
        public static string RemoveCentersAllocations => SharedConstants.WebAPIHostURL + "/CenterAllocation/RemoveCentersAllocations";
        /// <summary>
        /// RecordCenters closes the region. All the allocation URLs above depend on the same
        /// WebAPIHostURL, so they all move together when that base changes.
        /// </summary>
        public static string RecordCenters => SharedConstants.WebAPIHostURL + "/CenterAllocation/RecordCenters";
        #endregion

        #region ========ContractBillingTypes.cs========

        /// <summary>
        /// All six members of this region target the ContractBillingTypes controller, covering its
        /// get, save, update, delete, count and data actions.
        /// </summary>
        public static string GetContractBillingType => SharedConstants.WebAPIHostURL + "/ContractBillingTypes/GetContractBillingType";
        public static string SaveContractBill => SharedConstants.WebAPIHostURL + "/ContractBillingTypes/SaveContractBill";
        public static string ContractBillingTypeUpdate => SharedConstants.WebAPIHostURL + "/ContractBillingTypes/ContractBillingTypeUpdate";
        public static string ContractBillingTypeDelete => SharedConstants.WebAPIHostURL + "/ContractBillingTypes/ContractBillingTypeDelete";
        /// <summary>
        /// The count and the data are separate actions, so a count can be fetched without the data
        /// set. The URL itself carries no paging or filter values.
        /// </summary>
        public static string GetContractBillingTypeCount => SharedConstants.WebAPIHostURL + "/ContractBillingTypes/GetContractBillingTypeCount";
        public static string GetContractBillingTypeData => SharedConstants.WebAPIHostURL + "/ContractBillingTypes/GetContractBillingTypeData";

        #endregion
        #region ========ContractBilling.cs========

        /// <summary>
        /// RecordData is a generic property name. The route shows that it belongs to the
        /// ContractBilling controller, which a second region further down also addresses.
        /// </summary>
        public static string RecordData => SharedConstants.WebAPIHostURL + "/ContractBilling/RecordData";
        public static string RemoveContractDocument => SharedConstants.WebAPIHostURL + "/ContractBilling/RemoveContractDocument";
        public static string GetContractCustomerTransactionCount => SharedConstants.WebAPIHostURL + "/ContractBilling/GetContractCustomerTransactionCount";
        #endregion
        #region ========TradeDiscountMatrix.cs========

        /// <summary>
        /// Every member of this region targets the TradeDiscountMatrix controller.
        /// </summary>
        public static string GetAllTradeDiscMatrix => SharedConstants.WebAPIHostURL + "/TradeDiscountMatrix/GetAllTradeDiscMatrix";
        public static string GetTradeDiscountMatrixes => SharedConstants.WebAPIHostURL + "/TradeDiscountMatrix/GetTradeDiscountMatrixes";
        public static string GetTradeDiscountMatrixesData => SharedConstants.WebAPIHostURL + "/TradeDiscountMatrix/GetTradeDiscountMatrixesData";
        /// <summary>
        /// This pairs with GetTradeDiscountMatrixesData above it: one action returns the rows and
        /// the other returns their count.
        /// </summary>
        public static string GetTradeDiscountMatrixesDataCount => SharedConstants.WebAPIHostURL + "/TradeDiscountMatrix/GetTradeDiscountMatrixesDataCount";

        public static string AddTradeDiscountMatrix => SharedConstants.WebAPIHostURL + "/TradeDiscountMatrix/AddTradeDiscountMatrix";
        public static string EditTradeDiscountMatrix => SharedConstants.WebAPIHostURL + "/TradeDiscountMatrix/EditTradeDiscountMatrix";
        public static string DeleteTradeDiscountMatrix => SharedConstants.WebAPIHostURL + "/TradeDiscountMatrix/DeleteTradeDiscountMatrix";
        /// <summary>
        /// This targets a different action from DeleteTradeDiscountMatrix, and the names differ
        /// only by the Type suffix, so using the wrong one compiles without complaint.
        /// </summary>
        public static string DeleteTradeDiscountMatrixType => SharedConstants.WebAPIHostURL + "/TradeDiscountMatrix/DeleteTradeDiscountMatrixType";
        public static string CopyTradeDiscountMatrix => SharedConstants.WebAPIHostURL + "/TradeDiscountMatrix/CopyTradeDiscountMatrix";

        public static string GetTradeDiscountMatrixTypes => SharedConstants.WebAPIHostURL + "/TradeDiscountMatrix/GetTradeDiscountMatrixTypes";
        public static string GetTradeDiscountMatrixTypeDT => SharedConstants.WebAPIHostURL + "/TradeDiscountMatrix/GetTradeDiscountMatrixTypeDT";
        public static string GetTradeDiscountInv => SharedConstants.WebAPIHostURL + "/TradeDiscountMatrix/GetTradeDiscountInv";
        /// <summary>
        /// GetTradeDiscountInv and GetTradeDiscountInventroy are two distinct actions. The property
        /// and the route are spelled the same, letter for letter, and any change to the route text
        /// changes the action the URL reaches.
        /// </summary>
        public static string GetTradeDiscountInventroy => SharedConstants.WebAPIHostURL + "/TradeDiscountMatrix/GetTradeDiscountInventroy";
        #endregion


        #region ========ContractBilling.cs========

        //contract row number lookup

        public static string GetDocNumber => SharedConstants.WebAPIHostURL + "/ContractBilling/GetDocNumber";

        //contract type lookup
        public static string GetContractType => SharedConstants.WebAPIHostURL + "/ContractBilling/GetContractType";

        //Sales person lookup
        public static string GetSalesPersonList => SharedConstants.WebAPIHostURL + "/ContractBilling/GetSalesPersonList";

        //Delivery method lookup
        public static string GetCustomerDeliveryMethod => SharedConstants.WebAPIHostURL + "/ContractBilling/GetCustomerDeliveryMethod";

        //Customer number lookup
        public static string GetCustomerNumber => SharedConstants.WebAPIHostURL + "/ContractBilling/GetCustomerNumber";

        /// <summary>
        /// This second ContractBilling region continues the controller used by RecordData,
        /// RemoveContractDocument and GetContractCustomerTransactionCount. Region titles may
        /// repeat, but each property name can appear only once in the class.
        /// </summary>
        public static string GetMinimumJournalDate => SharedConstants.WebAPIHostURL + "/ContractBilling/GetMinimumJournalDate";

        //Customer location
        public static string GetCustomerLocation => SharedConstants.WebAPIHostURL + "/ContractBilling/GetCustomerDeliveryLocation";
        /// <summary>
        /// GetInvUpsellLists, GetTaxCodeList and GetContractBillData all go to the ContractBilling
        /// controller. The controller segment sets the target, not the wording of the property
        /// name.
        /// </summary>
        public static string GetInvUpsellLists => SharedConstants.WebAPIHostURL + "/ContractBilling/GetInvUpsellLists";
        public static string GetTaxCodeList => SharedConstants.WebAPIHostURL + "/ContractBilling/GetTaxCodeList";
        public static string GetContractBillData => SharedConstants.WebAPIHostURL + "/ContractBilling/GetContractBillData";

        //Detail grid
        public static string GetContractBillDTData => SharedConstants.WebAPIHostURL + "/ContractBilling/GetContractBillDTData";

        //Navigation buttons
        public static string NavigateContractByCustomer => SharedConstants.WebAPIHostURL + "/ContractBilling/NavigateContractByCustomer";
        /// <summary>
        /// NavigateContractByNumber and NavigateContractByCustomer are two separate actions. The
        /// number or customer to navigate from is not part of the URL built here.
        /// </summary>
        public static string NavigateContractByNumber => SharedConstants.WebAPIHostURL + "/ContractBilling/NavigateContractByNumber";

        //User form
        public static string GetUsersData => SharedConstants.WebAPIHostURL + "/ContractBilling/GetUsersData";

        //User/Invoice Details
        public static string GetContractInvoiceDetails => SharedConstants.WebAPIHostURL + "/ContractBilling/GetContractInvoiceDetails";

        //GetContractID
        public static string GetContractID => SharedConstants.WebAPIHostURL + "/ContractBilling/GetContractID";

        //Inv Location
        public static string FetchInvLocation => SharedConstants.WebAPIHostURL + "/ContractBilling/FetchInvLocation";

        //Email
        public static string GetCustomerEmailInv => SharedConstants.WebAPIHostURL + "/ContractBilling/GetCustomerEmailInv";

        //Company Data
        public static string GetCompanyData => SharedConstants.WebAPIHostURL + "/ContractBilling/GetCompanyData";

        //UpdateEmail
        public static string UpdateEmail => SharedConstants.WebAPIHostURL + "/ContractBilling/UpdateEmail";

        //File info
        public static string GetFileInfo => SharedConstants.WebAPIHostURL + "/ContractBilling/GetFileInfo";

        //HP contract
        public static string GetContractBillDTDetails => SharedConstants.WebAPIHostURL + "/ContractBilling/GetContractBillDTDetails";
        /// <summary>
        /// The property is GetCustomerContractData, but the route action is GetCustomerData, so
        /// searching by the server action name will not find this property.
        /// </summary>
        public static string GetCustomerContractData => SharedConstants.WebAPIHostURL + "/ContractBilling/GetCustomerData";

        public static string GetContractInvoiceSplitPmt => SharedConstants.WebAPIHostURL + "/ContractBilling/GetContractInvoiceSplitPmt";

        public static string GetInventoryBOM => SharedConstants.WebAPIHostURL + "/ContractBilling/GetInventoryBOM";

        public static string GetLogoData => SharedConstants.WebAPIHostURL + "/ContractBilling/GetLogoData";

        /// <summary>
        /// GetInventoryLocation maps to the GetInventoryLocationDetails action, whose name adds a
        /// Details suffix the property lacks.
        /// </summary>
        public static string GetInventoryLocation => SharedConstants.WebAPIHostURL + "/ContractBilling/GetInventoryLocationDetails";

        /// <summary>
        /// UpdatePrint, like every other member, only supplies an address. Nothing here records
        /// that a document was printed.
        /// </summary>
        public static string UpdatePrint => SharedConstants.WebAPIHostURL + "/ContractBilling/UpdatePrint";

        //delivery
        public static string GetDeliveryMethodRateBillingContract => SharedConstants.WebAPIHostURL + "/ContractBilling/GetDeliveryMethodRateBillingContract";
        #endregion

        #region ========BrowserAR.cs========

        /// <summary>
        /// Every member of this region targets the BrowserAR controller. GetCustomerHistory,
        /// further down under the Receipts heading, does as well.
        /// </summary>
        public static string GetBrowserOptFields => SharedConstants.WebAPIHostURL + "/BrowserAR/GetBrowserOptFields";
        public static string GetCompanyOptionsAccountEnquiry => SharedConstants.WebAPIHostURL + "/BrowserAR/GetCompanyOptionsAccountEnquiry";

        //client info
        public static string GetClientInfo => SharedConstants.WebAPIHostURL + "/BrowserAR/GetClientInfo";

        //Contact details
        public static string GetCustomerContacts => SharedConstants.WebAPIHostURL + "/BrowserAR/GetCustomerContacts";

        /// <summary>
        /// This sits beside GetCustomerContacts on the BrowserAR controller. The contact heading
        /// above covers both, and only the action segment differs.
        /// </summary>
        public static string GetVendorContacts => SharedConstants.WebAPIHostURL + "/BrowserAR/GetVendorContacts";

        //location info
        public static string GetCustomerLocations => SharedConstants.WebAPIHostURL + "/BrowserAR/GetCustomerLocations";

        //GetCustomerProfitability
        public static string GetCustomerProfitability => SharedConstants.WebAPIHostURL + "/BrowserAR/GetCustomerProfitability";

        //GetQuotesInfo
        public static string GetQuotesInfo => SharedConstants.WebAPIHostURL + "/BrowserAR/GetQuotesInfo";
        /// <summary>
        /// GetOpenOrdersInfo has no heading of its own and falls under the GetQuotesInfo heading,
        /// but it addresses its own action.
        /// </summary>
        public static string GetOpenOrdersInfo => SharedConstants.WebAPIHostURL + "/BrowserAR/GetOpenOrdersInfo";

        //Billing info
        public static string GetContractBillEnquiriesSelect => SharedConstants.WebAPIHostURL + "/BrowserAR/GetContractBillEnquiriesSelect";

        //AgeAnalysis
        public static string GetAgeAnalysisData => SharedConstants.WebAPIHostURL + "/BrowserAR/GetAgeAnalysisData";

        public static string GetInvDocIDList => SharedConstants.WebAPIHostURL + "/BrowserAR/GetInvDocIDList";

        public static string GetLinkedCustomers => SharedConstants.WebAPIHostURL + "/BrowserAR/GetLinkedCustomers";

        public static string GetItemSalesData => SharedConstants.WebAPIHostURL + "/BrowserAR/GetItemSalesData";

        public static string GetCustomerTargets => SharedConstants.WebAPIHostURL + "/BrowserAR/GetCustomerTargets";

        //Items
        public static string GetCustomerItems => SharedConstants.WebAPIHostURL + "/BrowserAR/GetCustomerItems";

        //Jobs
        public static string GetCustomerManJobs => SharedConstants.WebAPIHostURL + "/BrowserAR/GetCustomerManJobs";

        //Transactions
        public static string GetCustomerTransactions => SharedConstants.WebAPIHostURL + "/BrowserAR/GetCustomerTransactions";

        /// <summary>
        /// This is a separate action from GetCustomerTransactions and differs only by the OpenBal
        /// suffix. InterestBilling also has its own GetInterestBillingCustomerTransactions.
        /// </summary>
        public static string GetCustomerTransactionsOpenBal => SharedConstants.WebAPIHostURL + "/BrowserAR/GetCustomerTransactionsOpenBal";

        public static string GetTrendsData => SharedConstants.WebAPIHostURL + "/BrowserAR/GetTrendsData";

        public static string GetPaymentPlanData => SharedConstants.WebAPIHostURL + "/BrowserAR/GetPaymentPlanData";
        public static string GetAmountForHPContract => SharedConstants.WebAPIHostURL + "/BrowserAR/GetAmountForHPContract";

        public static string GetHistoryTrans => SharedConstants.WebAPIHostURL + "/BrowserAR/GetHistoryTrans";

        /// <summary>
        /// GetCustPayID closes the BrowserAR region. The similarly named GetCustPayData and
        /// GetCustPayDataByPayID go to the Receipts controller instead.
        /// </summary>
        public static string GetCustPayID => SharedConstants.WebAPIHostURL + "/BrowserAR/GetCustPayID";
        #endregion

        #region ========InterestBilling.cs========
        //user form
        public static string GetTaxCodeCount => SharedConstants.WebAPIHostURL + "/InterestBilling/GetTaxCodeCount";
        /// <summary>
        /// GetTaxCodeCount and GetTaxCodeForUser go to InterestBilling. GetTaxCode, GetTaxCodes and
        /// GetTaxCodes_WPF in the Receipts region go to the Receipts controller.
        /// </summary>
        public static string GetTaxCodeForUser => SharedConstants.WebAPIHostURL + "/InterestBilling/GetTaxCodeForUser";

        //Customer number lookUp
        public static string FillCustomerData => SharedConstants.WebAPIHostURL + "/InterestBilling/FillCustomerData";

        //GetIntBillTrackingData
        public static string GetIntBillTrackingData => SharedConstants.WebAPIHostURL + "/InterestBilling/GetIntBillTrackingData";


        //GetProcessIS
        public static string GetProcessIS => SharedConstants.WebAPIHostURL + "/InterestBilling/GetProcessIS";

        //GetTrackingData
        public static string GetTrackingData => SharedConstants.WebAPIHostURL + "/InterestBilling/GetTrackingData";

        /// <summary>
        /// GetTrackingData, GetIntBillTrackingData and this grid variant are three separate
        /// InterestBilling actions that differ only in their action segment.
        /// </summary>
        public static string GetTrackingDataDTForGrid => SharedConstants.WebAPIHostURL + "/InterestBilling/GetTrackingDataDTForGrid";

        //GetRecCount
        public static string GetRecCount => SharedConstants.WebAPIHostURL + "/InterestBilling/GetRecCount";

        public static string GetIntRate => SharedConstants.WebAPIHostURL + "/InterestBilling/GetIntRate";

        /// <summary>
        /// This name is kept letter for letter with its route. BrowserAR has the similarly named
        /// GetPaymentPlanData on its own controller.
        /// </summary>
        public static string GetPaymentPlanDataFotIB => SharedConstants.WebAPIHostURL + "/InterestBilling/GetPaymentPlanDataFotIB";

        /// <summary>
        /// This goes to InterestBilling, while GetCustTransID and GetCustTransIDByDocNumber in the
        /// Receipts region go to the Receipts controller.
        /// </summary>
        public static string GetCustomerTransactionId => SharedConstants.WebAPIHostURL + "/InterestBilling/GetCustomerTransactionId";

        public static string GetSumOfAllPeriodIB => SharedConstants.WebAPIHostURL + "/InterestBilling/GetSumOfAllPeriodIB";

        public static string GetInterestBillingCustomerTransactions => SharedConstants.WebAPIHostURL + "/InterestBilling/GetInterestBillingCustomerTransactions";

        /// <summary>
        /// GetDelMethod on InterestBilling and GetCustomerDeliveryMethod on ContractBilling are
        /// separate actions on separate controllers.
        /// </summary>
        public static string GetDelMethod => SharedConstants.WebAPIHostURL + "/InterestBilling/GetDelMethod";
        #endregion

        #region ========CollectionLetters.cs========
        //AmountPaymentPlanColLetters lookup
        public static string GetRecPeriod => SharedConstants.WebAPIHostURL + "/CollectionLetters/GetRecPeriod";

        //lookup event for CustomerNumberLookUpEdit
        public static string GetCustomerListCL => SharedConstants.WebAPIHostURL + "/CollectionLetters/GetCustomerList";

        //GetCustomerCollectionLettersData
        public static string GetCustomerCollectionLettersData => SharedConstants.WebAPIHostURL + "/CollectionLetters/GetCustomerCollectionLettersData";


        //GetCollectionLettersList
        public static string GetCollectionLettersList => SharedConstants.WebAPIHostURL + "/CollectionLetters/GetCollectionLettersList";
        #endregion

        #region ========InterestBilling.cs========
        /// <summary>
        /// This second InterestBilling region adds one more InterestBilling action after the
        /// collection letters. Regions only group text and have no effect on the URL.
        /// </summary>
        public static string UpdateInvFromInterestBilling => SharedConstants.WebAPIHostURL + "/InterestBilling/UpdateInvFromInterestBilling";
        #endregion

        #region ========Receipts.cs========

        //lookup event for CustomerNumberLookUpEdit
        public static string GetCurrencyDataFromCustomer => SharedConstants.WebAPIHostURL + "/Receipts/GetCurrencyDataFromCustomer";
        //AccountLookup  Other Receipt
        public static string GetAccountDetails => SharedConstants.WebAPIHostURL + "/Receipts/GetAccountDetails";
        public static string GetCoOptEntity => SharedConstants.WebAPIHostURL + "/Receipts/GetCoOptEntity";
        /// <summary>
        /// GetRCNumber and GetRCNumberForReceipts, under the UpdateActions heading further down,
        /// are two separate Receipts actions.
        /// </summary>
        public static string GetRCNumber => SharedConstants.WebAPIHostURL + "/Receipts/GetRCNumber";
        public static string GetTaxCodes => SharedConstants.WebAPIHostURL + "/Receipts/GetTaxCodes";
        public static string GetCurrency => SharedConstants.WebAPIHostURL + "/Receipts/GetCurrency";
        /// <summary>
        /// GetReceiptsetails keeps this exact spelling in both the property and the route, so the
        /// two stay letter-for-letter equal.
        /// </summary>
        public static string GetReceiptsetails => SharedConstants.WebAPIHostURL + "/Receipts/GetReceiptsetails";
        /// <summary>
        /// This is a separate action from GetTaxCodes, told apart only by the _WPF suffix.
        /// GetTaxCode further down is a third, singular action.
        /// </summary>
        public static string GetTaxCodes_WPF => SharedConstants.WebAPIHostURL + "/Receipts/GetTaxCodes_WPF";

        //UpdateActions
        public static string GetRCNumberForReceipts => SharedConstants.WebAPIHostURL + "/Receipts/GetRCNumberForReceipts";

        public static string GetTrJNumber => SharedConstants.WebAPIHostURL + "/Receipts/GetTrJNumber";

        public static string GetFromInvPaymt => SharedConstants.WebAPIHostURL + "/Receipts/GetFromInvPaymt";

        public static string GetAccountListForReceiptsPicker => SharedConstants.WebAPIHostURL + "/Receipts/GetAccountListForReceiptsPicker";

        //ShowHistory  Other Receipt
        public static string GetOpenReceipts => SharedConstants.WebAPIHostURL + "/Receipts/GetOpenReceipts";

        //Reversals lookup
        public static string ProcessReversal => SharedConstants.WebAPIHostURL + "/Receipts/ProcessReversal";
        /// <summary>
        /// GetCustPayData and GetCustData differ by one word but name separate Receipts actions.
        /// GetCustPayDataByPayID below is a third variant.
        /// </summary>
        public static string GetCustPayData => SharedConstants.WebAPIHostURL + "/Receipts/GetCustPayData";
        public static string GetCustData => SharedConstants.WebAPIHostURL + "/Receipts/GetCustData";

        //TotalCount value lock
        public static string ReceiptsLoadRcGetCount => SharedConstants.WebAPIHostURL + "/Receipts/ReceiptsLoadRcGetCount";

        //get Data
        public static string GetCustPayDataByPayID => SharedConstants.WebAPIHostURL + "/Receipts/GetCustPayDataByPayID";
        public static string GetCustTransData => SharedConstants.WebAPIHostURL + "/Receipts/GetCustTransData";
        public static string GetIsHPCustomer => SharedConstants.WebAPIHostURL + "/Receipts/GetIsHPCustomer";
        public static string GetGLNumber => SharedConstants.WebAPIHostURL + "/Receipts/GetGLNumber";
        public static string GetDataForUserForm => SharedConstants.WebAPIHostURL + "/Receipts/GetDataForUserForm";
        public static string GetRateWTTaxCode => SharedConstants.WebAPIHostURL + "/Receipts/GetRateWTTaxCode";
        public static string GetTaxCode => SharedConstants.WebAPIHostURL + "/Receipts/GetTaxCode";
        public static string GetVatDescription => SharedConstants.WebAPIHostURL + "/Receipts/GetVatDescription";

        //record receipt
        public static string ReceiptRecord => SharedConstants.WebAPIHostURL + "/Receipts/ReceiptRecord";
        /// <summary>
        /// This is a separate action from ReceiptRecord. The POS suffix appears in both the
        /// property and the route, and the two URLs differ only in that suffix.
        /// </summary>
        public static string ReceiptRecordPOS => SharedConstants.WebAPIHostURL + "/Receipts/ReceiptRecordPOS";


        /// <summary>
        /// GetCustTransID and GetCustTransIDByDocNumber further down are separate actions on the
        /// Receipts controller.
        /// </summary>
        public static string GetCustTransID => SharedConstants.WebAPIHostURL + "/Receipts/GetCustTransID";
        public static string GetPenaltySum => SharedConstants.WebAPIHostURL + "/Receipts/GetPenaltySum";

        //JOURNAL CODE LOOKUP
        public static string GetJournalIdFromReceipt => SharedConstants.WebAPIHostURL + "/Receipts/GetJournalIdFromCode";

        /// <summary>
        /// Although it sits in the Receipts region, this URL targets the BrowserAR controller and
        /// follows BrowserAR routing.
        /// </summary>
        public static string GetCustomerHistory => SharedConstants.WebAPIHostURL + "/BrowserAR/GetCustomerHistory";
        public static string GetReceiptsData => SharedConstants.WebAPIHostURL + "/Receipts/GetReceiptsData";

        /// <summary>
        /// The property SaveOfflineReceipts maps to the SaveOfflineReceiptsData action. The Data
        /// suffix exists only in the route.
        /// </summary>
        public static string SaveOfflineReceipts => SharedConstants.WebAPIHostURL + "/Receipts/SaveOfflineReceiptsData";

        /// <summary>
        /// Likewise, GetOfflineReceipts maps to GetOfflineReceiptsData, so the property name is
        /// shorter than the action it calls.
        /// </summary>
        public static string GetOfflineReceipts => SharedConstants.WebAPIHostURL + "/Receipts/GetOfflineReceiptsData";

        public static string GetCustTransIDByDocNumber => SharedConstants.WebAPIHostURL + "/Receipts/GetCustTransIDByDocNumber";
        public static string GetCustPayIdBySourceDoc => SharedConstants.WebAPIHostURL + "/Receipts/GetCustPayIdBySourceDoc";
        /// <summary>
        /// UpdateReceiptsIsPrintedFlag and GetPrintDetailforReceipt both address Receipts actions.
        /// The lowercase "for" in the second name is part of its route.
        /// </summary>
        public static string UpdateReceiptsIsPrintedFlag => SharedConstants.WebAPIHostURL + "/Receipts/UpdateReceiptsIsPrintedFlag";
        public static string GetPrintDetailforReceipt => SharedConstants.WebAPIHostURL + "/Receipts/GetPrintDetailforReceipt";
        #endregion

        #region ========RptCustomerTransactionSetupReport.cs========
        /// <summary>
        /// This maps to the SPRptCustomerTransactions action on the
        /// RptCustomerTransactionSetupReport controller, so the property and action names share
        /// little text.
        /// </summary>
        public static string GetRptCustomerTransInfo => SharedConstants.WebAPIHostURL + "/RptCustomerTransactionSetupReport/SPRptCustomerTransactions";
        public static string GetCustomerTransactionListReportData => SharedConstants.WebAPIHostURL + "/RptCustomerTransactionSetupReport/GetCustomerTransactionListReportData";
        /// <summary>
        /// This differs from GetRptCustomerTransInfo only by the missing Info suffix, yet it maps
        /// to a different action, GetCustomerInfo. Swapping the two still compiles and yields a
        /// well-formed URL.
        /// </summary>
        public static string GetRptCustomerTransaction => SharedConstants.WebAPIHostURL + "/RptCustomerTransactionSetupReport/GetCustomerInfo";
        #endregion
    }
}
