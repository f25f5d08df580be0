/*
 * Builds the absolute web API addresses for manufacturing, manufacturing reports, GL account
 * segmentation, accounts and journal entry calls, and adds them as static read-only properties to
 * the static partial class SharedURL. Each getter joins SharedConstants.WebAPIHostURL to a fixed
 * two-segment path that starts with a slash, so with a host value H, SaveManfCloseJobBin yields H
 * followed by "/ManufactureJobClose/SaveManCloseJobBin". Nothing is cached: the host value is read
 * again on every access, so callers always get whatever it holds at that moment. Two Job Transfer
 * members forward to other properties, and many member names differ from the last path segment
 * they produce.
 */
namespace Palladium.Common
{
    public static partial class SharedURL
    {
        #region Manufacturing
        #region Manufacturing Job Close
        /// <summary>
        /// Every member in this Job Close region starts its path with "/ManufactureJobClose/". The
        /// member name here says "Manf" while the path segment says "Man", so search by the path
        /// string, not the property name, when matching a call to its endpoint.
        /// </summary>
        public static string SaveManfCloseJobBin { get => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/SaveManCloseJobBin"; }
        public static string UpdateInvData { get => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/UpdateInvData"; }
        /// <summary>
        /// The property name carries a ManufactureJobClose prefix that the path's last segment,
        /// UpdateInvPriceData, does not. The class is static, so every property name must be unique
        /// within it.
        /// </summary>
        public static string UpdateManufactureJobCloseInvPriceData { get => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/UpdateInvPriceData"; }
        /// <summary>
        /// Because the host is re-read on each access, a caller that stores this string in a
        /// variable keeps the host value from that moment; reading the property again picks up the
        /// current one.
        /// </summary>
        public static string UpdateManJobDataByDocId { get => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/UpdateManJobDataByDocId"; }
        public static string GetCountOfJobID { get => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetCountOfJobID"; }
        /// <summary>
        /// Resolves to the path segment SetupGLJournalEntry under the Job Close prefix; the longer
        /// property name only keeps it apart from other members of the class.
        /// </summary>
        public static string ManufactureJobCloseSetupGLJournalEntry { get => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/SetupGLJournalEntry"; }
        public static string GetCountOflngIDByFileName { get => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetCountOflngIDByFileName"; }
        public static string GetInvSerTypesData { get => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetInvSerTypesData"; }
        public static string GetNumberPartFromCreatedLotNumber { get => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetNumberPartFromCreatedLotNumber"; }
        public static string GetManJobTypeValue { get => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetManJobTypeValue"; }
        public static string GetCountOfUserNameByUserID { get => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetCountOfUserNameByUserID"; }
        public static string GetCountOfUserName { get => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetCountOfUserName"; }
        /// <summary>
        /// GetNavPreviousNumber and GetNavNextNumber form a pair with different final segments, so
        /// each direction reaches its own endpoint.
        /// </summary>
        public static string GetNavPreviousNumber { get => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetNavPreviousNumber"; }
        public static string GetNavNextNumber { get => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetNavNextNumber"; }
        /// <summary>
        /// The name adds ManufactureJobClose to the segment GetUserEnteredData; the path itself
        /// ends in GetUserEnteredData.
        /// </summary>
        public static string GetManufactureJobCloseUserEnteredData { get => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetUserEnteredData"; }
        public static string GetPartNumberByLocName { get => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetPartNumberByLocName"; }
        /// <summary>
        /// This member and the next one produce two different addresses, GetLatestNextLotNumber and
        /// GetLatestNextLotNumberForJobClose, so swapping them changes which endpoint a caller
        /// reaches.
        /// </summary>
        public static string GetManufactureJobCloseLatestNextLotNumber { get => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetLatestNextLotNumber"; }
        public static string GetLatestNextLotNumberForJobClose { get => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetLatestNextLotNumberForJobClose"; }
        /// <summary>
        /// The name and path segment are kept exactly as ReadEN_XMLData; the path is case- and
        /// character-exact, so renaming the segment changes the address.
        /// </summary>
        public static string ReadEN_XMLData { get => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/ReadEN_XMLData"; }
        public static string GetInvPriceListdata { get => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetInvPriceListdata"; }
        /// <summary>
        /// GetPricelistItemDetailsData and GetPricelistItemDetails on the next line differ only by
        /// the trailing "Data", and each builds its own distinct path.
        /// </summary>
        public static string GetPricelistItemDetailsData { get => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetPricelistItemDetailsData"; }
        public static string GetPricelistItemDetails { get => SharedConstants.WebAPIHostURL + "/ManufactureJobClose/GetPricelistItemDetails"; }
        #endregion

        #region Manufacture → Production Schedule
        /// <summary>
        /// Production Schedule members share the "/ManufactureProductionSchedule/" prefix.
        /// </summary>
        public static string GetManJobDataByWCCode { get => SharedConstants.WebAPIHostURL + "/ManufactureProductionSchedule/GetManJobDataByWCCode"; }
        public static string GetManWorkCapacityData { get => SharedConstants.WebAPIHostURL + "/ManufactureProductionSchedule/GetManWorkCapacityData"; }
        public static string GetWorkCentreList { get => SharedConstants.WebAPIHostURL + "/ManufactureProductionSchedule/GetWorkCentreList"; }
        /// <summary>
        /// Written with the arrow form instead of a get block; both forms compile to a getter that
        /// rebuilds the string on each read, so they behave the same.
        /// </summary>
        public static string GetManufactureJobDataByWCCode => SharedConstants.WebAPIHostURL + "/ManufactureProductionSchedule/GetManufactureJobDataByWCCode";
        #endregion

        #region Manufacture → Resources → Labour OR Manufacture → Resources → Machinery
        /// <summary>
        /// All six members in this region share the "/ManufactureMachinery/" prefix.
        /// </summary>
        public static string GetManufactureMachineryList { get => SharedConstants.WebAPIHostURL + "/ManufactureMachinery/GetManufactureMachineryList"; }
        public static string GetManPickerMachinery { get => SharedConstants.WebAPIHostURL + "/ManufactureMachinery/GetManPickerMachinery"; }
        public static string GetManPickerMachData { get => SharedConstants.WebAPIHostURL + "/ManufactureMachinery/GetManPickerMachData"; }
        /// <summary>
        /// Produces the path ending GetMachineryByCode under the Machinery prefix.
        /// </summary>
        public static string GetMachineryByCode { get => SharedConstants.WebAPIHostURL + "/ManufactureMachinery/GetMachineryByCode"; }
        public static string SaveMachinery { get => SharedConstants.WebAPIHostURL + "/ManufactureMachinery/SaveMachinery"; }
        public static string DeleteMachinery { get => SharedConstants.WebAPIHostURL + "/ManufactureMachinery/DeleteMachinery"; }
        #endregion

        #region Manufacture → Job Transfer
        /// <summary>
        /// This GetWorkCentres sits under "/JobTransfer/" and is a separate address from the
        /// ManufactureWorkCentre GetWorkCentres built by GetManufactureWorkCentreWorkCentres below.
        /// </summary>
        public static string GetWorkCentres { get => SharedConstants.WebAPIHostURL + "/JobTransfer/GetWorkCentres"; }
        public static string GetJobsbyWorkCentre { get => SharedConstants.WebAPIHostURL + "/JobTransfer/GetJobsbyWorkCentre"; }
        /// <summary>
        /// Job Transfer addresses are built from the same host value as the rest of the class, so
        /// all regions follow one host setting.
        /// </summary>
        public static string ValidateJobNumbersUpdate { get => SharedConstants.WebAPIHostURL + "/JobTransfer/ValidateJobNumbersUpdate"; }
        public static string UpdateWorkCentre { get => SharedConstants.WebAPIHostURL + "/JobTransfer/UpdateWorkCentre"; }
        /// <summary>
        /// Returns whatever GetJobsbyWorkCentre returns, so a count request and a job list request
        /// reach the same "/JobTransfer/GetJobsbyWorkCentre" address, and any change to that
        /// property's path also changes this one.
        /// </summary>
        public static string GetWorkCentreCount => GetJobsbyWorkCentre;
        /// <summary>
        /// This resolves to the same address as UpdateWorkCentre and follows any edit made to
        /// that member.
        /// </summary>
        public static string UpdateJobWorkCentre => UpdateWorkCentre;
        #endregion

        #region Manufacture → Work Centres
        /// <summary>
        /// Work Centre members share the "/ManufactureWorkCentre/" prefix.
        /// </summary>
        public static string GetWorkCentersDataCount { get => SharedConstants.WebAPIHostURL + "/ManufactureWorkCentre/GetWorkCentersDataCount"; }
        public static string DeleteWorkCentre { get => SharedConstants.WebAPIHostURL + "/ManufactureWorkCentre/DeleteWorkCentre"; }
        /// <summary>
        /// DeleteOldLabourData and DeleteOldMachData on the next line reach separate endpoints, one
        /// for labour rows and one for machinery rows.
        /// </summary>
        public static string DeleteOldLabourData { get => SharedConstants.WebAPIHostURL + "/ManufactureWorkCentre/DeleteOldLabourData"; }
        public static string DeleteOldMachData { get => SharedConstants.WebAPIHostURL + "/ManufactureWorkCentre/DeleteOldMachData"; }
        /// <summary>
        /// A single AddUpdateWorkCentre address serves both adding and updating.
        /// </summary>
        public static string AddUpdateWorkCentre { get => SharedConstants.WebAPIHostURL + "/ManufactureWorkCentre/AddUpdateWorkCentre"; }
        public static string GetWorkCentreCapacityByCode { get => SharedConstants.WebAPIHostURL + "/ManufactureWorkCentre/GetWorkCentreCapacityByCode"; }
        public static string GetWorkCentreMachineryByCode { get => SharedConstants.WebAPIHostURL + "/ManufactureWorkCentre/GetWorkCentreMachineryByCode"; }
        public static string GetWorkCentreLaboursByCode { get => SharedConstants.WebAPIHostURL + "/ManufactureWorkCentre/GetWorkCentreLaboursByCode"; }
        public static string GetWorkCentreByCode { get => SharedConstants.WebAPIHostURL + "/ManufactureWorkCentre/GetWorkCentreByCode"; }
        public static string GetManPickerWorkCentres { get => SharedConstants.WebAPIHostURL + "/ManufactureWorkCentre/GetManPickerWorkCentres"; }
        /// <summary>
        /// The path ends in GetWorkCentres under the ManufactureWorkCentre prefix; the longer name
        /// keeps it apart from the Job Transfer GetWorkCentres member, because both live in the one
        /// static class.
        /// </summary>
        public static string GetManufactureWorkCentreWorkCentres => SharedConstants.WebAPIHostURL + "/ManufactureWorkCentre/GetWorkCentres";
        #endregion

        #region Manufacturing → Report-JobStatus
        /// <summary>
        /// The path ends in LoadItems under "/RptManJobStatus/"; the Item Where Used region also
        /// has a LoadItems segment under its own prefix, and the two addresses stay distinct.
        /// </summary>
        public static string GetRptManJobStatusReportDataLoadItems => SharedConstants.WebAPIHostURL + "/RptManJobStatus/LoadItems";
        public static string GetRptManJobStatustblManJobSerialNumbersReportData => SharedConstants.WebAPIHostURL + "/RptManJobStatus/GetRptManJobStatustblManJobSerialNumbersReportData";
        #endregion

        #region Manufacturing → Report → Item Where Used
        public static string GetRptManItemWhereUsedReportData => SharedConstants.WebAPIHostURL + "/RptManItemWhereUsed/GetRptManItemWhereUsedReportData";
        /// <summary>
        /// LoadItems here sits under "/RptManItemWhereUsed/", so it differs from the Job Status
        /// LoadItems address only by its first segment.
        /// </summary>
        public static string LoadRptManItemWhereUsedItems => SharedConstants.WebAPIHostURL + "/RptManItemWhereUsed/LoadItems";
        #endregion

        #region Manufacturing → Report → MRP(Material Requirement Planning)
        /// <summary>
        /// MRP report members share "/RptManuMrp/" but use short names such as GetReport and
        /// GetComponents that do not mention MRP. The class is partial, so such a name cannot be
        /// declared again in another file of SharedURL.
        /// </summary>
        public static string MrpGrid => SharedConstants.WebAPIHostURL + "/RptManuMrp/MrpGrid";
        public static string SetSummaryOfComponents => SharedConstants.WebAPIHostURL + "/RptManuMrp/SetSummaryOfComponents";
        /// <summary>
        /// The name and path segment are kept exactly as GetelseReport, including the lowercase
        /// "else".
        /// </summary>
        public static string GetelseReport => SharedConstants.WebAPIHostURL + "/RptManuMrp/GetelseReport";
        public static string GetComponents => SharedConstants.WebAPIHostURL + "/RptManuMrp/GetComponents";
        public static string GetReport => SharedConstants.WebAPIHostURL + "/RptManuMrp/GetReport";
        #endregion
        #region Manufacturing → Report → Serial Lot Numbers
        /// <summary>
        /// SearchGrid and ReportGrid on the next line both live under "/RptSerialLotNumbers/";
        /// their short names carry no report prefix.
        /// </summary>
        public static string SearchGrid => SharedConstants.WebAPIHostURL + "/RptSerialLotNumbers/SearchGrid";
        public static string ReportGrid => SharedConstants.WebAPIHostURL + "/RptSerialLotNumbers/ReportGrid";
        #endregion
        #region Manufacturing → Report → Manufacturing - Bill of Materials(BOM)
        /// <summary>
        /// LoadLocation builds its address under the BOM report prefix "/RptManBOMReport/".
        /// </summary>
        public static string LoadLocation => SharedConstants.WebAPIHostURL + "/RptManBOMReport/LoadLocation";
        public static string GetRptManBOMReportData => SharedConstants.WebAPIHostURL + "/RptManBOMReport/GetRptManBOMReportData";
        #endregion
        #region Manufacturing → Report → Manufacturing - Resource

        /// <summary>
        /// Resource report members share the "/RptManResources/" prefix.
        /// </summary>
        public static string GetRptManResourcesData => SharedConstants.WebAPIHostURL + "/RptManResources/GetRptManResourcesData";
        public static string GetRptManResourceReportData => SharedConstants.WebAPIHostURL + "/RptManResources/GetRptManResourceReportData";
        #endregion

        #region Manufacturing → Report → Manufacturing - WC Transfer

        public static string GetRptManWCTransferData => SharedConstants.WebAPIHostURL + "/RptManWCTransfer/GetRptManWCTransferData";
        public static string GetRptManWCTransferReportData => SharedConstants.WebAPIHostURL + "/RptManWCTransfer/GetRptManResourceReportData";
        #endregion

        #region Report → Manufacturing → Production Variance

        /// <summary>
        /// GetDataForProductionVariance
        /// </summary>
        public static string GetptManProdVarianceJobData => SharedConstants.WebAPIHostURL + "/RptManProdVariance/GetptManProdVarianceJobData";

        /// <summary>
        /// GetManProdVarianceReportData
        /// </summary>
        public static string GetRptManProdVarianceReportData => SharedConstants.WebAPIHostURL + "/RptManProdVariance/GetRptManProdVarianceReportData";
        #endregion
        #endregion

        #region GLAccountSegmentation
        /// <summary>
        /// GL account segmentation members share "/GLAccountSegmentation/". GetMaxGLNumberFrom and
        /// GetMinGLNumberFrom are distinct from GetMinOfGLNumberFrom and GetMaxOfGLNumberTo in the
        /// Accounts region, which build their addresses under "/Accounts/".
        /// </summary>
        public static string GetMaxGLNumberFrom => SharedConstants.WebAPIHostURL + "/GLAccountSegmentation/GetMaxGLNumberFrom";
        public static string GetMinGLNumberFrom => SharedConstants.WebAPIHostURL + "/GLAccountSegmentation/GetMinGLNumberFrom";
        public static string AccountsHistFromAccounts_Add => SharedConstants.WebAPIHostURL + "/GLAccountSegmentation/AccountsHistFromAccounts_Add";
        public static string GetAccountsHistCount => SharedConstants.WebAPIHostURL + "/GLAccountSegmentation/GetAccountsHistCount";
        /// <summary>
        /// The name adds GLSeg to the path segment GetAccountsLYCount, which keeps it apart from
        /// other LY members of the class.
        /// </summary>
        public static string GetGLSegAccountsLYCount => SharedConstants.WebAPIHostURL + "/GLAccountSegmentation/GetAccountsLYCount";
        public static string AccountsLYFromAccounts_Add => SharedConstants.WebAPIHostURL + "/GLAccountSegmentation/AccountsLYFromAccounts_Add";
        public static string Account_Save => SharedConstants.WebAPIHostURL + "/GLAccountSegmentation/Account_Save";
        /// <summary>
        /// AccountNumberRelatedConstraint_Add and AccountNumberRelatedConstraint_Drop below form a
        /// pair with separate addresses.
        /// </summary>
        public static string AccountNumberRelatedConstraint_Add => SharedConstants.WebAPIHostURL + "/GLAccountSegmentation/AccountNumberRelatedConstraint_Add";
        public static string AccountNumbers_Update => SharedConstants.WebAPIHostURL + "/GLAccountSegmentation/AccountNumbers_Update";
        public static string AccountNumberRelatedConstraint_Drop => SharedConstants.WebAPIHostURL + "/GLAccountSegmentation/AccountNumberRelatedConstraint_Drop";
        /// <summary>
        /// The name shortens the path segment: the address ends in SaveGLSegmentFormatSetup, not
        /// SaveGLSegFormatSetup.
        /// </summary>
        public static string SaveGLSegFormatSetup => SharedConstants.WebAPIHostURL + "/GLAccountSegmentation/SaveGLSegmentFormatSetup";
        public static string GLSegmentSetup_Delete => SharedConstants.WebAPIHostURL + "/GLAccountSegmentation/GLSegmentSetup_Delete";
        public static string GLSegmentSetup_Save => SharedConstants.WebAPIHostURL + "/GLAccountSegmentation/GLSegmentSetup_Save";
        public static string Accounts_UpdateGroupCodeTypeClass => SharedConstants.WebAPIHostURL + "/GLAccountSegmentation/Accounts_UpdateGroupCodeTypeClass";
        /// <summary>
        /// The name adds Seg while the path ends in GetAccountLegend.
        /// </summary>
        public static string GetSegAccountLegend => SharedConstants.WebAPIHostURL + "/GLAccountSegmentation/GetAccountLegend";
        public static string GetAccountClassData => SharedConstants.WebAPIHostURL + "/GLAccountSegmentation/GetAccountClassData";
        public static string GetGLSegmentSetupAll => SharedConstants.WebAPIHostURL + "/GLAccountSegmentation/GetGLSegmentSetupAll";
        /// <summary>
        /// Underscores in names such as GLSegmentSetup_SelectAll_WHSegmentId are copied unchanged
        /// into the path, so the member name and the segment match here.
        /// </summary>
        public static string GLSegmentSetup_SelectAll_WHSegmentId => SharedConstants.WebAPIHostURL + "/GLAccountSegmentation/GLSegmentSetup_SelectAll_WHSegmentId";
        public static string GLSegmentSetup_Search => SharedConstants.WebAPIHostURL + "/GLAccountSegmentation/GLSegmentSetup_Search";
        public static string AcctHist_SelectAllYearId => SharedConstants.WebAPIHostURL + "/GLAccountSegmentation/AcctHist_SelectAllYearId";

        #endregion

        #region Accounts
        /// <summary>
        /// Accounts members share the "/Accounts/" prefix.
        /// </summary>
        public static string GetAccountTypeList => SharedConstants.WebAPIHostURL + "/Accounts/GetAccountTypeList";
        public static string GetAccountClassList => SharedConstants.WebAPIHostURL + "/Accounts/GetAccountClassList";
        public static string GetAccountsData => SharedConstants.WebAPIHostURL + "/Accounts/GetAccountsData";
        public static string GetDepartmentforAccount => SharedConstants.WebAPIHostURL + "/Accounts/GetDepartmentforAccount";
        public static string GetUserDetails => SharedConstants.WebAPIHostURL + "/Accounts/GetUserDetails";
        /// <summary>
        /// GetMinOfGLNumberFrom and GetMaxOfGLNumberTo on the next line build "/Accounts/"
        /// addresses, separate from the GL segmentation min and max members above.
        /// </summary>
        public static string GetMinOfGLNumberFrom => SharedConstants.WebAPIHostURL + "/Accounts/GetMinOfGLNumberFrom";
        public static string GetMaxOfGLNumberTo => SharedConstants.WebAPIHostURL + "/Accounts/GetMaxOfGLNumberTo";
        public static string AccountsProcess => SharedConstants.WebAPIHostURL + "/Accounts/AccountsProcess";
        public static string UpdateAccountsProcess => SharedConstants.WebAPIHostURL + "/Accounts/UpdateAccountsProcess";
        public static string LoadOptionalFieldNameData => SharedConstants.WebAPIHostURL + "/Accounts/LoadOptionalFieldNameData";
        public static string GetBankRecAcctsData => SharedConstants.WebAPIHostURL + "/Accounts/GetBankRecAcctsData";
        public static string GetAccountsDescription => SharedConstants.WebAPIHostURL + "/Accounts/GetAccountsDescription";
        public static string GetAcctBudgetsData => SharedConstants.WebAPIHostURL + "/Accounts/GetAcctBudgetsData";
        public static string GetGLAccountDeptData => SharedConstants.WebAPIHostURL + "/Accounts/GetGLAccountDeptData";
        public static string GetGLAccountsHistData => SharedConstants.WebAPIHostURL + "/Accounts/GetGLAccountsHistData";
        public static string GetAccountsSecData => SharedConstants.WebAPIHostURL + "/Accounts/GetAccountsSecData";
        public static string GetGLNoAccessUsers => SharedConstants.WebAPIHostURL + "/Accounts/GetGLNoAccessUsers";
        public static string GetGLAccountsFileData => SharedConstants.WebAPIHostURL + "/Accounts/GetGLAccountsFileData";
        /// <summary>
        /// UpdateGLAccountsData, UpdateGLAccountsLYData and UpdateGLAccountsHist each reach their
        /// own endpoint.
        /// </summary>
        public static string UpdateGLAccountsData => SharedConstants.WebAPIHostURL + "/Accounts/UpdateGLAccountsData";
        public static string UpdateGLAccountsLYData => SharedConstants.WebAPIHostURL + "/Accounts/UpdateGLAccountsLYData";
        public static string UpdateGLAccountsHist => SharedConstants.WebAPIHostURL + "/Accounts/UpdateGLAccountsHist";
        public static string GetMaxSegmentLength => SharedConstants.WebAPIHostURL + "/Accounts/GetMaxSegmentLength";
        public static string GetGLAcctNumber => SharedConstants.WebAPIHostURL + "/Accounts/GetGLAcctNumber";
        public static string GetGLAccountsSetCount => SharedConstants.WebAPIHostURL + "/Accounts/GetGLAccountsSetCount";
        public static string GetGLExpAcctCount => SharedConstants.WebAPIHostURL + "/Accounts/GetGLExpAcctCount";
        public static string DeleteAccountsData => SharedConstants.WebAPIHostURL + "/Accounts/DeleteAccountsData";
        /// <summary>
        /// Builds its address under "/Accounts/" even though its name refers to segment format
        /// setup.
        /// </summary>
        public static string UpdateGLSegmentFormatSetupIsUsed => SharedConstants.WebAPIHostURL + "/Accounts/UpdateGLSegmentFormatSetupIsUsed";
        public static string SaveSegmentData => SharedConstants.WebAPIHostURL + "/Accounts/SaveSegmentData";
        public static string GetAccountDetailsForGLNumber => SharedConstants.WebAPIHostURL + "/Accounts/GetAccountDetailsForGLNumber";
        public static string GetAccountsDataList => SharedConstants.WebAPIHostURL + "/Accounts/GetAccountsDataList";
        /// <summary>
        /// UpdateGlSegmentSetupData and DeleteGlSegmentSetupData build "/Accounts/" addresses that
        /// are separate from the GLSegmentSetup members in the segmentation region.
        /// </summary>
        public static string UpdateGlSegmentSetupData => SharedConstants.WebAPIHostURL + "/Accounts/UpdateGlSegmentSetupData";
        public static string DeleteGlSegmentSetupData => SharedConstants.WebAPIHostURL + "/Accounts/DeleteGlSegmentSetupData";
        public static string AccountEditUpdate => SharedConstants.WebAPIHostURL + "/Accounts/AccountEditUpdate";
        public static string AccountHistEditUpdate => SharedConstants.WebAPIHostURL + "/Accounts/AccountHistEditUpdate";
        #endregion

        #region Journal Entry
        /// <summary>
        /// Journal Entry members share the "/JournalEntry/" prefix and form the largest group here.
        /// </summary>
        public static string GetMaxJENumber => SharedConstants.WebAPIHostURL + "/JournalEntry/GetMaxJENumber";
        public static string GetNextGLANumber => SharedConstants.WebAPIHostURL + "/JournalEntry/GetNextGLANumber";
        public static string GetDistinctPurchAcct => SharedConstants.WebAPIHostURL + "/JournalEntry/GetDistinctPurchAcct";
        public static string GetDistinctSalesAcct => SharedConstants.WebAPIHostURL + "/JournalEntry/GetDistinctSalesAcct";
        public static string GetCountFromAccountsDeptLY => SharedConstants.WebAPIHostURL + "/JournalEntry/GetCountFromAccountsDeptLY";
        public static string GetCountFromAccountsDept => SharedConstants.WebAPIHostURL + "/JournalEntry/GetCountFromAccountsDept";
        public static string GetDataFromAccountsLY => SharedConstants.WebAPIHostURL + "/JournalEntry/GetDataFromAccountsLY";
        public static string GetTopFromTaxDef => SharedConstants.WebAPIHostURL + "/JournalEntry/GetTopFromTaxDef";
        public static string GetDataForPLJournalEntryModulesAP => SharedConstants.WebAPIHostURL + "/JournalEntry/GetDataForPLJournalEntryModulesAP";
        public static string GetDataForPLJournalEntryModulesAR => SharedConstants.WebAPIHostURL + "/JournalEntry/GetDataForPLJournalEntryModulesAR";
        public static string GetTaxNameFromVendorEx => SharedConstants.WebAPIHostURL + "/JournalEntry/GetTaxNameFromVendorEx";
        /// <summary>
        /// The ForGLContaAccount members below build separate addresses from their plain and LY
        /// counterparts, such as GetDataFromAccounts and GetDataFromAccountsLY.
        /// </summary>
        public static string GetDataFromAccountsForGLContaAccount => SharedConstants.WebAPIHostURL + "/JournalEntry/GetDataFromAccountsForGLContaAccount";
        public static string GetDataFromAccountsLYForGLContaAccount => SharedConstants.WebAPIHostURL + "/JournalEntry/GetDataFromAccountsLYForGLContaAccount";
        public static string GetDataFromDepartments => SharedConstants.WebAPIHostURL + "/JournalEntry/GetDataFromDepartments";
        public static string GetTaxNameFromCustomerEx => SharedConstants.WebAPIHostURL + "/JournalEntry/GetTaxNameFromCustomerEx";
        public static string GetDescFromAccounts => SharedConstants.WebAPIHostURL + "/JournalEntry/GetDescFromAccounts";
        public static string GetCountFromVendors => SharedConstants.WebAPIHostURL + "/JournalEntry/GetCountFromVendors";
        public static string GetCountFromCustomers => SharedConstants.WebAPIHostURL + "/JournalEntry/GetCountFromCustomers";
        public static string GetCountFromAccounts => SharedConstants.WebAPIHostURL + "/JournalEntry/GetCountFromAccounts";
        public static string GetDataFromAccounts => SharedConstants.WebAPIHostURL + "/JournalEntry/GetDataFromAccounts";
        public static string GetCoOptJournalDetails => SharedConstants.WebAPIHostURL + "/JournalEntry/GetCoOptJournalDetails";
        public static string GetTenderTypeDetails => SharedConstants.WebAPIHostURL + "/JournalEntry/GetTenderTypeDetails";
        public static string GetTopGAAPStoreSetupDetails => SharedConstants.WebAPIHostURL + "/JournalEntry/GetTopGAAPStoreSetupDetails";
        public static string GetTaxCodeForDefCBReceipts => SharedConstants.WebAPIHostURL + "/JournalEntry/GetTaxCodeForDefCBReceipts";
        /// <summary>
        /// The missing space before the plus sign does not change the result; it is the same
        /// concatenation as in every other member.
        /// </summary>
        public static string GetMinMaxJEDocID => SharedConstants.WebAPIHostURL+ "/JournalEntry/GetMinMaxJEDocID";
        public static string GetApproverUserName => SharedConstants.WebAPIHostURL + "/JournalEntry/GetApproverUserName";
        public static string GetJourIDByDocNumber => SharedConstants.WebAPIHostURL + "/JournalEntry/GetJourIDByDocNumber";
        public static string GetVendTransDetails => SharedConstants.WebAPIHostURL + "/JournalEntry/GetVendTransDetails";
        public static string GetCustTransDetails => SharedConstants.WebAPIHostURL + "/JournalEntry/GetCustTransDetails";
        public static string GetJournalEntryDocREDetails => SharedConstants.WebAPIHostURL + "/JournalEntry/GetJournalEntryDocREDetails";
        /// <summary>
        /// The LoadApprovalDoc variants here and two lines below reach separate endpoints from
        /// GetJournalEntryDocREDetails and GetJournalEntryDocREDT.
        /// </summary>
        public static string GetJournalEntryDocREDetailsForJELoadApprovalDoc => SharedConstants.WebAPIHostURL + "/JournalEntry/GetJournalEntryDocREDetailsForJELoadApprovalDoc";
        public static string GetJournalEntryDocREDT => SharedConstants.WebAPIHostURL + "/JournalEntry/GetJournalEntryDocREDT";
        public static string GetJournalEntryDocREDTLoadApprovalDoc => SharedConstants.WebAPIHostURL + "/JournalEntry/GetJournalEntryDocREDTLoadApprovalDoc";
        public static string GetUserDataForJE => SharedConstants.WebAPIHostURL + "/JournalEntry/GetUserDataForJE";
        public static string UpdateJournal => SharedConstants.WebAPIHostURL + "/JournalEntry/UpdateJournal";
        /// <summary>
        /// The name and segment keep the spelling GetPendingApprovelCount, and the path must match
        /// that spelling character for character.
        /// </summary>
        public static string GetPendingApprovelCount => SharedConstants.WebAPIHostURL + "/JournalEntry/GetPendingApprovelCount";
        public static string JournalDocsListRefrshForm2Sales => SharedConstants.WebAPIHostURL + "/JournalEntry/JournalDocsListRefrshForm2Sales";
        public static string GetApprovalsDocLimitDataJE => SharedConstants.WebAPIHostURL + "/JournalEntry/GetApprovalsDocLimitDataJE";
        /// <summary>
        /// The name adds JE, but the path segment is GetRequsitionUser, spelled as shown.
        /// </summary>
        public static string GetJERequsitionUser => SharedConstants.WebAPIHostURL + "/JournalEntry/GetRequsitionUser";
        public static string UpdateApproverStatus => SharedConstants.WebAPIHostURL + "/JournalEntry/UpdateApproverStatus";
        /// <summary>
        /// UpdatetblJournalEntryDocApprovalPending and InserttblJournalEntryDocApprovalPending on
        /// the next line form an update and insert pair with separate addresses.
        /// </summary>
        public static string UpdatetblJournalEntryDocApprovalPending => SharedConstants.WebAPIHostURL + "/JournalEntry/UpdatetblJournalEntryDocApprovalPending";
        public static string InserttblJournalEntryDocApprovalPending => SharedConstants.WebAPIHostURL + "/JournalEntry/InserttblJournalEntryDocApprovalPending";
        public static string GetGLNumberFromAccount => SharedConstants.WebAPIHostURL + "/JournalEntry/GetGLNumberFromAccount";
        /// <summary>
        /// The path keeps the spelling Jornal in DeleteJornalEntryDocREForReName, so searching for
        /// "Journal" will not find it.
        /// </summary>
        public static string DeleteJornalEntryDocREForReName => SharedConstants.WebAPIHostURL + "/JournalEntry/DeleteJornalEntryDocREForReName";
        public static string GetJournalEntryDocDetailsForDocID => SharedConstants.WebAPIHostURL + "/JournalEntry/GetJournalEntryDocDetailsForDocID";
        public static string JournalEntryDocDTDetailsForDocID => SharedConstants.WebAPIHostURL + "/JournalEntry/JournalEntryDocDTDetailsForDocID";
        public static string SaveRecordApprovaltblApprovalsDocLimit => SharedConstants.WebAPIHostURL + "/JournalEntry/SaveRecordApprovaltblApprovalsDocLimit";
        /// <summary>
        /// The four GetAccClass members below differ by their LY and ForGLContaAccount parts, each
        /// building its own address.
        /// </summary>
        public static string GetAccClassFromAccountsLY => SharedConstants.WebAPIHostURL + "/JournalEntry/GetAccClassFromAccountsLY";
        public static string GetAccClassFromAccounts => SharedConstants.WebAPIHostURL + "/JournalEntry/GetAccClassFromAccounts";
        public static string GetAccClassFromAccountsLYForGLContaAccount => SharedConstants.WebAPIHostURL + "/JournalEntry/GetAccClassFromAccountsLYForGLContaAccount";
        public static string GetAccClassFromAccountsForGLContaAccount => SharedConstants.WebAPIHostURL + "/JournalEntry/GetAccClassFromAccountsForGLContaAccount";
        public static string GetGLNumberCountFromAccounts => SharedConstants.WebAPIHostURL + "/JournalEntry/GetGLNumberCountFromAccounts";
        public static string GetJournalEntryDocDTAppliedDetails => SharedConstants.WebAPIHostURL + "/JournalEntry/GetJournalEntryDocDTAppliedDetails";
        /// <summary>
        /// RecordJournalEntry and JournalEntryHelperEntitys on the next line both build addresses
        /// under "/JournalEntry/".
        /// </summary>
        public static string RecordJournalEntry => SharedConstants.WebAPIHostURL + "/JournalEntry/RecordJournalEntry";
        public static string JournalEntryHelperEntitys => SharedConstants.WebAPIHostURL + "/JournalEntry/JournalEntryHelperEntitys";
        public static string GetVendorDataByVendors => SharedConstants.WebAPIHostURL + "/JournalEntry/GetVendorDataByVendors";
        public static string GetJournalEntryDocDTData => SharedConstants.WebAPIHostURL + "/JournalEntry/GetJournalEntryDocDTData";
        public static string GetCustomerDataByCustomers => SharedConstants.WebAPIHostURL + "/JournalEntry/GetCustomerDataByCustomers";
        /// <summary>
        /// The JE prefix appears only in the member names; the path segments are DocumentSearch,
        /// DocumentDelete and DocumentSave.
        /// </summary>
        public static string JEDocumentSearch => SharedConstants.WebAPIHostURL + "/JournalEntry/DocumentSearch";
        public static string JEDocumentDelete => SharedConstants.WebAPIHostURL + "/JournalEntry/DocumentDelete";
        public static string JEDocumentSave => SharedConstants.WebAPIHostURL + "/JournalEntry/DocumentSave";
        public static string GetJournalEntryDocData => SharedConstants.WebAPIHostURL + "/JournalEntry/GetJournalEntryDocData";
        /// <summary>
        /// GetAccountsLYData builds its address under "/JournalEntry/", not "/Accounts/".
        /// </summary>
        public static string GetAccountsLYData => SharedConstants.WebAPIHostURL + "/JournalEntry/GetAccountsLYData";
        #endregion

        #region Common

        #endregion

    }
}
