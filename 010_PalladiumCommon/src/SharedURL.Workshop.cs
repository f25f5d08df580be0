/*
 * Builds the full addresses of web API controller actions, with one read-only static string
 * property per action, grouped by controller: contract billing, freehand quotes, warehouse and
 * shipment reports, serviceable items and their types, job templates, workshop documents and
 * quotations, inventory requisitions, PDT stock counts and the inventory browser. Each getter
 * joins SharedConstants.WebAPIHostURL to a fixed "/Controller/Action" path, so the host is written
 * once and every caller gets the same base. Nothing is cached or stored: the join runs on every
 * read, and no property depends on another or on any order of calls.
 */
namespace Palladium.Common
{
   public static partial class SharedURL
    {
        //Contract Billing

        public static string GetContractTypes
        {
            // This is a get-only property, not a const field, so the string is built inside this
            // assembly on each read. A caller compiled against an earlier build never keeps its
            // own baked-in copy of the address.
            get
            {
                // Trace with a host value H: the getter returns H +
                // "/ProcessContractBilling/GetContractTypes". A null WebAPIHostURL counts as empty
                // in C# string concatenation, so the result is just the relative path with its
                // leading slash, and an empty host gives the same. A host ending in "/" gives "//"
                // before the controller, because every path here starts with its own slash.
                return SharedConstants.WebAPIHostURL + @"/ProcessContractBilling/GetContractTypes";
            }
        }
        /// <summary>
        /// Every property from here to the Freehand Quotes region targets the
        /// ProcessContractBilling controller, and each action segment matches its property name
        /// character for character.
        /// </summary>
        public static string GetContractData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/ProcessContractBilling/GetContractData";
            }
        }
        /// <summary>
        /// The name has no Get prefix, but the action segment is still copied from it exactly.
        /// Renaming the property alone leaves the request path unchanged; the literal must be
        /// edited to reach a different action.
        /// </summary>
        public static string ContractBillingInvoiceSearch
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/ProcessContractBilling/ContractBillingInvoiceSearch";
            }
        }
        /// <summary>
        /// GetContractBillingData and GetContractBillingDTData, two properties below, point to two
        /// separate actions. The "DT" is part of the action name, so swapping them sends the
        /// request to the other action.
        /// </summary>
        public static string GetContractBillingData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/ProcessContractBilling/GetContractBillingData";
            }
        }
        public static string GetDescription
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/ProcessContractBilling/GetDescription";
            }
        }
        public static string GetContractBillingDTData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/ProcessContractBilling/GetContractBillingDTData";
            }
        }
        /// <summary>
        /// GetInvImagesCount maps to an action of the same name on ProcessContractBilling, not on
        /// any inventory controller.
        /// </summary>
        public static string GetInvImagesCount
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/ProcessContractBilling/GetInvImagesCount";
            }
        }
        /// <summary>
        /// The action name ends in "ExtData" exactly; the path is case- and spelling-sensitive as
        /// far as this string is concerned.
        /// </summary>
        public static string GetTaxCodeExtData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/ProcessContractBilling/GetTaxCodeExtData";
            }
        }
        /// <summary>
        /// This path uses "ContractBill", while the matching read address above uses
        /// "ContractBilling". Each literal must keep its own spelling, because making them the same
        /// would target an action name that differs from the one used now.
        /// </summary>
        public static string UpdateContractBillDTData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/ProcessContractBilling/UpdateContractBillDTData";
            }
        }

        /// <summary>
        /// GetContractBillDetails also uses the shorter "ContractBill" form in both the property
        /// name and the path.
        /// </summary>
        public static string GetContractBillDetails
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/ProcessContractBilling/GetContractBillDetails";
            }
        }
        /// <summary>
        /// Not the same endpoint as GetPartNumberInvContainers in the Freehand Quotes region: the
        /// controller differs and the action name lacks "Inv".
        /// </summary>
        public static string GetPartNumberContainers
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/ProcessContractBilling/GetPartNumberContainers";
            }
        }

        /// <summary>
        /// The last ProcessContractBilling address. The region directive that follows changes only
        /// how the editor folds code, not the URLs.
        /// </summary>
        public static string UpdateInvoiceDocNoPODRequired
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/ProcessContractBilling/UpdateInvoiceDocNoPODRequired";
            }
        }

        #region Freehand Quotes

        /// <summary>
        /// Three freehand numbering addresses sit close together under FreehandQuotes:
        /// GetNextQuoteSystemNumber, GetQuoteSysNumber and GetNextQuoteNumber. Each goes to a
        /// different action, so choose by the exact path, not by the similar names.
        /// </summary>
        public static string GetNextQuoteSystemNumber
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetNextQuoteSystemNumber";
            }
        }

        public static string GetFHStatusTypeCode
        {
            get
            {
                // The property is called GetFHStatusTypeCode, but the action is
                // GetStatusTypeCodeDT. The "FH" prefix exists only in the C# name, and the "DT"
                // suffix exists only in the path.
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetStatusTypeCodeDT";
            }
        }

        public static string GetDefaultNotesOptions
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetDefaultNotesOptions";
            }
        }

        /// <summary>
        /// The action name is copied exactly from the property name, and it sits under
        /// FreehandQuotes even though the name refers to sales persons.
        /// </summary>
        public static string GetSalesPersonDepartment
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetSalesPersonDepartment";
            }
        }

        public static string GetDefaultTaxListItems
        {
            get
            {
                // The property name says TaxListItems, but the action is GetDefaultTaxCode.
                // Searching the server for the property name will not find the action.
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetDefaultTaxCode";
            }
        }

        public static string GetAllFHCurrencies
        {
            get
            {
                // The C# name carries "FH" to tell it apart from other currency addresses. The
                // action itself is plain GetAllCurrencies on the FreehandQuotes controller.
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetAllCurrencies";
            }
        }

        /// <summary>
        /// GetReceivablesTerms and GetAllFreehandTerms, which follows, are separate actions on the
        /// same controller. The second maps to the action GetAllTerms, not GetAllFreehandTerms.
        /// </summary>
        public static string GetReceivablesTerms
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetReceivablesTerms";
            }
        }

        public static string GetAllFreehandTerms
        {
            get
            {
                // The word "Freehand" in the property name does not appear in the path; the action
                // segment is GetAllTerms.
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetAllTerms";
            }
        }

        /// <summary>
        /// GetNextInvNumber and GetNextSONumber are separate actions on FreehandQuotes, with the
        /// document kind carried only by the "Inv"/"SO" part of each name.
        /// </summary>
        public static string GetNextInvNumber
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetNextInvNumber";
            }
        }

        public static string GetNextSONumber
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetNextSONumber";
            }
        }

        public static string GetNextQuoteNumber
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetNextQuoteNumber";
            }
        }

        /// <summary>
        /// Three addresses here name OrderDocQ: this read address ending in "DT",
        /// UpdateOrderDocQEmailedFlag and UpdateOrderDocQ. All three are separate actions on
        /// FreehandQuotes.
        /// </summary>
        public static string GetOrderDocQDT
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetOrderDocQDT";
            }
        }

        /// <summary>
        /// The Cust and Vend variants differ only in their final segment, so a one-word slip in
        /// either literal silently switches between the customer and vendor actions.
        /// </summary>
        public static string GetCurrencyCust
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetCurrencyCust";
            }
        }

        public static string GetCurrencyVend
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetCurrencyVend";
            }
        }

        public static string UpdateTranferAR
        {
            get
            {
                // The action segment is spelled "UpdateTranferAR", matching the property name.
                // Correcting the spelling on this side alone would change the requested path.
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/UpdateTranferAR";
            }
        }

        public static string UpdatePrintedFlag
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/UpdatePrintedFlag";
            }
        }

        public static string UpdateOrderDocQEmailedFlag
        {
            get
            {
                // The path repeats the property name exactly, including the "OrderDocQ" part it
                // shares with GetOrderDocQDT and UpdateOrderDocQ.
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/UpdateOrderDocQEmailedFlag";
            }
        }

        public static string FetchDeliveryCosts
        {
            get
            {
                // The same action name, FetchDeliveryCosts, also appears under CreateQuotation
                // through FetchDeliveryCostSalesForWS. Here it is the FreehandQuotes one.
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/FetchDeliveryCosts";
            }
        }

        public static string GetInvUpsellItem
        {
            get
            {
                // The property ends in "Item", but the action ends in "List" (GetInvUpsellList).
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetInvUpsellList";
            }
        }
        public static string RemoveDocument
        {
            get
            {
                // This is FreehandQuotes/RemoveDocument. The workshop quotation removal is a
                // separate address, RemoveQuotationDocument, on CreateQuotation.
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/RemoveDocument";
            }
        }
        public static string NavigateQuotesByNumber
        {
            get
            {
                // The property name says Quotes, but the action is NavigateDocumentByNumber.
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/NavigateDocumentByNumber";
            }
        }

        public static string GetUserEnteredData
        {
            get
            {
                // The name GetUserEnteredData maps to the shorter action GetUserData. The workshop
                // counterpart is GetWSUserData on CreateQuotation.
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetUserData";
            }
        }

        public static string UpdateOrderDocQ
        {
            get
            {
                // This is the write counterpart of GetOrderDocQDT above, without the "DT" suffix,
                // so it is a different action name.
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/UpdateOrderDocQ";
            }
        }
        public static string GetFreehandInventoryData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetFreehandInventoryData";
            }
        }

        public static string GetGridData
        {
            get
            {
                // A generic action name, but scoped by the FreehandQuotes controller segment, so
                // it cannot collide with a GetGridData on another controller.
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetGridData";
            }
        }
        public static string GetVendorPrice
        {
            get
            {
                // GetVendorPrice and GetVendorLocalPrice further down are separate FreehandQuotes
                // actions. Only the "Local" segment tells them apart.
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetVendorPrice";
            }
        }

        public static string UpdateVendorInfo
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/UpdateVendorInfo";
            }
        }

        public static string GetPriceData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetPriceData";
            }
        }

        public static string GetPartNumberCount
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetPartNumberCount";
            }
        }
        /// <summary>
        /// The "Freehand" suffix is part of the action name in the path as well as in the property
        /// name here.
        /// </summary>
        public static string GetDeliveryMethodRateBillingFreehand
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetDeliveryMethodRateBillingFreehand";
            }
        }
        /// <summary>
        /// As with the property above, "Freehand" belongs to the action segment itself.
        /// </summary>
        public static string CalcDeliveryCostFreehand
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/CalcDeliveryCostFreehand";
            }
        }
        /// <summary>
        /// The abbreviated "Sys" form is the exact action name; it is not the same action as
        /// GetNextQuoteSystemNumber.
        /// </summary>
        public static string GetQuoteSysNumber
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetQuoteSysNumber";
            }
        }
        public static string ProcessDocumentForFreehand
        {
            get
            {
                // The property is ProcessDocumentForFreehand, but the action is plain
                // ProcessDocument. The suffix exists only in C#.
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/ProcessDocument";
            }
        }
        public static string GetLocation
        {
            get
            {
                // FreehandQuotes/GetLocation is one of three location addresses in this class,
                // alongside SearchLocation on RptWarehouseOpenSalesOrder and
                // GetLocationDataForBrowserInv on BrowserInv.
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetLocation";
            }
        }
        public static string DocumentsSearch
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/DocumentsSearch";
            }
        }
        public static string GetPartNumberInvContainers
        {
            get
            {
                // Not the ProcessContractBilling GetPartNumberContainers: both the controller and
                // the "Inv" in the action differ.
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetPartNumberInvContainers";
            }
        }

        public static string GetFHQuotesDataForReport
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetFHQuotesDataForReport";
            }
        }

        public static string GetVendorLocalPrice
        {
            get
            {
                // This is the "Local" variant of GetVendorPrice, with its own action on the same
                // controller.
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetVendorLocalPrice";
            }
        }

        public static string GetInvTypeForARBOM
        {
            get
            {
                // The "AR" in the property name does not appear in the path; the action is
                // GetInvTypeForBOM.
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetInvTypeForBOM";
            }
        }

        public static string GetInventoryAlternateData
        {
            get
            {
                // This is the last FreehandQuotes address; the next region switches to the
                // RptWarehouseOpenSalesOrder controller.
                return SharedConstants.WebAPIHostURL + @"/FreehandQuotes/GetInventoryAlternateData";
            }
        }

        #endregion

        #region WarehouseOpenSalesOrderReport URL
        public static string SearchLocation
        {
            get
            {
                // SearchLocation has no report prefix in its name. Only the controller segment
                // ties it to the warehouse open sales order report.
                return SharedConstants.WebAPIHostURL + @"/RptWarehouseOpenSalesOrder/SearchLocation";
            }
        }
        /// <summary>
        /// Warehouse Open Sales Order Report
        /// </summary>
        public static string GetAllOrders
        {
            get
            {
                // This is one of three order lists on the same report controller, separated only
                // by the action segment: GetAllOrders, GetCustomersOrders and GetIBTOrders.
                return SharedConstants.WebAPIHostURL + @"/RptWarehouseOpenSalesOrder/GetAllOrders";
            }
        }

        public static string GetCustomersOrders
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/RptWarehouseOpenSalesOrder/GetCustomersOrders";
            }
        }

        public static string GetIBTOrders
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/RptWarehouseOpenSalesOrder/GetIBTOrders";
            }
        }
        #endregion

        #region Shipment DataBase Report

        /// <summary>
        /// The lowercase "rpt" prefix is kept both in the property name and in the action segment
        /// of the path.
        /// </summary>
        public static string rptShipmentRefreshForm
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/RptShipment/rptShipmentRefreshForm";
            }
        }
        /// <summary>
        /// Summary, Detail and Detail2 are three distinct actions on RptShipment. "Detail2" is a
        /// separate action name, not a second page of "Detail".
        /// </summary>
        public static string RptShipmentSummaryReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/RptShipment/RptShipmentSummaryReportData";
            }
        }

        public static string RptShipmentDetailReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/RptShipment/RptShipmentDetailReportData";
            }
        }
        public static string RptShipmentDetail2ReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/RptShipment/RptShipmentDetail2ReportData";
            }
        }
        #endregion

        #region Serviceable Item Type

        /// <summary>
        /// This ServiceableItemTypes list address is distinct from GetServiceableItemTypeList in
        /// the later region, which targets the ServiceableItemTypePicker controller.
        /// </summary>
        public static string GetServiceableItemTypes
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/ServiceableItemTypes/GetServiceableItemTypes";
            }
        }

        /// <summary>
        /// Delete and Save are separate actions on ServiceableItemTypes. The counterpart for
        /// serviceable items uses the ServiceableItems controller instead.
        /// </summary>
        public static string DeleteServiceableItemType
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/ServiceableItemTypes/DeleteServiceableItemType";
            }
        }

        public static string SaveServiceableItemType
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/ServiceableItemTypes/SaveServiceableItemType";
            }
        }

        /// <summary>
        /// The plural "Types" in this action name differs from
        /// GetServiceableItemTypeOptFieldsFromCode below, which also uses a different controller.
        /// </summary>
        public static string GetServiceableItemTypesFromCode
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/ServiceableItemTypes/GetServiceableItemTypesFromCode";
            }
        }

        public static string GetServiceableItemTypeOptFieldsFromCode
        {
            get
            {
                // Although it sits in the Serviceable Item Type region, this address targets the
                // CommonWorkshop controller, not ServiceableItemTypes.
                return SharedConstants.WebAPIHostURL + @"/CommonWorkshop/GetServiceableItemTypeOptFieldsFromCode";
            }
        }

        public static string GetFieldTypeList
        {
            get
            {
                // The action name GetFieldTypeList also exists under CRMAddUserDefineField through
                // the next property. Only the controller segment separates the two.
                return SharedConstants.WebAPIHostURL + @"/ServiceableItemTypes/GetFieldTypeList";
            }
        }

        public static string GetCRMAddUserDefineFieldTypeList
        {
            // This is the single-line form of the same kind of getter. It goes to the
            // GetFieldTypeList action, but on the CRMAddUserDefineField controller.
            get { return SharedConstants.WebAPIHostURL + @"/CRMAddUserDefineField/GetFieldTypeList"; }
        }

        public static string GetOptFieldsAndValueFromItemCode
        {
            get
            {
                // The lookup goes by item code on the ServiceableItemTypes controller, not
                // ServiceableItems, even though the name refers to an item.
                return SharedConstants.WebAPIHostURL + @"/ServiceableItemTypes/GetOptFieldsAndValueFromItemCode";
            }
        }
        public static string GetCountOfServiceableItemTypeInUsed
        {
            get
            {
                // "InUsed" is spelled exactly as the action name and must stay that way for the
                // path to match.
                return SharedConstants.WebAPIHostURL + @"/ServiceableItemTypes/GetCountOfServiceableItemTypeInUsed";
            }
        }

        #endregion

        #region Serviceable Items

        public static string GetServiceableItemHistory
        {
            get
            {
                // From here to the Job Template region, most addresses target the ServiceableItems
                // controller. The exceptions are the CommonWorkshop address next and
                // Owners/GetOwnersListData.
                return SharedConstants.WebAPIHostURL + @"/ServiceableItems/GetServiceableItemHistory";
            }
        }

        public static string GetNextServiceableItemNumber
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CommonWorkshop/GetCustomerAccountInfo";
            }
        }

        public static string SaveServiceableItem
        {
            get
            {
                // SaveServiceableItem targets ServiceableItems; the similarly named type address
                // uses ServiceableItemTypes instead.
                return SharedConstants.WebAPIHostURL + @"/ServiceableItems/SaveServiceableItem";
            }
        }

        /// <summary>
        /// The two navigate addresses differ only in their final segment, ByCustomer versus
        /// ByNumber.
        /// </summary>
        public static string NavigateServiceItemByCustomer
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/ServiceableItems/NavigateServiceItemByCustomer";
            }
        }
        public static string NavigateServiceItemByNumber
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/ServiceableItems/NavigateServiceItemByNumber";
            }
        }
        public static string GetServiceableItemsFromCode
        {
            get
            {
                // Not the WorkshopDocPicker GetServiceableItems address: this action ends in
                // "FromCode" and sits on ServiceableItems.
                return SharedConstants.WebAPIHostURL + @"/ServiceableItems/GetServiceableItemsFromCode";
            }
        }

        public static string DeleteServiceableItem
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/ServiceableItems/DeleteServiceableItem";
            }
        }

        /// <summary>
        /// GetMaxJobTemplateID is on ServiceableItems, while the similar GetLastJobTemplateID is on
        /// JobTemplate. These are two separate actions.
        /// </summary>
        public static string GetMaxJobTemplateID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/ServiceableItems/GetMaxJobTemplateID";
            }
        }

        public static string GetServiceableItemImgListFromCode
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/ServiceableItems/GetServiceableItemImgListFromCode";
            }
        }

        public static string CheckServiceableItemIsInUsed
        {
            get
            {
                // "IsInUsed" is spelled exactly as in the action name. The type-level check uses
                // GetCountOfServiceableItemTypeInUsed instead.
                return SharedConstants.WebAPIHostURL + @"/ServiceableItems/CheckServiceableItemIsInUsed";
            }
        }

        public static string GetOwnersListData
        {
            get
            {
                // This address is grouped with serviceable items but targets the Owners
                // controller.
                return SharedConstants.WebAPIHostURL + @"/Owners/GetOwnersListData";
            }
        }
        #endregion
        #region Job Template

        public static string SaveJobTemplate
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/JobTemplate/SaveJobTemplate";
            }
        }

        /// <summary>
        /// Removal on this controller is named Remove, not Delete, unlike the serviceable item
        /// addresses.
        /// </summary>
        public static string RemoveJobTemplate
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/JobTemplate/RemoveJobTemplate";
            }
        }

        public static string GetLastJobTemplateID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/JobTemplate/GetLastJobTemplateID";
            }
        }

        /// <summary>
        /// GetJobTemplateFromID and GetJobTemplateDTFromID are separate actions; only the "DT"
        /// segment differs.
        /// </summary>
        public static string GetJobTemplateFromID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/JobTemplate/GetJobTemplateFromID";
            }
        }

        /// <summary>
        /// GetJobTemplateList and GetJobTemplateIDList are separate actions on JobTemplate.
        /// </summary>
        public static string GetJobTemplateList
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/JobTemplate/GetJobTemplateList";
            }
        }

        public static string GetInventoryDetails
        {
            get
            {
                // GetInventoryDetails is reached through the JobTemplate controller, not an
                // inventory controller.
                return SharedConstants.WebAPIHostURL + @"/JobTemplate/GetInventoryDetails";
            }
        }

        public static string GetJobTemplateDTFromID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/JobTemplate/GetJobTemplateDTFromID";
            }
        }

        public static string GetJobTemplateIDList
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/JobTemplate/GetJobTemplateIDList";
            }
        }

        public static string GetJobTemplateIdFromCode
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/JobTemplate/GetJobTemplateIdFromCode";
            }
        }

        public static string CheckJobTemplateExists
        {
            get
            {
                // CheckJobTemplateExists is the last JobTemplate address; the next region opens a
                // second Serviceable Item Type group.
                return SharedConstants.WebAPIHostURL + @"/JobTemplate/CheckJobTemplateExists";
            }
        }
        #endregion

        #region Serviceable Item Type
        public static string GetServiceableItemTypeList
        {
            get
            {
                // This region has the same name as the earlier one, but its only address uses the
                // ServiceableItemTypePicker controller.
                return SharedConstants.WebAPIHostURL + @"/ServiceableItemTypePicker/GetServiceableItemTypeList";
            }
        }

        #endregion

        #region Open WSDoc

        public static string GetServiceableItems
        {
            get
            {
                // From here through GetJobTemplatesByServiceableItemCode, every address targets
                // WorkshopDocPicker. The blank line inside each property body has no effect on the
                // value.
                return SharedConstants.WebAPIHostURL + @"/WorkshopDocPicker/GetServiceableItems";
            }

        }
        /// <summary>
        /// Three job template lookups live on different controllers: GetJobTemplates and
        /// GetJobTemplatesByServiceableItemCode here, and GetJobTemplatesFromServiceableItem on
        /// CreateQuotation.
        /// </summary>
        public static string GetJobTemplates
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/WorkshopDocPicker/GetJobTemplates";
            }

        }
        public static string GetProcessDoc
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/WorkshopDocPicker/GetProcessDoc";
            }

        }
        /// <summary>
        /// The action name is copied exactly from the property name, with its "WS" prefix.
        /// </summary>
        public static string GetWSOpenInvoiceJobDoc
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/WorkshopDocPicker/GetWSOpenInvoiceJobDoc";
            }

        }
        public static string GetWorkshopWIPData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/WorkshopDocPicker/GetWorkshopWIPData";
            }

        }
        public static string GetJobTemplatesByServiceableItemCode
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/WorkshopDocPicker/GetJobTemplatesByServiceableItemCode";
            }
        }


        #endregion

        #region Process Work Doc

        public static string GetQuotationFromCode
        {
            get
            {
                // Most addresses in this region target CreateQuotation. The revision-number and
                // technician addresses below use CommonWorkshop.
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetQuotationFromCode";
            }
        }
        /// <summary>
        /// The "RevNo" variants of the quotation and invoice reads are separate actions from the
        /// plain "FromCode" ones.
        /// </summary>
        public static string GetQuotationFromCodeRevNo
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetQuotationFromCodeRevNo";
            }
        }
        public static string GetWSInvoiceDataFromCodeRevNo
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetWSInvoiceDataFromCodeRevNo";
            }
        }
        public static string RecordQuotation
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/RecordQuotation";
            }
        }
        public static string GetWorkshopDocRevisionNumber
        {
            get
            {
                // GetWorkshopDocRevisionNumber, CheckRevisionNumberWorkshop,
                // GetRevisionNumberWorkshop and GetWorkshopDocRevisionNumberForInvoice all target
                // CommonWorkshop.
                return SharedConstants.WebAPIHostURL + @"/CommonWorkshop/GetWorkshopDocRevisionNumber";
            }
        }
        public static string CheckRevisionNumberWorkshop
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CommonWorkshop/CheckRevisionNumberWorkshop";
            }
        }
        public static string GetRevisionNumberWorkshop
        {
            get
            {
                // Easy to confuse with GetRevisionNumberForWorkshop further down, which targets
                // CreateQuotation/GetRevisionNumber instead.
                return SharedConstants.WebAPIHostURL + @"/CommonWorkshop/GetRevisionNumberWorkshop";
            }
        }

        public static string RemoveQuotationDocument
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/RemoveQuotationDocument";
            }
        }

        public static string GetProcessDocDTData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetProcessDocDTData";
            }
        }
        public static string GetCountProcessDocREV
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetCountProcessDocREV";
            }
        }
        /// <summary>
        /// The action name has "Procee" in its first part, spelled exactly as in the property name;
        /// both spellings must stay in step.
        /// </summary>
        public static string InsertToProceeDocREVAndProcessDocREVDT
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/InsertToProceeDocREVAndProcessDocREVDT";
            }
        }
        public static string GetRevisionNumberForWorkshop
        {
            get
            {
                // The property is GetRevisionNumberForWorkshop, but the path is
                // CreateQuotation/GetRevisionNumber. Do not mix it up with
                // GetRevisionNumberWorkshop on CommonWorkshop.
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetRevisionNumber";
            }
        }
        public static string GetTechnicians
        {
            get
            {
                // GetTechnicians is reached through CommonWorkshop, not CreateQuotation.
                return SharedConstants.WebAPIHostURL + @"/CommonWorkshop/GetTechnicians";
            }
        }

        public static string RecordInvoice
        {
            get
            {
                // RecordInvoice and RecordQuotation are sibling actions on CreateQuotation.
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/RecordInvoice";
            }
        }

        public static string AddEFDInvoiceDetailsWS
        {
            get
            {
                // The property name ends in "WS", but the action is AddEFDInvoiceDetails without
                // it. The blank line after the return is unreachable and changes nothing.
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/AddEFDInvoiceDetails";
                
            }
        }
        public static string GetEFDInvoiceDocumentCountWS
        {
            get
            {
                // Unlike the address above, this one keeps "WS" in the action name itself.
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetEFDInvoiceDocumentCountWS";
            }
        }
        public static string GetWSInvoiceDataFromCode
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetWSInvoiceDataFromCode";
            }
        }
        public static string GetWSInvoiceDocDTDataFromCode
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetWSInvoiceDocDTDataFromCode";
            }
        }

        /// <summary>
        /// This adds "RevNo" to GetWSInvoiceDocDTDataFromCode to make a separate action.
        /// </summary>
        public static string GetWSInvoiceDocDTDataFromCodeRevNo
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetWSInvoiceDocDTDataFromCodeRevNo";
            }
        }
        public static string GetQtyForInvoiceData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetQtyForInvoiceData";
            }
        }
        public static string GetInventoryEntriesData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetInventoryEntriesData";
            }
        }

        public static string GetProcessDocDTDataFromInvReq
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetProcessDocDTDataFromInvReq";
            }
        }

        public static string GetWSUserData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetWSUserData";
            }
        }

        /// <summary>
        /// CreateQuotation/GetJournalIdFromCode is distinct from GetJournalIdFromCodeInvReq on
        /// InventoryRequisition.
        /// </summary>
        public static string GetJournalIdFromCode
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetJournalIdFromCode";
            }
        }

        public static string GetOpenJobs
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetOpenJobs";
            }
        }

        public static string GetQuotationFromServicableItem
        {
            get
            {
                // "Servicable" is the exact spelling in both the property name and the action
                // segment.
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetQuotationFromServicableItem";
            }
        }

        public static string UpdateProcessDocData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/UpdateProcessDocData";
            }
        }
        
        public static string GetWorkshopDocRevisionNumberForInvoice
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CommonWorkshop/GetWorkshopDocRevisionNumberForInvoice";
            }
        }

        public static string GetWSWIPCompSerialDataForLoadDocConversion
        {
            get
            {
                // This conversion read is on CreateQuotation, while GetWSWIPCompInvSerial targets
                // InventoryRequisition.
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetWSWIPCompSerialDataForLoadDocConversion";
            }
        }

        public static string GetInventoryRequisionList
        {
            get
            {
                // "Requision" is the exact spelling used by the action.
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetInventoryRequisionList";
            }
        }

        public static string GetCustomerOwnerInfo
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetCustomerOwnerInfo";
            }
        }

        public static string ProcessJobUpdate
        {
            get
            {
                // ProcessJobUpdate has no Get or Update prefix pattern; its path is simply the
                // property name.
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/ProcessJobUpdate";
            }
        }

        /// <summary>
        /// GetRevisionData and GetRevisionDTData differ only by "DT".
        /// </summary>
        public static string GetRevisionData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetRevisionData";
            }
        }

        public static string GetRevisionDTData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetRevisionDTData";
            }
        }

        public static string CheckIssuedQtyStatusForProcessJob
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/CheckIssuedQtyStatusForProcessJob";
            }
        }

        public static string GetBinIdStringForPartNumber
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetBinIdStringForPartNumber";
            }
        }

        public static string GetJobTemplatesFromServiceableItem
        {
            get
            {
                // This is the CreateQuotation variant of the job template lookup by serviceable
                // item, separate from the WorkshopDocPicker one.
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetJobTemplatesFromServiceableItem";
            }
        }

        public static string UpdateProcessQuoteEmail
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/UpdateProcessQuoteEmail";
            }
        }

        public static string GetCustomerDeliveryMethodsWorkshop
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetCustomerDeliveryMethodsWorkshop";
            }
        }
        public static string GetDocumentsUsingReferenceForWS
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetDocumentsUsingReferenceForWS";
            }
        }

        public static string FetchDeliveryCostSalesForWS
        {
            get
            {
                // The property name ends in SalesForWS, but the action is FetchDeliveryCosts, the
                // same action name the FreehandQuotes address uses on its own controller.
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/FetchDeliveryCosts";
            }
        }

        public static string GetPJBConvertObject
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetPJBConvertObject";
            }
        }

        public static string GetQuotationDocNumberFromInvoiceJob
        {
            get
            {
                // This is the last CreateQuotation address; the addresses that follow are outside
                // any region.
                return SharedConstants.WebAPIHostURL + @"/CreateQuotation/GetQuotationDocNumberFromInvoiceJob";
            }
        }

        #endregion

        public static string GetJobNumbersForRequisition
        {
            get
            {
                // From here through GetLatestIRnumberByProcessJob, every address targets the
                // InventoryRequisition controller.
                return SharedConstants.WebAPIHostURL + @"/InventoryRequisition/GetJobNumbersForRequisition";
            }
        }


        public static string GetSerialLotTypesForPartNumber
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/InventoryRequisition/GetSerialLotTypesForPartNumber";
            }
        }

        public static string ProcessWIP
        {

            // The blank line between the property header and its getter has no effect.
            get
            {
                return SharedConstants.WebAPIHostURL + @"/InventoryRequisition/ProcessWIP";
            }
        }

        public static string LoadWSWIP
        {

            get
            {
                return SharedConstants.WebAPIHostURL + @"/InventoryRequisition/LoadWSWIP";
            }
        }

        public static string GetWSWorkInProgressData
        {

            get
            {
                return SharedConstants.WebAPIHostURL + @"/InventoryRequisition/GetWSWorkInProgressData";
            }
        }

        public static string GetWSWIPCompInvSerial
        {

            get
            {
                // This is the InventoryRequisition serial lookup, not the CreateQuotation
                // load-conversion one.
                return SharedConstants.WebAPIHostURL + @"/InventoryRequisition/GetWSWIPCompInvSerial";
            }
        }

        public static string LoadSelectedProcessJobNumberData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/InventoryRequisition/LoadSelectedProcessJobNumberData";
            }
        }

        /// <summary>
        /// "FORIR" is in upper case exactly as in the action name.
        /// </summary>
        public static string GetSelectedProcessJobDataFORIR
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/InventoryRequisition/GetSelectedProcessJobDataFORIR";
            }
        }

        public static string FetchStockUnit
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/InventoryRequisition/FetchStockUnit";
            }
        }

        public static string GetInvoiceDocIDDetailData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/InventoryRequisition/GetInvoiceDocIDDetailData";
            }
        }

        public static string GetJournalIdFromCodeInvReq
        {
            get
            {
                // The "InvReq" suffix appears in both the property name and the action, unlike the
                // CreateQuotation GetJournalIdFromCode.
                return SharedConstants.WebAPIHostURL + @"/InventoryRequisition/GetJournalIdFromCodeInvReq";
            }
        }
        public static string GetProcessJobDataFromWIPOnly
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/InventoryRequisition/GetProcessJobDataFromWIPOnly";
            }
        }
        public static string GetLatestIRnumberByProcessJob
        {
            get
            {
                // The lower-case "n" in "IRnumber" is kept in the path as written.
                return SharedConstants.WebAPIHostURL + @"/InventoryRequisition/GetLatestIRnumberByProcessJob";
            }
        }
        public static string GetSelectedTechnicianData
        {
            get
            {
                // This address is placed among the requisition addresses but targets the
                // WorkshopSchedule controller.
                return SharedConstants.WebAPIHostURL + @"/WorkshopSchedule/GetSelectedTechnicianData";
            }
        }

        public static string InsertInvVendPriceListsByDate
        {
            get
            {
                // This targets InvVendorPriceListDates, the only address here on that controller.
                return SharedConstants.WebAPIHostURL + @"/InvVendorPriceListDates/InsertInvVendPriceListsByDate";
            }
        }


        public static string GetInvCountPDTLocation
        {
            get
            {
                // From here through GetInvCountPDTExtBinData, every address targets InvCountPDT.
                // Their names mix the "InvCountPDT", "StockCountPDT" and "InvStockCountPDT" forms,
                // and each is copied exactly into its path.
                return SharedConstants.WebAPIHostURL + @"/InvCountPDT/GetInvCountPDTLocation";
            }
        }

        public static string GetStockCountPDTBinData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/InvCountPDT/GetStockCountPDTBinData";
            }
        }

        public static string GetStockCountPDTInvData
        {
            get
            {
                // GetStockCountPDTBinData and GetStockCountPDTInvData differ only by Bin versus
                // Inv.
                return SharedConstants.WebAPIHostURL + @"/InvCountPDT/GetStockCountPDTInvData";
            }
        }

        public static string InvStockCountPDTInsertUpdate
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/InvCountPDT/InvStockCountPDTInsertUpdate";
            }
        }

        public static string GetInvStockCountPDTReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/InvCountPDT/GetInvStockCountPDTReportData";
            }
        }

        public static string GetInvStockCountPDTBinLoc
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/InvCountPDT/GetInvStockCountPDTBinLoc";
            }
        }

        public static string DeleteInvCountPDT
        {
            get
            {
                // Unlike most other groups in this class, the delete action here keeps the
                // controller prefix in its name.
                return SharedConstants.WebAPIHostURL + @"/InvCountPDT/DeleteInvCountPDT";
            }
        }

        public static string GetInvCountPDTListData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/InvCountPDT/GetInvCountPDTListData";
            }
        }

        public static string GetCountPDTPart
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/InvCountPDT/GetCountPDTPart";
            }
        }

        public static string GetInvCountPDTScannedData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/InvCountPDT/GetInvCountPDTScannedData";
            }
        }

        public static string GetInvCountPDTDefaultBinLocation
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/InvCountPDT/GetInvCountPDTDefaultBinLocation";
            }
        }
        public static string GetInvCountPDTExtBinData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + @"/InvCountPDT/GetInvCountPDTExtBinData";
            }
        }

        #region BrowserInv
        public static string GetPriceListInfo
        {
            get
            {
                // The BrowserInv region uses plain string literals instead of verbatim ones. With
                // no backslashes in the paths, both forms produce the same string.
                return SharedConstants.WebAPIHostURL + "/BrowserInv/GetPriceListInfo";
            }
        }
        public static string GetLocationDataForBrowserInv
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/BrowserInv/GetLocationDataForBrowserInv";
            }
        }
        public static string GetInfoDataForBrowserInv
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/BrowserInv/GetInfoDataForBrowserInv";
            }
        }
        public static string GetPricelistDataForPricelistTab
        {
            get
            {
                // The "Pricelist" casing here differs from "PriceList" in GetPriceListInfo; each
                // literal keeps its own casing.
                return SharedConstants.WebAPIHostURL + "/BrowserInv/GetPricelistDataForPricelistTab";
            }
        }
        public static string GetSalesQuoteInfoForBrowserInv
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/BrowserInv/GetSalesQuoteInfoForBrowserInv";
            }
        }

        public static string GetSalesOrderInfoForBrowserInv
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/BrowserInv/GetSalesOrderInfoForBrowserInv";
            }
        }

        public static string GetStockAgeInfoForBrowserInv
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/BrowserInv/GetStockAgeInfoForBrowserInv";
            }
        }

        public static string GetSalesInfoForBrowserInv
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/BrowserInv/GetSalesInfoForBrowserInv";
            }
        }

        public static string GetPurchaseInfoForBrowserInv
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/BrowserInv/GetPurchaseInfoForBrowserInv";
            }
        }

        public static string GetPurchaseOrdersInfoForBrowserInv
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/BrowserInv/GetPurchaseOrdersInfoForBrowserInv";
            }
        }

        public static string GetTransactionInfoForBrowserInv
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/BrowserInv/GetTransactionInfoForBrowserInv";
            }
        }

        public static string GetProfitInfoForBrowserInv
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/BrowserInv/GetProfitInfoForBrowserInv";
            }
        }

        public static string GetTargetsInfoForBrowserInv
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/BrowserInv/GetTargetsInfoForBrowserInv";
            }
        }

        public static string GetBOMInfoForBrowserInv
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/BrowserInv/GetBOMInfoForBrowserInv";
            }
        }

        public static string GetInvWorkCentres
        {
            get
            {
                // This is placed in the BrowserInv region but targets the InvWorkCentres
                // controller.
                return SharedConstants.WebAPIHostURL + "/InvWorkCentres/GetInvWorkCentres";
            }
        }

        #endregion BrowserInv


    }
}
