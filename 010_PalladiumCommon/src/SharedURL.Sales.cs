/*
 * Builds the absolute web API addresses that client code uses for inventory picking, inventory
 * adjustment approvals, sales document picking and sales document work. Every property is a
 * read-only static getter that joins SharedConstants.WebAPIHostURL with a fixed path of the form
 * /Controller/Action. Because the join happens inside the getter, the host value is read again on
 * every access, so a host change made at run time shows up in the next address built. None of
 * these getters caches or holds state, and each read builds a new string. Most property names
 * match the action segment of their path, and the comments below note where they do not.
 */
namespace Palladium.Common
{
    /// <summary>
    /// SharedURL
    /// </summary>
    public static partial class SharedURL
    {
        #region Inventory Picker

        /// <summary>
        /// The paths in this group all use the InventoryPicker controller segment. Each path begins
        /// with a slash, so the host value should not end with one; if it did, the address would
        /// carry a doubled slash. With a host value H, this getter returns H followed by
        /// "/InventoryPicker/GetInventoryLocationList". If WebAPIHostURL is null, C# string
        /// concatenation treats it as empty, and the getter returns only the relative path
        /// "/InventoryPicker/GetInventoryLocationList".
        /// </summary>
        public static string GetInventoryLocationList { get { return Common.SharedConstants.WebAPIHostURL + "/InventoryPicker/GetInventoryLocationList"; } }
        /// <summary>
        /// GetInvVendorList and GetInventoryVendor further down are separate actions on the same
        /// controller. Using one in place of the other sends the request to a different action. The
        /// customer and employee pairs that follow are split the same way.
        /// </summary>
        public static string GetInvVendorList { get { return Common.SharedConstants.WebAPIHostURL + "/InventoryPicker/GetInvVendorList"; } }
        public static string GetInvCustomerList { get { return Common.SharedConstants.WebAPIHostURL + "/InventoryPicker/GetInvCustomerList"; } }
        public static string GetInvEmployeeList { get { return Common.SharedConstants.WebAPIHostURL + "/InventoryPicker/GetInvEmployeeList"; } }
        public static string GetInventoryLastUpdate { get { return Common.SharedConstants.WebAPIHostURL + "/InventoryPicker/GetInventoryLastUpdate"; } }
        public static string GetDefaultSaleQuantity { get { return Common.SharedConstants.WebAPIHostURL + "/InventoryPicker/GetDefaultSaleQuantity"; } }
        /// <summary>
        /// This is the only image-count path on the InventoryPicker controller. The Sales region
        /// has GetImageCount, GetImageCountForPartNumbers, GetInvImgCount and
        /// GetInventoryImageCount, and each of those points at its own Sales action. None of them
        /// can stand in for this one.
        /// </summary>
        public static string GetInvImageCount { get { return Common.SharedConstants.WebAPIHostURL + "/InventoryPicker/GetInvImageCount"; } }
        /// <summary>
        /// The next four getters form a chain in which each action name adds a suffix to the one
        /// before: ByCriteria, then ByUserCriteria, then ByUserByPriceListCriteria, then ...ForPOS.
        /// Each suffix is a distinct action on the server, so the getter has to be chosen by the
        /// full name and not just its stem.
        /// </summary>
        public static string GetInvByCriteria { get { return Common.SharedConstants.WebAPIHostURL + "/InventoryPicker/GetInvByCriteria"; } }
        public static string GetInvByUserCriteria { get { return Common.SharedConstants.WebAPIHostURL + "/InventoryPicker/GetInvByUserCriteria"; } }
        public static string GetInvByUserByPriceListCriteria { get { return Common.SharedConstants.WebAPIHostURL + "/InventoryPicker/GetInvByUserByPriceListCriteria"; } }
        public static string GetInvByUserByPriceListCriteriaForPOS { get { return Common.SharedConstants.WebAPIHostURL + "/InventoryPicker/GetInvByUserByPriceListCriteriaForPOS"; } }
        public static string GetInventoryVendor { get { return Common.SharedConstants.WebAPIHostURL + "/InventoryPicker/GetInventoryVendor"; } }
        public static string GetInventoryCustomer { get { return Common.SharedConstants.WebAPIHostURL + "/InventoryPicker/GetInventoryCustomer"; } }
        public static string GetInventoryEmployee { get { return Common.SharedConstants.WebAPIHostURL + "/InventoryPicker/GetInventoryEmployee"; } }
        /// <summary>
        /// The Count variant is a separate action from GetInvByUserByPriceListCriteriaForPOS, with
        /// a path that ends in "ForPOSCount". Changing either getter's text leaves the other
        /// unchanged.
        /// </summary>
        public static string GetInvByUserByPriceListCriteriaForPOSCount { get { return Common.SharedConstants.WebAPIHostURL + "/InventoryPicker/GetInvByUserByPriceListCriteriaForPOSCount"; } }
        /// <summary>
        /// This is the last InventoryPicker path. Every getter after it in this class points at a
        /// different controller segment.
        /// </summary>
        public static string GetInvOptionFieldsForInvPicker { get { return Common.SharedConstants.WebAPIHostURL + "/InventoryPicker/GetInvOptionFieldsForInvPicker"; } }


        #endregion

        #region Inventory Adjust
        /// <summary>
        /// This is the only getter whose path uses the InvAdjustments controller segment. The
        /// region name matches the purpose, but the address depends only on the string, not on the
        /// region.
        /// </summary>
        public static string GetApprovalsDocLimitByLimit { get { return Common.SharedConstants.WebAPIHostURL + "/InvAdjustments/GetApprovalsDocLimitByLimit"; } }
        #endregion



        #region Sales Doc Picker
        /// <summary>
        /// This path uses the SalesDocPicker controller segment. It is the only member of its
        /// region.
        /// </summary>
        public static string GetSalesDocumentList { get { return Common.SharedConstants.WebAPIHostURL + "/SalesDocPicker/GetSalesDocumentList"; } }
        #endregion



        #region Sales
        /// <summary>
        /// Although this getter sits in the Sales region, its path uses the SalesDocPicker
        /// controller and not Sales. Moving it between regions has no effect on the address. A
        /// search for "/Sales/GetSalesOrderConvertDetails" finds nothing, because the actual path
        /// is "/SalesDocPicker/GetSalesOrderConvertDetails".
        /// </summary>
        public static string GetSalesOrderConvertDetails { get { return Common.SharedConstants.WebAPIHostURL + "/SalesDocPicker/GetSalesOrderConvertDetails"; } }
        /// <summary>
        /// GetNextDocNumbersSales and GetNextDocNumbers point at two different Sales actions. Here
        /// the Sales suffix is part of the action name itself, not a marker of the controller.
        /// </summary>
        public static string GetNextDocNumbersSales { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetNextDocNumbersSales"; } }
        public static string GetNextDocNumbers { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetNextDocNumbers"; } }
        /// <summary>
        /// CalcDeliveryCost is a different action from FetchDeliveryCosts, which the
        /// FetchDeliveryCostSales getter builds further down. Both paths use the Sales controller.
        /// </summary>
        public static string CalcDeliveryCost { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/CalcDeliveryCost"; } }
        /// <summary>
        /// GetStatusTypeCode and GetStatusTypeCodeDT are separate actions. Throughout this region,
        /// a DT suffix always marks a distinct action path, so it can never be dropped or added
        /// without changing which action is called.
        /// </summary>
        public static string GetStatusTypeCode { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetStatusTypeCode"; } }
        public static string GetStatusTypeCodeDT { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetStatusTypeCodeDT"; } }
        public static string GetCreditNoteReasons { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetCreditNoteReasons"; } }
        public static string GetDefaultSalesPersonAndDepartment { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetDefaultSalesPersonAndDepartment"; } }
        public static string GetSalesPersons { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetSalesPersons"; } }
        /// <summary>
        /// GetCustomerDeliveryMethods is a different path from GetDeliveryMethodsForEnviron, which
        /// builds "/Sales/GetDeliveryMethods" lower in the class. Searching for the text
        /// "DeliveryMethods" matches both.
        /// </summary>
        public static string GetCustomerDeliveryMethods { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetCustomerDeliveryMethods"; } }
        /// <summary>
        /// This path is separate from GetSalesPersons, GetCustomerSalesPersons and
        /// GetDefaultSalesPersonAndDepartment. Each of the four names its own Sales action.
        /// </summary>
        public static string GetSalesPersonsFromInvoiceDoc { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetSalesPersonsFromInvoiceDoc"; } }
        public static string GetSerialLotTypes { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetSerialLotTypes"; } }
        public static string GetCustomerName { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetCustomerName"; } }
        public static string GetMinCustomerDate { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetMinCustomerDate"; } }
        public static string GetUserCenterID { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetUserCenterID"; } }
        public static string GetISTerm { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetISTerm"; } }
        public static string GetISCatSettings { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetISCatSettings"; } }
        public static string GetDistinctTerm { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetDistinctTerm"; } }
        public static string GetCustomerSalesPersons { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetCustomerSalesPersons"; } }
        public static string GetERPInformation { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetERPInformation"; } }
        public static string UpdateCustomerInfo { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/UpdateCustomerInfo"; } }
        public static string GetInvInformation { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInvInformation"; } }
        public static string GetCustomerDeliveryLocation { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetCustomerDeliveryLocation"; } }
        /// <summary>
        /// GetImageCount, GetImageCountForPartNumbers, GetInvImgCount and GetInventoryImageCount
        /// are four distinct Sales actions. Add GetInvImageCount on the InventoryPicker controller,
        /// and five image-count addresses exist in this class.
        /// </summary>
        public static string GetImageCount { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetImageCount"; } }
        public static string GetImageCountForPartNumbers { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetImageCountForPartNumbers"; } }
        public static string GetDimensionProfile { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetDimensionProfile"; } }
        public static string GetStockAvail { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetStockAvail"; } }
        public static string GetOldInvoiceQty { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetOldInvoiceQty"; } }
        public static string GetInvSerialType { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInvSerialType"; } }
        /// <summary>
        /// GetInvSerialType and GetInvSerialTypeData name two different actions. Only the Data
        /// suffix tells them apart.
        /// </summary>
        public static string GetInvSerialTypeData { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInvSerialTypeData"; } }
        public static string GetDimProSales { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetDimProSales"; } }
        /// <summary>
        /// GetIsCashPrice, GetInvCashPriceData and GetInvPriceforResetSalesOnTenderType all build
        /// separate paths. Note the lower-case "for" in the last one, which the path keeps exactly
        /// as written.
        /// </summary>
        public static string GetIsCashPrice { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetIsCashPrice"; } }
        public static string GetListOfItems { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetListOfItems"; } }
        public static string GetOnHandQty { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetOnHandQty"; } }
        public static string GetInvUpsellList { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInvUpsellList"; } }
        public static string GetMarginPercentage { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetMarginPercentage"; } }
        public static string GetPallet { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetPallet"; } }
        public static string GetRepairCharge { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetRepairCharge"; } }
        public static string GetInvPriceforResetSalesOnTenderType { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInvPriceforResetSalesOnTenderType"; } }
        public static string GetInvCashPriceData { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInvCashPriceData"; } }
        public static string GetDistance { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetDistance"; } }
        /// <summary>
        /// The WithTax and plain versions of GetDeliveryMethodRateBilling are separate actions. The
        /// plain one appears a few lines further down, so choosing between them changes which
        /// server action runs.
        /// </summary>
        public static string GetDeliveryMethodRateBillingWithTax { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetDeliveryMethodRateBillingWithTax"; } }
        public static string GetInvDocJournalData { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInvDocJournalData"; } }
        public static string GetJournalCenterData { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetJournalCenterData"; } }
        public static string RemoveCenterAllocation { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/RemoveCenterAllocation"; } }
        /// <summary>
        /// Three revision-number getters sit together: GetInvoiceDocRevisionNumber,
        /// CheckRevisionNumber and GetRevisionNumber. Each maps to its own action under the Sales
        /// controller.
        /// </summary>
        public static string GetInvoiceDocRevisionNumber { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInvoiceDocRevisionNumber"; } }
        public static string CheckRevisionNumber { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/CheckRevisionNumber"; } }
        public static string GetRevisionNumber { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetRevisionNumber"; } }
        public static string GetDeliveryMethodRateBilling { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetDeliveryMethodRateBilling"; } }
        public static string GetInvContainerList { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInvContainerList"; } }
        /// <summary>
        /// GetPriceListByDocDate and GetPriceListByDocDateForSales differ only by the ForSales
        /// suffix, and that suffix makes them two separate action paths.
        /// </summary>
        public static string GetPriceListByDocDate { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetPriceListByDocDate"; } }
        public static string GetPriceListByDocDateForSales { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetPriceListByDocDateForSales"; } }
        public static string GetDocumentsForReference { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetDocumentsForReference"; } }
        public static string UpdateSalesPersonToLines { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/UpdateSalesPersonToLines"; } }
        public static string UpdateDocumentChange { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/UpdateDocumentChange"; } }
        public static string SaveOptionalFieldsAutoComplete { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/SaveOptionalFieldsAutoComplete"; } }
        /// <summary>
        /// The two Navigate getters share the NavigateSales prefix and differ only in the
        /// ByCustomer or ByNumber ending of their action names.
        /// </summary>
        public static string NavigateSalesByCustomer { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/NavigateSalesByCustomer"; } }
        public static string NavigateSalesByNumber { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/NavigateSalesByNumber"; } }
        public static string GetInventoryUpsellsData { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInventoryUpsellsData"; } }
        /// <summary>
        /// The property name ends in Sales, but the action segment is GetInventoryAlternateData
        /// with no suffix. Renaming the property does not change the address, and a search by the
        /// property name will not find the path text.
        /// </summary>
        public static string GetInventoryAlternateDataSales { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInventoryAlternateData"; } }
        public static string GetPickTicketsData { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetPickTicketsData"; } }
        public static string GetWHCompareData { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetWHCompareData"; } }
        public static string OptDocLinesUpdate { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/OptDocLinesUpdate"; } }
        public static string GetSalesREDataFromPickedRE { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetSalesREDataFromPickedRE"; } }
        public static string GetSalesREDTEntity { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetSalesREDTEntity"; } }
        public static string GetInventoryDataForPartNumber { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInventoryDataForPartNumber"; } }
        public static string GetIncompatibleStorageSubCatDataForPartNumber { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetIncompatibleStorageSubCatDataForPartNumber"; } }
        public static string DocumentSearch { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/DocumentSearch"; } }
        /// <summary>
        /// AddRebateProcessHeader and AddRebateProcessDetails are separate actions, one named for
        /// the header and one for the details.
        /// </summary>
        public static string AddRebateProcessHeader { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/AddRebateProcessHeader"; } }
        public static string AddRebateProcessDetails { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/AddRebateProcessDetails"; } }
        /// <summary>
        /// The Current and Last user-priority getters differ only in that word. Each builds its own
        /// action path.
        /// </summary>
        public static string GetCurrentUserPriorityForSales { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetCurrentUserPriorityForSales"; } }
        public static string GetLastUserPriorityForSales { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetLastUserPriorityForSales"; } }
        public static string GetCustomerTransactionCount { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetCustomerTransactionCount"; } }
        public static string UpdateOrderDocument { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/UpdateOrderDocument"; } }
        public static string UpdateCustomers { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/UpdateCustomers"; } }
        public static string UpdatePickTickets { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/UpdatePickTickets"; } }
        /// <summary>
        /// The property is named DeleteSalesDocument, but its path is "/Common/DeleteDocument",
        /// which uses the Common controller instead of Sales. It is therefore a different address
        /// from RemoveSalesDocument on the next line, which uses "/Sales/RemoveSalesDocument".
        /// </summary>
        public static string DeleteSalesDocument { get { return Common.SharedConstants.WebAPIHostURL + "/Common/DeleteDocument"; } }
        public static string RemoveSalesDocument { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/RemoveSalesDocument"; } }
        public static string SaveSalesClickOperation { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/SaveSalesClickOperation"; } }
        /// <summary>
        /// The getters from here to GetPickTicketsDTSerialForDocConversion build the
        /// conversion-related paths. ForLoadDoc and ForLoadDocConversion are separate actions, and
        /// so are the serial-data variants that follow.
        /// </summary>
        public static string GetOrderDocDTForLoadDoc { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetOrderDocDTForLoadDoc"; } }
        public static string GetOrderDocDTForLoadDocConversion { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetOrderDocDTForLoadDocConversion"; } }
        public static string GetOrderDocDTSerialDataForLoadDocConversion { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetOrderDocDTSerialDataForLoadDocConversion"; } }
        public static string GetPickTicketsDTData { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetPickTicketsDTData"; } }
        public static string GetPickedItemsForDocConversion { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetPickedItemsForDocConversion"; } }
        public static string GetPickTicketsDTSerialForDocConversion { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetPickTicketsDTSerialForDocConversion"; } }
        /// <summary>
        /// GetOrderDoc, GetOrderDocQ, GetOrderDocDT, GetOrderDocument and GetOrderDocumentDT are
        /// five distinct actions. Their names differ only by a suffix or by Doc versus Document, so
        /// the full name has to match the intended action.
        /// </summary>
        public static string GetOrderDoc { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetOrderDoc"; } }
        public static string GetOrderDocQ { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetOrderDocQ"; } }
        public static string GetOrderDocDT { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetOrderDocDT"; } }
        public static string GetInvoiceDocDT { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInvoiceDocDT"; } }
        /// <summary>
        /// The property is named GetInvoiceDocData, but its action segment is GetInvoiceDoc without
        /// the Data suffix. The address it returns is "/Sales/GetInvoiceDoc" joined to the host.
        /// </summary>
        public static string GetInvoiceDocData { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInvoiceDoc"; } }
        public static string GetOrderDocument { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetOrderDocument"; } }
        public static string GetOrderDocumentDT { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetOrderDocumentDT"; } }
        public static string GetProcessDocREVDTData { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetProcessDocREVDTData"; } }
        public static string GetAccountDesc { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetAccountDesc"; } }
        public static string GetInvImgCount { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInvImgCount"; } }
        public static string GetInventoryImageCount { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInventoryImageCount"; } }
        public static string GetDimensionList { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetDimensionList"; } }
        public static string GetVoucherPrintCount { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetVoucherPrintCount"; } }
        public static string GetVoucherReprintCount { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetVoucherReprintCount"; } }
        /// <summary>
        /// These three serial-data getters point at separate actions. The first is for invoice
        /// lines, the second for order lines, and the third is the ForAdjust variant of the invoice
        /// one.
        /// </summary>
        public static string GetInvoiceDocDTSerialData { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInvoiceDocDTSerialData"; } }
        public static string GetOrderDocDTSerialData { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetOrderDocDTSerialData"; } }
        public static string GetInvoiceDocDTSerialDataForAdjust { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInvoiceDocDTSerialDataForAdjust"; } }
        public static string GetCustomerTenderType { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetCustomerTenderType"; } }
        public static string GetInvoiceDocDTVocher { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInvoiceDocDTVocher"; } }
        public static string GetEnvironmentSetting { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetEnvironmentSetting"; } }
        /// <summary>
        /// This path ends in ForMulSOSQConversion. GetPickedDataForMulSOSQDoc, a few lines below,
        /// shares the MulSOSQ segment but is a different action.
        /// </summary>
        public static string GetOrderDocDTSerialForMulSOSQConversion { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetOrderDocDTSerialForMulSOSQConversion"; } }
        /// <summary>
        /// GetCountInvoiceDocREV and InsertToInvoiceREVAndInvoiceREVDT are adjacent but separate
        /// actions. One name begins with GetCount and the other with InsertTo.
        /// </summary>
        public static string GetCountInvoiceDocREV { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetCountInvoiceDocREV"; } }
        public static string InsertToInvoiceREVAndInvoiceREVDT { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/InsertToInvoiceREVAndInvoiceREVDT"; } }
        public static string GetPickedDataForMulSOSQDoc { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetPickedDataForMulSOSQDoc"; } }

        /// <summary>
        /// The next six getters form two parallel sets. The DA set has a header, DT and DT
        /// serial-data path, and the IssReq set has its own header, DT and serial-data path. Each
        /// set uses its own action names and does not share any path with the other.
        /// </summary>
        public static string GetOrderDocDA { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetOrderDocDA"; } }
        public static string GetInvIssReqDoc { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInvIssReqDoc"; } }
        public static string GetOrderDocDADT { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetOrderDocDADT"; } }
        public static string GetInvIssReqDocDT { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInvIssReqDocDT"; } }
        public static string GetOrderDocDADTSerialData { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetOrderDocDADTSerialData"; } }
        public static string GetInvIssReqDTSerialData { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInvIssReqDTSerialData"; } }
        /// <summary>
        /// AddUpdateOrderDoc and AddOrderDoc, a few lines below, are separate actions. One name
        /// includes Update and the other does not.
        /// </summary>
        public static string AddUpdateOrderDoc { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/AddUpdateOrderDoc"; } }
        public static string GetSoConvertObject { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetSoConvertObject"; } }


        public static string AddOrderDoc { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/AddOrderDoc"; } }
        public static string GetPartNumbers { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetPartNumbers"; } }
        public static string GetInvoiceAmountForDocument { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInvoiceAmountForDocument"; } }
        public static string GetCustomerForCreditCheck { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetCustomerForCreditCheck"; } }
        public static string GetDocumentsUsingReference { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetDocumentsUsingReference"; } }
        /// <summary>
        /// The location and location-bin security getters differ only by the Bin segment in their
        /// action names.
        /// </summary>
        public static string GetLocationSecurityData { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetLocationSecurityData"; } }
        public static string GetLocationBinSecurityData { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetLocationBinSecurityData"; } }
        public static string GetCustomerReturnData { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetCustomerReturnData"; } }
        public static string GetInvExtStockData { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInvExtStockData"; } }
        public static string GetFirstInstallmentDate { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetFirstInstallmentDate"; } }
        public static string GetTenderTypeData { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetTenderTypeData"; } }
        public static string GetInvProSales { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInvProSales"; } }
        public static string GetDimProLinesForLoadDimensions { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetDimProLinesForLoadDimensions"; } }
        /// <summary>
        /// GetUserData and GetUserDataForPurchaseReorder build two paths under the Sales
        /// controller.
        /// </summary>
        public static string GetUserData { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetUserData"; } }
        public static string GetUserDataForPurchaseReorder { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetUserDataForPurchaseReorder"; } }

        public static string GetOrderNumners { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetOrderNumners"; } }
        public static string GetInvoiceDocDTData { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInvoiceDocDTData"; } }
        /// <summary>
        /// ProcessInvoice, ProcessInvoiceConvert and ProcessInvoiceConvertReq form a chain of
        /// suffixes. Each suffix selects a different action on the Sales controller.
        /// </summary>
        public static string ProcessInvoice { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/ProcessInvoice"; } }
        public static string ProcessInvoiceConvert { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/ProcessInvoiceConvert"; } }
        public static string ProcessInvoiceConvertReq { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/ProcessInvoiceConvertReq"; } }
        /// <summary>
        /// The four parcel getters are split by document name. OrderDocParcelInsert and
        /// InvDocParcelInsert handle parcels, while OrderDocParcelDimensionInsert and
        /// InvoiceDocParcelDimensionInsert handle parcel dimensions. The invoice dimension path
        /// spells out "InvoiceDoc", whereas the plain invoice parcel path uses "InvDoc".
        /// </summary>
        public static string OrderDocParcelInsert { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/OrderDocParcelInsert"; } }
        public static string InvDocParcelInsert { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/InvDocParcelInsert"; } }
        public static string OrderDocParcelDimensionInsert { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/OrderDocParcelDimensionInsert"; } }
        public static string InvoiceDocParcelDimensionInsert { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/InvoiceDocParcelDimensionInsert"; } }
        public static string GetJournalId { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetJournalId"; } }
        public static string GetRemainingQtyForOrderDoc { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetRemainingQtyForOrderDoc"; } }
        public static string SMSMessageInsert { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/SMSMessageInsert"; } }
        public static string GetDeliveryData { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetDeliveryData"; } }
        public static string OrderInvoiceDocUpdate { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/OrderInvoiceDocUpdate"; } }
        public static string GetInvoiceOrderDocParcels { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInvoiceOrderDocParcels"; } }
        public static string GetInvoiceDoctDtForCreditNote { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInvoiceDoctDtForCreditNote"; } }
        /// <summary>
        /// The credit request and credit note TranId getters name two separate actions.
        /// </summary>
        public static string GetCustomerCreditRequestTranId { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetCustomerCreditRequestTranId"; } }
        public static string GetCustomerCreditNoteTranId { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetCustomerCreditNoteTranId"; } }
        public static string GetReceiptCount { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetReceiptCount"; } }
        public static string GetReceiptAmount { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetReceiptAmount"; } }
        /// <summary>
        /// The three UpdateCustTran getters are all distinct paths. Two of them end in
        /// ForApplyToCreditNote and differ only by the DtTable or Table segment.
        /// </summary>
        public static string UpdateCustTranDetailTable { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/UpdateCustTranDetailTable"; } }
        public static string UpdateCustTranDtTableForApplyToCreditNote { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/UpdateCustTranDtTableForApplyToCreditNote"; } }
        public static string UpdateCustTranTableForApplyToCreditNote { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/UpdateCustTranTableForApplyToCreditNote"; } }
        public static string GetPartNumberList { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetPartNumberList"; } }
        public static string GeInvData { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GeInvData"; } }
        public static string GetLocationDesc { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetLocationDesc"; } }

        /// <summary>
        /// GetInvoiceDocForeign is a separate action from GetInvoiceDocData, whose path ends in
        /// GetInvoiceDoc.
        /// </summary>
        public static string GetInvoiceDocForeign { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetInvoiceDocForeign"; } }

        public static string GetPOSOptEntity { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetPOSOptEntity"; } }


        /// <summary>
        /// The property name ends in ForEnviron, but the action segment is GetDeliveryMethods
        /// alone. The returned address is "/Sales/GetDeliveryMethods" joined to the host.
        /// </summary>
        public static string GetDeliveryMethodsForEnviron { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetDeliveryMethods"; } }





        public static string GetCustomerDetails { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetCustomerDetails"; } }

        /// <summary>
        /// GetOrderDocDataSales keeps the Sales suffix in its action segment as well. The address
        /// stays unique in this class because no other path ends in "GetOrderDocDataSales".
        /// </summary>
        public static string GetOrderDocDataSales { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetOrderDocDataSales"; } }

        public static string ChkEnbleEnvironIntegration { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/ChkEnbleEnvironIntegration"; } }

        /// <summary>
        /// The property name is FetchDeliveryCostSales, but the action segment is
        /// FetchDeliveryCosts, in plural form and without the Sales suffix. It is a different
        /// action from CalcDeliveryCost.
        /// </summary>
        public static string FetchDeliveryCostSales { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/FetchDeliveryCosts"; } }

        /// <summary>
        /// FetchInvLocationSales and FetchLocationChange, a few lines below, are separate actions
        /// even though both concern locations.
        /// </summary>
        public static string FetchInvLocationSales { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/FetchInvLocationSales"; } }

        public static string GetQuantityContainers { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetQuantityContainers"; } }

        public static string FetchLocationChange { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/FetchLocationChange"; } }

        /// <summary>
        /// UpdateReceiptOnSalesOrder is the only path here whose action name ends in OnSalesOrder.
        /// </summary>
        public static string UpdateReceiptOnSalesOrder { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/UpdateReceiptOnSalesOrder"; } }


        /// <summary>
        /// UpdateInvoicePrint and UpdateOrderPrint are paired actions, one for invoices and one for
        /// orders. UpdateInvoiceEmail and UpdateOrderEmail further down follow the same split.
        /// </summary>
        public static string UpdateInvoicePrint { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/UpdateInvoicePrint"; } }


        public static string UpdateOrderPrint { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/UpdateOrderPrint"; } }


        public static string FillDataSalesInvoice { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/FillDataSalesInvoice"; } }


        /// <summary>
        /// GetCustomerEmailOso is a separate action from the two Update...Email getters that follow
        /// it.
        /// </summary>
        public static string GetCustomerEmailOso { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetCustomerEmailOso"; } }

        public static string UpdateInvoiceEmail { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/UpdateInvoiceEmail"; } }


        public static string UpdateOrderEmail { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/UpdateOrderEmail"; } }

        public static string GetNegInvFromCompanyOption { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetNegInvFromCompanyOption"; } }

        /// <summary>
        /// GetTenderTypeDetail is distinct from both GetTenderTypeData and GetCustomerTenderType,
        /// which appear earlier in the region.
        /// </summary>
        public static string GetTenderTypeDetail { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetTenderTypeDetail"; } }

        public static string PrepareBinForAdjustStockPick { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/PrepareBinForAdjustStockPick"; } }

        

        /// <summary>
        /// GetOrderDocDTForConversion is a different action from GetOrderDocDTForLoadDocConversion,
        /// which appears earlier. Only the LoadDoc segment tells the two apart.
        /// </summary>
        public static string GetOrderDocDTForConversion { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetOrderDocDTForConversion"; } }

        /// <summary>
        /// GetQtyFromBin and GetReqQtyFromBin differ only by the Req segment. Each builds its own
        /// Sales action path, and these are the last addresses in the class.
        /// </summary>
        public static string GetQtyFromBin { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetQtyFromBin"; } }

        public static string GetReqQtyFromBin { get { return Common.SharedConstants.WebAPIHostURL + "/Sales/GetReqQtyFromBin"; } }


        #endregion
    }
}
