/*
 * Builds the absolute Web API endpoint addresses for purchases, payments, VAT, purchase price
 * lists, warehouse and GRV receiving, purchase reorder, purchase document info, sales persons, a
 * range of report screens and customer categories. Each member is a read-only static string
 * property whose getter joins SharedConstants.WebAPIHostURL with a fixed controller/action path.
 * Nothing is cached, so every read uses the host value current at that moment. The properties
 * share no state apart from that host value, and no call order is required. Every path begins with
 * a slash, so a host value ending in a slash would produce a doubled slash.
 */
namespace Palladium.Common
{
    public static partial class SharedURL
    {
        /// <summary>
        /// The getter concatenates on every read, so with a host value H the result is
        /// H/Purchases/CheckCreditRequestAlreadyApprovedSales. The Sales suffix is part of the
        /// server action name and lives under the Purchases controller, even though the name refers
        /// to sales.
        /// </summary>
        public static string CheckCreditRequestAlreadyApprovedSales { get { return SharedConstants.WebAPIHostURL + "/Purchases/CheckCreditRequestAlreadyApprovedSales"; } }
        /// <summary>
        /// The property name ends in Data but the path ends at GetInvoiceDocP. Callers choose the
        /// property by name while the server sees only the literal, so renaming the property leaves
        /// requests unchanged, but editing the literal changes which action is hit.
        /// </summary>
        public static string GetInvoiceDocPData { get { return SharedConstants.WebAPIHostURL + "/Purchases/GetInvoiceDocP"; } }
        public static string GETOrderDocPGDTList { get { return SharedConstants.WebAPIHostURL + "/Purchases/GETOrderDocPGDTList"; } }
        public static string GetOnHandData { get { return SharedConstants.WebAPIHostURL + "/Purchases/GetOnHandData"; } }
        /// <summary>
        /// PurchasesProcessInvoice and PurchasesProcessInvoiceConvert are separate actions. The
        /// second path is the first plus a suffix, so a text search for the shorter literal also
        /// finds the longer one.
        /// </summary>
        public static string PurchasesProcessInvoice { get { return SharedConstants.WebAPIHostURL + "/Purchases/PurchasesProcessInvoice"; } }
        public static string PurchasesProcessInvoiceConvert { get { return SharedConstants.WebAPIHostURL + "/Purchases/PurchasesProcessInvoiceConvert"; } }
        public static string GetRevisionDataPurchase { get { return SharedConstants.WebAPIHostURL + "/Purchases/GetRevisionDataPurchase"; } }
        public static string GetRevisionDTDataPurchase { get { return SharedConstants.WebAPIHostURL + "/Purchases/GetRevisionDTDataPurchase"; } }
        public static string GetpreferredNotificationWEntitiesFromApproverDocLimit { get { return SharedConstants.WebAPIHostURL + "/Purchases/GetpreferredNotificationWEntitiesFromApproverDocLimit"; } }
        public static string GetCustomerCode { get { return SharedConstants.WebAPIHostURL + "/Purchases/GetCustomerCode"; } }
        /// <summary>
        /// GetDataForNotification and GetDataForNotificationSales are two separate actions on the
        /// same Purchases controller. Only the suffix in the literal tells them apart.
        /// </summary>
        public static string GetDataForNotification { get { return SharedConstants.WebAPIHostURL + "/Purchases/GetDataForNotification"; } }
        public static string GetDataForNotificationSales { get { return SharedConstants.WebAPIHostURL + "/Purchases/GetDataForNotificationSales"; } }
        public static string GetOtherUserDetails { get { return SharedConstants.WebAPIHostURL + "/Purchases/GetOtherUserDetails"; } }
        public static string GetJournalIdFromInvoiceDocPCode { get { return SharedConstants.WebAPIHostURL + "/Purchases/GetJournalIdFromInvoiceDocPCode"; } }

        /// <summary>
        /// In this Payments group, several property names carry a Payments or Payment suffix that
        /// the path lacks. For example, this property yields H/Payments/GetNextDocNumbersPurchases.
        /// The suffix exists only on the client side and is never sent.
        /// </summary>
        public static string GetNextDocNumbersPurchasesPayments { get { return SharedConstants.WebAPIHostURL + "/Payments/GetNextDocNumbersPurchases"; } }
        /// <summary>
        /// GetTaxCodesPayments (plural) reaches /Payments/GetTaxCodes, while GetTaxCodePayment
        /// further down (singular) reaches /Payments/GetTaxCode. These are two different actions
        /// that differ by one letter.
        /// </summary>
        public static string GetTaxCodesPayments { get { return SharedConstants.WebAPIHostURL + "/Payments/GetTaxCodes"; } }
        public static string GetPaymentsData { get { return SharedConstants.WebAPIHostURL + "/Payments/GetPaymentsData"; } }
        public static string GetDataForUserFormPayment { get { return SharedConstants.WebAPIHostURL + "/Payments/GetDataForUserForm"; } }
        /// <summary>
        /// The path ends at GetJournalIdFrom with nothing after it. The server action name is
        /// exactly that literal, not the full property name.
        /// </summary>
        public static string GetJournalIdFromPayment { get { return SharedConstants.WebAPIHostURL + "/Payments/GetJournalIdFrom"; } }
        public static string PaymentRecord { get { return SharedConstants.WebAPIHostURL + "/Payments/PaymentRecord"; } }
        public static string GetTaxCodePayment { get { return SharedConstants.WebAPIHostURL + "/Payments/GetTaxCode"; } }
        public static string GetVendTrJNumber { get { return SharedConstants.WebAPIHostURL + "/Payments/GetVendTrJNumber"; } }
        public static string GetVendIsFromInvPaymt { get { return SharedConstants.WebAPIHostURL + "/Payments/GetVendIsFromInvPaymt"; } }
        public static string PaymentProcessReversal { get { return SharedConstants.WebAPIHostURL + "/Payments/PaymentProcessReversal"; } }
        public static string FilltblVendorsData { get { return SharedConstants.WebAPIHostURL + "/Payments/FilltblVendorsData"; } }
        public static string GetVendPayID { get { return SharedConstants.WebAPIHostURL + "/Payments/GetVendPayID"; } }
        public static string LoadPYCount { get { return SharedConstants.WebAPIHostURL + "/Payments/LoadPYCount"; } }

        /// <summary>
        /// These three properties reach the PaymentsVAT controller rather than Payments. The get
        /// and save actions for tax transactions differ only in their leading verb.
        /// </summary>
        public static string SetupGLJournalEntry { get { return SharedConstants.WebAPIHostURL + "/PaymentsVAT/SetupGLJournalEntry"; } }
        public static string GetTaxTransactionsData { get { return SharedConstants.WebAPIHostURL + "/PaymentsVAT/GetTaxTransactionsData"; } }
        public static string SaveTaxTransactionsData { get { return SharedConstants.WebAPIHostURL + "/PaymentsVAT/SaveTaxTransactionsData"; } }

        /// <summary>
        /// Only this property and the next reach the PurchasePriceNew controller.
        /// </summary>
        public static string GetblnInvPricelistsStatus { get { return SharedConstants.WebAPIHostURL + "/PurchasePriceNew/GetblnInvPricelistsStatus"; } }
        public static string GetPurchasePriceListData { get { return SharedConstants.WebAPIHostURL + "/PurchasePriceNew/GetPurchasePriceListData"; } }
        /// <summary>
        /// From here to the end of this group, the paths return to the Payments controller, even
        /// though they are listed after the PurchasePriceNew entries.
        /// </summary>
        public static string GetVendTransData { get { return SharedConstants.WebAPIHostURL + "/Payments/GetVendTransData"; } }
        public static string GetVendPayDataByPayID { get { return SharedConstants.WebAPIHostURL + "/Payments/GetVendPayDataByPayID"; } }
        public static string GetVendPayApprovalData { get { return SharedConstants.WebAPIHostURL + "/Payments/GetVendPayApprovalData"; } }
        public static string GetVendPayApprovalDetailData { get { return SharedConstants.WebAPIHostURL + "/Payments/GetVendPayApprovalDetailData"; } }
        public static string GetAccountListForPaymentPicker { get { return SharedConstants.WebAPIHostURL + "/Payments/GetAccountListForPaymentPicker"; } }
        public static string GetVendPayDataForPaymentPicker { get { return SharedConstants.WebAPIHostURL + "/Payments/GetVendPayDataForPaymentPicker"; } }

        /// <summary>
        /// Unlike the Payments group, this path keeps the WHReceiving suffix in the action name
        /// itself: H/WHReceiving/GetNextDocNumbersWHReceiving.
        /// </summary>
        public static string GetNextDocNumbersWHReceiving { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/GetNextDocNumbersWHReceiving"; } }
        /// <summary>
        /// The lowercase w in wHReceiving appears in both the property name and the path. The
        /// literal is sent exactly as written.
        /// </summary>
        public static string GetSerialLotTypewHReceiving { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/GetSerialLotTypewHReceiving"; } }
        public static string CheckRevisionNumberWH { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/CheckRevisionNumberWH"; } }
        public static string GetOrderDocPGForGRV { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/GetOrderDocPGForGRV"; } }
        public static string GetOrderDocPGDTForGRV { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/GetOrderDocPGDTForGRV"; } }
        public static string NavDocNumber { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/NavDocNumber"; } }
        public static string NavigateReceivingByNumber { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/NavigateReceivingByNumber"; } }
        public static string GetInvWorkFlow { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/GetInvWorkFlow"; } }
        public static string WHReceivingOptDocLinesUpdate { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/WHReceivingOptDocLinesUpdate"; } }
        public static string GetOrderDocPGDTSerialDataForGRV { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/GetOrderDocPGDTSerialDataForGRV"; } }
        public static string GetOrderDocPDTSerialForGRV { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/GetOrderDocPDTSerialForGRV"; } }
        public static string WHReceivingProcessGRV { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/WHReceivingProcessGRV"; } }
        public static string GetWHReceivingUsersData { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/GetWHReceivingUsersData"; } }
        /// <summary>
        /// The suffix is client-side only here. The request goes to /WHReceiving/GetJournalId, and
        /// GetInvExemptsReceiving below likewise goes to /WHReceiving/GetInvExempts.
        /// </summary>
        public static string GetJournalIdWHReceiving { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/GetJournalId"; } }
        public static string GetWHReceivingDataForESubmit { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/GetWHReceivingDataForESubmit"; } }
        public static string GetWHReceivingDTForESubmit { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/GetWHReceivingDTForESubmit"; } }
        public static string GetOrderDocPGDTImportCount { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/GetOrderDocPGDTImportCount"; } }
        public static string GetOrderDocPGDTSerialData { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/GetOrderDocPGDTSerialData"; } }
        public static string InsertToInvoiceREVAndInvoiceREVDTForReceiving { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/InsertToInvoiceREVAndInvoiceREVDTForReceiving"; } }
        public static string GetInvExemptsReceiving { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/GetInvExempts"; } }
        /// <summary>
        /// Although listed among the WHReceiving entries, this property targets the GRVReceiving
        /// controller.
        /// </summary>
        public static string GetUserDataGRV { get { return SharedConstants.WebAPIHostURL + "/GRVReceiving/GetUserDataGRV"; } }
        

        /// <summary>
        /// Two properties name the same action, GetInvoiceDocREVDTGRV. This one goes to the
        /// GRVReceiving controller and the next goes to Common, so the property chosen decides
        /// which controller serves the call.
        /// </summary>
        public static string GetGRVReceivingInvoiceDocREVDTGRV { get { return SharedConstants.WebAPIHostURL + "/GRVReceiving/GetInvoiceDocREVDTGRV"; } }

        /// <summary>
        /// This is the Common controller's version of the action above. Swapping the two properties
        /// at a call site sends the same action name to a different controller.
        /// </summary>
        public static string GetInvoiceDocREVDTGRV { get { return SharedConstants.WebAPIHostURL + "/Common/GetInvoiceDocREVDTGRV"; } }

        public static string GetOrderDocPGData { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/GetOrderDocPGData"; } }
        public static string CheckDupPartNoLocation { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/CheckDupPartNoLocation"; } }
        public static string GetOrderDocPGDTData { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/GetOrderDocPGDTData"; } }
        public static string OrderDocPGDTSerialDataList { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/OrderDocPGDTSerialDataList"; } }
        public static string RemoveReceivingDocument { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/RemoveReceivingDocument"; } }
        public static string DocumentSearchReceiving { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/DocumentSearchReceiving"; } }
        public static string DocumentSaveReceiving { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/DocumentSaveReceiving"; } }
        public static string GetOrderDocPForLoadDocReceiving { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/GetOrderDocPForLoadDocReceiving"; } }
        public static string GetOrderDocPDTForLoadDocReceiving { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/GetOrderDocPDTForLoadDocReceiving"; } }
        public static string UpdateReceivingPrint { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/UpdateReceivingPrint"; } }
        public static string FillReceivingReportData { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/FillReceivingReportData"; } }
        public static string GetCountPartNo { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/GetCountPartNo"; } }
        /// <summary>
        /// This is a single action distinct from GetOrderDocPDTSerialForGRV and
        /// GetOrderDocPGDTSerialData above. Changing either of those literals does not affect this
        /// endpoint.
        /// </summary>
        public static string GetOrderDocPDTSerialAndOrderDocPGDTSerialDataForGRV { get { return SharedConstants.WebAPIHostURL + "/WHReceiving/GetOrderDocPDTSerialAndOrderDocPGDTSerialDataForGRV"; } }

        /// <summary>
        /// The controller segment is spelled PurchaseReorder with a lowercase o, while the property
        /// names write ReOrder. The path uses the segment exactly as written.
        /// </summary>
        public static string GetPurchasesReOrderData { get { return SharedConstants.WebAPIHostURL + "/PurchaseReorder/GetPurchasesReOrderData"; } }
        public static string GetPurchaseReOrderDocData { get { return SharedConstants.WebAPIHostURL + "/PurchaseReorder/GetPurchaseReOrderDocData"; } }
        public static string GetPurchaseReOrderDocDTData { get { return SharedConstants.WebAPIHostURL + "/PurchaseReorder/GetPurchaseReOrderDocDTData"; } }
        public static string InsertPurchaseReOrderData { get { return SharedConstants.WebAPIHostURL + "/PurchaseReorder/InsertPurchaseReOrderData"; } }
        public static string UpdateLastPRONumber { get { return SharedConstants.WebAPIHostURL + "/PurchaseReorder/UpdateLastPRONumber"; } }
        public static string GetReOrderVendorData { get { return SharedConstants.WebAPIHostURL + "/PurchaseReorder/GetReOrderVendorData"; } }
        public static string GetWSProcessLocation { get { return SharedConstants.WebAPIHostURL + "/PurchaseReorder/GetWSProcessLocation"; } }
        public static string GetDataForProcessJob { get { return SharedConstants.WebAPIHostURL + "/PurchaseReorder/GetDataForProcessJob"; } }
        /// <summary>
        /// The trailing 1 exists only in the property name. The path is
        /// /PurchaseReorder/UpdateLastIdForManufJob, unlike GetCustomerCategoriesData1 further
        /// down, where the digit is part of the action.
        /// </summary>
        public static string UpdateLastIdForManufJob1 { get { return SharedConstants.WebAPIHostURL + "/PurchaseReorder/UpdateLastIdForManufJob"; } }
        /// <summary>
        /// Generic action names on this controller (GetDocumentCount,
        /// NavigateDocumentNumberByNumber, GetWarehouseDetails) get a PurchaseReorder or
        /// PurchasesReOrder prefix only in the property name.
        /// </summary>
        public static string GetPurchaseReorderDocumentCount { get { return SharedConstants.WebAPIHostURL + "/PurchaseReorder/GetDocumentCount"; } }
        public static string PurchasesReOrderNavigateDocumentNumberByNumberAP { get { return SharedConstants.WebAPIHostURL + "/PurchaseReorder/NavigateDocumentNumberByNumber"; } }
        public static string GetPurchasesReOrderWarehouseDetails { get { return SharedConstants.WebAPIHostURL + "/PurchaseReorder/GetWarehouseDetails"; } }
        public static string GetPurchaseReOrderFillPrintData { get { return SharedConstants.WebAPIHostURL + "/PurchaseReorder/GetPurchaseReOrderFillPrintData"; } }
        public static string PurchaseReOrderCheckItemValid { get { return SharedConstants.WebAPIHostURL + "/PurchaseReorder/PurchaseReOrderCheckItemValid"; } }
        public static string GetPurchasesReOrderItem { get { return SharedConstants.WebAPIHostURL + "/PurchaseReorder/GetPurchasesReOrderItem"; } }
        public static string GetPORInvoiceDoc { get { return SharedConstants.WebAPIHostURL + "/PurchaseReorder/GetPORInvoiceDoc"; } }
        public static string GetVendorTaxCodeName { get { return SharedConstants.WebAPIHostURL + "/PurchaseReorder/GetVendorTaxCodeName"; } }

        /// <summary>
        /// These property names insert the controller name ahead of the action. For example, this
        /// one yields H/PurchasesDocInfo/GetVendorDescription.
        /// </summary>
        public static string GetPurchasesDocInfoVendorDescription { get { return SharedConstants.WebAPIHostURL + "/PurchasesDocInfo/GetVendorDescription"; } }
        public static string GetPurchasesDocInfoOverdueInvoices { get { return SharedConstants.WebAPIHostURL + "/PurchasesDocInfo/GetOverdueInvoices"; } }
        public static string GetPurchasesDocInfoOpenOrders { get { return SharedConstants.WebAPIHostURL + "/PurchasesDocInfo/GetOpenOrders"; } }
        public static string GetPurchasesDocInfoQuotes { get { return SharedConstants.WebAPIHostURL + "/PurchasesDocInfo/GetQuotes"; } }

        /// <summary>
        /// This property yields /SalesPersons/GetSalesPersonList. The next one, despite its List
        /// wording, yields /SalesPersons/GetSalesPersonData, so the property names do not map word
        /// for word onto actions.
        /// </summary>
        public static string GetSalesPersonListSalesPerson { get { return SharedConstants.WebAPIHostURL + "/SalesPersons/GetSalesPersonList"; } }
        public static string GetSalesPersonListData { get { return SharedConstants.WebAPIHostURL + "/SalesPersons/GetSalesPersonData"; } }
        public static string GetSalesPersonDetails { get { return SharedConstants.WebAPIHostURL + "/SalesPersons/GetSalesPersonDetails"; } }
        public static string GetSalesPersonTargetDetails { get { return SharedConstants.WebAPIHostURL + "/SalesPersons/GetSalesPersonTargetDetails"; } }
        public static string GetSalesPersonFileDetails { get { return SharedConstants.WebAPIHostURL + "/SalesPersons/GetSalesPersonFileDetails"; } }
        /// <summary>
        /// Country lookups and SelectJournalDate further down are served by the SalesPersons
        /// controller, not by a separate controller.
        /// </summary>
        public static string GetCountryList { get { return SharedConstants.WebAPIHostURL + "/SalesPersons/GetCountryList"; } }
        public static string GetCountryCode { get { return SharedConstants.WebAPIHostURL + "/SalesPersons/GetCountryCode"; } }
        public static string DeleteTarget { get { return SharedConstants.WebAPIHostURL + "/SalesPersons/DeleteTarget"; } }
        public static string DeleteFileFromTable { get { return SharedConstants.WebAPIHostURL + "/SalesPersons/DeleteFileFromTable"; } }
        public static string InsertToSalesPerson { get { return SharedConstants.WebAPIHostURL + "/SalesPersons/InsertToSalesPerson"; } }
        public static string UpdateToSalesPerson { get { return SharedConstants.WebAPIHostURL + "/SalesPersons/UpdateToSalesPerson"; } }
        public static string UpdateTableInEditMode { get { return SharedConstants.WebAPIHostURL + "/SalesPersons/UpdateTableInEditMode"; } }
        public static string DeleteSalesPerson { get { return SharedConstants.WebAPIHostURL + "/SalesPersons/DeleteSalesPerson"; } }
        public static string SelectJournalDate { get { return SharedConstants.WebAPIHostURL + "/SalesPersons/SelectJournalDate"; } }
        public static string GetInventoryForSalesPerson { get { return SharedConstants.WebAPIHostURL + "/SalesPersons/GetInventoryForSalesPerson"; } }
        public static string GetCustomerForSalesPerson { get { return SharedConstants.WebAPIHostURL + "/SalesPersons/GetCustomerForSalesPerson"; } }
        public static string GetCommissionTargets { get { return SharedConstants.WebAPIHostURL + "/SalesPersons/GetCommissionTargets"; } }
        public static string GetARSalesPersonLevel { get { return SharedConstants.WebAPIHostURL + "/SalesPersons/GetARSalesPersonLevel"; } }
        public static string GetSalesPersonCommissionData { get { return SharedConstants.WebAPIHostURL + "/SalesPersons/GetSalesPersonCommissionData"; } }
        public static string SaveIncludedInvs { get { return SharedConstants.WebAPIHostURL + "/SalesPersons/SaveIncludedInvs"; } }
        public static string SaveIncludedCustomers { get { return SharedConstants.WebAPIHostURL + "/SalesPersons/SaveIncludedCustomers"; } }

        /// <summary>
        /// Several report controllers expose an action named LoadItems: RptVendorPurch here,
        /// RptInvRepackingSetupd and RptInvQty. LoadVendors exists on both RptVendorPurch and
        /// RptVendorAccrual. Each property prefixes the controller so that they stay apart.
        /// </summary>
        public static string RptVendorPurchLoadItems { get { return SharedConstants.WebAPIHostURL + "/RptVendorPurch/LoadItems"; } }
        public static string RptVendorPurchLoadVendors { get { return SharedConstants.WebAPIHostURL + "/RptVendorPurch/LoadVendors"; } }
        public static string GetAPRptRptVendorPurchDrilDownReportData { get { return SharedConstants.WebAPIHostURL + "/RptVendorPurch/GetAPRptRptVendorPurchDrilDownReportData"; } }
        public static string GetAPRptRptVendorPurchSummaryReportData { get { return SharedConstants.WebAPIHostURL + "/RptVendorPurch/GetAPRptRptVendorPurchSummaryReportData"; } }
        public static string GetAPRptRptVendorPurchReportData { get { return SharedConstants.WebAPIHostURL + "/RptVendorPurch/GetAPRptRptVendorPurchReportData"; } }

        public static string GetRptVendorAgedRReportData { get { return SharedConstants.WebAPIHostURL + "/RptVendorAgedR/GetRptVendorAgedRReportData"; } }
        public static string GetPayPeriodsData { get { return SharedConstants.WebAPIHostURL + "/RptVendorAgedR/GetPayPeriodsData"; } }
        public static string GetDrillDownData { get { return SharedConstants.WebAPIHostURL + "/RptVendorAgedR/GetDrillDownData"; } }

        public static string RptVendorAccrualLoadVendors { get { return SharedConstants.WebAPIHostURL + "/RptVendorAccrual/LoadVendors"; } }
        public static string GetRptVendorAccrualVendorReportData { get { return SharedConstants.WebAPIHostURL + "/RptVendorAccrual/GetRptVendorAccrualVendorReportData"; } }
        public static string GetRptVendorAccrualItemsReportData { get { return SharedConstants.WebAPIHostURL + "/RptVendorAccrual/GetRptVendorAccrualItemsReportData"; } }

        /// <summary>
        /// The same action, GetRptListVendorsData, is also reached on the RptVendContacts
        /// controller through GetRptVendContractListVendorsData below. The two properties send the
        /// same action name to different controllers.
        /// </summary>
        public static string GetRptListVendorsData { get { return SharedConstants.WebAPIHostURL + "/RptListVendors/GetRptListVendorsData"; } }


        public static string GetRptVendContactsReportDBReportData { get { return SharedConstants.WebAPIHostURL + "/RptVendContacts/GetRptVendContactsReportDBReportData"; } }
        public static string LoadCustVendors { get { return SharedConstants.WebAPIHostURL + "/RptVendContacts/LoadCustVendors"; } }
        public static string GetRptVendContractListVendorsData { get { return SharedConstants.WebAPIHostURL + "/RptVendContacts/GetRptListVendorsData"; } }
        public static string LoadJobTitle { get { return SharedConstants.WebAPIHostURL + "/RptVendContacts/LoadJobTitle"; } }
        public static string LoadJobTitleId { get { return SharedConstants.WebAPIHostURL + "/RptVendContacts/LoadJobTitleId"; } }

        /// <summary>
        /// The property name starts with GetRpt, but the action in the path is
        /// GetCancelledSalesDocumentsReportData, without the Rpt prefix.
        /// </summary>
        public static string GetRptCancelledSalesDocumentsReportData { get { return SharedConstants.WebAPIHostURL + "/RptCancelledSalesDocuments/GetCancelledSalesDocumentsReportData"; } }
        public static string LoadSalesCustomer { get { return SharedConstants.WebAPIHostURL + "/RptCancelledSalesDocuments/LoadSalesCustomer"; } }

        public static string LoadGPCustomers { get { return SharedConstants.WebAPIHostURL + "/RptGPbyInv/LoadGPCustomers"; } }
        public static string GetRptGPbyInvReportDBReportData { get { return SharedConstants.WebAPIHostURL + "/RptGPbyInv/GetRptGPbyInvReportDBReportData"; } }

        /// <summary>
        /// LoadUsers targets RptCancelledSalesDocuments, not the RptGPbyInv controller of the
        /// entries just above it.
        /// </summary>
        public static string LoadUsers { get { return SharedConstants.WebAPIHostURL + "/RptCancelledSalesDocuments/LoadUsers"; } }
        public static string GetRptListCustomersReportData { get { return SharedConstants.WebAPIHostURL + "/RptListCustomers/GetRptListCustomersReportData"; } }

        public static string GetRptInvProductionScheduleReportData { get { return SharedConstants.WebAPIHostURL + "/RptInvProductionSchedule/GetRptInvProductionScheduleReportData"; } }
        /// <summary>
        /// The path's action is LoadReportData, the same action name that the LoadReportData
        /// property reaches on RptListCustomers. Only the controller segment differs.
        /// </summary>
        public static string LoadRptInvProductionScheduleData { get { return SharedConstants.WebAPIHostURL + "/RptInvProductionSchedule/LoadReportData"; } }

        /// <summary>
        /// The controller segment is RptInvRepackingSetupd, and all three properties in this group
        /// share it as written.
        /// </summary>
        public static string GetRptInvRepackingReportData { get { return SharedConstants.WebAPIHostURL + "/RptInvRepackingSetupd/GetRptInvRepackingReportData"; } }
        public static string RptInvRepackingSetupdLoadItems { get { return SharedConstants.WebAPIHostURL + "/RptInvRepackingSetupd/LoadItems"; } }
        public static string GetstrSQRepackDocID { get { return SharedConstants.WebAPIHostURL + "/RptInvRepackingSetupd/GetstrSQRepackDocID"; } }

        public static string GetRptInvQtyLocReportData { get { return SharedConstants.WebAPIHostURL + "/RptInvQtyLoc/GetRptInvQtyLocReportData"; } }
        /// <summary>
        /// In this property the Loc sits inside the action name (LocLoadItems), whereas
        /// RptInvQtyGetInvLocation drops Loc from its name yet still targets the RptInvQtyLoc
        /// controller.
        /// </summary>
        public static string RptInvQtyLocLoadItems { get { return SharedConstants.WebAPIHostURL + "/RptInvQtyLoc/LocLoadItems"; } }
        public static string RptInvQtyGetInvLocation { get { return SharedConstants.WebAPIHostURL + "/RptInvQtyLoc/GetInvLocation"; } }

        public static string RptInvQtyLoadItems { get { return SharedConstants.WebAPIHostURL + "/RptInvQty/LoadItems"; } }
        public static string GetRptInvQtyListReportData { get { return SharedConstants.WebAPIHostURL + "/RptInvQty/GetRptInvQtyListReportData"; } }
        public static string GetSaleslist_partnumber { get { return SharedConstants.WebAPIHostURL + "/RptInvQty/GetSaleslist_partnumber"; } }
        public static string GetPurchaselist_partnumber { get { return SharedConstants.WebAPIHostURL + "/RptInvQty/GetPurchaselist_partnumber"; } }
        public static string GetRptInvQtytblManufacturedItemsReportData { get { return SharedConstants.WebAPIHostURL + "/RptInvQty/GetRptInvQtytblManufacturedItemsReportData"; } }

        public static string GetRptInvQtyMRPSumListReportData { get { return SharedConstants.WebAPIHostURL + "/RptInvQty/GetRptInvQtyMRPSumListReportData"; } }
        public static string GetRptInvQtySumListReportData { get { return SharedConstants.WebAPIHostURL + "/RptInvQty/GetRptInvQtySumListReportData"; } }
        /// <summary>
        /// Although listed among the RptInvQty entries, this property reaches the RptListCustomers
        /// controller.
        /// </summary>
        public static string LoadReportData { get { return SharedConstants.WebAPIHostURL + "/RptListCustomers/LoadReportData"; } }

        public static string LoadPricelistsData { get { return SharedConstants.WebAPIHostURL + "/RptInvPricing/LoadPricelistsData"; } }
        public static string LoadPricelistByDate { get { return SharedConstants.WebAPIHostURL + "/RptInvPricing/LoadPricelistByDate"; } }
        public static string LoadItemPricingFilterData { get { return SharedConstants.WebAPIHostURL + "/RptInvPricing/LoadItemPricingFilterData"; } }
        public static string GetItemPricingReportData { get { return SharedConstants.WebAPIHostURL + "/RptInvPricing/GetItemPricingReportData"; } }

        public static string GetRptContractReconciliationReportData { get { return SharedConstants.WebAPIHostURL + "/RptContractReconciliation/GetRptContractReconciliationReportData"; } }

        public static string GetMatrixTypeChangeReportData { get { return SharedConstants.WebAPIHostURL + "/RptMatrixTypeChange/GetMatrixTypeChangeReportData"; } }
        public static string LoadItemsMatrix { get { return SharedConstants.WebAPIHostURL + "/RptMatrixTypeChange/LoadItemsMatrix"; } }
        public static string GetMinMaxDate { get { return SharedConstants.WebAPIHostURL + "/RptMatrixTypeChange/GetMinMaxDate"; } }

        public static string GetPersonsMissReportData { get { return SharedConstants.WebAPIHostURL + "/RptPersonsMiss/GetPersonsMissReportData"; } }

        public static string GetRptSalesPersonsTargetsReportData { get { return SharedConstants.WebAPIHostURL + "/RptSalesPersonsTargets/GetRptSalesPersonsTargetsReportData"; } }
        /// <summary>
        /// GetMaxJournalDate and GetMaxLYJournalDate exist on both RptSalesPersonsTargets and
        /// RptInvTargets. The two groups list them in opposite order, so match them by controller
        /// rather than by position.
        /// </summary>
        public static string GetRptSalesPersonsTargetsMaxJournalDate { get { return SharedConstants.WebAPIHostURL + "/RptSalesPersonsTargets/GetMaxJournalDate"; } }
        public static string GetRptSalesPersonsTargetsMaxLYJournalDate { get { return SharedConstants.WebAPIHostURL + "/RptSalesPersonsTargets/GetMaxLYJournalDate"; } }

        public static string GetRptInvTargetsReportData { get { return SharedConstants.WebAPIHostURL + "/RptInvTargets/GetRptInvTargetsReportData"; } }
        public static string GetRptInvTargetsMaxLYJournalDate { get { return SharedConstants.WebAPIHostURL + "/RptInvTargets/GetMaxLYJournalDate"; } }
        public static string GetRptInvTargetsMaxJournalDate { get { return SharedConstants.WebAPIHostURL + "/RptInvTargets/GetMaxJournalDate"; } }

        public static string GetCustomerCategories { get { return SharedConstants.WebAPIHostURL + "/CustomerCategories/GetCustomerCategories"; } }
        public static string GetCustomerCategoriesData { get { return SharedConstants.WebAPIHostURL + "/CustomerCategories/GetCustomerCategoriesData"; } }
        public static string GetCategoriesDataCount { get { return SharedConstants.WebAPIHostURL + "/CustomerCategories/GetCategoriesDataCount"; } }
        /// <summary>
        /// The digit is part of the action here, so /CustomerCategories/GetCustomerCategoriesData1
        /// is a separate action from GetCustomerCategoriesData above.
        /// </summary>
        public static string GetCustomerCategoriesData1 { get { return SharedConstants.WebAPIHostURL + "/CustomerCategories/GetCustomerCategoriesData1"; } }
        public static string DeleteCategory { get { return SharedConstants.WebAPIHostURL + "/CustomerCategories/DeleteCategory"; } }
        public static string DeleteCustomerCatSec { get { return SharedConstants.WebAPIHostURL + "/CustomerCategories/DeleteCustomerCatSec"; } }
        /// <summary>
        /// The user lookups GetUserList, GetUserName and GetUserNoAccessList are served by the
        /// CustomerCategories controller.
        /// </summary>
        public static string GetUserList { get { return SharedConstants.WebAPIHostURL + "/CustomerCategories/GetUserList"; } }
        public static string InsertToCustomerCat { get { return SharedConstants.WebAPIHostURL + "/CustomerCategories/InsertToCustomerCat"; } }
        public static string UpdateCustomerCategories { get { return SharedConstants.WebAPIHostURL + "/CustomerCategories/UpdateCustomerCategories"; } }
        public static string InsertToDiscountMatrix { get { return SharedConstants.WebAPIHostURL + "/CustomerCategories/InsertToDiscountMatrix"; } }
        public static string InsertToCustomerCatSec { get { return SharedConstants.WebAPIHostURL + "/CustomerCategories/InsertToCustomerCatSec"; } }
        /// <summary>
        /// Tex is spelled this way in both the property name and the path. Changing the literal
        /// would target a different action name on the server.
        /// </summary>
        public static string GetTexCodesWithDescription { get { return SharedConstants.WebAPIHostURL + "/CustomerCategories/GetTexCodesWithDescription"; } }
        public static string GetCustomerCat { get { return SharedConstants.WebAPIHostURL + "/CustomerCategories/GetCustomerCat"; } }
        public static string GetUserName { get { return SharedConstants.WebAPIHostURL + "/CustomerCategories/GetUserName"; } }
        public static string GetUserNoAccessList { get { return SharedConstants.WebAPIHostURL + "/CustomerCategories/GetUserNoAccessList"; } }



    }
}
