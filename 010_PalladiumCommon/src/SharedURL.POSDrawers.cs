
namespace Palladium.Common
{
    /// <summary>
    /// Class For Shared URL between Palladium and API For Web-Services.
    /// </summary>
    public static partial class SharedURL
    {
        #region Methods

        /// <summary>
        /// To get the SerialLot types for POS.
        /// </summary>
        public static string GetSerialLotTypesPOS => SharedConstants.WebAPIHostURL + "/POSDashboard/GetSerialLotTypes";
        /// <summary>
        /// To Get Inv Barcode Breakdown Enabled Rules.
        /// </summary>
       public static string GetAllInventoryBarcodeBreakdownEnabledRules => SharedConstants.WebAPIHostURL + "/POSDashboard/GetAllInventoryBarcodeBreakdownEnabledRules";
        /// <summary>
        /// To Get PrepareBinForAdjustStockPICK.
        /// </summary>
        public static string PrepareBinForAdjustStockPickPOS => SharedConstants.WebAPIHostURL + "/POSDashboard/PrepareBinForAdjustStockPick";
        /// <summary>
        /// To Get ISSerial, ISLot or None from the Database.
        /// </summary>
        public static string GetPickTicketsDTSerialForDocConversionPOS => SharedConstants.WebAPIHostURL + "/POSDashboard/GetPickTicketsDTSerialForDocConversion";

        /// <summary>
        ///Places to Use For POS Payout.
        /// </summary>
        public static string RecordPaymentProcess => SharedConstants.WebAPIHostURL + "/POSPayout/RecordPaymentProcess";

        ///<summary>
        ///POS payout GetNextPaymentDocNumber
        /// </summary>
        public static string GetNextPaymentDocNumber => SharedConstants.WebAPIHostURL + "/POSPayout/GetNextPaymentDocNumber";

        ///<summary>
        /// POS payout GetVendorCurrencyCode
        /// </summary>
        public static string GetVendorCurrencyCode => SharedConstants.WebAPIHostURL + "/POSPayout/GetVendorCurrencyCode";

        ///<summary>
        ///POS payout  GetCashTenderTypeForPayouts 
        /// </summary>
        public static string GetCashTenderTypeForPayouts => SharedConstants.WebAPIHostURL + "/POSPayout/GetCashTenderTypeForPayouts";

        ///<summary>
        ///POS payout GetPOSDrsAvailBalByuidSessionID 
        /// </summary>
        public static string GetPOSDrsAvailBalByuidSessionID => SharedConstants.WebAPIHostURL + "/POSPayout/GetPOSDrsAvailBalByuidSessionID";

        /// <summary>
        /// To get the Type For BOM from Database.
        /// </summary>
        public static string GetInvTypeForBOM => SharedConstants.WebAPIHostURL + "/POSDashboard/GetInvTypeForBOM";

        /// <summary>
        /// To get the Location Security Data For POS from database.
        /// </summary>
        public static string GetLocationSecurityDataForPOS => SharedConstants.WebAPIHostURL + "/POSDashboard/GetLocationSecurityDataForPOS";
        
        /// <summary>
        /// To Update offline OrderAND Quote DT Sync Attempt And Error.
        /// </summary>
        public static string UpdateOfflineOrderAndQuoteDTSyncAttemptAndError => SharedConstants.WebAPIHostURL + "/POSDashboard/UpdateOfflineOrderAndQuoteDTSyncAttemptAndError";

        /// <summary>
        /// To Get CustomerEmailOso.
        /// </summary>
        public static string GetCustomerEmailOsoForPOS => SharedConstants.WebAPIHostURL + "/POSDashboard/GetCustomerEmailOso";

        /// <summary>
        /// To Get CustomerEmailInv.
        /// </summary>
        public static string GetCustomerEmailInvForPOS => SharedConstants.WebAPIHostURL + "/POSDashboard/GetCustomerEmailInv";

        /// <summary>
        /// Avail Pricelist Data On Terminal.
        /// </summary>
        public static string PricelistDataAvailableOnterminal => SharedConstants.WebAPIHostURL + "/POSDashboard/PricelistDataAvailableOnterminal";

        /// <summary>
        /// Is Open Cash Drawer Tender Type.
        /// </summary>
        public static string IsOpenCashDrawerTenderType => SharedConstants.WebAPIHostURL + "/POSDashboard/IsOpenCashDrawerTenderType";

        /// <summary>
        /// To Record Customer TPIN in Customer Payments.
        /// </summary>
        public static string RecordCustomerTPIN => SharedConstants.WebAPIHostURL + "/POSDashboard/RecordCustomerTPIN";

        /// <summary>
        /// To Get CustomerTPIN.
        /// </summary>
        public static string GetCustomerTPIN => SharedConstants.WebAPIHostURL + "/POSDashboard/GetCustomerTPIN";

        /// <summary>
        /// To GetCashDrop.
        /// </summary>
        public static string GetCashDropForTenderType => SharedConstants.WebAPIHostURL + "/POSDashboard/GetCashDropForTenderType";

        /// <summary>
        /// To Get the Items Under BOM from the Database.
        /// </summary>
        public static string GetItemBOM => SharedConstants.WebAPIHostURL + "/POSBOM/GetInvTypeForBOM";

        /// <summary>
        /// To get the Bill of Material Serial Type from Database.
        /// </summary>
        public static string GetSerialTypeForBOM => SharedConstants.WebAPIHostURL + "/POSBOM/GetSerialTypeForBOM";

        /// <summary>
        /// To Get the Inventory Data For Bill of Material from Database.
        /// </summary>
        public static string GetInventoryDataForBOM => SharedConstants.WebAPIHostURL + "/POSBOM/GetInventoryDataForBOM";

        /// <summary>
        /// To Get GPCalc Data From Bill of Request from Database.
        /// </summary>
        public static string GetBOMGPCalc => SharedConstants.WebAPIHostURL + "/POSBOM/GetBOMGPCalc";
        
        /// <summary>
        /// To Get IsSumComp Data From Bill of Request from Database.
        /// </summary>
        public static string GetBOMIsSumComp => SharedConstants.WebAPIHostURL + "/POSBOM/GetBOMIsSumComp";

        // SharedURL for POSDrawers
        /// <summary>
        /// API URL Used To Fetch POS Drawers Data.
        /// </summary>
        public static string GetPOSDrawers => SharedConstants.WebAPIHostURL + "/POSDrawers/GetPOSDrawers";
        /// <summary>
        /// API URL Used To Fetch POS Drawers Data.
        /// </summary>
        public static string GetAllPOSDrawerData => SharedConstants.WebAPIHostURL + "/POSDrawers/GetAllPOSDrawerData";
        /// <summary>
        /// API URL Used To Fetch Count Of POS Active Drawers.
        /// </summary>
        public static string GetPOSDrawerDataCount => SharedConstants.WebAPIHostURL + "/POSDrawers/GetPOSDrawerDataCount";
        /// <summary>
        /// API URL Used To Delete POS Drawers Data.
        /// </summary>
        public static string DeletePOSDrawer => SharedConstants.WebAPIHostURL + "/POSDrawers/DeletePOSDrawer";
        /// <summary>
        /// API URL Used To Unassign POS Drawers Data.
        /// </summary>
        public static string UnassignDrawer => SharedConstants.WebAPIHostURL + "/POSDrawers/UnassignDrawer";
        /// <summary>
        /// API URL Used To Cash Out POS Drawers Data.
        /// </summary>
        public static string CashOutDrawer => SharedConstants.WebAPIHostURL + "/POSDrawers/CashOutDrawer";
        /// <summary>
        /// API URL Used To Fetch Split Payment.
        /// </summary>
        public static string GetPOSDrsSplitPmtData => SharedConstants.WebAPIHostURL + "/POSDrawers/GetPOSDrsSplitPmtData";
        /// <summary>
        /// API URL Used To Get All Deposit Slips POS Data.
        /// </summary>
        public static string GetAllDepositSlipsDPOS => SharedConstants.WebAPIHostURL + "/POSDrawers/GetAllDepositSlipsD";

        /// <summary>
        /// API URL Used To Close Drawer.
        /// </summary>
        public static string CloseDrawer => SharedConstants.WebAPIHostURL + "/POSDrawers/CloseDrawer";

        /// <summary>
        /// API URL Get POS Drawer for Stats.
        /// </summary>
        public static string GetPOSDrawersForStats => SharedConstants.WebAPIHostURL + "/POSDrawers/GetPOSDrawersForStats";

        // SharedURL for POSDrawerDrop

        /// <summary>
        /// API URL Used To Fetch POS Drawers Data.
        /// </summary>
        public static string GetPOSDrawersData => SharedConstants.WebAPIHostURL + "/POSDrawerDrop/GetPOSDrawers";

        /// <summary>
        /// API URL Used To Fetch Tender Types from POSDrs.
        /// </summary>
        public static string GetTenderTypesBySeesionID => SharedConstants.WebAPIHostURL + "/POSDrawerDrop/GetTenderTypesBySeesionID";

        /// <summary>
        /// API URL Used To Get Cash Sales.
        /// </summary>
        public static string GetCashSaleVal => SharedConstants.WebAPIHostURL + "/POSDrawerDrop/GetCashSaleVal";

        /// <summary>
        /// API URL Used To Get TotalPOSDrsCashValue.
        /// </summary>
        public static string GetTotalPOSDrsCash => SharedConstants.WebAPIHostURL + "/POSDrawerDrop/GetTotalPOSDrsCash";

        /// <summary>
        /// API URL Used To Update Drawer Tables.
        /// </summary>
        public static string UpdateDrawerTables => SharedConstants.WebAPIHostURL + "/POSDrawerDrop/UpdateDrawerTables";

        // Shared URL for POSDrawer
        /// <summary>
        /// API URL Used To Select TerminalID Query.
        /// </summary>
        public static string GetPOSDrsTerminalIds => SharedConstants.WebAPIHostURL + "/POSDrawers/GetPOSDrsTerminalIds";

        /// <summary>
        /// API URL To Populate Users. 
        /// </summary>
        public static string GetPOSAssignUsers => SharedConstants.WebAPIHostURL + "/POSDrawers/GetPOSAssignUsers";

        /// <summary>
        /// API URL To check the Terminal ID is already present in POSInit.
        /// </summary>
        public static string GetTerminalIds => SharedConstants.WebAPIHostURL + "/POSDrawers/GetTerminalIds";

        /// <summary>
        /// API URL Used To Fetch Terminal Ids.
        /// </summary>
        public static string GetPOSDrTerminalIds => SharedConstants.WebAPIHostURL + "/POSDrawers/GetPOSDrTerminalIds";

        /// <summary>
        /// API URL Used To Fetch Profile Items.
        /// </summary>
        public static string GetPOSDrsProfileItems => SharedConstants.WebAPIHostURL + "/POSDrawers/GetPOSDrsProfileItems";

        // SharedURL for SalesBOM
        /// <summary>
        /// To Get the Items Under BOM from the Database.
        /// </summary>
        public static string GetItemSalesBOM => SharedConstants.WebAPIHostURL + "/SalesBOM/GetInvTypeForBOM";

        /// <summary>
        /// To Get the Window SalesBOM Loaded from the Database.
        /// </summary>
        public static string WinSalesBOMLoad => SharedConstants.WebAPIHostURL + "/SalesBOM/WinSalesBOMLoad";

        /// <summary>
        /// To get the Bill of Material Serial Type from Database from the Database.
        /// </summary>
        public static string GetSerialTypeForSalesBOM => SharedConstants.WebAPIHostURL + "/SalesBOM/GetSerialTypeForBOM";

        /// <summary>
        /// To Get the Inventory Data For Bill of Material from Database from the Database.
        /// </summary>
        public static string GetInventoryDataForSalesBOM => SharedConstants.WebAPIHostURL + "/SalesBOM/GetInventoryDataForBOM";

        /// <summary>
        /// To Get GPCalc Data From Bill of Request from Database from the Database.
        /// </summary>
        public static string GetBOMGPCalcSalesBOM => SharedConstants.WebAPIHostURL + "/SalesBOM/GetBOMGPCalc";

        /// <summary>
        /// To Save SalesBOM.
        /// </summary>
        public static string SaveSalesBOM => SharedConstants.WebAPIHostURL + "/SalesBOM/SaveSalesBOM";

        /// <summary>
        /// To Get IsSumComp Data From Bill of Request from Database from the Database.
        /// </summary>
        public static string GetBOMIsSumCompSalesBOM => SharedConstants.WebAPIHostURL + "/SalesBOM/GetBOMIsSumComp";

        /// <summary>
        /// Common URL To Get Price List By Document From Data Base For Sales BOM.
        /// </summary>
        public static string GetPriceListByDocDateSalesBOM => SharedConstants.WebAPIHostURL + "/SalesBOM/GetPriceListByDocDateSalesBOM";

      
        /// <summary>
        /// To Get EFT Settings
        /// </summary>
       public static string GetEFTSettings => SharedConstants.WebAPIHostURL + "/POSDashboard/GetEFTSettings";
        public static string GetFEFTSettings  => SharedConstants.WebAPIHostURL + "/POSDashboard/GetFEFTSettings";
        /// <summary>
        /// To Get MGA Settings
        /// </summary>
        public static string GetMGASettings => SharedConstants.WebAPIHostURL + "/POSDashboard/GetMGASettings";

        /// <summary>
        /// To SI And Lb Count
        /// </summary>
        public static string GetSIAndLbCount => SharedConstants.WebAPIHostURL + "/POSDashboard/GetSIAndLbCount";

        /// <summary>
        /// To Get PED ID.
        /// </summary>
        public static string GetPEDId => SharedConstants.WebAPIHostURL + "/POSDashboard/GetPEDId";

        /// <summary>
        /// To Get Product Version.
        /// </summary>
        public static string GetProductVersion => SharedConstants.WebAPIHostURL + "/POSDashboard/GetProductVersion";

        /// <summary>
        /// To Get offline POS server data download period.
        /// </summary>
        public static string GetOfflinePOSServerDataDownloadPeriod => SharedConstants.WebAPIHostURL + "/POSDashboard/GetOfflinePOSServerDataDownloadPeriod";

        /// <summary>
        /// For Fetching All DocumentsEmailDetails for POS.
        /// </summary>
        public static string GetDocumentsEmailDetails => SharedConstants.WebAPIHostURL + "/POSDashboard/GetDocumentsEmailDetails";

        /// <summary>
        /// For Updating All DocumentsEmailDetails for POS.
        /// </summary>
        public static string UpdateDocumentsEmailDetails => SharedConstants.WebAPIHostURL + "/POSDashboard/UpdateDocumentsEmailDetails";

        /// <summary>
        /// Used to Get Default Inv Images.
        /// </summary>
        public static string GetDefaultInvImages => SharedConstants.WebAPIHostURL + "/POSDashboard/GetDefaultInvImages";

        /// <summary>
        /// Used to Get Invoice Doc DT Serial Data By Part Number.
        /// </summary>
        public static string GetInvoiceDocDTSerialDataByPartNumber => SharedConstants.WebAPIHostURL + "/POSDashboard/GetInvoiceDocDTSerialDataByPartNumber";

        
        /// <summary>
        /// To Get the Users List.
        /// </summary>
        public static string GetPOSChangeUsers => SharedConstants.WebAPIHostURL + "/POSDashboard/GetPOSChangeUsers";

        /// <summary>
        /// To Change POSDrawer Users.
        /// </summary>
        public static string UpdatePOSDrawerUserName => SharedConstants.WebAPIHostURL + "/POSDashboard/UpdatePOSDrawerUserName";

        /// <summary>
        /// To To Validate POS Active Location.
        /// </summary>
        public static string IsInActiveLocation => SharedConstants.WebAPIHostURL + "/POSDashboard/IsInActiveLocation";

        /// <summary>
        /// To Save offline ChangeUser Data.
        /// </summary>
        public static string SaveOfflineChangeUserData => SharedConstants.WebAPIHostURL + "/POSDashboard/SaveOfflineChangeUserData";

        /// <summary>
        /// To Get Offline ChangeUser Data.
        /// </summary>
        public static string GetOfflineChangeData => SharedConstants.WebAPIHostURL + "/POSDashboard/GetOfflineChangeData";

        /// <summary>
        /// To Update Offline ChangeUser DT Sync Status.
        /// </summary>
        public static string UpdateOfflineChangeUserDTSyncStatus => SharedConstants.WebAPIHostURL + "/POSDashboard/UpdateOfflineChangeUserDTSyncStatus";

        /// <summary>
        /// Used to Validate IsUserAssignedInDrawer
        /// </summary>
        public static string IsUserAssignedInDrawer => SharedConstants.WebAPIHostURL + "/POSDashboard/IsUserAssignedInDrawer";


        /// <summary>
        /// Used to Validate IsDrawerSessionIdAvailable
        /// </summary>
        public static string IsDrawerSessionIdAvailable => SharedConstants.WebAPIHostURL + "/POSDashboard/IsDrawerSessionIdAvailable";


        /// <summary>
        /// Used to Get Data.
        /// </summary>
        public static string GetPOSUnsyncDocuments => SharedConstants.WebAPIHostURL + "/POSDashboard/GetPOSUnsyncDocuments";

        /// <summary>
        /// To Insert POS Drawer Details.
        /// </summary>
        public static string InsertPOSDrs => SharedConstants.WebAPIHostURL + "/POSDashboard/InsertPOSDrs";

        /// <summary>
        /// To Adjust Sync Open Layby.
        /// </summary>
        public static string AdjustSyncOpenLaby => SharedConstants.WebAPIHostURL + "/POSDashboard/AdjustSyncOpenLaby";

        /// <summary>
        /// To Delete Open layby.
        /// </summary>
        public static string DeleteExistingOpenLayby => SharedConstants.WebAPIHostURL + "/POSDashboard/DeleteExistingOpenLayby";

        /// <summary>
        /// To Insert Customer Transaction Details In Database.
        /// </summary>
        public static string InsertCustTransData => SharedConstants.WebAPIHostURL + "/POSDashboard/InsertCustTransData";

        /// <summary>
        /// To Insert Customer Payment Details In Database.
        /// </summary>
        public static string InsertCustPayData => SharedConstants.WebAPIHostURL + "/POSDashboard/InsertCustPayData";

        /// <summary>
        /// To Get Order Doc ID By UID.
        /// </summary>
        public static string GetOrderDocIdByUid => SharedConstants.WebAPIHostURL + "/POSDashboard/GetOrderDocIdByUid";

        /// <summary>
        /// To check if Open Document or not.
        /// </summary>
        public static string IsOpenDocument => SharedConstants.WebAPIHostURL + "/POSDashboard/IsOpenDocument";

        /// <summary>
        /// To Update Layby Bit Cleared Flag.
        /// </summary>
        public static string UpdateLaybyBitClearedFlag => SharedConstants.WebAPIHostURL + "/POSDashboard/UpdateLaybyBitClearedFlag";

        /// <summary>
        /// Fetch All Tender Types.
        /// </summary>
        public static string GetAllTenderTypesName => SharedConstants.WebAPIHostURL + "/POSDrawers/GetAllTenderTypesName";

        /// <summary>
        /// To Fetch POS Drawer Locations.
        /// </summary>
        public static string GetPOSDrsLocations => SharedConstants.WebAPIHostURL + "/POSDrawers/GetPOSDrsLocations";

        /// <summary>
        /// To Save POS Drawer Data.
        /// </summary>
        public static string SavePOSDrawerData => SharedConstants.WebAPIHostURL + "/POSDrawers/SavePOSDrawerData";

        /// <summary>
        /// To Update POS Drawer Data.
        /// </summary>
        public static string UpdatePOSDrawerData => SharedConstants.WebAPIHostURL + "/POSDrawers/UpdatePOSDrawerData";

        /// <summary>
        /// Fetch POS Drawer Data.
        /// </summary>
        public static string GetPOSDrByDrName => SharedConstants.WebAPIHostURL + "/POSDrawers/GetPOSDrByDrName";

        /// <summary>
        /// Fetch Profit Center Id.
        /// </summary>
        public static string GetProfitCentersByCenterId => SharedConstants.WebAPIHostURL + "/POSDrawers/GetProfitCentersByCenterId";

        /// <summary>
        /// To Fetch PED ID.
        /// </summary>
        public static string GetPEDIdByTenderType => SharedConstants.WebAPIHostURL + "/POSDrawers/GetPEDIdByTenderType";

        /// <summary>
        /// To Fetch Tender Types Based On PosDrName.
        /// </summary>
        public static string GetPOSDrTenderTypesByDrawerName => SharedConstants.WebAPIHostURL + "/POSDrawers/GetPOSDrTenderTypesByDrawerName";

        /// <summary>
        /// To Assign Drawer.
        /// </summary>
        public static string SavePOSDrawerAssign => SharedConstants.WebAPIHostURL + "/POSDrawers/SavePOSDrawerAssign";

        /// <summary>
        /// Save offline Drawer Data.
        /// </summary>
        public static string SaveOfflineDrawerData => SharedConstants.WebAPIHostURL + "/POSDrawers/SaveOfflineDrawerData";

        /// <summary>
        /// For Fetching Rebate Report
        /// </summary>
        public static string GetRebateReportData => SharedConstants.WebAPIHostURL + "/APRebateIncomeReport/GetRebateReportData";
        /// <summary>
        /// For Load Vendors in Rebate
        /// </summary>
        public static string LoadVendors => SharedConstants.WebAPIHostURL + "/APRebateIncomeReport/LoadVendors";

        /// <summary>
        /// For Fetching Inventory Purchase Budget Report
        /// </summary>
        public static string GetRptInvPurchaseBudgetReportData => SharedConstants.WebAPIHostURL + "/RptInvPurchaseBudget/GetRptInvPurchaseBudgetReportData";

        /// <summary>
        /// For Load Vendors in Inventory Purchase Budget Report
        /// </summary>
        public static string GetRptInvPurchaseBudgetReportLoadVendors => SharedConstants.WebAPIHostURL + "/RptInvPurchaseBudget/LoadVendors";
        /// <summary>
        /// For Load Rebates in Rebate
        /// </summary>
        public static string LoadRebates => SharedConstants.WebAPIHostURL + "/APRebateIncomeReport/LoadRebates";

        /// <summary>
        /// For Fetching Pending Pay Approval Report
        /// </summary>
        public static string GetRptPendingPayApprovalReportData => SharedConstants.WebAPIHostURL + "/RptPendingPayApprovalReport/GetRptPendingPayApprovalReportData";
        /// <summary>
        /// For Load Pending Pay Approval Data
        /// </summary>
        public static string LoadRptPendingPayApprovalData => SharedConstants.WebAPIHostURL + "/RptPendingPayApprovalReport/LoadRptPendingPayApprovalData";

        /// <summary>
        /// For Fetching Pending PO Approval Report Data.
        /// </summary>
        public static string GetRptPendingPOApprovalsData => SharedConstants.WebAPIHostURL + "/RptPendingPOApprovals/GetRptPendingPOApprovalsData";
        /// <summary>
        /// Used To Fetch PO Approvals Data.
        /// </summary>
        public static string GetPOApprovalsData => SharedConstants.WebAPIHostURL + "/RptPendingPOApprovals/GetPOApprovalsData";

        /// <summary>
        /// For Load Vendors on Pending PQ.
        /// </summary>
        public static string RptPendingPQLoadVendors => SharedConstants.WebAPIHostURL + "/RptPendingPQ/LoadVendors";

        /// <summary>
        /// For Fetching RptPendingPQSummeryListReportData.
        /// </summary>
        public static string GetRptPendingPQSummeryListReportData => SharedConstants.WebAPIHostURL + "/RptPendingPQ/GetRptPendingPQSummeryListReportData";

        /// <summary>
        /// For Fetching GetRptPendingPQListReportData.
        /// </summary>
        public static string GetRptPendingPQListReportData => SharedConstants.WebAPIHostURL + "/RptPendingPQ/GetRptPendingPQListReportData";

        /// <summary>
        /// For inserting and updating the EFD Register Config.
        /// </summary>
        public static string AddUpdateEFDRegisterConfig => SharedConstants.WebAPIHostURL + "/POSDashboard/AddUpdatetblEFDRegisterConfig";

        /// <summary>
        /// For getting the EFD Register Config.
        /// </summary>
        public static string GetEFDRegisterConfig => SharedConstants.WebAPIHostURL + "/POSDashboard/GetEFDRegisterConfig";

        /// <summary>
        /// For getting the EFD Register Configurations.
        /// </summary>
        public static string GetEFDRegisterSettings => SharedConstants.WebAPIHostURL + "/POSDashboard/GetEFDRegisterSettings";

        /// <summary>
        /// For getting the EFD Intivoice Item Taxes.
        /// </summary>
        public static string GetInvItemTax => SharedConstants.WebAPIHostURL + "/POSDashboard/GetInvItemTax";

        /// <summary>
        /// To Add EFD Invoice details.
        /// </summary>
        public static string AddEFDInvoiceDetails => SharedConstants.WebAPIHostURL + "/POSDashboard/AddEFDInvoiceDetails";

        /// <summary>
        /// To Get EFD Invoice Document by JourID.
        /// </summary>
        public static string GetEFDInvoiceDoc => SharedConstants.WebAPIHostURL + "/POSDashboard/GetEFDInvoiceDoc";

        /// <summary>
        /// To Delete Transaction OrderNumber Data.
        /// </summary>
        public static string DeleteTransactionOrderNumberData => SharedConstants.WebAPIHostURL + "/POSDashboard/DeleteTransactionOrderNumberData";

        /// <summary>
        /// For inserting and updating the ESD Register Config.
        /// </summary>
        public static string AddUpdateESDRegisterConfig => SharedConstants.WebAPIHostURL + "/POSDashboard/AddUpdatetblESDRegisterConfig";

        /// <summary>
        /// To Get All EFD Register Config Data.
        /// </summary>
        public static string GetAllEFDRegisterConfig => SharedConstants.WebAPIHostURL + "/POSDashboard/GetAllEFDRegisterConfig";

        /// <summary>
        /// To Delete All EFD Register Config Data.
        /// </summary>
        public static string DeleteEFDRegisterConfig => SharedConstants.WebAPIHostURL + "/POSDashboard/DeleteEFDRegisterConfig";

        /// <summary>
        /// To Get the User List For ESD.
        /// </summary>
        public static string GetUserListForESD => SharedConstants.WebAPIHostURL + "/POSDashboard/GetUserListForESD";

        /// <summary>
        /// To Get All ESD User Mapping List.
        /// </summary>
        public static string GetAllESDUserMappingList => SharedConstants.WebAPIHostURL + "/POSDashboard/GetAllESDUserMappingList";


        /// <summary>
        /// Used to Add or Update ESD User Mapping.
        /// </summary>
        public static string AddUpdateESDUserMapping => SharedConstants.WebAPIHostURL + "/POSDashboard/AddUpdateESDUserMapping";

        /// <summary>
        /// Used to Delete ESD User Mapping.
        /// </summary>
        public static string DeleteESDUserMapping => SharedConstants.WebAPIHostURL + "/POSDashboard/DeleteESDUserMapping";

        /// <summary>
        /// Used to Get the ESD Settings By User.
        /// </summary>
        public static string GetESDSettingsByUser => SharedConstants.WebAPIHostURL + "/POSDashboard/GetESDSettingsByUser";

        /// <summary>
        /// For inserting and updating the EFD Register Config For Kenya.
        /// </summary>
        public static string AddUpdateEFDRegisterConfigKenya => SharedConstants.WebAPIHostURL + "/POSDashboard/AddUpdateEFDRegisterConfigKenya";

        /// <summary>
        /// For Getting the EFD Register Config For Kenya.
        /// </summary>
        public static string GetEFDRegisterKenyaSettings => SharedConstants.WebAPIHostURL + "/POSDashboard/GetEFDRegisterKenyaSettings";

        /// <summary>
        /// To add Zambia Classification Code Data.
        /// </summary>
        public static string AddZambiaClassificationCodeData => SharedConstants.WebAPIHostURL + "/POSDashboard/AddZambiaClassificationCodeData";

        /// <summary>
        /// To Get Failed API requests data.
        /// </summary>
        public static string GetFailedAPIRequestsData => SharedConstants.WebAPIHostURL + "/POSDashboard/GetFailedAPIRequestsData";

        /// <summary>
        /// To AddEFTTransactionDetails.
        /// </summary>
        public static string AddEFTTransactionDetails => SharedConstants.WebAPIHostURL + "/EFTTransactionDetails/AddEFTTransactionDetails";

        /// <summary>
        /// To get the Rebate ID's Count.
        /// </summary>
        public static string GetRebateIdCount => SharedConstants.WebAPIHostURL + "/APImportExportRebate/GetRebateIdCount";
        /// <summary>
        /// To GetMainGridData.
        /// </summary>
        public static string GetMainGridData => SharedConstants.WebAPIHostURL + "/APImportExportRebate/GetMainGridData";
        /// <summary>
        /// GetCategoryGridData.
        /// </summary>
        public static string GetCategoryGridData => SharedConstants.WebAPIHostURL + "/APImportExportRebate/GetCategoryGridData";
        /// <summary>
        /// GetItemsGridData.
        /// </summary>
        public static string GetItemsGridData => SharedConstants.WebAPIHostURL + "/APImportExportRebate/GetItemsGridData";
        /// <summary>
        /// GetAllInvCatList.
        /// </summary>
        public static string GetAllInvCatList => SharedConstants.WebAPIHostURL + "/APImportExportRebate/GetAllInvCatList";
        /// <summary>
        /// GetAllInvSubCatList.
        /// </summary>
        public static string GetAllInvSubCatList => SharedConstants.WebAPIHostURL + "/APImportExportRebate/GetAllInvSubCatList";
        /// <summary>
        /// GetAllInvGroupSubCatList.
        /// </summary>
        public static string GetAllInvGroupSubCatList => SharedConstants.WebAPIHostURL + "/APImportExportRebate/GetAllInvGroupSubCatList";
        /// <summary>
        /// Address of the ImportData action on the APImportExportRebate controller, used by the
        /// rebate import and export screen alongside the grid and category lookups above. The name
        /// is general, so a caller cannot tell from the property alone which controller it reaches.
        /// Check the path before reusing it for other import screens, which have their own
        /// controllers such as InvImportExportUOM. The string is rebuilt from WebAPIHostURL on
        /// every read, so callers should read it at the time of the request and not cache it across
        /// a host change.
        /// </summary>
        public static string ImportData => SharedConstants.WebAPIHostURL + "/APImportExportRebate/ImportData";

        /// <summary>
        /// To Get the InvUOMsData.
        /// </summary>
        public static string GetInvUOMsData => SharedConstants.WebAPIHostURL + "/InvImportExportUOM/GetInvUOMsData";
        /// <summary>
        /// To Get the Inventory Data List.
        /// </summary>
        public static string GetInventoryDataList => SharedConstants.WebAPIHostURL + "/InvImportExportUOM/GetInventoryDataList";

        /// <summary>
        /// To Update the InvUOMsData.
        /// </summary>
        public static string ImportUpdateInvUOMsData => SharedConstants.WebAPIHostURL + "/InvImportExportUOM/UpdateInvUOMsData";

        /// <summary>
        /// To Get the Inventory inv types.
        /// </summary>
        public static string GetImportInvTypeData => SharedConstants.WebAPIHostURL + "/InvImportExportUOM/GetInvTypeData";

        /// <summary>
        /// To Get the Inventory Data List for updating for UOM.
        /// </summary>
        public static string GetImportInvDataList => SharedConstants.WebAPIHostURL + "/InvImportExportUOM/GetInvDataList";

        /// <summary>
        /// To Get the InvDescriptionData.
        /// </summary>
        public static string GetInvDescriptionData => SharedConstants.WebAPIHostURL + "/ItemDescriptionImportExport/GetInvDescriptionData";
        /// <summary>
        /// To Get the InvDescriptionList for export.
        /// </summary>
        public static string GetInvDescriptionList => SharedConstants.WebAPIHostURL + "/ItemDescriptionImportExport/GetInvDescriptionList";

        /// <summary>
        /// To Get the InvDescriptionListByPartNumber for export.
        /// </summary>
        public static string GetInvDescriptionListByPartNum => SharedConstants.WebAPIHostURL + "/ItemDescriptionImportExport/GetInvDescriptionListByPartNum";

        /// <summary>
        /// To Get the InvPartNumberData for import.
        /// </summary>
        public static string GetInvPartNumberData => SharedConstants.WebAPIHostURL + "/ItemDescriptionImportExport/GetInvPartNumberData";

        /// <summary>
        /// To get the description Count.
        /// </summary>
        public static string GetDescriptionCount => SharedConstants.WebAPIHostURL + "/ItemDescriptionImportExport/GetDescriptionCount";

        /// <summary>
        /// To get the Inv Decription Part number Count.
        /// </summary>
        public static string GetItemDecPartNumberCount => SharedConstants.WebAPIHostURL + "/ItemDescriptionImportExport/GetItemDecPartNumberCount";

        /// <summary>
        /// To Add or Update Store data.
        /// </summary>
        public static string AddUpdateStore => SharedConstants.WebAPIHostURL + "/GAAPStoreSetup/AddUpdateStore";
        /// <summary>
        /// To Get GAAPStoreDetails.
        /// </summary>
        public static string GetGAAPStoreDetails => SharedConstants.WebAPIHostURL + "/GAAPStoreSetup/GetGAAPStoreDetails";
        /// <summary>
        /// Used To Get GAAP Departments.
        /// </summary>
        public static string GetGAAPDepartments => SharedConstants.WebAPIHostURL + "/GAAPStoreSetup/GetGAAPDepartments";
        /// <summary>
        /// Used To Get GAAPCustomers.
        /// </summary>
        public static string GetGAAPCustomers => SharedConstants.WebAPIHostURL + "/GAAPStoreSetup/GetGAAPCustomers";
        /// <summary>
        /// Used To Get GAAPTender Types.
        /// </summary>
        public static string GetGAAPTenderTypes => SharedConstants.WebAPIHostURL + "/GAAPStoreSetup/GetGAAPTenderTypes";

        /// <summary>
        /// Used to Get All GAAPStores.
        /// </summary>
        public static string GetGAAPStores => SharedConstants.WebAPIHostURL + "/GAAPIntegration/GetGAAPStores";
        /// <summary>
        /// Used to Delete the GAAPStores.
        /// </summary>
        public static string DeleteGAAPStore => SharedConstants.WebAPIHostURL + "/GAAPIntegration/DeleteGAAPStore";
        /// <summary>
        /// Used to Get the GAAP Supplier.
        /// </summary>
        public static string GetGAAPSupplier => SharedConstants.WebAPIHostURL + "/GAAPIntegration/GetGAAPSupplier";

        /// <summary>
        /// Used to Update the Last Import Date.
        /// </summary>
        public static string UpdateLastImportDate => SharedConstants.WebAPIHostURL + "/GAAPStoreSetup/UpdateLastImportDate";



        public static string GetInvItemsWebStoreSetUp
      => SharedConstants.WebAPIHostURL + "/InvWebStoreSetUp/GetInvItems";


        /// <summary>
        /// Used to Update To Inv Item.
        /// </summary>
        public static string UpdateToInvItemWebStoreSetUp
        => SharedConstants.WebAPIHostURL + "/InvWebStoreSetUp/UpdateToInvItem";


        /// <summary>
        /// Used to Fetch Manufacture Jobs Rev Date.
        /// </summary>
        public static string FetchManufactureJobsBOMItemRevDate => SharedConstants.WebAPIHostURL + "/ManufactureJobs/FetchBOMItemRevDate";

        /// <summary>
        /// Used to Fetch Manufacture Jobs Stock Unit.
        /// </summary>
        public static string FetchManufactureJobsStockUnit => SharedConstants.WebAPIHostURL + "/ManufactureJobs/FetchStockUnit";

        /// <summary>
        /// Used to Fetch Manufacture Jobs Inv Location.
        /// </summary>
        public static string FetchManufactureJobsInvLocation => SharedConstants.WebAPIHostURL + "/ManufactureJobs/FetchInvLocation";

        /// <summary>
        /// Used to Get Manufacture Jobs Image Count.
        /// </summary>
        public static string GetManufactureJobsImageCount => SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetImageCount ";

        /// <summary>
        /// Used to Get Manufacture Jobs Inv SerialType Data.
        /// </summary>
        public static string GetManufactureJobsInvSerialTypeData => SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetInvSerialTypeData ";

        /// <summary>
        /// Used to Get Manufacture Jobs Company Data.
        /// </summary>
        public static string GetManufactureJobsCompanyData => SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetCompanyData ";

        /// <summary>
        /// Used to Get Manufacture Jobs GetManBOMID.
        /// </summary>
        public static string GetManBOMID => SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetManBOMID ";

        /// <summary>
        /// To Get Count of Inv Serial Lot Type.
        /// </summary>
        public static string GetCountOfInvSerialLotType => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetCountOfInvSerialLotType";

        /// <summary>
        /// Get ManPromtekIntegrationValue.
        /// </summary>
        public static string GetManPromtekIntegrationValue => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetManPromtekIntegrationValue";

        /// <summary>
        /// Get Reference Number By Job ID.
        /// </summary>
        public static string GetReferenceByJobID => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetReferenceByJobID";
        /// <summary>
        /// Get Quantity By Job ID.
        /// </summary>
        public static string GetQuantityByJobID => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetQuantityByJobID";
        /// <summary>
        /// Get Post Amount By Job ID.
        /// </summary>
        public static string GetPostAmountByJobID => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetPostAmountByJobID";
        /// <summary>
        /// Get Post Amount By part Number.
        /// </summary>
        public static string GetPostAmountByPartNumber => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetPostAmountByPartNumber";
        /// <summary>
        /// Get Man Job By Prod Data By Job ID.
        /// </summary>
        public static string GetManJobByProdDataByJobID => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetManJobByProdDataByJobID";
        /// <summary>
        /// Get Man WIP Comp Inv Amount By Job ID.
        /// </summary>
        public static string GetManWIPCompInvAmountByJobID => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetManWIPCompInvAmountByJobID";
        /// <summary>
        /// Get Man WIP Comp Lab Amount By Job ID.
        /// </summary>
        public static string GetManWIPCompLabAmountByJobID => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetManWIPCompLabAmountByJobID";
        /// <summary>
        /// Get Man WIP Comp Mach Amount By Job ID.
        /// </summary>
        public static string GetManWIPCompMachAmountByJobID => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetManWIPCompMachAmountByJobID";
        /// <summary>
        /// Get Man WIP Comp OverheadAmount By Job ID.
        /// </summary>
        public static string GetManWIPCompOverheadAmountByJobID => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetManWIPCompOverheadAmountByJobID";
        /// <summary>
        /// Get Man Job Close Data By Jour ID.
        /// </summary>
        public static string GetManJobCloseDataByJourID => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetManJobCloseDataByJourID";

        /// <summary>
        /// Get Serial Number Data.
        /// </summary>
        public static string GetManufactureJobCloseSerialNumberData => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetSerialNumberData";
        /// <summary>
        /// Get ManJobCloseData By JobID.
        /// </summary>
        public static string GetManJobCloseDataByJobID => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetManJobCloseDataByJobID";
        /// <summary>
        /// Get Serial Number Data By Part Number.
        /// </summary>
        public static string GetSerialNumberDataByPartNumber => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetSerialNumberDataByPartNumber";
        /// <summary>
        /// Get All Inv Data by part number.
        /// </summary>
        public static string GetInvDataByPartNum => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetInvDataByPartNum";
        /// <summary>
        /// Get All Inv Bin Data.
        /// </summary>
        public static string GetManufactureJobCloseInvBinData => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetInvBinData";
        /// <summary>
        /// Get Inv Bin Data By Bin Code.
        /// </summary>
        public static string GetInvBinDataByBinCode => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetInvBinDataByBinCode";
        /// <summary>
        /// Get InvSerExtData by PartNumber.
        /// </summary>
        public static string GetInvSerExtData => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetInvSerExtData";
        /// <summary>
        /// Update Man WIP Data.
        /// </summary>
        public static string UpdateManWIPData => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/UpdateManWIPData";
        /// <summary>
        /// Insert Man Job By Prod Data.
        /// </summary>
        public static string InsertManJobByProdData => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/InsertManJobByProdData";
        /// <summary>
        /// Insert Man By Prod Serial Data.
        /// </summary>
        public static string InsertManJobByProdSerialData => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/InsertManJobByProdSerialData";
        /// <summary>
        /// Insert Man Tracking Data.
        /// </summary>
        public static string InsertSerialNumberTrackingData => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/InsertSerialNumberTrackingData";
        /// <summary>
        /// Update Next Lot Number.
        /// </summary>
        public static string UpdateNextLotNumber => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/UpdateNextLotNumber";
        /// <summary>
        /// Insert Man JobClose Data.
        /// </summary>
        public static string InsertManJobCloseData => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/InsertManJobCloseData";
        #endregion
    }
}
