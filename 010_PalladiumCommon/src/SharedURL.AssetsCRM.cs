/*
 * Builds absolute Web API endpoint addresses as strings for bank and Yodlee statement import,
 * custom import layouts, fixed assets and their reports, CRM activities, calendar and reports, and
 * several asset lookup tables. Each member is a read-only static property whose getter joins
 * SharedConstants.WebAPIHostURL with a fixed "/Controller/Action" path, so the host value is read
 * afresh on every access and nothing is cached here. The class holds no state of its own and needs
 * no call order; any property can be read at any time once the host value is set.
 */
using System;

namespace Palladium.Common
{
    public static partial class SharedURL
    {
        //Bank Details 
        public static String GetDeveloperConfigurations { get { return SharedConstants.WebAPIHostURL + "/DeveloperConfiguration/GetDeveloperConfigurationList"; } }
        /// <summary>
        /// Computed on every read: for a host value H the getter returns H followed by
        /// "/Bank/SaveBankDetails". A new string is built each time, but C# string equality
        /// compares by value, so two reads still compare equal with == as long as the host has not
        /// changed between them.
        /// </summary>
        public static String SaveBankDetails { get { return SharedConstants.WebAPIHostURL + "/Bank/SaveBankDetails"; } }
        /// <summary>
        /// This property and the seven below it share the YodleeStatementImport controller segment,
        /// so changing that segment means editing eight separate literals; no common prefix
        /// constant is used.
        /// </summary>
        public static String UpdateYodleeProcessedPending { get { return SharedConstants.WebAPIHostURL + "/YodleeStatementImport/UpdateYodleeProcessedPending"; } }
        /// <summary>
        /// Paths start with a slash and are appended as they stand. A host value ending in a slash
        /// therefore yields a double slash, for example H/ becomes
        /// H//YodleeStatementImport/UpdateYodleeOpeningBalance.
        /// </summary>
        public static String UpdateYodleeOpeningBalance { get { return SharedConstants.WebAPIHostURL + "/YodleeStatementImport/UpdateYodleeOpeningBalance"; } }
        public static String GetOpeningBalance { get { return SharedConstants.WebAPIHostURL + "/YodleeStatementImport/GetOpeningBalance"; } }
        /// <summary>
        /// The text "GetVirctualOpeningBalance" is the literal action segment that is sent.
        /// Renaming the property only affects callers, while editing the path changes the address
        /// requested.
        /// </summary>
        public static String GetVirctualOpeningBalance { get { return SharedConstants.WebAPIHostURL + "/YodleeStatementImport/GetVirctualOpeningBalance"; } }
        public static String GetYodleeBankImportStatement { get { return SharedConstants.WebAPIHostURL + "/YodleeStatementImport/GetYodleeBankImportStatement"; } }
        /// <summary>
        /// This action and GetYodleeBankImportStatement above it differ only by the word "Last" in
        /// the action segment; both sit under the same controller prefix.
        /// </summary>
        public static String GetYodleeBankLastImportStatement { get { return SharedConstants.WebAPIHostURL + "/YodleeStatementImport/GetYodleeBankLastImportStatement"; } }
        public static String GetYodleeTransactionType { get { return SharedConstants.WebAPIHostURL + "/YodleeStatementImport/GetYodleeTransactionType"; } }
        /// <summary>
        /// This is the last member that uses the YodleeStatementImport controller; the members that
        /// follow switch to CustomLayout.
        /// </summary>
        public static String GetYodleeBankBalance { get { return SharedConstants.WebAPIHostURL + "/YodleeStatementImport/GetYodleeBankBalance"; } }

        //CustomLayout
        public static String GetImportLayouts { get { return SharedConstants.WebAPIHostURL + "/CustomLayout/GetImportLayouts"; } }
        /// <summary>
        /// Like the other three CustomLayout members, this one returns H + "/CustomLayout/" + an
        /// action name identical to the property name, so the property name can be used to find the
        /// path.
        /// </summary>
        public static String GetImportLayoutMappings { get { return SharedConstants.WebAPIHostURL + "/CustomLayout/GetImportLayoutMappings"; } }
        public static String AddCustomLayout { get { return SharedConstants.WebAPIHostURL + "/CustomLayout/AddCustomLayout"; } }
        /// <summary>
        /// The delete action is its own URL; this class carries only addresses, so any identifier
        /// or body the endpoint needs must be supplied by the caller.
        /// </summary>
        public static String DeleteImportLayout { get { return SharedConstants.WebAPIHostURL + "/CustomLayout/DeleteImportLayout"; } }

        //Asset
        public static String GetAllAssets { get { return SharedConstants.WebAPIHostURL + "/Asset/GetAllAssets"; } }
        /// <summary>
        /// The list endpoint and its ...Count twin on the next line are separate URLs, so a caller
        /// that needs both rows and a total makes two requests.
        /// </summary>
        public static String GetAssetsListData { get { return SharedConstants.WebAPIHostURL + "/Asset/GetAssetsListData"; } }
        public static String GetAssetsListDataCount { get { return SharedConstants.WebAPIHostURL + "/Asset/GetAssetsListDataCount"; } }
        public static String GetAssetsList { get { return SharedConstants.WebAPIHostURL + "/Asset/GetAssetsList"; } }
        /// <summary>
        /// The doubled "Get" appears both in the property name and in the action segment, so the
        /// name matches the path text exactly.
        /// </summary>
        public static String GetGetAssetsDataCount { get { return SharedConstants.WebAPIHostURL + "/Asset/GetGetAssetsDataCount"; } }
        public static String GetHistorySearchItems { get { return SharedConstants.WebAPIHostURL + "/Asset/GetHistorySearchItems"; } }
        public static String GetHistorySearchItemsToInsert { get { return SharedConstants.WebAPIHostURL + "/Asset/GetHistorySearchItemsToInsert"; } }
        /// <summary>
        /// InsertDepreciationHistoryTracking and InsertDepreciationHistoryTrackingOldNew, further
        /// down, are distinct actions whose URLs differ only by the "OldNew" suffix.
        /// </summary>
        public static String InsertDepreciationHistoryTracking { get { return SharedConstants.WebAPIHostURL + "/Asset/InsertDepreciationHistoryTracking"; } }
        /// <summary>
        /// "DeleteDepreciationHistoy" is the exact action text sent; the property mirrors it letter
        /// for letter.
        /// </summary>
        public static String DeleteDepreciationHistoy { get { return SharedConstants.WebAPIHostURL + "/Asset/DeleteDepreciationHistoy"; } }
        public static String AssetSave { get { return SharedConstants.WebAPIHostURL + "/Asset/AssetSave"; } }
        public static String DeleteAsset { get { return SharedConstants.WebAPIHostURL + "/Asset/DeleteAsset"; } }
        /// <summary>
        /// The image endpoints are spread across DeleteAssetImages, AssetImgSave, AssetImagesSearch
        /// and SelectAssetImages. All four share the /Asset controller but use differently
        /// patterned action names.
        /// </summary>
        public static String DeleteAssetImages { get { return SharedConstants.WebAPIHostURL + "/Asset/DeleteAssetImages"; } }
        public static String AssetImgSave { get { return SharedConstants.WebAPIHostURL + "/Asset/AssetImgSave"; } }
        public static String AssetSelect { get { return SharedConstants.WebAPIHostURL + "/Asset/AssetSelect"; } }
        public static String AssetImagesSearch { get { return SharedConstants.WebAPIHostURL + "/Asset/AssetImagesSearch"; } }
        /// <summary>
        /// The vendor lookup is addressed through the /Asset controller segment rather than a
        /// vendor controller of its own.
        /// </summary>
        public static String VendorsSelect { get { return SharedConstants.WebAPIHostURL + "/Asset/VendorsSelect"; } }
        /// <summary>
        /// As with VendorsSelect, this cost centre lookup is routed under /Asset.
        /// </summary>
        public static String GetCostCenter { get { return SharedConstants.WebAPIHostURL + "/Asset/GetCostCenter"; } }
        public static String AssetTypeSelect { get { return SharedConstants.WebAPIHostURL + "/Asset/AssetTypeSelect"; } }
        public static String SelectAssetImages { get { return SharedConstants.WebAPIHostURL + "/Asset/SelectAssetImages"; } }
        /// <summary>
        /// The path is the same as InsertDepreciationHistoryTracking's plus "OldNew"; the two must
        /// be kept distinct when editing.
        /// </summary>
        public static String InsertDepreciationHistoryTrackingOldNew { get { return SharedConstants.WebAPIHostURL + "/Asset/InsertDepreciationHistoryTrackingOldNew"; } }
        /// <summary>
        /// This plural GetDepreciationMethods goes to /Asset, while the singular
        /// GetDepreciationMethod near the end goes to /DepreciationMethod. The two names point at
        /// different controllers.
        /// </summary>
        public static String GetDepreciationMethods { get { return SharedConstants.WebAPIHostURL + "/Asset/GetDepreciationMethods"; } }
        public static String GetAssetLocations { get { return SharedConstants.WebAPIHostURL + "/Asset/GetAssetLocations"; } }
        /// <summary>
        /// Buildings for asset locations are fetched under /Asset here. The separate
        /// BuildingLocation group below has its own GetBuildingLocation under /BuildingLocation.
        /// </summary>
        public static String GetAssetLocationBuildings { get { return SharedConstants.WebAPIHostURL + "/Asset/GetAssetLocationBuildings"; } }
        /// <summary>
        /// GetLocationCount lives under /Asset; GetBuildingLocationCount under /BuildingLocation is
        /// a different URL.
        /// </summary>
        public static String GetLocationCount { get { return SharedConstants.WebAPIHostURL + "/Asset/GetLocationCount"; } }
        public static String SaveAssetLocation { get { return SharedConstants.WebAPIHostURL + "/Asset/SaveAssetLocation"; } }
        public static String DeleteAssetLocation { get { return SharedConstants.WebAPIHostURL + "/Asset/DeleteAssetLocation"; } }
        /// <summary>
        /// Files have their own get/save/delete/select quartet, parallel to the image endpoints but
        /// with "File" in each action name.
        /// </summary>
        public static String GetAssetFiles { get { return SharedConstants.WebAPIHostURL + "/Asset/GetAssetFiles"; } }
        public static String AssetFileSave { get { return SharedConstants.WebAPIHostURL + "/Asset/AssetFileSave"; } }
        public static String DeleteAssetFile { get { return SharedConstants.WebAPIHostURL + "/Asset/DeleteAssetFile"; } }
        public static String AssetFileSelect { get { return SharedConstants.WebAPIHostURL + "/Asset/AssetFileSelect"; } }
        /// <summary>
        /// GetSubAssets and GetSubAssetsForPicker are separate actions under /Asset; SaveSubAsset
        /// and DeleteSubAsset complete that set.
        /// </summary>
        public static String GetSubAssets { get { return SharedConstants.WebAPIHostURL + "/Asset/GetSubAssets"; } }
        /// <summary>
        /// Repair and usage each have a get, save and delete action, and repair also has
        /// AssetRepairSearch. All share the /Asset prefix.
        /// </summary>
        public static String GetAssetsRepairData { get { return SharedConstants.WebAPIHostURL + "/Asset/GetAssetsRepairData"; } }
        public static String GetAssetsUsageData { get { return SharedConstants.WebAPIHostURL + "/Asset/GetAssetsUsageData"; } }
        public static String DeleteAssetRepairItem { get { return SharedConstants.WebAPIHostURL + "/Asset/DeleteAssetRepairItem"; } }
        public static String DeleteAssetUsageItem { get { return SharedConstants.WebAPIHostURL + "/Asset/DeleteAssetUsageItem"; } }
        public static String AssetUsageSave { get { return SharedConstants.WebAPIHostURL + "/Asset/AssetUsageSave"; } }
        public static String AssetRepairSave { get { return SharedConstants.WebAPIHostURL + "/Asset/AssetRepairSave"; } }
        public static String AssetRepairSearch { get { return SharedConstants.WebAPIHostURL + "/Asset/AssetRepairSearch"; } }
        /// <summary>
        /// The action segment "GetExpenseTypes" also appears under /ExpenseType for the
        /// GetExpenseType property further down. The controller segment alone tells the two URLs
        /// apart.
        /// </summary>
        public static String GetExpenseTypes { get { return SharedConstants.WebAPIHostURL + "/Asset/GetExpenseTypes"; } }
        public static String GetSubAssetsForPicker { get { return SharedConstants.WebAPIHostURL + "/Asset/GetSubAssetsForPicker"; } }
        public static String SaveSubAsset { get { return SharedConstants.WebAPIHostURL + "/Asset/SaveSubAsset"; } }
        public static String DeleteSubAsset { get { return SharedConstants.WebAPIHostURL + "/Asset/DeleteSubAsset"; } }
        /// <summary>
        /// GetDepreciatableAssets and DepreciationDataSave are adjacent actions under /Asset;
        /// reading one property does not touch the other.
        /// </summary>
        public static String GetDepreciatableAssets { get { return SharedConstants.WebAPIHostURL + "/Asset/GetDepreciatableAssets"; } }
        public static String DepreciationDataSave { get { return SharedConstants.WebAPIHostURL + "/Asset/DepreciationDataSave"; } }
        public static String UpdateAssetList { get { return SharedConstants.WebAPIHostURL + "/Asset/UpdateAssetList"; } }
        /// <summary>
        /// GetFirstDepreciationDate is an /Asset action and is unrelated, as a URL, to
        /// GetFirstYearDate under /CRMCalendar.
        /// </summary>
        public static String GetFirstDepreciationDate { get { return SharedConstants.WebAPIHostURL + "/Asset/GetFirstDepreciationDate"; } }
        /// <summary>
        /// Three depreciation list report actions follow one another. Each is a separate URL under
        /// /Asset, not under any Rpt controller.
        /// </summary>
        public static String GetDepreciationListReportAssets { get { return SharedConstants.WebAPIHostURL + "/Asset/GetDepreciationListReportAssets"; } }
        public static String GetDepreciationListReportDataHistory { get { return SharedConstants.WebAPIHostURL + "/Asset/GetDepreciationListReportDataHistory"; } }
        public static String GetDepreciationListReportDataCoOptsN { get { return SharedConstants.WebAPIHostURL + "/Asset/GetDepreciationListReportDataCoOptsN"; } }
        /// <summary>
        /// The three ...Fields actions on this and the next two lines all sit under /Asset and
        /// differ only in the middle word.
        /// </summary>
        public static String GetAssetOptFields { get { return SharedConstants.WebAPIHostURL + "/Asset/GetAssetOptFields"; } }
        public static String GetAssetsDepreciationFields { get { return SharedConstants.WebAPIHostURL + "/Asset/GetAssetsDepreciationFields"; } }
        public static String GetAssetsLocationFields { get { return SharedConstants.WebAPIHostURL + "/Asset/GetAssetsLocationFields"; } }

        //RptAssetEfficiency
        public static String LoadAssetEfficiency { get { return SharedConstants.WebAPIHostURL + "/RptAssetEfficiency/LoadAssetEfficiency"; } }
        /// <summary>
        /// Both efficiency members use the RptAssetEfficiency controller; the result is H +
        /// "/RptAssetEfficiency/" + the property name.
        /// </summary>
        public static String GetRptAssetEfficiencyReportData { get { return SharedConstants.WebAPIHostURL + "/RptAssetEfficiency/GetRptAssetEfficiencyReportData"; } }

        //RptAssetDisposals

        public static String GetRptAssetDisposalsListReportData { get { return SharedConstants.WebAPIHostURL + "/RptAssetDisposals/GetRptAssetDisposalsListReportData"; } }
        /// <summary>
        /// The property name does not match the path: it returns H +
        /// "/RptAssetDisposals/LoadItems". Search for "LoadItems" to find uses of the action by its
        /// path text.
        /// </summary>
        public static String LoadRptAssetDisposalsItems { get { return SharedConstants.WebAPIHostURL + "/RptAssetDisposals/LoadItems"; } }

        //RptAssets
        public static String GetRptAssetsAssetData { get { return SharedConstants.WebAPIHostURL + "/RptAssets/GetRptAssetsAssetData"; } }
        /// <summary>
        /// The summary and details actions on this line and the next are separate URLs under
        /// /RptAssets.
        /// </summary>
        public static String GetRptManAssetsReportSummaryData { get { return SharedConstants.WebAPIHostURL + "/RptAssets/GetRptManAssetsReportSummaryData"; } }
        public static String GetRptManAssetsReportDetailsData { get { return SharedConstants.WebAPIHostURL + "/RptAssets/GetRptManAssetsReportDetailsData"; } }

        //RptAssetDepreciation
        public static String GetRptAssetDepreciationAssetData { get { return SharedConstants.WebAPIHostURL + "/RptAssetDepreciation/GetRptAssetDepreciationAssetData"; } }
        /// <summary>
        /// This member stays under /RptAssetDepreciation, matching the heading above it.
        /// </summary>
        public static String GetRptDepreciationReportData { get { return SharedConstants.WebAPIHostURL + "/RptAssetDepreciation/GetRptDepreciationReportData"; } }
        /// <summary>
        /// Though it sits with the depreciation group, this address uses the /RptAssetRegister
        /// controller segment.
        /// </summary>
        public static String GetRptAssetRegisterReportData { get { return SharedConstants.WebAPIHostURL + "/RptAssetRegister/GetRptAssetRegisterReportData"; } }

        #region [CRM]
        //[ActivityGroup]
        public static String GetActivityGroupListByName { get { return SharedConstants.WebAPIHostURL + "/ActivityGroup/GetActivityGroupListByName"; } }
        /// <summary>
        /// From here on, ActivityGroup members return H + "/ActivityGroup/" + the property name,
        /// with the same names in both.
        /// </summary>
        public static String GetActivityGroupList { get { return SharedConstants.WebAPIHostURL + "/ActivityGroup/GetActivityGroupList"; } }
        public static String GetActivityGroupPaginationList { get { return SharedConstants.WebAPIHostURL + "/ActivityGroup/GetActivityGroupPaginationList"; } }
        /// <summary>
        /// A separate count URL accompanies the pagination list above, so a paged view issues one
        /// request for rows and another for the total.
        /// </summary>
        public static String GetActivityGroupDataCount { get { return SharedConstants.WebAPIHostURL + "/ActivityGroup/GetActivityGroupDataCount"; } }
        public static String InsertActivityGroup { get { return SharedConstants.WebAPIHostURL + "/ActivityGroup/InsertActivityGroup"; } }
        public static String UpdateActivityGroup { get { return SharedConstants.WebAPIHostURL + "/ActivityGroup/UpdateActivityGroup"; } }
        /// <summary>
        /// UpdateActivityGroupName is its own action, distinct from UpdateActivityGroup on the
        /// previous line.
        /// </summary>
        public static String UpdateActivityGroupName { get { return SharedConstants.WebAPIHostURL + "/ActivityGroup/UpdateActivityGroupName"; } }
        public static String DeleteActivityGroup { get { return SharedConstants.WebAPIHostURL + "/ActivityGroup/DeleteActivityGroup"; } }
        /// <summary>
        /// The CRM user list and user name actions live under /ActivityGroup, not under
        /// /CRMActvity, where GetUserListCRMActivity is found.
        /// </summary>
        public static String GetUserListCRM { get { return SharedConstants.WebAPIHostURL + "/ActivityGroup/GetUserListCRM"; } }
        public static String GetUserNameCRM { get { return SharedConstants.WebAPIHostURL + "/ActivityGroup/GetUserNameCRM"; } }
        
        /// <summary>
        /// This no-access list sits beside GetUserListCRM and has its own action segment.
        /// </summary>
        public static String GetUserNoAccessListCRM { get { return SharedConstants.WebAPIHostURL + "/ActivityGroup/GetUserNoAccessListCRM"; } }
        /// <summary>
        /// The delete and insert actions for group users are two URLs; this class gives no way to
        /// combine them, so callers issue them as separate requests.
        /// </summary>
        public static String DeleteActivityGroupUsers { get { return SharedConstants.WebAPIHostURL + "/ActivityGroup/DeleteActivityGroupUsers"; } }
        public static String InsertToActivityGroupUsers { get { return SharedConstants.WebAPIHostURL + "/ActivityGroup/InsertToActivityGroupUsers"; } }
        /// <summary>
        /// GetActivityGroupbyUser and GetActivitySalesGroupbyUser differ only by "Sales" in the
        /// action segment.
        /// </summary>
        public static String GetActivityGroupbyUser { get { return SharedConstants.WebAPIHostURL + "/ActivityGroup/GetActivityGroupbyUser"; } }
        public static String GetActivitySalesGroupbyUser { get { return SharedConstants.WebAPIHostURL + "/ActivityGroup/GetActivitySalesGroupbyUser"; } }

        //[GLOrder.2020][10-03-2021][Activity - Add min 2 custom fields]
        public static String SaveUserFieldsItemType { get { return SharedConstants.WebAPIHostURL + "/ActivityGroup/SaveUserFieldsItemType"; } }
        /// <summary>
        /// The user-field get, save and delete actions are all under /ActivityGroup, even though
        /// the CRM activity user-field delete further down uses /CRMActivity.
        /// </summary>
        public static String GetCRMActivityGroupUserFields { get { return SharedConstants.WebAPIHostURL + "/ActivityGroup/GetCRMActivityGroupUserFields"; } }
        public static String DeleteUserFieldsItemType { get { return SharedConstants.WebAPIHostURL + "/ActivityGroup/DeleteUserFieldsItemType"; } }

        //[ActivityStatus]
        public static String GetActivityStatusListByName { get { return SharedConstants.WebAPIHostURL + "/ActivityStatus/GetActivityStatusListByName"; } }
        /// <summary>
        /// The ActivityStatus group follows the same pattern as ActivityGroup: list by name, list,
        /// pagination list, count, insert, update and delete.
        /// </summary>
        public static String GetActivityStatusList { get { return SharedConstants.WebAPIHostURL + "/ActivityStatus/GetActivityStatusList"; } }
        public static String GetActivityStatusPaginationList { get { return SharedConstants.WebAPIHostURL + "/ActivityStatus/GetActivityStatusPaginationList"; } }
        public static String GetActivityStatusDataCount { get { return SharedConstants.WebAPIHostURL + "/ActivityStatus/GetActivityStatusDataCount"; } }
        public static String InsertActivityStatus { get { return SharedConstants.WebAPIHostURL + "/ActivityStatus/InsertActivityStatus"; } }
        public static String UpdateActivityStatus { get { return SharedConstants.WebAPIHostURL + "/ActivityStatus/UpdateActivityStatus"; } }
        public static String DeleteActivityStatus { get { return SharedConstants.WebAPIHostURL + "/ActivityStatus/DeleteActivityStatus"; } }

        //[ActivityActionsStatus]
        public static String GetActivityActionsStatusListByName { get { return SharedConstants.WebAPIHostURL + "/ActivityActionsStatus/GetActivityActionsStatusListByName"; } }
        /// <summary>
        /// The ActivityActionsStatus controller has no pagination list here, and its count action
        /// is named GetActivityActionsStatusCount rather than ...DataCount.
        /// </summary>
        public static String GetActivityActionsStatusList { get { return SharedConstants.WebAPIHostURL + "/ActivityActionsStatus/GetActivityActionsStatusList"; } }
        public static String GetActivityActionsStatusCount { get { return SharedConstants.WebAPIHostURL + "/ActivityActionsStatus/GetActivityActionsStatusCount"; } }
        public static String InsertActivityActionsStatus { get { return SharedConstants.WebAPIHostURL + "/ActivityActionsStatus/InsertActivityActionsStatus"; } }
        public static String UpdateActivityActionsStatus { get { return SharedConstants.WebAPIHostURL + "/ActivityActionsStatus/UpdateActivityActionsStatus"; } }
        public static String DeleteActivityActionsStatus { get { return SharedConstants.WebAPIHostURL + "/ActivityActionsStatus/DeleteActivityActionsStatus"; } }

        //[ActivityPriority]
        public static String InsertActivityPriority { get { return SharedConstants.WebAPIHostURL + "/ActivityActionsPrority/InsertActivityPriority"; } }
        /// <summary>
        /// All six priority members use the controller segment "ActivityActionsPrority" exactly as
        /// written, whatever spelling the property itself uses.
        /// </summary>
        public static String GetActivityProrityList { get { return SharedConstants.WebAPIHostURL + "/ActivityActionsPrority/GetActivityProrityList"; } }
        public static String UpdateActivityPriority { get { return SharedConstants.WebAPIHostURL + "/ActivityActionsPrority/UpdateActivityPriority"; } }
        public static String DeleteActivityPriority { get { return SharedConstants.WebAPIHostURL + "/ActivityActionsPrority/DeleteActivityPriority"; } }
        public static String GetActivityPriorityCount { get { return SharedConstants.WebAPIHostURL + "/ActivityActionsPrority/GetActivityPriorityCount"; } }
        /// <summary>
        /// "ALLGetActivityPriorityList" is a distinct action from GetActivityProrityList two lines
        /// above; both strings are sent as written.
        /// </summary>
        public static String ALLGetActivityPriorityList { get { return SharedConstants.WebAPIHostURL + "/ActivityActionsPrority/ALLGetActivityPriorityList"; } }

        //[Activity]
        public static String GetActivityListByName { get { return SharedConstants.WebAPIHostURL + "/Activity/GetActivityListByName"; } }
        /// <summary>
        /// The members in the Activity group use the /Activity controller through DeleteActivity.
        /// </summary>
        public static String GetActivityList { get { return SharedConstants.WebAPIHostURL + "/Activity/GetActivityList"; } }
        public static String InsertActivity { get { return SharedConstants.WebAPIHostURL + "/Activity/InsertActivity"; } }
        public static String UpdateActivity { get { return SharedConstants.WebAPIHostURL + "/Activity/UpdateActivity"; } }
        public static String DeleteActivity { get { return SharedConstants.WebAPIHostURL + "/Activity/DeleteActivity"; } }

        /// <summary>
        /// Despite sitting after the Activity group, this line and the next two use the
        /// /ActivityGroup controller segment.
        /// </summary>
        public static String GetActivityListByGroupName { get { return SharedConstants.WebAPIHostURL + "/ActivityGroup/GetActivityListByGroupName"; } }
        public static String GetActivityListbyUser { get { return SharedConstants.WebAPIHostURL + "/ActivityGroup/GetActivityListbyUser"; } }
        /// <summary>
        /// CheckIsActivityinUse is an /ActivityGroup action, so it shares a prefix with the group
        /// members rather than with /Activity.
        /// </summary>
        public static String CheckIsActivityinUse { get { return SharedConstants.WebAPIHostURL + "/ActivityGroup/CheckIsActivityinUse"; } }


        //[ActionType]
        public static String GetActionTypeListByName { get { return SharedConstants.WebAPIHostURL + "/ActionType/GetActionTypeListByName"; } }
        /// <summary>
        /// The ActionType group maps each property to H + "/ActionType/" + the same name.
        /// </summary>
        public static String GetActionTypeList { get { return SharedConstants.WebAPIHostURL + "/ActionType/GetActionTypeList"; } }
        public static String InsertActionType { get { return SharedConstants.WebAPIHostURL + "/ActionType/InsertActionType"; } }
        public static String UpdateActionType { get { return SharedConstants.WebAPIHostURL + "/ActionType/UpdateActionType"; } }
        public static String DeleteActionType { get { return SharedConstants.WebAPIHostURL + "/ActionType/DeleteActionType"; } }

        //[CRMActivity]
        public static String GetUserListCRMActivity { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/GetUserListCRMActivity"; } }
        /// <summary>
        /// From here the controller segment is spelled "CRMActvity". Every member that uses it must
        /// keep that exact text, or the address sent changes.
        /// </summary>
        public static String GetActivityCustomerContactList { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/GetActivityCustomerContactList"; } }
        public static String GetActivityVendorContactList { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/GetActivityVendorContactList"; } }
        public static String InsertCRMActivityData { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/InsertCRMActivityData"; } }
        /// <summary>
        /// The geo-coordinate lookup shares the CRMActvity prefix with the activity insert and
        /// update actions.
        /// </summary>
        public static String GetGeoCoordByCRMActivityId { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/GetGeoCoordByCRMActivityId"; } }
        //[GLOrder.2020][30-03-2021][Activity - Add documents/ item/ file and Populate on activity]
        public static String GetActivityActionDocuments { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/GetActivityActionDocuments"; } }
        /// <summary>
        /// The activity document actions on this line and the one above are separate URLs, both
        /// under /CRMActvity.
        /// </summary>
        public static String GetActivityDocuments { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/GetActivityDocuments"; } }

        public static String UpdateCRMActivityData { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/UpdateCRMActivityData"; } }
        /// <summary>
        /// UpdateCRMActivityActionData and UpdateCRMActivityActionStatus, three lines down, are
        /// separate actions. One address covers the action data and the other its status.
        /// </summary>
        public static String UpdateCRMActivityActionData { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/UpdateCRMActivityActionData"; } }
        /// <summary>
        /// "DeleteCRMActivtiy" is the literal action segment that is sent.
        /// </summary>
        public static String DeleteCRMActivtiy { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/DeleteCRMActivtiy"; } }
        public static String GetCustomerDetailsbyNumber { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/GetCustomerDetailsbyNumber"; } }
        public static String UpdateCRMActivityActionStatus { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/UpdateCRMActivityActionStatus"; } }
        public static String DeleteCRMActivityAction { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/DeleteCRMActivityAction"; } }
        public static String GetCRMCustomerDetails { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/GetCRMCustomerDetails"; } }
        /// <summary>
        /// GetCRMActivityFilter and GetCRMActivityNotificationFilter, just below, differ only by
        /// "Notification" in the action segment.
        /// </summary>
        public static String GetCRMActivityFilter { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/GetCRMActivityFilter"; } }
        //[GLOrder.2004][10-06-2021][Click on Notification bell icon then show a new grid CRM Notification which showing New/ limited details.]
        public static String GetCRMActivityNotificationFilter { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/GetCRMActivityNotificationFilter"; } }
        /// <summary>
        /// This filtered actions list is distinct from GetActivityActionsList further down, which
        /// carries no "Filter" suffix.
        /// </summary>
        public static String GetActivityActionsListFilter { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/GetActivityActionsListFilter"; } }
        public static String GetUserEmailID { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/GetUserEmailID"; } }
        public static String GetContactDetails { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/GetContactDetails"; } }
        public static String GetCRMCustomerByDocDetails { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/GetCRMCustomerByDocDetails"; } }
        public static String UpdateCRMDocumentDetails { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/UpdateCRMDocumentDetails"; } }
        /// <summary>
        /// GetNextCRMActivityID is only an address; any identifier it yields comes back from the
        /// endpoint, not from this class.
        /// </summary>
        public static String GetNextCRMActivityID { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/GetNextCRMActivityID"; } }

        /// <summary>
        /// The list actions come in plain and "My" variants, for example GetActivityListCRM and
        /// GetMyActivityListCRM, each as its own URL.
        /// </summary>
        public static String GetActivityListCRM { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/GetActivityListCRM"; } }
        public static String GetMyActivityListCRM { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/GetMyActivityListCRM"; } }        
        public static String GetActivityListByIDCRM { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/GetActivityListByIDCRM"; } }
        /// <summary>
        /// GetActivityActionsListByID under /CRMActvity is a different URL from
        /// GetActivityActionsByID under /CRMCalendar.
        /// </summary>
        public static String GetActivityActionsListByID { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/GetActivityActionsListByID"; } }
        public static String GetActivityActionsList { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/GetActivityActionsList"; } }
        public static String GetMyActivityActionsList { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/GetMyActivityActionsList"; } }
        //[GLOrder.2020][10-03-2021][Activity - Add min 2 custom fields]
        public static String GetActivityUserFieldListByID { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/GetActivityUserFieldListByID"; } }
        /// <summary>
        /// This line and GetActivityGroupUsers below use the segment "CRMActivity", whereas the
        /// members around them use "CRMActvity". The two spellings are different strings, so they
        /// yield different addresses.
        /// </summary>
        public static String DeleteCRMActivitiesUserFields { get { return SharedConstants.WebAPIHostURL + "/CRMActivity/DeleteCRMActivitiesUserFields"; } }

        //[GLOrder.2003][18-05-2021][Double click on activity group field (calendar tab) then open a pop up with 4 fields VIEW ONLY ]
        public static String GetActivityGroupUsers { get { return SharedConstants.WebAPIHostURL + "/CRMActivity/GetActivityGroupUsers"; } }

        /// <summary>
        /// The CRMCalendar members return H + "/CRMCalendar/" + the property name.
        /// </summary>
        public static String GetCRMCalendarDetails { get { return SharedConstants.WebAPIHostURL + "/CRMCalendar/GetCRMCalendarDetails"; } }
        /// <summary>
        /// The "ADO" variant is a separate action from GetCRMCalendarDetails; choosing between them
        /// selects which endpoint is called.
        /// </summary>
        public static String GetCRMCalendarDetailsADO { get { return SharedConstants.WebAPIHostURL + "/CRMCalendar/GetCRMCalendarDetailsADO"; } }
        public static String GetUserListCalendar { get { return SharedConstants.WebAPIHostURL + "/CRMCalendar/GetUserListCalendar"; } }
        public static String GetActivityActionsByID { get { return SharedConstants.WebAPIHostURL + "/CRMCalendar/GetActivityActionsByID"; } }
        /// <summary>
        /// GetFirstYearDate and GetLastYearCount are calendar actions and share only the
        /// /CRMCalendar prefix.
        /// </summary>
        public static String GetFirstYearDate { get { return SharedConstants.WebAPIHostURL + "/CRMCalendar/GetFirstYearDate"; } }
        public static String GetLastYearCount { get { return SharedConstants.WebAPIHostURL + "/CRMCalendar/GetLastYearCount"; } }

        /// <summary>
        /// The notification details load is served under /CRMCalendar, while the notification
        /// filter above is under /CRMActvity.
        /// </summary>
        public static String LoadCRMNotifitcationDetails { get { return SharedConstants.WebAPIHostURL + "/CRMCalendar/LoadCRMNotifitcationDetails"; } }

        //[CRMCustomerNote]
        public static String InsertCRMActionCustomerNote { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/InsertCRMActionCustomerNote"; } }
        /// <summary>
        /// The customer note insert, update and get actions reuse the CRMActvity segment, not a
        /// note controller.
        /// </summary>
        public static String UpdateCRMActionCustomerNote { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/UpdateCRMActionCustomerNote"; } }
        public static String GetCRMActionCustomerNote { get { return SharedConstants.WebAPIHostURL + "/CRMActvity/GetCRMActionCustomerNote"; } }

        //[CRMReport]
        public static String CRMLoadActivity { get { return SharedConstants.WebAPIHostURL + "/CRMReport/CRMLoadActivity"; } }
        /// <summary>
        /// The CRMReport members return H + "/CRMReport/" + the property name, covering the loaders
        /// and GetTaskListData.
        /// </summary>
        public static String CRMLoadActivityGroup { get { return SharedConstants.WebAPIHostURL + "/CRMReport/CRMLoadActivityGroup"; } }
        public static String CRMLoadAgent { get { return SharedConstants.WebAPIHostURL + "/CRMReport/CRMLoadAgent"; } }

        /// <summary>
        /// The vendor, customer, project and inventory-entity loaders are four distinct report
        /// actions under /CRMReport.
        /// </summary>
        public static String CRMLoadVendor { get { return SharedConstants.WebAPIHostURL + "/CRMReport/CRMLoadVendor"; } }
        public static String CRMLoadCustomer { get { return SharedConstants.WebAPIHostURL + "/CRMReport/CRMLoadCustomer"; } }
        public static String CRMLoadProject { get { return SharedConstants.WebAPIHostURL + "/CRMReport/CRMLoadProject"; } }
        public static String CRMLoadInventoryEntity { get { return SharedConstants.WebAPIHostURL + "/CRMReport/CRMLoadInventoryEntity"; } }
        /// <summary>
        /// The three status and priority loaders here are CRMReport actions, separate from the
        /// ActivityStatus and ActivityActionsPrority controllers above.
        /// </summary>
        public static String CRMLoadActivityStatus { get { return SharedConstants.WebAPIHostURL + "/CRMReport/CRMLoadActivityStatus"; } }
        public static String CRMLoadActivityPriority { get { return SharedConstants.WebAPIHostURL + "/CRMReport/CRMLoadActivityPriority"; } }
        public static String CRMLoadActivityActionStatus { get { return SharedConstants.WebAPIHostURL + "/CRMReport/CRMLoadActivityActionStatus"; } }
        /// <summary>
        /// GetTaskListData is the only CRMReport member whose name does not start with "CRMLoad".
        /// </summary>
        public static String GetTaskListData { get { return SharedConstants.WebAPIHostURL + "/CRMReport/GetTaskListData"; } }



        #endregion

        //DisposalReasons
        public static String GetAllDisposalReasons { get { return SharedConstants.WebAPIHostURL + "/DisposalReasons/GetAllDisposalReasons"; } }
        /// <summary>
        /// The DisposalReasons group uses its own controller segment, distinct from the
        /// RptAssetDisposals report paths.
        /// </summary>
        public static String AddDisposalReasons { get { return SharedConstants.WebAPIHostURL + "/DisposalReasons/AddDisposalReasons"; } }
        public static String DeleteDisposalReasons { get { return SharedConstants.WebAPIHostURL + "/DisposalReasons/DeleteDisposalReasons"; } }
        /// <summary>
        /// GetDisposalMethodData shares the DisposalReasons prefix even though its name mentions
        /// methods.
        /// </summary>
        public static String GetDisposalMethodData { get { return SharedConstants.WebAPIHostURL + "/DisposalReasons/GetDisposalMethodData"; } }
        //BuildingLocation
        public static String GetBuildingLocationCount { get { return SharedConstants.WebAPIHostURL + "/BuildingLocation/GetBuildingLocationCount"; } }
        /// <summary>
        /// The building location get, add and delete actions and their count live under
        /// /BuildingLocation.
        /// </summary>
        public static String GetBuildingLocation { get { return SharedConstants.WebAPIHostURL + "/BuildingLocation/GetBuildingLocation"; } }
        public static String AddBuildingLocation { get { return SharedConstants.WebAPIHostURL + "/BuildingLocation/AddBuildingLocation"; } }
        public static String DeleteBuildingLocation { get { return SharedConstants.WebAPIHostURL + "/BuildingLocation/DeleteBuildingLocation"; } }

        //ExpenseType
        public static String GetExpenseType { get { return SharedConstants.WebAPIHostURL + "/ExpenseType/GetExpenseTypes"; } }
        /// <summary>
        /// This property's getter returns H + "/ExpenseType/AddExpenseTypes". Its getter sibling
        /// above maps GetExpenseType to the plural action GetExpenseTypes.
        /// </summary>
        public static String AddExpenseTypes { get { return SharedConstants.WebAPIHostURL + "/ExpenseType/AddExpenseTypes"; } }
        public static String DeleteExpenseTypes { get { return SharedConstants.WebAPIHostURL + "/ExpenseType/DeleteExpenseTypes"; } }

        //DepreciationMethod
        public static String GetDepreciationMethod { get { return SharedConstants.WebAPIHostURL + "/DepreciationMethod/GetDepreciationMethod"; } }
        /// <summary>
        /// The DepreciationMethod controller provides get, save, delete and count actions; the save
        /// action is named Save rather than Add.
        /// </summary>
        public static String SaveDepreciationMethod { get { return SharedConstants.WebAPIHostURL + "/DepreciationMethod/SaveDepreciationMethod"; } }
        public static String DeleteDepreciationMethod { get { return SharedConstants.WebAPIHostURL + "/DepreciationMethod/DeleteDepreciationMethod"; } }
        /// <summary>
        /// The count has its own URL, so a caller needing both rows and a total uses
        /// GetDepreciationMethod and this address separately.
        /// </summary>
        public static String GetDepreciationMethodCount { get { return SharedConstants.WebAPIHostURL + "/DepreciationMethod/GetDepreciationMethodCount"; } }
        //Inventory-Picker
        public static String GetInventoryCategoryList { get { return SharedConstants.WebAPIHostURL + "/InventoryPicker/GetInventoryCategoryList"; } }

        /// <summary>
        /// The inventory picker actions go from category to sub-category to sub-category group,
        /// each as its own URL under /InventoryPicker.
        /// </summary>
        public static String GetInventorySubCategoryList { get { return SharedConstants.WebAPIHostURL + "/InventoryPicker/GetInventorySubCategoryList"; } }

        /// <summary>
        /// Like every member here, this getter concatenates on each read and returns H +
        /// "/InventoryPicker/GetInventorySubCategoryGroupList".
        /// </summary>
        public static String GetInventorySubCategoryGroupList { get { return SharedConstants.WebAPIHostURL + "/InventoryPicker/GetInventorySubCategoryGroupList"; } }

    }
}
