/*
 * Builds absolute web API addresses as read-only static string properties, one property per
 * endpoint path. Each getter concatenates SharedConstants.WebAPIHostURL with a fixed path of two
 * segments: the first names a route group such as InvRepacking, InvTransfer, InvAdjustments,
 * Owners or one of the report prefixes, and the second names the action. The host value is read
 * again on every access, so a getter reflects whatever WebAPIHostURL returns at that moment. No
 * field is written and no property reads another, so callers need no setup or call order and
 * simply receive a string; sending a request is left to them.
 */
namespace Palladium.Common
{
    public static partial class SharedURL
    {
        /// <summary>
        /// Properties from here through GetDefaultBinCodeRepack share the /InvRepacking prefix. For
        /// a host value, this getter returns the host followed directly by
        /// /InvRepacking/GetIsAutoProjects, with no separator inserted between the two.
        /// </summary>
        public static string GetIsAutoProjects
        {
            // Every path below begins with a slash and the host is used exactly as returned. A
            // host value that ends in a slash would therefore give a doubled slash in every
            // address, because nothing here trims either part.
            get { return SharedConstants.WebAPIHostURL + "/InvRepacking/GetIsAutoProjects"; }
        }

        public static string GetReasons
        {
            // Only the path is built here and no query string is attached, so any parameters the
            // endpoint needs have to be supplied by the caller when the request is made.
            get { return SharedConstants.WebAPIHostURL + "/InvRepacking/GetReasons"; }
        }

        public static string NavigateDocumentRepacking
        {
            get { return SharedConstants.WebAPIHostURL + "/InvRepacking/NavigateDocumentRepacking"; }
        }
    
        /// <summary>
        /// The repack document, its entities and its DTSerial data come from three separate paths,
        /// and each property is independent, so fetching all three means reading all three
        /// addresses.
        /// </summary>
        public static string GetInvRepackDoc
        {
            get { return SharedConstants.WebAPIHostURL + "/InvRepacking/GetInvRepackDoc"; }
        }

        public static string GetInvRepackDocEntities
        {
            get { return SharedConstants.WebAPIHostURL + "/InvRepacking/GetInvRepackDocEntities"; }
        }

        public static string GetInvRepackDocDTSerial
        {
            get { return SharedConstants.WebAPIHostURL + "/InvRepacking/GetInvRepackDocDTSerial"; }
        }

        /// <summary>
        /// Within the InvRepacking block each property name equals its final path segment. Renaming
        /// a property therefore leaves the address unchanged; only editing the string changes where
        /// a request goes.
        /// </summary>
        public static string FetchInvLocationInventoryRepack
        {
            get { return SharedConstants.WebAPIHostURL + "/InvRepacking/FetchInvLocationInventoryRepack"; }
        }

        public static string GetInvDetails
        {
            get { return SharedConstants.WebAPIHostURL + "/InvRepacking/GetInvDetails"; }
        }

        public static string GetInvBOMItemsForRepackage
        {
            get { return SharedConstants.WebAPIHostURL + "/InvRepacking/GetInvBOMItemsForRepackage"; }
        }
        public static string GetInvExtDetails
        {
            get { return SharedConstants.WebAPIHostURL + "/InvRepacking/GetInvExtDetails"; }
        }

        public static string GetInvRepackSerialTypeData
        {
            get { return SharedConstants.WebAPIHostURL + "/InvRepacking/GetInvRepackSerialTypeData"; }
        }

        public static string GetUserDataInvRepack
        {
            get { return SharedConstants.WebAPIHostURL + "/InvRepacking/GetUserDataInvRepack"; }    
        }            

        public static string FileRecordInvRepacking
        { 
            get { return SharedConstants.WebAPIHostURL + "/InvRepacking/FileRecordInvRepacking"; }            
        }    

        /// <summary>
        /// The lowercase u in GetuFill is part of the path text, and the property name copies it as
        /// written.
        /// </summary>
        public static string GetuFillInvRepackingData
        {
            get { return SharedConstants.WebAPIHostURL + "/InvRepacking/GetuFillInvRepackingData"; }  
        }      

        public static string GetInvRepackDocDTCount
        { 
            get { return SharedConstants.WebAPIHostURL + "/InvRepacking/GetInvRepackDocDTCount"; }            
        }      
        
        public static string GetDefaultBinCodeRepack
        {
            get { return SharedConstants.WebAPIHostURL + "/InvRepacking/GetDefaultBinCodeRepack"; }
        }

        /// <summary>
        /// This path uses the /InvDocPicker prefix rather than /InvRepacking even though it sits
        /// among the repacking properties, since the prefix comes only from the string and not from
        /// where the property is declared.
        /// </summary>
        public static string GetInvDocPickerData
        {
            get { return SharedConstants.WebAPIHostURL + "/InvDocPicker/GetInvDocPickerData"; }
        }

        /// <summary>
        /// From here through RecordInvTransfer the prefix is /InvTransfer. Unlike in the repacking
        /// block, several names here differ from their action segment, so the path string, not the
        /// property name, identifies the action.
        /// </summary>
        public static string GetTransferID
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetTransferID"; }
        }

        /// <summary>
        /// The name carries Transfer but the path does not: this returns the host plus
        /// /InvTransfer/GetInvLocations. A search for the property name will not find the action
        /// text.
        /// </summary>
        public static string GetInvTransferLocations
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetInvLocations"; }
        }

        public static string GetSerialLotTypesCount
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetSerialLotTypesCount"; }
        }

        /// <summary>
        /// This returns the host plus /InvTransfer/GetNextDocNumber. The InvTransfer suffix on the
        /// name keeps it apart from GetNextDocNumberInvAdjustments, whose path keeps its suffix.
        /// </summary>
        public static string GetNextDocNumberInvTransfer
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetNextDocNumber"; }
        }

        /// <summary>
        /// Name and path diverge further here, because the path ends in
        /// GetInventoryTransferDocByDocNumber. The detail-row counterpart below ends in
        /// GetInventoryTransferDocDTByDocNumber instead.
        /// </summary>
        public static string GetInvTransferDocument
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetInventoryTransferDocByDocNumber"; }
        }

        /// <summary>
        /// This shares the /InvTransfer prefix with GetInvTransferDocument but names a different
        /// action, so the two addresses never coincide for the same host.
        /// </summary>
        public static string GetInvTrfDocByDocNumberForConvert
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetInvTrfDocByDocNumberForConvert"; }
        }

        public static string GetInvTransferDTDocument
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetInventoryTransferDocDTByDocNumber"; }
        }

        public static string GetInvTransferDocSerialDataByDocNumber
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetInvTransferDocSerialDataByDocNumber"; }
        }

        public static string NavigateDocumentByNumberInvTransfer
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/NavigateDocumentByNumberInvTransfer"; }
        }

        public static string GetInventoryDataInvTransfer
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetInventoryDataInvTransfer"; }
        }

        public static string GetInventoryExtData
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetInventoryExtData"; }
        }

        public static string GetInvTransferSerialType
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetInvTransferSerialType"; }
        }

        public static string GetWmsImportData
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetWmsImportData"; }
        }

        public static string GetInvTransferLoggedUserData
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetInvTransferLoggedUserData"; }
        }

        public static string GetInvTransCopyData
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetInvTransCopyData"; }
        }

        public static string GetSOClearBTO
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetSOClearBTO"; }
        }

        public static string GetIsInvTrfDocCleared
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetIsInvTrfDocCleared"; }
        }

        /// <summary>
        /// This path uses the /InvTransfer prefix, whereas UpdateInvTrfOrdDoc further down, with
        /// similar action text, uses /InvAdjustments. The prefix is the only thing that sets the
        /// two apart.
        /// </summary>
        public static string UpdateSOlinesToInvTrfOrdDocDT
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/UpdateSOlinesToInvTrfOrdDocDT"; }
        }

        public static string SetSOtoInvTrfOrdDoc
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/SetSOtoInvTrfOrdDoc"; }
        }

        public static string SetInvTrfDoc
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/SetInvTrfDoc"; }
        }

        public static string GetInvTrfDocData
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetInvTrfDocData"; }
        }

        public static string GetInvTrfDocDTSerialData
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetInvTrfDocDTSerialData"; }
        }

        public static string GetInventoryTrfDocDataSerial
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetInventoryTrfDocDataSerial"; }
        }

        public static string GetInventoryTrfDocData
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetInventoryTrfDocData"; }
        }

        /// <summary>
        /// This returns the host plus /InvTransfer/GetInventoryDataList, so the Trans in the name
        /// is absent from the path. GetInventoryExtDataList right after it keeps name and path
        /// equal.
        /// </summary>
        public static string GetInventoryTransDataList
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetInventoryDataList"; }
        }

        public static string GetInventoryExtDataList
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetInventoryExtDataList"; }
        }

        public static string GetInventoryExtBinData
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetInventoryExtBinData"; }
        }

        public static string GetInvLocBinSec
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetInvLocBinSec"; }
        }

        public static string GetInvLocBinSecByUserName
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetInvLocBinSecByUserName"; }
        }

        /// <summary>
        /// Like GetNegInvTransValue and GetInvTransCount below, this name adds Trans where the path
        /// has none. The three resolve to GetInvPartNumberCount, GetNegInvValue and GetInvCount
        /// under /InvTransfer.
        /// </summary>
        public static string GetInvTransPartNumberCount
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetInvPartNumberCount"; }
        }

        public static string GetNegInvTransValue
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetNegInvValue"; }
        }

        public static string GetInvExtBinDataByBinLocName
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetInvExtBinDataByBinLocName"; }
        }

        public static string GetInvExtBin
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetInvExtBin"; }
        }

        public static string GetInvTransCount
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/GetInvCount"; }
        }

        /// <summary>
        /// This is the last property with the /InvTransfer prefix, and its name and path segment
        /// are identical.
        /// </summary>
        public static string RecordInvTransfer
        {
            get { return SharedConstants.WebAPIHostURL + "/InvTransfer/RecordInvTransfer"; }
        }

        /// <summary>
        /// Properties from here through RemoveInvIntReqDoc use the /InvAdjustments prefix,
        /// including several whose names mention transfer orders or requests. The prefix therefore
        /// cannot be inferred from the property name.
        /// </summary>
        public static string GetInvAdjustmentLocations
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/GetInvAdjustmentLocations"; }
        }

        /// <summary>
        /// Here the InvAdjustments suffix is part of both the name and the path, giving the host
        /// plus /InvAdjustments/GetNextDocNumberInvAdjustments.
        /// </summary>
        public static string GetNextDocNumberInvAdjustments
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/GetNextDocNumberInvAdjustments"; }
        }

        public static string GetDefaultInvAdjDetails
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/GetDefaultInvAdjDetails"; }
        }

        public static string GetClearedFromInvIntReqDoc
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/GetClearedFromInvIntReqDoc"; }
        }

        public static string GetCountInvIssReqDoc
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/GetCountInvIssReqDoc"; }
        }

        public static string GetUserDataInvAdjustments
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/GetUserDataInvAdjustments"; }
        }

        public static string NavigateDocumentAdjustments
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/NavigateDocumentAdjustments"; }
        }

        public static string GetInvAdjustmentsDetails
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/GetInvAdjustmentsDetails"; }
        }

        public static string GetInvAdjustmentsGridData
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/GetInvAdjustmentsGridData"; }
        }

        public static string GetOrderDocDTSerialDataInvAdjustments
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/GetOrderDocDTSerialDataInvAdjustments"; }
        }

        public static string AllowProfitCenterAllocInvAdjustments
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/AllowProfitCenterAllocInvAdjustments"; }
        }

        public static string GetInvAdjustmentsInvExtData
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/GetInvAdjustmentsInvExtData"; }
        }

        public static string GetInvAdjDetails
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/GetInvAdjDetails"; }
        }

        public static string GetInvAdjustmentsSerialTypeData
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/GetInvAdjustmentsSerialTypeData"; }
        }

        /// <summary>
        /// The four FileRecord paths differ only in their trailing words (IntReq, IssReq,
        /// Adjustments and BranchTransferOrder), and all sit under /InvAdjustments. They are plain
        /// strings, so the compiler cannot check that any of them matches a server route.
        /// </summary>
        public static string FileRecordInvAdjIntReq
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/FileRecordInvAdjIntReq"; }
        }

        public static string FileRecordInvAdjIssReq
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/FileRecordInvAdjIssReq"; }
        }

        public static string FileRecordInvAdjAdjustments
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/FileRecordInvAdjAdjustments"; }
        }

        public static string FileRecordInvBranchTransferOrder
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/FileRecordInvBranchTransferOrder"; }
        }

        public static string GetSalesPriceDataForAdjustment
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/GetSalesPriceDataForAdjustment"; }
        }

        /// <summary>
        /// The uFill property names begin lowercase and match their path segments letter for
        /// letter. This is the first of five such properties in a row, all under /InvAdjustments.
        /// </summary>
        public static string uFillInvAdjustInvIssReqDocDTBinData
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/uFillInvAdjustInvIssReqDocDTBinData"; }
        }

        public static string uFillInvAdjustStockCountData
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/uFillInvAdjustStockCountData"; }
        }

        public static string uFillInvAdjustInvData
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/uFillInvAdjustInvData"; }
        }

        
        public static string uFillInvAdjustStockCountSerialData
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/uFillInvAdjustStockCountSerialData"; }
        }

        public static string uFillInvAdjustBranchTransferOrderData
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/uFillInvAdjustBranchTransferOrderData"; }
        }
        
        /// <summary>
        /// Despite the transfer-order wording, this resolves to the host plus
        /// /InvAdjustments/UpdateInvTrfOrdDoc.
        /// </summary>
        public static string UpdateInvTrfOrdDoc
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/UpdateInvTrfOrdDoc"; }
        }

        /// <summary>
        /// The name adds Adjustment, but the path ends in GetInvDocJournalData.
        /// </summary>
        public static string GetInvAdjustmentDocJournalData
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/GetInvDocJournalData"; }
        }

        public static string CheckInventoryItemExistCount
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/CheckInventoryItemExistCount"; }
        }

        public static string GetInvTrfOrdDocForUserName
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/GetInvTrfOrdDocForUserName"; }
        }

        public static string RemoveInvIntReqDoc
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/RemoveInvIntReqDoc"; }
        }

    /// <summary>
    /// The report properties start here with the /RptInventoryByLocation prefix. The shallower
    /// indentation from this point on does not change scope: these are still members of SharedURL,
    /// and the final braces close the class and the namespace.
    /// </summary>
    public static string GetRptInventoryByLocationReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInventoryByLocation/GetRptInventoryByLocationReportData"; }
    }
    /// <summary>
    /// Several report prefixes expose an action called LoadItems, and a class cannot hold two
    /// properties of the same name. Each one therefore gets a group prefix in its property name;
    /// for example, this one returns the host plus /RptInventoryByLocation/LoadItems.
    /// </summary>
    public static string RptInventoryByLocationLoadItems
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInventoryByLocation/LoadItems"; }
    }
    public static string GetRptInventoryByLocationSYSReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInventoryByLocation/GetRptInventoryByLocationSYSReportData"; }
    }
    public static string GetRptInvQtyLoctblInvSynSerialNumbersReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInventoryByLocation/GetRptInvQtyLoctblInvSynSerialNumbersReportData"; }
    }
    public static string GetLocationInfo
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInventoryByLocation/GetLocationInfo"; }
    }
    /// <summary>
    /// /RptInvCountStock begins here and covers four properties whose names equal their final path
    /// segments.
    /// </summary>
    public static string LoadStockCounts
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvCountStock/LoadStockCounts"; }
    }
    public static string GetRptInvCountStockReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvCountStock/GetRptInvCountStockReportData"; }
    }
    public static string GetFnTblInvLocationsData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvCountStock/GetFnTblInvLocationsData"; }
    }
    public static string GetTblJournalEntData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvCountStock/GetTblJournalEntData"; }
    }
    /// <summary>
    /// /RptInvSegMovement begins here and runs through GetRptInvSegMovementReportData.
    /// </summary>
    public static string GetRptInvSegMovementCustomerData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvSegMovement/GetRptInvSegMovementCustomerData"; }
    }
    public static string GetSegmentData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvSegMovement/GetSegmentData"; }
    }
    /// <summary>
    /// The path ends in GetInvNumConvCount. The RptInvSegMovement part of the name only keeps this
    /// property distinct within the class.
    /// </summary>
    public static string GetRptInvSegMovementInvNumConvCount
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvSegMovement/GetInvNumConvCount"; }
    }
    /// <summary>
    /// The four ItemSeg properties differ only by their digit, 1 through 4, in both the name and
    /// the path. A copied line therefore needs both its name and its string edited.
    /// </summary>
    public static string GetRptInvSegMovementItemSeg1Data
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvSegMovement/GetRptInvSegMovementItemSeg1Data"; }
    }
    public static string GetRptInvSegMovementItemSeg2Data
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvSegMovement/GetRptInvSegMovementItemSeg2Data"; }
    }
    public static string GetRptInvSegMovementItemSeg3Data
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvSegMovement/GetRptInvSegMovementItemSeg3Data"; }
    }
    public static string GetRptInvSegMovementItemSeg4Data
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvSegMovement/GetRptInvSegMovementItemSeg4Data"; }
    }
    public static string GetRptInvSegMovementReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvSegMovement/GetRptInvSegMovementReportData"; }
    }
    /// <summary>
    /// /RptInvLedgerLoc begins here with three paths: report data, LoadItems and a sort path.
    /// </summary>
    public static string GetRptInvLedgerLocReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvLedgerLoc/GetRptInvLedgerLocReportData"; }
    }
    public static string RptInvLedgerLocLoadItems
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvLedgerLoc/LoadItems"; }
    }
    /// <summary>
    /// The path text begins with Ge rather than Get and is sent exactly as written. The property
    /// copies that spelling, as does GeRptInvLedgerSetupDetailsSortReportData further down.
    /// </summary>
    public static string GeRptInvLedgerLocDetailsSortReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvLedgerLoc/GeRptInvLedgerLocDetailsSortReportData"; }
    }
    /// <summary>
    /// /RptInvSyn pairs a report-data path with its own LoadItems action, which is named
    /// RptInvSynLoadItems here so that it does not clash with the other LoadItems properties.
    /// </summary>
    public static string GetRptInvSynReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvSyn/GetRptInvSynReportData"; }
    }
    public static string RptInvSynLoadItems
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvSyn/LoadItems"; }
    }
    /// <summary>
    /// In /RptManVariance, LoadJobItems has no group prefix in its name, because no other property
    /// in this file is called LoadJobItems.
    /// </summary>
    public static string GetRptManVarianceReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptManVariance/GetRptManVarianceReportData"; }
    }
    public static string LoadJobItems
    {
      get { return SharedConstants.WebAPIHostURL + "/RptManVariance/LoadJobItems"; }
    }
    /// <summary>
    /// The /Owners paths include adding, updating and deleting owners, but each property still only
    /// returns an address; reading it changes nothing.
    /// </summary>
    public static string GetOwnersList
    {
      get { return SharedConstants.WebAPIHostURL + "/Owners/GetOwnersList"; }
    }
    public static string GetAllOwners
    {
      get { return SharedConstants.WebAPIHostURL + "/Owners/GetAllOwners"; }
    }
    public static string AddUpdateOwners
    {
      get { return SharedConstants.WebAPIHostURL + "/Owners/AddUpdateOwners"; }
    }
    public static string DeleteOwner
    {
      get { return SharedConstants.WebAPIHostURL + "/Owners/DeleteOwner"; }
    }
    /// <summary>
    /// GetOwnersListDataCount and GetOwnersListCount are two different paths whose names differ by
    /// one word, and choosing the wrong one still yields a well-formed address.
    /// </summary>
    public static string GetOwnersListDataCount
    {
      get { return SharedConstants.WebAPIHostURL + "/Owners/GetOwnersListDataCount"; }
    }
    public static string GetOwnersListCount
    {
      get { return SharedConstants.WebAPIHostURL + "/Owners/GetOwnersListCount"; }
    }
    /// <summary>
    /// /WSJobHistory has its own LoadCustomers, LoadServiceableItems and LoadOwners actions, so
    /// these properties put WSJobHistory into the name. The unprefixed properties with those names
    /// below point at /JobProfitabilityReport instead.
    /// </summary>
    public static string LoadWSJobHistoryCustomers
    {
      get { return SharedConstants.WebAPIHostURL + "/WSJobHistory/LoadCustomers"; }
    }
    public static string LoadWSJobHistoryServiceableItems
    {
      get { return SharedConstants.WebAPIHostURL + "/WSJobHistory/LoadServiceableItems"; }
    }
    public static string LoadWSJobHistoryOwners
    {
      get { return SharedConstants.WebAPIHostURL + "/WSJobHistory/LoadOwners"; }
    }
    public static string GetJobHistoryReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/WSJobHistory/GetJobHistoryReportData"; }
    }
    /// <summary>
    /// In /JobTemplateListReport, the action text LoadJobTempleteList appears as written in both
    /// the name and the path.
    /// </summary>
    public static string LoadJobTempleteList
    {
      get { return SharedConstants.WebAPIHostURL + "/JobTemplateListReport/LoadJobTempleteList"; }
    }
    public static string LoadServiceableItemTypeList
    {
      get { return SharedConstants.WebAPIHostURL + "/JobTemplateListReport/LoadServiceableItemTypeList"; }
    }
    public static string GetJobTemplateListReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/JobTemplateListReport/GetJobTemplateListReportData"; }
    }
    /// <summary>
    /// The unprefixed names here resolve to /JobProfitabilityReport. For example, LoadCustomers
    /// gives the host plus /JobProfitabilityReport/LoadCustomers, not the WSJobHistory path above.
    /// </summary>
    public static string LoadCustomers
    {
      get { return SharedConstants.WebAPIHostURL + "/JobProfitabilityReport/LoadCustomers"; }
    }
    public static string LoadOwners
    {
      get { return SharedConstants.WebAPIHostURL + "/JobProfitabilityReport/LoadOwners"; }
    }
    public static string LoadServiceableItems
    {
      get { return SharedConstants.WebAPIHostURL + "/JobProfitabilityReport/LoadServiceableItems"; }
    }
    /// <summary>
    /// GetProcessDocReportData and GetJobCostVarianceReportData share the /JobProfitabilityReport
    /// prefix. GetJobProfitabilityReportData belongs to the same group even though it is declared
    /// further down.
    /// </summary>
    public static string GetProcessDocReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/JobProfitabilityReport/GetProcessDocReportData"; }
    }
    public static string GetJobCostVarianceReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/JobProfitabilityReport/GetJobCostVarianceReportData"; }
    }
    /// <summary>
    /// /WSResourceUsageReport covers the two resource usage report paths and LoadInvLocSec, which
    /// is reached under this prefix rather than an inventory one.
    /// </summary>
    public static string GetResourceUsageReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/WSResourceUsageReport/GetResourceUsageReportData"; }
    }
    public static string GetResourceUsageDetailTrackingReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/WSResourceUsageReport/GetResourceUsageDetailTrackingReportData"; }
    }
    public static string LoadInvLocSec
    {
      get { return SharedConstants.WebAPIHostURL + "/WSResourceUsageReport/LoadInvLocSec"; }
    }
    /// <summary>
    /// /RptManWIPSetup begins here and runs through GetRptManWorkInProgresstblInvReportData. Its
    /// LoadItems and LoadJobs properties carry the RptManWIPSetup prefix so that they stay distinct
    /// from the plain LoadItems and LoadJobs, which point at /WSWorkInProgressReport.
    /// </summary>
    public static string RptManWIPSetupLoadItems
    {
      get { return SharedConstants.WebAPIHostURL + "/RptManWIPSetup/LoadItems"; }
    }
    public static string LoadWorkCenters
    {
      get { return SharedConstants.WebAPIHostURL + "/RptManWIPSetup/LoadWorkCenters"; }
    }
    public static string RptManWIPSetupLoadJobs
    {
      get { return SharedConstants.WebAPIHostURL + "/RptManWIPSetup/LoadJobs"; }
    }
    /// <summary>
    /// From here to the end of this group, each property name equals its action segment, so the
    /// long names can be matched to paths by exact text. Pairs such as this one and the next differ
    /// only by the word Details.
    /// </summary>
    public static string GetRptManWorkInProgresstblManJobReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptManWIPSetup/GetRptManWorkInProgresstblManJobReportData"; }
    }
    public static string GetRptManWorkInProgressDetailstblManJobReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptManWIPSetup/GetRptManWorkInProgressDetailstblManJobReportData"; }
    }
    public static string GetRptManWorkInProgresstblManWIPCompOverheadReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptManWIPSetup/GetRptManWorkInProgresstblManWIPCompOverheadReportData"; }
    }
    public static string GetRptManWorkInProgressDetailstblManWIPCompOverheadReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptManWIPSetup/GetRptManWorkInProgressDetailstblManWIPCompOverheadReportData"; }
    }
    public static string GetRptManWorkInProgresstblManWIPReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptManWIPSetup/GetRptManWorkInProgresstblManWIPReportData"; }
    }
    public static string GetRptManWorkInProgressDetailstblManWIPReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptManWIPSetup/GetRptManWorkInProgressDetailstblManWIPReportData"; }
    }
    
    public static string GetRptManWorkInProgressDetailstblManWIPCompInvSerialReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptManWIPSetup/GetRptManWorkInProgressDetailstblManWIPCompInvSerialReportData"; }
    }
     public static string GetRptManWorkInProgressDetailstblManWIPInvReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptManWIPSetup/GetRptManWorkInProgressDetailstblManWIPInvReportData"; }
    }
     public static string GetRptManWorkInProgressDetailstblManWIPCompLabReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptManWIPSetup/GetRptManWorkInProgressDetailstblManWIPCompLabReportData"; }
    }
    public static string GetRptManWorkInProgressDetailstblManWIPCompMachReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptManWIPSetup/GetRptManWorkInProgressDetailstblManWIPCompMachReportData"; }
    }
    public static string GetRptManWorkInProgresstblManWIPCompLabReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptManWIPSetup/GetRptManWorkInProgresstblManWIPCompLabReportData"; }
    }
    public static string GetRptManWorkInProgresstblManWIPCompMachReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptManWIPSetup/GetRptManWorkInProgresstblManWIPCompMachReportData"; }
    }
    public static string GetRptManWorkInProgresstblCustomersReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptManWIPSetup/GetRptManWorkInProgresstblCustomersReportData"; }
    }
    public static string GetRptManWorkInProgresstblInvReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptManWIPSetup/GetRptManWorkInProgresstblInvReportData"; }
    }
    /// <summary>
    /// This unprefixed LoadItems resolves to /WSWorkInProgressReport, not to any of the report
    /// groups that have their own LoadItems action.
    /// </summary>
    public static string LoadItems
    {
      get { return SharedConstants.WebAPIHostURL + "/WSWorkInProgressReport/LoadItems"; }
    }
    /// <summary>
    /// /RptInvLedgerSetup has one more path than /RptInvLedgerLoc, the Details report data, while
    /// its sort path and LoadItems follow the same pattern.
    /// </summary>
    public static string GetRptInvLedgerSetupReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvLedgerSetup/GetRptInvLedgerSetupReportData"; }
    }
    public static string GetRptInvLedgerSetupDetailsReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvLedgerSetup/GetRptInvLedgerSetupDetailsReportData"; }
    }
    public static string GeRptInvLedgerSetupDetailsSortReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvLedgerSetup/GeRptInvLedgerSetupDetailsSortReportData"; }
    }
    public static string RptInvLedgerSetupLoadItems
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvLedgerSetup/LoadItems"; }
    }
    public static string GetRptInvLotNumMovementReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvLotNumMovement/GetRptInvLotNumMovementReportData"; }
    }
    /// <summary>
    /// Unlike the other report groups, /RptInvLotNumMovement puts the full
    /// RptInvLotNumMovementLoadItems text into the path itself, so here the prefix belongs to the
    /// action and not just to the property name.
    /// </summary>
    public static string RptInvLotNumMovementLoadItems
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvLotNumMovement/RptInvLotNumMovementLoadItems"; }
    }
    /// <summary>
    /// /RptInvPricelistTracking uses the common LoadItems action, so its property name carries the
    /// group prefix.
    /// </summary>
    public static string GetRptInvPricelistTrackingReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvPricelistTracking/GetRptInvPricelistTrackingReportData"; }
    }
    public static string RptInvPricelistTrackingLoadItems
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvPricelistTracking/LoadItems"; }
    }
    /// <summary>
    /// LoadTechnicians and LoadJobs both point at /WSWorkInProgressReport. LoadJobs and
    /// RptManWIPSetupLoadJobs produce different addresses that end in the same action text.
    /// </summary>
    public static string LoadTechnicians
    {
      get { return SharedConstants.WebAPIHostURL + "/WSWorkInProgressReport/LoadTechnicians"; }
    }
    public static string LoadJobs
    {
      get { return SharedConstants.WebAPIHostURL + "/WSWorkInProgressReport/LoadJobs"; }
    }
    
    /// <summary>
    /// This returns the host plus /JobProfitabilityReport/GetJobProfitabilityReportData and belongs
    /// with the other JobProfitabilityReport properties declared earlier.
    /// </summary>
    public static string GetJobProfitabilityReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/JobProfitabilityReport/GetJobProfitabilityReportData"; }
    }

    public static string GetWSWorkInprogressReportData
    {
        get { return SharedConstants.WebAPIHostURL + "/WSWorkInProgressReport/GetWSWorkInprogressReportData"; }
    }

    /// <summary>
    /// Although its name starts with SPRpt, this path sits under /WSWorkInProgressReport alongside
    /// the work-in-progress report data.
    /// </summary>
    public static string SPRptCustomerTransactions
    {
        get { return SharedConstants.WebAPIHostURL + "/WSWorkInProgressReport/SPRptCustomerTransactions"; }
    }

    /// <summary>
    /// /RptItemWhereUsed follows the LoadItems pattern: the property adds the group prefix while
    /// the path keeps plain LoadItems.
    /// </summary>
    public static string RptItemWhereUsedLoadItems
    {
      get { return SharedConstants.WebAPIHostURL + "/RptItemWhereUsed/LoadItems"; }
    }
    public static string GetRptItemWhereUsedReportData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptItemWhereUsed/GetRptItemWhereUsedReportData"; }
    }
    /// <summary>
    /// The /RptInvTransaction properties begin lowercase and copy the path text exactly, including
    /// rptInvTranGird and rptInvTransactionReporDetails, so any change to either string changes the
    /// address that is sent.
    /// </summary>
    public static string rptInvTranGird
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvTransaction/rptInvTranGird"; }
    }
    public static string rptInvTransactionReportSummary
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvTransaction/rptInvTransactionReportSummary"; }
    }
    public static string rptInvTransactionReporDetails
    {
      get { return SharedConstants.WebAPIHostURL + "/RptInvTransaction/rptInvTransactionReporDetails"; }
    }
    /// <summary>
    /// The /RptMrpReport property names end in 1, but their paths do not; this one gives the host
    /// plus /RptMrpReport/MrpGrid. GetInvComponents likewise drops Inv in its path, which ends in
    /// GetComponents.
    /// </summary>
    public static string MrpGrid1
    {
      get { return SharedConstants.WebAPIHostURL + "/RptMrpReport/MrpGrid"; }
    }
    public static string GetInvComponents
    {
      get { return SharedConstants.WebAPIHostURL + "/RptMrpReport/GetComponents"; }
    }
    public static string GetelseReport1
    {
      get { return SharedConstants.WebAPIHostURL + "/RptMrpReport/GetelseReport"; }
    }
    public static string GetReport1
    {
      get { return SharedConstants.WebAPIHostURL + "/RptMrpReport/GetReport"; }
    }
    public static string SetSummaryOfComponents1
    {
      get { return SharedConstants.WebAPIHostURL + "/RptMrpReport/SetSummaryOfComponents"; }
    }
    /// <summary>
    /// The four /RptNegativeInvCor grid properties keep their _1 to _4 suffix in both the name and
    /// the path, unlike the RptMrpReport group.
    /// </summary>
    public static string rptInvNegativeInvCorGird_1
   {
        get { return SharedConstants.WebAPIHostURL + "/RptNegativeInvCor/rptInvNegativeInvCorGird_1"; }
    }
    public static string rptInvNegativeInvCorGird_2
    {
      get { return SharedConstants.WebAPIHostURL + "/RptNegativeInvCor/rptInvNegativeInvCorGird_2"; }
    }
    public static string rptInvNegativeInvCorGird_3
    {
      get { return SharedConstants.WebAPIHostURL + "/RptNegativeInvCor/rptInvNegativeInvCorGird_3"; }
    }
     public static string rptInvNegativeInvCorGird_4
    {
        get { return SharedConstants.WebAPIHostURL + "/RptNegativeInvCor/rptInvNegativeInvCorGird_4"; }
    }
    /// <summary>
    /// Detail and Summary are separate actions under /RptNegativeInvCor, and each has its own
    /// property.
    /// </summary>
    public static string NegativeInvCorReportDetail
    {
      get { return SharedConstants.WebAPIHostURL + "/RptNegativeInvCor/NegativeInvCorReportDetail"; }
    }
    public static string NegativeInvCorReportSummary
    {
      get { return SharedConstants.WebAPIHostURL + "/RptNegativeInvCor/NegativeInvCorReportSummary"; }
    }
    /// <summary>
    /// /RptSerialLotItemTracking closes the list. Here RptSerialLotReport1 keeps its trailing 1 in
    /// the path as well.
    /// </summary>
    public static string GetRptSerialLotItemData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptSerialLotItemTracking/GetRptSerialLotItemData"; }
    }
    public static string GetRptSerialLotData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptSerialLotItemTracking/GetRptSerialLotData"; }
    }
    public static string GetRptSerialLotLocationData
    {
      get { return SharedConstants.WebAPIHostURL + "/RptSerialLotItemTracking/GetRptSerialLotLocationData"; }
    }
    public static string RptSerialLotReport1
    {
      get { return SharedConstants.WebAPIHostURL + "/RptSerialLotItemTracking/RptSerialLotReport1"; }
    }


    }
}
