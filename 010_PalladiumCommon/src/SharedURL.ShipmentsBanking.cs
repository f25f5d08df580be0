/*
 * Builds absolute Web API endpoint addresses as read-only static string properties on one part of
 * the partial SharedURL class. The addresses cover bulk quotations, report screens, shipments,
 * containers, packing slips, stock picking, pick tickets, bank configuration, cash book and the
 * bank manager screens. Each getter joins SharedConstants.WebAPIHostURL to a fixed
 * controller/action path when it is read, so no value is cached and a change to the host setting
 * shows up on the next read. Nothing here sends a request or keeps state of its own, and the
 * properties can be read in any order.
 */
using Palladium.Entities;
using System.Net.Http;

namespace Palladium.Common
{
    public static partial class SharedURL
    {

        #region BulkRequestForQuotation
        /// <summary>
        /// Evaluated on every read: with WebAPIHostURL set to H, this returns H followed by
        /// "/BulkRequestForQuotation/ProcessDocumnet7". The action segment is spelled exactly as
        /// the property is, so a rename on either side must be matched on the other.
        /// </summary>
        public static string ProcessDocumnet7 { get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/ProcessDocumnet7"; } }
        /// <summary>
        /// Same controller as ProcessDocumnet7. Only the trailing digit differs, so the two
        /// properties resolve to two distinct paths and cannot stand in for each other.
        /// </summary>
        public static string ProcessDocumnet8 { get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/ProcessDocumnet8"; } }
        /// <summary>
        /// The four BulkRequestForQuotationsLoad properties share one controller and differ only in
        /// the digit suffix of the action. With no suffix the path ends in
        /// "BulkRequestForQuotationsLoad", and with suffix 1 it ends in
        /// "BulkRequestForQuotationsLoad1".
        /// </summary>
        public static string BulkRequestForQuotationsLoad { get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/BulkRequestForQuotationsLoad"; } }
        public static string BulkRequestForQuotationsLoad1 { get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/BulkRequestForQuotationsLoad1"; } }
        public static string BulkRequestForQuotationsLoad2 { get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/BulkRequestForQuotationsLoad2"; } }
        /// <summary>
        /// The highest-numbered load variant. Adding another one means adding both a property and a
        /// path with the next digit, because the property and path suffixes are kept in step for
        /// this group.
        /// </summary>
        public static string BulkRequestForQuotationsLoad3 { get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/BulkRequestForQuotationsLoad3"; } }
        /// <summary>
        /// The property name ends in 21, but the path ends in "NavigateDocumentNumberByNumber2" on
        /// the BulkRequestForQuotation controller. Trace the server action by this path string, not
        /// by the property name. The Shipments navigation with a similar name is
        /// NavigateDocumentNumberByNumber further down.
        /// </summary>
        public static string NavigateDocumentNumberByNumber21 { get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/NavigateDocumentNumberByNumber2"; } }
        /// <summary>
        /// Goes to the BulkRequestForQuotation controller. The shipment and container removals
        /// below use their own controllers' RemoveShipment and RemoveContainer actions.
        /// </summary>
        public static string RemoveDocumentDelete { get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/RemoveDocumentDelete"; } }

        /// <summary>
        /// Uses the same action name as UpdatePrintedFlagForShipments in the Shipments region, but
        /// on the BulkRequestForQuotation controller. The trailing 1 keeps the property names
        /// apart, which C# requires because every part of a partial class shares one member list.
        /// </summary>
        public static string UpdatePrintedFlagForShipments1 { get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/UpdatePrintedFlagForShipments";}}
        #endregion

        #region Purchase Order Report
        //Purchase Order Report start
        public static string LoadRptPendingPO { get { return SharedConstants.WebAPIHostURL + "/RptPendingPO/LoadRptPendingPO"; } }
        /// <summary>
        /// Pairs with LoadRptPendingPO on the RptPendingPO controller. One path ends in the load
        /// action and the other in the report-data action, both under "/RptPendingPO/".
        /// </summary>
        public static string GetRptPendingPOReportData { get { return SharedConstants.WebAPIHostURL + "/RptPendingPO/GetRptPendingPOReportData"; } }
        /// <summary>
        /// Sits in the Purchase Order Report region but targets the RptVendorAgedR controller, as
        /// LoadVendorsData does. Renaming or moving that controller affects both properties.
        /// </summary>
        public static string LoadTermData { get { return SharedConstants.WebAPIHostURL + "/RptVendorAgedR/LoadTermData"; } }
        public static string LoadVendorsData { get { return SharedConstants.WebAPIHostURL + "/RptVendorAgedR/LoadVendorsData"; } }
        //Purchase Order Report end
        #endregion

        #region Shipments
        public static string GetShipmentEnquiryData { get { return SharedConstants.WebAPIHostURL + "/ShipmentEnquiry/GetShipmentEnquiryData"; } }
        /// <summary>
        /// ShipmentPicker paths come in a pair: this data read and MarkAsShipped. Both resolve
        /// under "/ShipmentPicker/", separate from the "/Shipments/" controller used by most of
        /// this region.
        /// </summary>
        public static string GetShipmentPickerData { get { return SharedConstants.WebAPIHostURL + "/ShipmentPicker/GetShipmentPickerData"; } }
        /// <summary>
        /// The container counterpart is MarkAsShippedContainer on the ContainerPicker controller.
        /// The two share no path segment beyond the host.
        /// </summary>
        public static string MarkAsShipped { get { return SharedConstants.WebAPIHostURL + "/ShipmentPicker/MarkAsShipped"; } }
        /// <summary>
        /// Reads the last SH number from the Shipments controller. The container and pick-ticket
        /// screens use their own GetLastMSNumber and GetLastTKNumber paths.
        /// </summary>
        public static string GetLastSHNumber { get { return SharedConstants.WebAPIHostURL + "/Shipments/GetLastSHNumber"; } }
        /// <summary>
        /// Resolves to H followed by "/Shipments/GetDimensionFactor", where H is the host value at
        /// the time of reading.
        /// </summary>
        public static string GetDimensionFactor { get { return SharedConstants.WebAPIHostURL + "/Shipments/GetDimensionFactor"; } }
        public static string LoadShipment { get { return SharedConstants.WebAPIHostURL + "/Shipments/LoadShipment"; } }
        public static string LoadShipmentDTData { get { return SharedConstants.WebAPIHostURL + "/Shipments/LoadShipmentDTData"; } }
        /// <summary>
        /// Navigation by customer and by number are separate actions on the Shipments controller.
        /// The StockPick and ShipmentContainers regions each define their own pair with different
        /// property names.
        /// </summary>
        public static string NavigateDocumentNumberByCustomer { get { return SharedConstants.WebAPIHostURL + "/Shipments/NavigateDocumentNumberByCustomer"; } }
        public static string NavigateDocumentNumberByNumber { get { return SharedConstants.WebAPIHostURL + "/Shipments/NavigateDocumentNumberByNumber"; } }
        public static string GetShipmentURLByDocNumber { get { return SharedConstants.WebAPIHostURL + "/Shipments/GetShipmentURLByDocNumber"; } }
        /// <summary>
        /// The action segment is "ProcessDocument", as it is for the StockPick and
        /// ShipmentContainers controllers. The property name has to differ from ProcessDocument and
        /// ProcessContainerDocument because they share this class.
        /// </summary>
        public static string ProcessShipmentDocument { get { return SharedConstants.WebAPIHostURL + "/Shipments/ProcessDocument"; } }
        /// <summary>
        /// Targets the Shipments controller's RemoveShipment action. Document deletion for
        /// shipments goes through DeleteShipmentDocuments instead, which uses a different
        /// controller.
        /// </summary>
        public static string RemoveShipment { get { return SharedConstants.WebAPIHostURL + "/Shipments/RemoveShipment"; } }
        public static string GetShipmentUserData { get { return SharedConstants.WebAPIHostURL + "/Shipments/GetShipmentUserData"; } }
        /// <summary>
        /// Although grouped with shipments, this resolves to the shared Common controller's
        /// DeleteDocument action, not to a Shipments action.
        /// </summary>
        public static string DeleteShipmentDocuments { get { return SharedConstants.WebAPIHostURL + "/Common/DeleteDocument"; } }
        /// <summary>
        /// Same action name as UpdatePrintedFlagForShipments1, but routed to the Shipments
        /// controller. Picking the wrong one of the pair sends the request to a different
        /// controller.
        /// </summary>
        public static string UpdatePrintedFlagForShipments { get { return SharedConstants.WebAPIHostURL + "/Shipments/UpdatePrintedFlagForShipments"; } }
        public static string GetCustomerInfoForEmail { get { return SharedConstants.WebAPIHostURL + "/Shipments/GetCustomerInfoForEmail"; } }
        /// <summary>
        /// Resolves under "/Shipments/". The packing-slip data used by PrintPackingSlips comes from
        /// GetShipmentPackingSlipData below, which uses a separate controller.
        /// </summary>
        public static string GetShipmentDataForReport { get { return SharedConstants.WebAPIHostURL + "/Shipments/GetShipmentDataForReport"; } }
        /// <summary>
        /// A check action on the Shipments controller. The property name and the action segment are
        /// identical, so the URL can be found by searching for either.
        /// </summary>
        public static string CheckContainerShipmentCreatedForThisShipment { get { return SharedConstants.WebAPIHostURL + "/Shipments/CheckContainerShipmentCreatedForThisShipment"; } }
        /// <summary>
        /// Resolves to H followed by "/Shipments/GetShipmentDocumentNumberByOrderNumber". It is
        /// read fresh from SharedConstants.WebAPIHostURL on each access, like every property in
        /// this class.
        /// </summary>
        public static string GetShipmentDocumentNumberByOrderNumber { get { return SharedConstants.WebAPIHostURL + "/Shipments/GetShipmentDocumentNumberByOrderNumber"; } }
        #endregion

        #region Print Packing slips
        /// <summary>
        /// Both PrintPackingSlips paths share the controller segment "/PrintPackingSlips/": this
        /// data read and SetShipmentAsPrinted.
        /// </summary>
        public static string GetShipmentPackingSlipData { get { return SharedConstants.WebAPIHostURL + "/PrintPackingSlips/GetShipmentPackingSlipData"; } }
        /// <summary>
        /// Separate from UpdatePrintedFlagForShipments, which resolves to the Shipments controller.
        /// The two printed-state properties point at different controllers and actions.
        /// </summary>
        public static string SetShipmentAsPrinted { get { return SharedConstants.WebAPIHostURL + "/PrintPackingSlips/SetShipmentAsPrinted"; } }
        #endregion

        #region "Container Picker"
        /// <summary>
        /// ContainerPicker paths mirror the ShipmentPicker pair above: a data read plus a
        /// mark-as-shipped action. Here the action is named MarkAsShippedContainer rather than
        /// MarkAsShipped.
        /// </summary>
        public static string GetContainerPickerData { get { return SharedConstants.WebAPIHostURL + "/ContainerPicker/GetContainerPickerData"; } }
        public static string MarkAsShippedContainer { get { return SharedConstants.WebAPIHostURL + "/ContainerPicker/MarkAsShippedContainer"; } }
        #endregion

        #region "Shipment Containers"
        /// <summary>
        /// Reads the last MS number from the ShipmentContainers controller. The path and property
        /// names match exactly.
        /// </summary>
        public static string GetLastMSNumber { get { return SharedConstants.WebAPIHostURL + "/ShipmentContainers/GetLastMSNumber"; } }
        public static string LoadContainer { get { return SharedConstants.WebAPIHostURL + "/ShipmentContainers/LoadContainer"; } }
        /// <summary>
        /// The property name carries a 2 that the path does not have; the URL ends in
        /// "/ShipmentContainers/GetCustomerDescription". Callers must use the suffixed property
        /// name.
        /// </summary>
        public static string GetCustomerDescription2 { get { return SharedConstants.WebAPIHostURL + "/ShipmentContainers/GetCustomerDescription"; } }
        /// <summary>
        /// The container navigation actions are named NavigateDocumentByCustomer and
        /// NavigateDocumentByNumber, without the "Number" the Shipments versions have. The path
        /// segments follow the same spelling.
        /// </summary>
        public static string NavigateDocumentByCustomer { get { return SharedConstants.WebAPIHostURL + "/ShipmentContainers/NavigateDocumentByCustomer"; } }
        public static string NavigateDocumentByNumber { get { return SharedConstants.WebAPIHostURL + "/ShipmentContainers/NavigateDocumentByNumber"; } }
        /// <summary>
        /// Shares the "ProcessDocument" action segment with ProcessShipmentDocument and
        /// ProcessDocument, but resolves under "/ShipmentContainers/".
        /// </summary>
        public static string ProcessContainerDocument { get { return SharedConstants.WebAPIHostURL + "/ShipmentContainers/ProcessDocument"; } }
        public static string RemoveContainer { get { return SharedConstants.WebAPIHostURL + "/ShipmentContainers/RemoveContainer"; } }
        public static string GetContainerUserData { get { return SharedConstants.WebAPIHostURL + "/ShipmentContainers/GetContainerUserData"; } }
        public static string GetContainerMultiCustomer { get { return SharedConstants.WebAPIHostURL + "/ShipmentContainers/GetContainerMultiCustomer"; } }
        /// <summary>
        /// Printed-flag update for containers, on the ShipmentContainers controller. The
        /// PrintContainerManifest region also offers SetContainerAsPrinted on a different
        /// controller.
        /// </summary>
        public static string UpdatePrintedFlagForShipmentContainer { get { return SharedConstants.WebAPIHostURL + "/ShipmentContainers/UpdatePrintedFlagForShipmentContainer"; } }
        #endregion

        #region "PrintContainerManifest"
        /// <summary>
        /// All PrintContainerManifest properties resolve under "/PrintContainerManifest/" followed
        /// by an action segment spelled the same as the property.
        /// </summary>
        public static string GetPrintContainerData { get { return SharedConstants.WebAPIHostURL + "/PrintContainerManifest/GetPrintContainerData"; } }
        public static string GetContainersCount { get { return SharedConstants.WebAPIHostURL + "/PrintContainerManifest/GetContainersCount"; } }
        public static string SetContainerAsPrinted { get { return SharedConstants.WebAPIHostURL + "/PrintContainerManifest/SetContainerAsPrinted"; } }
        public static string GetContainerItem { get { return SharedConstants.WebAPIHostURL + "/PrintContainerManifest/GetContainerItem"; } }
        /// <summary>
        /// Although the action is named for shipments, it resolves to the PrintContainerManifest
        /// controller, not the Shipments one.
        /// </summary>
        public static string UpdateShipmentEmail { get { return SharedConstants.WebAPIHostURL + "/PrintContainerManifest/UpdateShipmentEmail"; } }
        public static string GetContainerData { get { return SharedConstants.WebAPIHostURL + "/PrintContainerManifest/GetContainerData"; } }
        #endregion

        #region "Stock Pick"
        /// <summary>
        /// Stock Pick properties mostly resolve under "/StockPick/". GetLocBinSecurityData is the
        /// one case where the property name and the action segment differ.
        /// </summary>
        public static string GetStockPickDefaultNotes { get { return SharedConstants.WebAPIHostURL + "/StockPick/GetStockPickDefaultNotes"; } }
        /// <summary>
        /// Resolves to H followed by "/StockPick/GetInventorySerialTypesCount". A related StockPick
        /// path, GetInventorySerialTypeData, reads type data rather than a count.
        /// </summary>
        public static string GetInventorySerialTypesCount { get { return SharedConstants.WebAPIHostURL + "/StockPick/GetInventorySerialTypesCount"; } }

        //Conversions started
        public static string LoadDocumentForConversion { get { return SharedConstants.WebAPIHostURL + "/StockPick/LoadDocumentForConversion"; } }//LoadDocumentForConversion
        /// <summary>
        /// Details counterpart of LoadDocumentForConversion. The two paths differ only by the
        /// trailing "Details".
        /// </summary>
        public static string LoadDocumentForConversionDetails { get { return SharedConstants.WebAPIHostURL + "/StockPick/LoadDocumentForConversionDetails"; } }//LoadDocumentForConversionDetails
        //Conversions ended

        public static string GetCreditHoldsData { get { return SharedConstants.WebAPIHostURL + "/StockPick/GetCreditHoldsData"; } }
        /// <summary>
        /// Resolves under "/StockPick/". The print-side serial and lot lookup uses
        /// GetWHRecSerialLotNum on the PrintPickTickets controller.
        /// </summary>
        public static string GetPickTicketsDetailSerialData { get { return SharedConstants.WebAPIHostURL + "/StockPick/GetPickTicketsDetailSerialData"; } }
        public static string GetInventoryLotExtData { get { return SharedConstants.WebAPIHostURL + "/StockPick/GetInventoryLotExtData"; } }
        public static string GetInventorySerialExtData { get { return SharedConstants.WebAPIHostURL + "/StockPick/GetInventorySerialExtData"; } }
        public static string GetStockPickUserData { get { return SharedConstants.WebAPIHostURL + "/StockPick/GetStockPickUserData"; } }
        public static string GetAllInventoryData { get { return SharedConstants.WebAPIHostURL + "/StockPick/GetAllInventoryData"; } }
        public static string GetAllInventoryExtData { get { return SharedConstants.WebAPIHostURL + "/StockPick/GetAllInventoryExtData"; } }
        public static string GetFileRecordDataStockPicker { get { return SharedConstants.WebAPIHostURL + "/StockPick/GetFileRecordDataStockPicker"; } }
        /// <summary>
        /// Despite the unqualified name, this resolves to the StockPick controller's
        /// ProcessDocument action. The shipment and container versions are ProcessShipmentDocument
        /// and ProcessContainerDocument.
        /// </summary>
        public static string ProcessDocument { get { return SharedConstants.WebAPIHostURL + "/StockPick/ProcessDocument"; } }
        /// <summary>
        /// The stock-pick navigation properties carry a "ForStockPick" suffix in both the property
        /// and the path, which keeps them distinct from the Shipments navigation names.
        /// </summary>
        public static string NavigateDocumentNumberByCustomerForStockPick { get { return SharedConstants.WebAPIHostURL + "/StockPick/NavigateDocumentNumberByCustomerForStockPick"; } }
        public static string NavigateDocumentNumberByNumberForStockPick { get { return SharedConstants.WebAPIHostURL + "/StockPick/NavigateDocumentNumberByNumberForStockPick"; } }
        public static string RemoveStockPick { get { return SharedConstants.WebAPIHostURL + "/StockPick/RemoveStockPick"; } }
        public static string GetInventorySerialTypeData { get { return SharedConstants.WebAPIHostURL + "/StockPick/GetInventorySerialTypeData"; } }
        public static string GetCustomerInfoByCustomerNo { get { return SharedConstants.WebAPIHostURL + "/StockPick/GetCustomerInfoByCustomerNo"; } }
        public static string GetCustomerPricelistData { get { return SharedConstants.WebAPIHostURL + "/StockPick/GetCustomerPricelistData"; } }
        /// <summary>
        /// Resolves to H followed by "/StockPick/GetInvTypeForBOMFromStockpick", with a lower-case
        /// "p" in "Stockpick" in both the name and the path.
        /// </summary>
        public static string GetInvTypeForBOMFromStockpick { get { return SharedConstants.WebAPIHostURL + "/StockPick/GetInvTypeForBOMFromStockpick"; } }//GetInvTypeForBOMFromStockpick
        /// <summary>
        /// The property name is abbreviated, but the path ends in
        /// "/StockPick/GetLocationBinSecurityData", so search by the full action name when tracing
        /// the server side.
        /// </summary>
        public static string GetLocBinSecurityData { get { return SharedConstants.WebAPIHostURL +"/StockPick/GetLocationBinSecurityData"; } }//GetLocationBinSecurityData
        #endregion "Stock Pick"

        #region "Pick Tickets"
        /// <summary>
        /// Pick Tickets paths resolve under "/PickTickets/", and printing them goes through the
        /// separate PrintPickTickets controller below.
        /// </summary>
        public static string GetPickTicketData { get { return SharedConstants.WebAPIHostURL + "/PickTickets/GetPickTicketData"; } }
        public static string GetAPToMDaP { get { return SharedConstants.WebAPIHostURL + "/PickTickets/GetAPToMDaP"; } }
        /// <summary>
        /// Reads the last TK number. It is grouped with GetLastSHNumber and GetLastMSNumber by
        /// pattern, but each one uses its own controller.
        /// </summary>
        public static string GetLastTKNumber { get { return SharedConstants.WebAPIHostURL + "/PickTickets/GetLastTKNumber"; } }
        public static string GetIssuedTickets { get { return SharedConstants.WebAPIHostURL + "/PickTickets/GetIssuedTickets"; } }
        /// <summary>
        /// Resolves to H followed by "/PickTickets/IssueSelected". GetIssuedTickets, just above it,
        /// is a separate read path on the same controller.
        /// </summary>
        public static string IssueSelected { get { return SharedConstants.WebAPIHostURL + "/PickTickets/IssueSelected"; } }
        #endregion

        #region "PrintPickTickets"
        public static string GetWHRecSerialLotNum { get { return SharedConstants.WebAPIHostURL + "/PrintPickTickets/GetWHRecSerialLotNum"; } }
        /// <summary>
        /// Resolves under "/PrintPickTickets/". SetPickTicketAsPrinted, in the same region, is the
        /// action that records the printed state.
        /// </summary>
        public static string GetPrintPickTicketData { get { return SharedConstants.WebAPIHostURL + "/PrintPickTickets/GetPrintPickTicketData"; } }
        public static string GetPickTicketOrderData { get { return SharedConstants.WebAPIHostURL + "/PrintPickTickets/GetPickTicketOrderData"; } }
        public static string SetPickTicketAsPrinted { get { return SharedConstants.WebAPIHostURL + "/PrintPickTickets/SetPickTicketAsPrinted"; } }
        #endregion

        #region "Bank Configuration"
        /// <summary>
        /// The property is named GetAllBankConfigurations, but the action segment is
        /// "GetBankConfigurationList". The server action has to be searched for by the path name.
        /// </summary>
        public static string GetAllBankConfigurations { get { return SharedConstants.WebAPIHostURL + "/BankConfiguration/GetBankConfigurationList"; } }
        public static string DeleteBankConfiguration { get { return SharedConstants.WebAPIHostURL + "/BankConfiguration/DeleteBankConfiguration"; } }
        public static string SaveBankConfiguration { get { return SharedConstants.WebAPIHostURL + "/BankConfiguration/SaveBankConfiguration"; } }
        /// <summary>
        /// Although grouped under bank configuration, this is a save of account transactions on the
        /// BankConfiguration controller, not a separate controller.
        /// </summary>
        public static string SaveAccountTransactions { get { return SharedConstants.WebAPIHostURL + "/BankConfiguration/SaveAccountTransactions"; } }
        public static string UpdateBankConfiguration { get { return SharedConstants.WebAPIHostURL + "/BankConfiguration/UpdateBankConfiguration"; } }
        public static string GetBankList { get { return SharedConstants.WebAPIHostURL + "/BankConfiguration/GetBankList"; } }
        public static string GetCountryListYodlee { get { return SharedConstants.WebAPIHostURL + "/BankConfiguration/GetCountryListYodlee"; } }
        /// <summary>
        /// Resolves to H followed by "/BankConfiguration/GetBankAccountList". The Bank Manager
        /// Mapping region reads account data through GetBankAccountData on another controller.
        /// </summary>
        public static string GetBankAccountList { get { return SharedConstants.WebAPIHostURL + "/BankConfiguration/GetBankAccountList"; } }
        #endregion

        #region "Cash Book"
        /// <summary>
        /// Cash Book paths resolve under "/CashBook/". GetCashBookAccountDetailsList is the one
        /// case where the property name and the action name differ.
        /// </summary>
        public static string GetFirstJournalEntry { get { return SharedConstants.WebAPIHostURL + "/CashBook/GetFirstJournalEntry"; } }
        public static string GetCashBookJournalEntryData { get { return SharedConstants.WebAPIHostURL + "/CashBook/GetCashBookJournalEntryData"; } } 
        public static string GetAccountReconStatus { get { return SharedConstants.WebAPIHostURL + "/CashBook/GetAccountReconStatus"; } }
        /// <summary>
        /// The property name adds a CashBook prefix, but the path ends in
        /// "/CashBook/GetAccountDetailsList".
        /// </summary>
        public static string GetCashBookAccountDetailsList { get { return SharedConstants.WebAPIHostURL + "/CashBook/GetAccountDetailsList"; } }

        #endregion

        #region "Bank Manager Mapping"
        public static string GetBankAccountData { get { return SharedConstants.WebAPIHostURL + "/BankManagerMapping/GetBankAccountData"; } }
        public static string GetDepartmentID { get { return SharedConstants.WebAPIHostURL + "/BankManagerMapping/GetDepartmentID"; } }
        /// <summary>
        /// Both mapping delete paths keep the "BMMpping" spelling of the action segment. The
        /// AddEdit variant resolves to a different action from the plain one.
        /// </summary>
        public static string DeleteBMMpping { get { return SharedConstants.WebAPIHostURL + "/BankManagerMapping/DeleteBMMpping"; } }
        public static string DeleteBMMppingAddEdit { get { return SharedConstants.WebAPIHostURL + "/BankManagerMapping/DeleteBMMppingAddEdit"; } }
        /// <summary>
        /// Resolves under "/BankManagerMapping/". Its read counterpart is
        /// GetBankManagerMappingAddEditData, further down this region.
        /// </summary>
        public static string InsertBankManagerMappingAddEditData { get { return SharedConstants.WebAPIHostURL + "/BankManagerMapping/InsertBankManagerMappingAddEditData"; } }
        public static string GetBMMappingData { get { return SharedConstants.WebAPIHostURL + "/BankManagerMapping/GetBMMappingData"; } }
        public static string GetBankManagerMappingAddEditData { get { return SharedConstants.WebAPIHostURL + "/BankManagerMapping/GetBankManagerMappingAddEditData"; } }
        #endregion

        #region "Bank Manager Statement Preview"
        /// <summary>
        /// Statement preview paths resolve under "/BankManagerStatementPreview/". Several later
        /// Bank Manager properties also point at this controller rather than at "/BankManager/".
        /// </summary>
        public static string GetBMImportsData { get { return SharedConstants.WebAPIHostURL + "/BankManagerStatementPreview/GetBMImportsData"; } }
        public static string GetBMSetupData { get { return SharedConstants.WebAPIHostURL + "/BankManagerStatementPreview/GetBMSetupData"; } }
        /// <summary>
        /// DeleteUpdatePayments and DeleteUpdateReceipts are separate actions on the same
        /// controller, one for payments and one for receipts.
        /// </summary>
        public static string DeleteUpdatePayments { get { return SharedConstants.WebAPIHostURL + "/BankManagerStatementPreview/DeleteUpdatePayments"; } }
        public static string UpdateBMPreviewStatementData { get { return SharedConstants.WebAPIHostURL + "/BankManagerStatementPreview/UpdateBMPreviewStatementData"; } }
        public static string DeleteUpdateReceipts { get { return SharedConstants.WebAPIHostURL + "/BankManagerStatementPreview/DeleteUpdateReceipts"; } }
        public static string DeleteBMPreviewStatementImport { get { return SharedConstants.WebAPIHostURL + "/BankManagerStatementPreview/DeleteBMPreviewStatementImport"; } }
        public static string InsertBankManagerImportsData { get { return SharedConstants.WebAPIHostURL + "/BankManagerStatementPreview/InsertBankManagerImportsData"; } }        
        /// <summary>
        /// The Grid variant of the imports insert is a distinct action from
        /// InsertBankManagerImportsData. The two paths differ only by "Grid".
        /// </summary>
        public static string InsertBankManagerImportsGridData { get { return SharedConstants.WebAPIHostURL + "/BankManagerStatementPreview/InsertBankManagerImportsGridData"; } }
        public static string GetVendorData { get { return SharedConstants.WebAPIHostURL + "/BankManagerStatementPreview/GetVendorData"; } }
        /// <summary>
        /// The property name is prefixed, but the path ends in
        /// "/BankManagerStatementPreview/GetCustomerData".
        /// </summary>
        public static string GetBankManagerStatementPreviewCustomerData { get { return SharedConstants.WebAPIHostURL + "/BankManagerStatementPreview/GetCustomerData"; } }
        public static string GetBMPreviewStatementAccountData { get { return SharedConstants.WebAPIHostURL + "/BankManagerStatementPreview/GetBMPreviewStatementAccountData"; } }
        public static string GetBMPreviewStatementTransferData { get { return SharedConstants.WebAPIHostURL + "/BankManagerStatementPreview/GetBMPreviewStatementTransferData"; } }
        #endregion

        #region BankManager

        /// <summary>
        /// Bank Manager paths mostly resolve under "/BankManager/". The exceptions point at the
        /// BankManagerStatementPreview or BankManagerChooseBank controllers and are noted where
        /// they appear.
        /// </summary>
        public static string GetBankManagerAddEditData { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetBankManagerAddEditData"; } }
        public static string GetBMProjectAllocationPrjCount { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetBMProjectAllocationPrjCount"; } }
        public static string GetBMProjectAllocationJECount { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetBMProjectAllocationJECount"; } }
        public static string GetBMPaymentPlanData { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetBMPaymentPlanData"; } }
        /// <summary>
        /// GetLastBMId and UpdateLastBMId are separate requests to the same controller. Nothing in
        /// this class ties a read to the matching update.
        /// </summary>
        public static string GetLastBMId { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetLastBMId"; } }
        /// <summary>
        /// The BMI number has its own get and update pair, distinct from the BM id pair, with paths
        /// ending in GetLastBMINumber and UpdateLastBMINumber.
        /// </summary>
        public static string GetLastBMINumber { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetLastBMINumber"; } }
        public static string UpdateLastBMId { get { return SharedConstants.WebAPIHostURL + "/BankManager/UpdateLastBMId"; } }
        public static string UpdateLastBMINumber { get { return SharedConstants.WebAPIHostURL + "/BankManager/UpdateLastBMINumber"; } }
        /// <summary>
        /// Resolves to the BankManagerStatementPreview controller even though it sits in the
        /// BankManager region. GetBankManagerBMCurrencyData, on the next line, uses the same action
        /// name on "/BankManager/".
        /// </summary>
        public static string GetBMCurrencyData { get { return SharedConstants.WebAPIHostURL + "/BankManagerStatementPreview/GetBMCurrencyData"; } }
        /// <summary>
        /// Same action name as GetBMCurrencyData, but routed to the BankManager controller. The
        /// prefix keeps the property names distinct.
        /// </summary>
        public static string GetBankManagerBMCurrencyData { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetBMCurrencyData"; } }
        public static string DeleteBankManagerData { get { return SharedConstants.WebAPIHostURL + "/BankManager/DeleteBankManagerData"; } }
        public static string GetBMAllocationAmount { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetBMAllocationAmount"; } }
        /// <summary>
        /// Removes by line on the BankManager controller. DeleteBankManagerData, just above it, is
        /// a separate action.
        /// </summary>
        public static string RemoveBankManagerByLine { get { return SharedConstants.WebAPIHostURL + "/BankManager/RemoveBankManagerByLine"; } }

        /// <summary>
        /// Resolves to H followed by "/BankManager/GetVenderReverseData", with "Vender" spelled the
        /// same way in the name and the path. The customer counterpart is GetCustReverseData.
        /// </summary>
        public static string GetVenderReverseData { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetVenderReverseData"; } }

        /// <summary>
        /// Both this property and BankManagerDeleteImports return the identical string
        /// "/BankManagerStatementPreview/DeleteBankManagerImports" after the host. Either one
        /// reaches the same action.
        /// </summary>
        public static string DeleteBankManagerImports { get { return SharedConstants.WebAPIHostURL + "/BankManagerStatementPreview/DeleteBankManagerImports"; } }
        public static string BankManagerDeleteImports { get { return SharedConstants.WebAPIHostURL + "/BankManagerStatementPreview/DeleteBankManagerImports"; } }

        /// <summary>
        /// The batch insert and the allocations insert, on the next line, are separate actions on
        /// the BankManager controller.
        /// </summary>
        public static string InsertUpdateManageBankManagerBatch { get { return SharedConstants.WebAPIHostURL + "/BankManager/InsertUpdateManageBankManagerBatch"; } }
        public static string InsertUpdateBankManagerAllocationsData { get { return SharedConstants.WebAPIHostURL + "/BankManager/InsertUpdateBankManagerAllocationsData"; } }
        public static string GetBMCustTrID { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetBMCustTrID"; } }
        public static string GetBMCustTransTotal { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetBMCustTransTotal"; } }
        /// <summary>
        /// The customer transaction paths share the "GetBMCustTrans" prefix. Total and penalties
        /// are separate actions and separate requests.
        /// </summary>
        public static string GetBMCustTransPenalties { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetBMCustTransPenalties"; } }
        public static string GetCustPayIDInvFlag { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetCustPayIDInvFlag"; } }
        public static string GetVendPayIDInvFlag { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetVendPayIDInvFlag"; } }
        /// <summary>
        /// Resolves to the BankManagerChooseBank controller, the only property here that does, with
        /// the action spelled "GetBMImoprtLayout" as in the property name.
        /// </summary>
        public static string GetBMImoprtLayout { get { return SharedConstants.WebAPIHostURL + "/BankManagerChooseBank/GetBMImoprtLayout"; } }
        public static string GetVendorDepartment { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetVendorDepartment"; } }
        /// <summary>
        /// The department lookups come in vendor, purchase-invoice, sales-invoice and customer
        /// variants. Each is a separate action under "/BankManager/".
        /// </summary>
        public static string GetPurchaseInvoiceDepartment { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetPurchaseInvoiceDepartment"; } }

        public static string GetBankManagerPrintData { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetBankManagerPrintData"; } }
        public static string GetSalesInvoiceDepartment { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetSalesInvoiceDepartment"; } }

        public static string GetCustomerDepartment { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetCustomerDepartment"; } }

        /// <summary>
        /// The vendor and customer currency reads are separate actions. Neither one is the same
        /// path as GetBMCurrencyData or GetBankManagerCurrency.
        /// </summary>
        public static string GetVendCurrencyData { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetVendCurrencyData"; } }

        public static string GetCustCurrencyData { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetCustCurrencyData"; } }

        public static string GetBMAllCustList { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetBMAllCustList"; } }

        /// <summary>
        /// Resolves to H followed by "/BankManager/GetIsHPFlagofBMCust", with a lower-case "of" in
        /// both the name and the path.
        /// </summary>
        public static string GetIsHPFlagofBMCust { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetIsHPFlagofBMCust"; } }

        #region Customer Payment

        /// <summary>
        /// The Customer Payment subregion is nested inside BankManager. Its paths still resolve
        /// under "/BankManager/", not under a separate controller.
        /// </summary>
        public static string GetBMCustCount { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetBMCustCount"; } }
        public static string GetBankManagerCustomerAllocationData { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetBankManagerCustomerAllocationData"; } }// if customer documents exist for allocation
        /// <summary>
        /// GetBMVendPayID and GetBMCustPayID are separate actions, one for vendors and one for
        /// customers.
        /// </summary>
        public static string GetBMVendPayID { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetBMVendPayID"; } }
        public static string GetBMCustPayID { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetBMCustPayID"; } }

        /// <summary>
        /// The property name is prefixed, but the path ends in "/BankManager/GetTenderTypes".
        /// </summary>
        public static string GetBankManagerTenderTypes { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetTenderTypes"; } }
        public static string GetJEDocIDForProcessGLReverse { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetJEDocIDForProcessGLReverse"; } }
        /// <summary>
        /// The property name is prefixed, but the path ends in "/BankManager/GetInvDocJournalData".
        /// </summary>
        public static string GetBankManagerInvDocJournalData { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetInvDocJournalData"; } }
        public static string GetCustReverseData { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetCustReverseData"; } }
        #endregion

        public static string GetBMOpenHelperData { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetBMOpenHelperData"; } }
        public static string GetOpenBMSetupData { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetOpenBMSetupData"; } }
        public static string GetOpenBMAllocationData { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetOpenBMAllocationData"; } }
        public static string GetYodleeBankConfigData { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetYodleeBankConfigData"; } }
        /// <summary>
        /// RecordBankTransfer and RecordGL are separate actions on the BankManager controller.
        /// </summary>
        public static string RecordBankTransfer { get { return SharedConstants.WebAPIHostURL + "/BankManager/RecordBankTransfer"; } }
        public static string RecordGL { get { return SharedConstants.WebAPIHostURL + "/BankManager/RecordGL"; } }
        /// <summary>
        /// Resolves to H followed by "/BankManager/GetNextDocNumbersBankManager". The controller
        /// name appears again at the end of the action segment.
        /// </summary>
        public static string GetNextDocNumbersBankManager { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetNextDocNumbersBankManager"; } }
        public static string UpdateStatementImported { get { return SharedConstants.WebAPIHostURL + "/BankManager/UpdateStatementImported"; } }
        
        /// <summary>
        /// The property name is prefixed, but the path ends in
        /// "/BankManager/GetCurrencyByGLNumber". GetBankManagerCurrency, in the common-methods
        /// group, reaches the plain "GetCurrency" action.
        /// </summary>
        public static string GetBankManagerCurrencyByGLNumber { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetCurrencyByGLNumber"; } }
        public static string GetJEDocIDFromBankManagerBatchDT { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetJEDocIDFromBankManagerBatchDT"; } }
        /// <summary>
        /// Resolves under "/BankManager/" with the action segment kept exactly as
        /// "GetJEIdFromjournalEntryDocCB", including its lower-case "j".
        /// </summary>
        public static string GetJEIdFromjournalEntryDocCB { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetJEIdFromjournalEntryDocCB"; } }
        public static string RemoveCenterAllocationForBM { get { return SharedConstants.WebAPIHostURL + "/BankManager/RemoveCenterAllocationForBM"; } }

        #region Common methods for Bank manager
        
        /// <summary>
        /// The property name is prefixed, but the path ends in
        /// "/BankManager/GetImportLayoutMappings".
        /// </summary>
        public static string GetBankManagerImportLayoutMappings { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetImportLayoutMappings"; } }
        public static string BankManagerDocumentSearch { get { return SharedConstants.WebAPIHostURL + "/BankManager/DocumentSearch"; } }
        /// <summary>
        /// The property name starts with a lower-case letter, so callers must write
        /// processGLReverseDelete exactly. The path segment has the same spelling.
        /// </summary>
        public static string processGLReverseDelete { get { return SharedConstants.WebAPIHostURL + "/BankManager/processGLReverseDelete"; } }
        public static string CenterAllocationGetCount { get { return SharedConstants.WebAPIHostURL + "/BankManager/CenterAllocationGetCount"; } }
        public static string GetBankManagerCurrency { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetCurrency"; } }
        /// <summary>
        /// The three "GetDistinct" paths, for GL accounts, customer names and vendors, are separate
        /// actions on the BankManager controller.
        /// </summary>
        public static string GetDistinctGLAccounts { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetDistinctGLAccounts"; } }
        public static string GetDistinctCustomerName { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetDistinctCustomerName"; } }
        public static string GetDistinctVendors { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetDistinctVendors"; } }

        public static string GetImportFileType { get { return SharedConstants.WebAPIHostURL + "/BankManager/GetImportFileType"; } }
        public static string BankManagerDocumentDelete { get { return SharedConstants.WebAPIHostURL + "/BankManager/DocumentDelete "; } }
        #endregion
        #endregion BankManager

        #region "RptPrjClaimStatements"
        /// <summary>
        /// Claim statement paths resolve under "/RptPrjClaimStatements/". The prefixed properties
        /// here reach shorter action names: LoadItems and GetCustomerList.
        /// </summary>
        public static string RptPrjClaimStatementsLoadItems { get { return SharedConstants.WebAPIHostURL + "/RptPrjClaimStatements/LoadItems"; } }
        public static string GetStringCurrenct { get { return SharedConstants.WebAPIHostURL + "/RptPrjClaimStatements/GetStringCurrenct"; } }
        public static string GetEmailBody { get { return SharedConstants.WebAPIHostURL + "/RptPrjClaimStatements/GetEmailBody"; } }
        public static string GetintDelMethod { get { return SharedConstants.WebAPIHostURL + "/RptPrjClaimStatements/GetintDelMethod"; } }
        public static string GetstrEmailAddress { get { return SharedConstants.WebAPIHostURL + "/RptPrjClaimStatements/GetstrEmailAddress"; } }
        /// <summary>
        /// The property name is prefixed, but the path ends in
        /// "/RptPrjClaimStatements/GetCustomerList".
        /// </summary>
        public static string GetRptPrjClaimStatementsCustomerList { get { return SharedConstants.WebAPIHostURL + "/RptPrjClaimStatements/GetCustomerList"; } }
        public static string GetRptPrjClaimStatementsReportData { get { return SharedConstants.WebAPIHostURL + "/RptPrjClaimStatements/GetRptPrjClaimStatementsReportData"; } }
        #endregion

        #region "RptPrjPurchMatrix"
        /// <summary>
        /// LoadProjects resolves to the RptPrjPurchMatrix controller. RptPrjResourcesLoadProjects
        /// reaches the same action name on RptPrjResources, so the two property names must stay
        /// distinct.
        /// </summary>
        public static string LoadProjects { get { return SharedConstants.WebAPIHostURL + "/RptPrjPurchMatrix/LoadProjects"; } }
        public static string GetRptPrjPurchMatrixReportData { get { return SharedConstants.WebAPIHostURL + "/RptPrjPurchMatrix/GetRptPrjPurchMatrixReportData"; } }
        #endregion

        #region RptPrjResources
        public static string GetRptPrjResourcesReportData { get { return SharedConstants.WebAPIHostURL + "/RptPrjResources/GetRptPrjResourcesReportData"; } }
        /// <summary>
        /// Same "LoadProjects" action segment as LoadProjects, but under "/RptPrjResources/".
        /// </summary>
        public static string RptPrjResourcesLoadProjects { get { return SharedConstants.WebAPIHostURL + "/RptPrjResources/LoadProjects"; } }

        /// <summary>
        /// The withholding tax paths resolve under the RptPrjResources controller, in the same
        /// region as the resources report.
        /// </summary>
        public static string GetWithholdingTaxValueOnTaxCode { get { return SharedConstants.WebAPIHostURL + "/RptPrjResources/GetWithholdingTaxValueOnTaxCode"; } }
        public static string GetWithHoldingTaxData { get { return SharedConstants.WebAPIHostURL + "/RptPrjResources/GetWithHoldingTaxData"; } }
        #endregion

        #region Developer Configuration

        /// <summary>
        /// Developer Configuration paths come in a pair, an update and a read, both resolving under
        /// "/DeveloperConfiguration/".
        /// </summary>
        public static string UpdateYodleeUser { get { return SharedConstants.WebAPIHostURL + "/DeveloperConfiguration/UpdateYodleeUser"; } }
        public static string GetYodleeUser { get { return SharedConstants.WebAPIHostURL + "/DeveloperConfiguration/GetYodleeUser"; } }
        #endregion
    }
}
