/*
 * Builds the Web API endpoint URLs that client code calls for report, inventory setup, production,
 * work order, stock count and voucher screens. They are read-only static string properties on one
 * part of the partial SharedURL class. Each getter joins SharedConstants.WebAPIHostURL, a
 * controller segment and an action segment. The string is rebuilt on every read, so it follows
 * whatever host value is current at that moment. Most action segments come from nameof, which ties
 * the URL to a C# identifier at compile time, while a few are string literals that stay fixed when
 * members are renamed. Nothing is cached here, and no call order is required.
 */
using Newtonsoft.Json;
using Palladium.Entities;

namespace Palladium.Common
{
    public static partial class SharedURL
    {
        //_____________________________________________________________Contracts_____________________________________________________________
        public static string SPRptContractIncomeSetupLoadQuery_2 { get => SharedConstants.WebAPIHostURL + $"/RptIncomeStatementsVSContracts/{nameof(SPRptContractIncomeSetupLoadQuery_2)}"; }
        /// <summary>
        /// For a host value H this yields
        /// H/RptIncomeStatementsVSContracts/SPRptFilterOptYearBusinessLogicContract_1. The _1 and
        /// _2 suffixes are part of the action text itself, so the two properties reach two distinct
        /// server actions.
        /// </summary>
        public static string SPRptFilterOptYearBusinessLogicContract_1 { get => SharedConstants.WebAPIHostURL + $"/RptIncomeStatementsVSContracts/{nameof(SPRptFilterOptYearBusinessLogicContract_1)}"; }
        /// <summary>
        /// Same controller as the line above, differing only in the trailing digit that nameof
        /// copies from the property name.
        /// </summary>
        public static string SPRptFilterOptYearBusinessLogicContract_2 { get => SharedConstants.WebAPIHostURL + $"/RptIncomeStatementsVSContracts/{nameof(SPRptFilterOptYearBusinessLogicContract_2)}"; }
        /// <summary>
        /// The plural "Contracts" in this name is carried into the URL unchanged, so the server
        /// action must be spelled the same way.
        /// </summary>
        public static string SPRptFilterSubAccountsBusinessLogicContracts_1 { get => SharedConstants.WebAPIHostURL + $"/RptIncomeStatementsVSContracts/{nameof(SPRptFilterSubAccountsBusinessLogicContracts_1)}"; }

        //_____________________________________________________________RptJournalEnt_____________________________________________________________
        public static string GetBusinessLogicHistoryYear { get => SharedConstants.WebAPIHostURL + $"/RptJournalEnt/{nameof(GetBusinessLogicHistoryYear)}"; }

        /// <summary>
        /// Underscores and both numeric suffixes are kept exactly as spelled, for example
        /// H/RptJournalEnt/ucRptJournalEntLoadQuery_1_1, so a server route has to match that
        /// spelling character for character.
        /// </summary>
        public static string ucRptJournalEntLoadQuery_1_1 { get => SharedConstants.WebAPIHostURL + $"/RptJournalEnt/{nameof(ucRptJournalEntLoadQuery_1_1)}"; }
        /// <summary>
        /// Shares the RptJournalEnt controller with the two properties above; only the trailing
        /// action segment differs.
        /// </summary>
        public static string ucRptBusinessLogicOnLoaded_1_1 { get => SharedConstants.WebAPIHostURL + $"/RptJournalEnt/{nameof(ucRptBusinessLogicOnLoaded_1_1)}"; }

        //_____________________________________________________________RptListAccounts_____________________________________________________________
        public static string GetRptListAccountsReportDataList { get => SharedConstants.WebAPIHostURL + $"/RptListAccounts/{nameof(GetRptListAccountsReportDataList)}"; }

        //_____________________________________________________________Dept_____________________________________________________________
        public static string ucRptListBalSheetDeptLoadQuery_1 { get => SharedConstants.WebAPIHostURL + $"/RptListBalSheetDept/{nameof(ucRptListBalSheetDeptLoadQuery_1)}"; }
        /// <summary>
        /// This is one of five RptListBalSheetDept load-query URLs that differ only in the final
        /// digit. Because nameof copies that digit from the property name, renaming any one of them
        /// changes the URL it produces.
        /// </summary>
        public static string ucRptListBalSheetDeptLoadQuery_2 { get => SharedConstants.WebAPIHostURL + $"/RptListBalSheetDept/{nameof(ucRptListBalSheetDeptLoadQuery_2)}"; }
        /// <summary>
        /// Resolves to H/RptListBalSheetDept/ucRptListBalSheetDeptLoadQuery_3 for a host value H.
        /// </summary>
        public static string ucRptListBalSheetDeptLoadQuery_3 { get => SharedConstants.WebAPIHostURL + $"/RptListBalSheetDept/{nameof(ucRptListBalSheetDeptLoadQuery_3)}"; }
        /// <summary>
        /// Each getter is independent, so the order of declaration has no effect on which URL a
        /// caller receives.
        /// </summary>
        public static string ucRptListBalSheetDeptLoadQuery_4 { get => SharedConstants.WebAPIHostURL + $"/RptListBalSheetDept/{nameof(ucRptListBalSheetDeptLoadQuery_4)}"; }
        /// <summary>
        /// The last of the numbered balance-sheet department queries; adding a sixth would need a
        /// new property whose name matches the server action.
        /// </summary>
        public static string ucRptListBalSheetDeptLoadQuery_5 { get => SharedConstants.WebAPIHostURL + $"/RptListBalSheetDept/{nameof(ucRptListBalSheetDeptLoadQuery_5)}"; }

        /// <summary>
        /// Declared ahead of _1, but declaration order does not matter here; each URL depends only
        /// on its own name and controller text.
        /// </summary>
        public static string ucRptListIncomeDeptLoadQuery_2 { get => SharedConstants.WebAPIHostURL + $"/RptListIncomeDept/{nameof(ucRptListIncomeDeptLoadQuery_2)}"; }
        /// <summary>
        /// Resolves to H/RptListIncomeDept/ucRptListIncomeDeptLoadQuery_1 for a host value H.
        /// </summary>
        public static string ucRptListIncomeDeptLoadQuery_1 { get => SharedConstants.WebAPIHostURL + $"/RptListIncomeDept/{nameof(ucRptListIncomeDeptLoadQuery_1)}"; }

        /// <summary>
        /// The action segment comes from nameof(ucRptListDeptOnLoadedBusinessLogic_1), not from
        /// this property's own name. The URL therefore ends in
        /// ucRptListDeptOnLoadedBusinessLogic_1, without the word "Report". Renaming this property
        /// leaves the URL as it is, but renaming that other identifier would change it.
        /// </summary>
        public static string ucRptListDeptOnReportLoadedBusinessLogic_1 { get => SharedConstants.WebAPIHostURL + $"/RptListIncomeDept/{nameof(ucRptListDeptOnLoadedBusinessLogic_1)}"; }
        //_____________________________________________________________ProfitCenter_____________________________________________________________
        public static string SPRptCenterIncomeSetupLoadQuery_1 { get => SharedConstants.WebAPIHostURL + $"/RptProfitCenterIncome/{nameof(SPRptCenterIncomeSetupLoadQuery_1)}"; }
        /// <summary>
        /// Second of the two RptProfitCenterIncome setup queries; the digit copied by nameof is the
        /// only difference between them.
        /// </summary>
        public static string SPRptCenterIncomeSetupLoadQuery_2 { get => SharedConstants.WebAPIHostURL + $"/RptProfitCenterIncome/{nameof(SPRptCenterIncomeSetupLoadQuery_2)}"; }

        /// <summary>
        /// Goes to the same RptProfitCenterIncome controller as the setup queries, with no numeric
        /// suffix on the action.
        /// </summary>
        public static string SPRptCenterBusinessLogicOnLoaded { get => SharedConstants.WebAPIHostURL + $"/RptProfitCenterIncome/{nameof(SPRptCenterBusinessLogicOnLoaded)}"; }

        /// <summary>
        /// Switches to the RptProfitCenterAllocations controller, so it and the next property form
        /// a separate pair despite sharing the SPRptCenter prefix.
        /// </summary>
        public static string SPRptCenterAllocSetupLoadQuery_1 { get => SharedConstants.WebAPIHostURL + $"/RptProfitCenterAllocations/{nameof(SPRptCenterAllocSetupLoadQuery_1)}"; }
        /// <summary>
        /// Resolves to H/RptProfitCenterAllocations/SPRptCenterAllocSetupLoadQuery_2 for a host
        /// value H.
        /// </summary>
        public static string SPRptCenterAllocSetupLoadQuery_2 { get => SharedConstants.WebAPIHostURL + $"/RptProfitCenterAllocations/{nameof(SPRptCenterAllocSetupLoadQuery_2)}"; }

        //_____________________________________________________________RptSegmentFilter_____________________________________________________________
        public static string GLSegmentFormatSetup_SelectAll { get => SharedConstants.WebAPIHostURL + "/RptSegmentFIlter/GLSegmentFormatSetup_SelectAll"; }
        public static string GLRptSegmentSetup_Search { get => SharedConstants.WebAPIHostURL + "/RptSegmentFIlter/GLSegmentSetup_Search"; }

        //_____________________________________________________________RptTaxeSetup_____________________________________________________________
        public static string GetTaxesInfo { get => SharedConstants.WebAPIHostURL + $"/RptTaxesetup/{nameof(GetTaxesInfo)}"; }
        /// <summary>
        /// Shares the RptTaxesetup controller, written with a lower-case s in "setup", with the
        /// other tax properties below.
        /// </summary>
        public static string GetTaxesLoaded { get => SharedConstants.WebAPIHostURL + $"/RptTaxesetup/{nameof(GetTaxesLoaded)}"; }

        /// <summary>
        /// Resolves to H/RptTaxesetup/GetRptTaxeSummaryDetails for a host value H.
        /// </summary>
        public static string GetRptTaxeSummaryDetails { get => SharedConstants.WebAPIHostURL + $"/RptTaxesetup/{nameof(GetRptTaxeSummaryDetails)}"; }

        /// <summary>
        /// Uses nameof(GetRptTaxeDetails), so it returns exactly the same string as the next
        /// property, H/RptTaxesetup/GetRptTaxeDetails. The _7 suffix appears only in the C# name,
        /// never in the URL.
        /// </summary>
        public static string GetRptTaxeDetails_7 { get => SharedConstants.WebAPIHostURL + $"/RptTaxesetup/{nameof(GetRptTaxeDetails)}"; }
        /// <summary>
        /// Renaming this property would also change the URL returned by GetRptTaxeDetails_7 above,
        /// because that getter takes its action text from this name.
        /// </summary>
        public static string GetRptTaxeDetails { get => SharedConstants.WebAPIHostURL + $"/RptTaxesetup/{nameof(GetRptTaxeDetails)}"; }

        //_____________________________________________________________RptTrialBalDept_____________________________________________________________

        public static string SPRptTrialBalBusinessLogicOnLoaded_1 { get => SharedConstants.WebAPIHostURL + $"/RptTrialBalDept/{nameof(SPRptBusinessLogicOnLoaded_1)}"; }


        //_____________________________________________________________RptTrialBalMovement_____________________________________________________________
        //Movement

        public static string ucRptTrialBalDeptLoadQuery_1 { get => SharedConstants.WebAPIHostURL + $"/RptTrialBalDept/{nameof(ucRptTrialBalDeptLoadQuery_1)}"; }
        /// <summary>
        /// Targets the RptTrialBalMovement controller, unlike the department query directly above
        /// it, which uses RptTrialBalDept; the controller is literal text, so only that text
        /// decides the route.
        /// </summary>
        public static string ucRptTrialBalMovementLoadQuery_1 { get => SharedConstants.WebAPIHostURL + $"/RptTrialBalMovement/{nameof(ucRptTrialBalMovementLoadQuery_1)}"; }

        /// <summary>
        /// The numbered pair is split across two controllers. ucRptTrialBalLoadQuery_1 points at
        /// RptTrialBalMovement, while ucRptTrialBalLoadQuery_2 further down points at
        /// RptTrialBalSetup.
        /// </summary>
        public static string ucRptTrialBalLoadQuery_1 { get => SharedConstants.WebAPIHostURL + $"/RptTrialBalMovement/{nameof(ucRptTrialBalLoadQuery_1)}"; }

        /// <summary>
        /// The "FP" in the name is carried into the action segment:
        /// H/RptTrialBalMovement/ucRptFPTrialBalLoadQuery_2.
        /// </summary>
        public static string ucRptFPTrialBalLoadQuery_2 { get => SharedConstants.WebAPIHostURL + $"/RptTrialBalMovement/{nameof(ucRptFPTrialBalLoadQuery_2)}"; }

        /// <summary>
        /// Second movement query; paired with ucRptTrialBalMovementLoadQuery_1 on the same
        /// controller and differing only in the digit.
        /// </summary>
        public static string ucRptTrialBalMovementLoadQuery_2 { get => SharedConstants.WebAPIHostURL + $"/RptTrialBalMovement/{nameof(ucRptTrialBalMovementLoadQuery_2)}"; }

        //_____________________________________________________________RptTrialBalSetup_____________________________________________________________

        public static string ucRptTrialBalLoadQuery_2 { get => SharedConstants.WebAPIHostURL + $"/RptTrialBalSetup/{nameof(ucRptTrialBalLoadQuery_2)}"; }
        /// <summary>
        /// Takes its action segment from nameof(ucRptTrialBalLoadQuery_1), giving
        /// H/RptTrialBalSetup/ucRptTrialBalLoadQuery_1. That URL differs from the one returned by
        /// ucRptTrialBalLoadQuery_1 itself only in the controller, RptTrialBalSetup versus
        /// RptTrialBalMovement.
        /// </summary>
        public static string ucRptTrialBalSetupLoadQuery_1 { get => SharedConstants.WebAPIHostURL + $"/RptTrialBalSetup/{nameof(ucRptTrialBalLoadQuery_1)}"; }

        //_____________________________________________________________AccountSets_____________________________________________________________
        public static string GetAccountSetsReportData
        { get => SharedConstants.WebAPIHostURL + $"/AccountSets/{nameof(GetAccountSetsReportData)}"; }

        //_____________________________________________________________JournalCodes_____________________________________________________________
        public static string GetJournalCodesReportData
        { get => SharedConstants.WebAPIHostURL + $"/JournalCodes/{nameof(GetJournalCodesReportData)}"; }

        //_____________________________________________________________InvLocBinPicker_____________________________________________________________
        public static string GetNegInvCheck
        { get => SharedConstants.WebAPIHostURL + $"/InvLocBinPicker/{nameof(GetNegInvCheck)}"; }

        //_____________________________________________________________InvLocBin_____________________________________________________________
        public static string GetBinExtData
        { get => SharedConstants.WebAPIHostURL + $"/InvLocBin/{nameof(GetBinExtData)}"; }

        //_____________________________________________________________InvDimension_____________________________________________________________
        public static string GetAllInvDimensions
        { get => SharedConstants.WebAPIHostURL + $"/InvDimension/{nameof(GetAllInvDimensions)}"; }
        /// <summary>
        /// Same InvDimension controller as GetAllInvDimensions, with the action name extended by
        /// "ProLines".
        /// </summary>
        public static string GetAllInvDimensionsProLines
        { get => SharedConstants.WebAPIHostURL + $"/InvDimension/{nameof(GetAllInvDimensionsProLines)}"; }
        /// <summary>
        /// Resolves to H/InvDimension/UpdateINVTableFromInvDimension; the upper-case INV is copied
        /// by nameof exactly as written.
        /// </summary>
        public static string UpdateINVTableFromInvDimension
        { get => SharedConstants.WebAPIHostURL + $"/InvDimension/{nameof(UpdateINVTableFromInvDimension)}"; }
        /// <summary>
        /// The InvDimension block holds read, update, insert and delete actions, each reached
        /// through its own property, so callers pick the operation by choosing the property.
        /// </summary>
        public static string UpdateToInvDimension
        { get => SharedConstants.WebAPIHostURL + $"/InvDimension/{nameof(UpdateToInvDimension)}"; }
        /// <summary>
        /// Resolves to H/InvDimension/InsertToInvDimension for a host value H.
        /// </summary>
        public static string InsertToInvDimension
        { get => SharedConstants.WebAPIHostURL + $"/InvDimension/{nameof(InsertToInvDimension)}"; }
        /// <summary>
        /// Delete action for the same controller; like the others, its URL changes if the property
        /// is renamed.
        /// </summary>
        public static string DeleteInvDimension
        { get => SharedConstants.WebAPIHostURL + $"/InvDimension/{nameof(DeleteInvDimension)}"; }

        //_____________________________________________________________InvNumberRename_____________________________________________________________
        public static string GetCountTblPOSDrs
        { get => SharedConstants.WebAPIHostURL + $"/InvNumberRename/{nameof(GetCountTblPOSDrs)}"; }
        /// <summary>
        /// All properties in the InvNumberRename block share that controller text; only the
        /// nameof-derived action differs.
        /// </summary>
        public static string GetInvItemList
        { get => SharedConstants.WebAPIHostURL + $"/InvNumberRename/{nameof(GetInvItemList)}"; }
        /// <summary>
        /// Resolves to H/InvNumberRename/GetItemNumConvList for a host value H.
        /// </summary>
        public static string GetItemNumConvList
        { get => SharedConstants.WebAPIHostURL + $"/InvNumberRename/{nameof(GetItemNumConvList)}"; }
        /// <summary>
        /// The lower-case "tbl" inside the name becomes part of the action text:
        /// H/InvNumberRename/UpdatetblInvData.
        /// </summary>
        public static string UpdatetblInvData
        { get => SharedConstants.WebAPIHostURL + $"/InvNumberRename/{nameof(UpdatetblInvData)}"; }
        /// <summary>
        /// Separate action from UpdatetblInvData above, though both sit on the same controller.
        /// </summary>
        public static string UpdateAllInvtbls
        { get => SharedConstants.WebAPIHostURL + $"/InvNumberRename/{nameof(UpdateAllInvtbls)}"; }
        /// <summary>
        /// Resolves to H/InvNumberRename/GetItemNumberType for a host value H.
        /// </summary>
        public static string GetItemNumberType
        { get => SharedConstants.WebAPIHostURL + $"/InvNumberRename/{nameof(GetItemNumberType)}"; }

        //_____________________________________________________________InvValueBasePricings_____________________________________________________________
        public static string GetValueBasedDataCount
        { get => SharedConstants.WebAPIHostURL + $"/InvValueBasePricings/{nameof(GetValueBasedDataCount)}"; }
        /// <summary>
        /// The controller text is InvValueBasePricings, "Base" without a "d", while the action
        /// names use "ValueBased"; both are copied as written.
        /// </summary>
        public static string GettblValueBasedData
        { get => SharedConstants.WebAPIHostURL + $"/InvValueBasePricings/{nameof(GettblValueBasedData)}"; }
        /// <summary>
        /// Resolves to H/InvValueBasePricings/DeletetblValueBasedData for a host value H.
        /// </summary>
        public static string DeletetblValueBasedData
        { get => SharedConstants.WebAPIHostURL + $"/InvValueBasePricings/{nameof(DeletetblValueBasedData)}"; }
        /// <summary>
        /// Details read on the same pricing controller; the URL follows the property name exactly.
        /// </summary>
        public static string GettblValueBasedDetails
        { get => SharedConstants.WebAPIHostURL + $"/InvValueBasePricings/{nameof(GettblValueBasedDetails)}"; }
        /// <summary>
        /// Search action, distinct from GettblValueBasedData only by the "Search" suffix in the
        /// name.
        /// </summary>
        public static string GettblValueBasedDataSearch
        { get => SharedConstants.WebAPIHostURL + $"/InvValueBasePricings/{nameof(GettblValueBasedDataSearch)}"; }
        /// <summary>
        /// Resolves to H/InvValueBasePricings/InvValueBasedPricingCopyData for a host value H.
        /// </summary>
        public static string InvValueBasedPricingCopyData
        { get => SharedConstants.WebAPIHostURL + $"/InvValueBasePricings/{nameof(InvValueBasedPricingCopyData)}"; }
        /// <summary>
        /// Another action on the same pricing controller; the "SubData" suffix keeps it apart from
        /// the add-refresh actions further down.
        /// </summary>
        public static string GetInvValueBasedPricingRefreshSubData
        { get => SharedConstants.WebAPIHostURL + $"/InvValueBasePricings/{nameof(GetInvValueBasedPricingRefreshSubData)}"; }
        /// <summary>
        /// Insert action; the matching update action is UpdateValueBasedData below.
        /// </summary>
        public static string InsertValueBasedData
        { get => SharedConstants.WebAPIHostURL + $"/InvValueBasePricings/{nameof(InsertValueBasedData)}"; }
        /// <summary>
        /// The "DT" suffix is part of the action name, so it and InvValueBasedSavePricingData below
        /// are two separate endpoints.
        /// </summary>
        public static string InvValueBasedSavePricingDTData
        { get => SharedConstants.WebAPIHostURL + $"/InvValueBasePricings/{nameof(InvValueBasedSavePricingDTData)}"; }
        /// <summary>
        /// Resolves to H/InvValueBasePricings/InvValueBasedSavePricingData for a host value H.
        /// </summary>
        public static string InvValueBasedSavePricingData
        { get => SharedConstants.WebAPIHostURL + $"/InvValueBasePricings/{nameof(InvValueBasedSavePricingData)}"; }
        /// <summary>
        /// Update counterpart of InsertValueBasedData above, on the same controller.
        /// </summary>
        public static string UpdateValueBasedData
        { get => SharedConstants.WebAPIHostURL + $"/InvValueBasePricings/{nameof(UpdateValueBasedData)}"; }

        /// <summary>
        /// The ByCategory variant of the next property; the two differ only by that suffix in the
        /// action segment.
        /// </summary>
        public static string GetInvValueBasedPricingAddRefreshDataByCategory
        { get => SharedConstants.WebAPIHostURL + $"/InvValueBasePricings/{nameof(GetInvValueBasedPricingAddRefreshDataByCategory)}"; }
        /// <summary>
        /// Resolves to H/InvValueBasePricings/GetInvValueBasedPricingAddRefreshData for a host
        /// value H.
        /// </summary>
        public static string GetInvValueBasedPricingAddRefreshData
        { get => SharedConstants.WebAPIHostURL + $"/InvValueBasePricings/{nameof(GetInvValueBasedPricingAddRefreshData)}"; }
        /// <summary>
        /// Delete action for the add and edit data, separate from DeletetblValueBasedData earlier
        /// in the block.
        /// </summary>
        public static string DeletetblValueBasedAddEditData
        { get => SharedConstants.WebAPIHostURL + $"/InvValueBasePricings/{nameof(DeletetblValueBasedAddEditData)}"; }

        //_____________________________________________________________ItemNumConvBuild_____________________________________________________________
        public static string CheckSegmentsExists
        { get => SharedConstants.WebAPIHostURL + $"/ItemNumConvBuild/{nameof(CheckSegmentsExists)}"; }
        /// <summary>
        /// Resolves to H/ItemNumConvBuild/GetInvNumConvEntity for a host value H.
        /// </summary>
        public static string GetInvNumConvEntity
        { get => SharedConstants.WebAPIHostURL + $"/ItemNumConvBuild/{nameof(GetInvNumConvEntity)}"; }
        /// <summary>
        /// Listed under ItemNumConvBuild but addressed to the InvNumConvention controller,
        /// singular, unlike the plural InvNumConventions used in the blocks below.
        /// </summary>
        public static string DeleteSegmentSetup
        { get => SharedConstants.WebAPIHostURL + $"/InvNumConvention/{nameof(DeleteSegmentSetup)}"; }
        /// <summary>
        /// Shares the singular InvNumConvention controller with DeleteSegmentSetup above.
        /// </summary>
        public static string GetInvNumConvCount
        { get => SharedConstants.WebAPIHostURL + $"/InvNumConvention/{nameof(GetInvNumConvCount)}"; }

        //_____________________________________________________________InvNumConventions_____________________________________________________________
        public static string GetInvNumConvListDataCount
        { get => SharedConstants.WebAPIHostURL + $"/InvNumConventions/{nameof(GetInvNumConvListDataCount)}"; }
        /// <summary>
        /// Resolves to H/InvNumConventions/GetInvCount for a host value H.
        /// </summary>
        public static string GetInvCount
        { get => SharedConstants.WebAPIHostURL + $"/InvNumConventions/{nameof(GetInvCount)}"; }
        /// <summary>
        /// Delete action on the plural controller; its action text is DeleteItemNumConv, not the
        /// InvNumConv wording of the update and insert actions.
        /// </summary>
        public static string DeleteItemNumConv
        { get => SharedConstants.WebAPIHostURL + $"/InvNumConventions/{nameof(DeleteItemNumConv)}"; }
        /// <summary>
        /// Resolves to H/InvNumConventions/UpdateInvNumConv for a host value H.
        /// </summary>
        public static string UpdateInvNumConv
        { get => SharedConstants.WebAPIHostURL + $"/InvNumConventions/{nameof(UpdateInvNumConv)}"; }
        /// <summary>
        /// Insert counterpart of UpdateInvNumConv above, on the same controller.
        /// </summary>
        public static string InsertInvNumConv
        { get => SharedConstants.WebAPIHostURL + $"/InvNumConventions/{nameof(InsertInvNumConv)}"; }
        /// <summary>
        /// Distinct from DeleteSegmentSetup, which uses the singular controller, and from the
        /// BasedOnInvNumConv and BySetupId variants, which use other action names.
        /// </summary>
        public static string DeleteItemSegmentSetup
        { get => SharedConstants.WebAPIHostURL + $"/InvNumConventions/{nameof(DeleteItemSegmentSetup)}"; }
        /// <summary>
        /// The lower-case leading u is copied by nameof, so the action is updateItemSegmentSetup
        /// exactly as written.
        /// </summary>
        public static string updateItemSegmentSetup
        { get => SharedConstants.WebAPIHostURL + $"/InvNumConventions/{nameof(updateItemSegmentSetup)}"; }
        /// <summary>
        /// Resolves to H/InvNumConventions/InvItemSegmentSetupSave for a host value H.
        /// </summary>
        public static string InvItemSegmentSetupSave
        { get => SharedConstants.WebAPIHostURL + $"/InvNumConventions/{nameof(InvItemSegmentSetupSave)}"; }
        /// <summary>
        /// A separate action from DeleteItemSegmentSetup; the "BasedOnInvNumConv" suffix is part of
        /// the route.
        /// </summary>
        public static string DeleteItemSegmentSetupBasedOnInvNumConv
        { get => SharedConstants.WebAPIHostURL + $"/InvNumConventions/{nameof(DeleteItemSegmentSetupBasedOnInvNumConv)}"; }
        /// <summary>
        /// Resolves to H/InvNumConventions/GetInvNumConvList for a host value H.
        /// </summary>
        public static string GetInvNumConvList
        { get => SharedConstants.WebAPIHostURL + $"/InvNumConventions/{nameof(GetInvNumConvList)}"; }
        /// <summary>
        /// The "SelectAllList" action here and GetItemSegmentFormatSetupSelect below share a prefix
        /// but are separate endpoints.
        /// </summary>
        public static string GetItemSegmentFormatSetupSelectAllList
        { get => SharedConstants.WebAPIHostURL + $"/InvNumConventions/{nameof(GetItemSegmentFormatSetupSelectAllList)}"; }
        /// <summary>
        /// Resolves to H/InvNumConventions/GetItemSegmentSetupSearch for a host value H.
        /// </summary>
        public static string GetItemSegmentSetupSearch
        { get => SharedConstants.WebAPIHostURL + $"/InvNumConventions/{nameof(GetItemSegmentSetupSearch)}"; }
        /// <summary>
        /// Singular select, as opposed to the SelectAllList action above.
        /// </summary>
        public static string GetItemSegmentFormatSetupSelect
        { get => SharedConstants.WebAPIHostURL + $"/InvNumConventions/{nameof(GetItemSegmentFormatSetupSelect)}"; }
        /// <summary>
        /// The "Binding" suffix separates this action from GetItemSegmentSetupSearch above.
        /// </summary>
        public static string GetItemSegmentSetupSearchBinding
        { get => SharedConstants.WebAPIHostURL + $"/InvNumConventions/{nameof(GetItemSegmentSetupSearchBinding)}"; }

        //_____________________________________________________________InvNumConvention_____________________________________________________________
        public static string GettblInvNumConvDetails
        { get => SharedConstants.WebAPIHostURL + $"/InvNumConventions/{nameof(GettblInvNumConvDetails)}"; }
        /// <summary>
        /// Placed under the singular heading, but the controller text is the plural
        /// InvNumConventions, the same as GettblInvNumConvDetails above it.
        /// </summary>
        public static string GetInvNumConvListData
        { get => SharedConstants.WebAPIHostURL + $"/InvNumConventions/{nameof(GetInvNumConvListData)}"; }

        //_____________________________________________________________InvNumConventions_____________________________________________________________
        public static string DeleteItemSegmentSetupBySetupId
        { get => SharedConstants.WebAPIHostURL + $"/InvNumConventions/{nameof(DeleteItemSegmentSetupBySetupId)}"; }

        //_____________________________________________________________SegmentBuilder_____________________________________________________________
        public static string GetInvNumConvForInvNumConv
        { get => SharedConstants.WebAPIHostURL + $"/SegmentedItemNoBuilder/{nameof(GetInvNumConvForInvNumConv)}"; }
        /// <summary>
        /// Resolves to H/SegmentedItemNoBuilder/GetAllSegmentList; the controller text differs from
        /// the SegmentBuilder heading.
        /// </summary>
        public static string GetAllSegmentList
        { get => SharedConstants.WebAPIHostURL + $"/SegmentedItemNoBuilder/{nameof(GetAllSegmentList)}"; }
        /// <summary>
        /// Another action on the SegmentedItemNoBuilder controller, derived from the property name.
        /// </summary>
        public static string GetAllItemIntItemNumber
        { get => SharedConstants.WebAPIHostURL + $"/SegmentedItemNoBuilder/{nameof(GetAllItemIntItemNumber)}"; }
        /// <summary>
        /// Resolves to H/SegmentedItemNoBuilder/GetMaxItemSegment for a host value H.
        /// </summary>
        public static string GetMaxItemSegment
        { get => SharedConstants.WebAPIHostURL + $"/SegmentedItemNoBuilder/{nameof(GetMaxItemSegment)}"; }

        //_____________________________________________________________InvSalesDiscountMatrix_____________________________________________________________
        public static string UpdateDiscountMatrix
        { get => SharedConstants.WebAPIHostURL + $"/InvSalesDiscountMatrix/{nameof(UpdateDiscountMatrix)}"; }

        /// <summary>
        /// Read action on the same InvSalesDiscountMatrix controller as UpdateDiscountMatrix above.
        /// </summary>
        public static string GetDiscountMatrixList
        { get => SharedConstants.WebAPIHostURL + $"/InvSalesDiscountMatrix/{nameof(GetDiscountMatrixList)}"; }



        //_____________________________________________________________InvMaterialIssueProfiles_____________________________________________________
        public static string EmpMaterialProfileSave
        { get => SharedConstants.WebAPIHostURL + $"/InvMaterialIssueProfiles/{nameof(EmpMaterialProfileSave)}"; }

        /// <summary>
        /// Resolves to H/InvMaterialIssueProfiles/GetEmpMaterialIssueProfileList for a host value
        /// H.
        /// </summary>
        public static string GetEmpMaterialIssueProfileList
        { get => SharedConstants.WebAPIHostURL + $"/InvMaterialIssueProfiles/{nameof(GetEmpMaterialIssueProfileList)}"; }

        /// <summary>
        /// Separate from GetEmpMaterialsIssueProfileCount further down, which has "Materials" in
        /// the plural and reaches its own action.
        /// </summary>
        public static string GetEmpProfileCount
        { get => SharedConstants.WebAPIHostURL + $"/InvMaterialIssueProfiles/{nameof(GetEmpProfileCount)}"; }

        /// <summary>
        /// Built from a literal, so the URL ends in
        /// /InvMaterialIssueProfiles/EmpMaterialProfileDelete, which does not match this property's
        /// name; renaming the property leaves the URL unchanged.
        /// </summary>
        public static string DeleteEmpMaterialProfile
        { get => SharedConstants.WebAPIHostURL + "/InvMaterialIssueProfiles/EmpMaterialProfileDelete"; }

        /// <summary>
        /// Also a literal; its action text happens to equal the property name, but it will not
        /// follow a rename the way nameof would.
        /// </summary>
        public static string GetEmpMaterialProfile
        { get => SharedConstants.WebAPIHostURL + "/InvMaterialIssueProfiles/GetEmpMaterialProfile"; }

        /// <summary>
        /// Literal action text matching the property name:
        /// H/InvMaterialIssueProfiles/GetEmpMaterialIssueProfileDT.
        /// </summary>
        public static string GetEmpMaterialIssueProfileDT
        { get => SharedConstants.WebAPIHostURL + "/InvMaterialIssueProfiles/GetEmpMaterialIssueProfileDT"; }

        /// <summary>
        /// Literal like the three above, so the route stays fixed if the property is renamed.
        /// </summary>
        public static string InsertEmpMaterialIssueProfileDT
        { get => SharedConstants.WebAPIHostURL + "/InvMaterialIssueProfiles/InsertEmpMaterialIssueProfileDT"; }

        /// <summary>
        /// Returns to nameof, so this one tracks its own name again:
        /// H/InvMaterialIssueProfiles/GetEmpMaterialsIssueProfileCount.
        /// </summary>
        public static string GetEmpMaterialsIssueProfileCount
        { get => SharedConstants.WebAPIHostURL + $"/InvMaterialIssueProfiles/{nameof(GetEmpMaterialsIssueProfileCount)}"; }

        /// <summary>
        /// Resolves to H/InvMaterialIssueProfiles/GetInventoryForEmpIssueMaterialsProfile for a
        /// host value H.
        /// </summary>
        public static string GetInventoryForEmpIssueMaterialsProfile
        { get => SharedConstants.WebAPIHostURL + $"/InvMaterialIssueProfiles/{nameof(GetInventoryForEmpIssueMaterialsProfile)}"; }

        //_____________________________________________________________InvSerialNumberExpireDates_____________________________________________________________
        public static string UpdateSerialNumberExpiryDateTables
        {
            // Written as an expression-bodied get inside a braced property body; the URL it
            // produces is built the same way as in the single-line form.
            get => SharedConstants.WebAPIHostURL + $"/InvSerialNumberExpireDates/{nameof(UpdateSerialNumberExpiryDateTables)}";
        }
        public static string GetInvLotExtData
        {
            // Resolves to H/InvSerialNumberExpireDates/GetInvLotExtData for a host value H.
            get => SharedConstants.WebAPIHostURL + $"/InvSerialNumberExpireDates/{nameof(GetInvLotExtData)}";
        }

        //_____________________________________________________________InvProductionJob_____________________________________________________________
        public static string GetInvBOMDetails
        { get => SharedConstants.WebAPIHostURL + $"/InvProductionJobViewComponent/{nameof(GetInvBOMDetails)}"; }

        /// <summary>
        /// Note the "Centre" spelling in this action name, unlike the "Center" in the two
        /// properties that follow; each spelling goes into the URL as written.
        /// </summary>
        public static string GetInvWorkCentre
        { get => SharedConstants.WebAPIHostURL + $"/InvProductionJob/{nameof(GetInvWorkCentre)}"; }

        /// <summary>
        /// Resolves to H/InvProductionJob/GetWorkCenterDescription for a host value H.
        /// </summary>
        public static string GetWorkCenterDescription
        { get => SharedConstants.WebAPIHostURL + $"/InvProductionJob/{nameof(GetWorkCenterDescription)}"; }

        /// <summary>
        /// Code lookup beside the description lookup above; both sit on the InvProductionJob
        /// controller.
        /// </summary>
        public static string GetWorkCenterCode
        { get => SharedConstants.WebAPIHostURL + $"/InvProductionJob/{nameof(GetWorkCenterCode)}"; }

        /// <summary>
        /// Resolves to H/InvProductionJob/GetProductionScheduleDetails for a host value H.
        /// </summary>
        public static string GetProductionScheduleDetails
        { get => SharedConstants.WebAPIHostURL + $"/InvProductionJob/{nameof(GetProductionScheduleDetails)}"; }

        /// <summary>
        /// Read action for a last id; UpdateLastIdForPS below is a separate endpoint on the same
        /// controller.
        /// </summary>
        public static string GetLastId
        { get => SharedConstants.WebAPIHostURL + $"/InvProductionJob/{nameof(GetLastId)}"; }

        /// <summary>
        /// Resolves to H/InvProductionJob/UpdateLastIdForPS for a host value H.
        /// </summary>
        public static string UpdateLastIdForPS
        { get => SharedConstants.WebAPIHostURL + $"/InvProductionJob/{nameof(UpdateLastIdForPS)}"; }

        /// <summary>
        /// Resolves to H/InvProductionJob/GetProductionJobFillDataSet for a host value H.
        /// </summary>
        public static string GetProductionJobFillDataSet
        { get => SharedConstants.WebAPIHostURL + $"/InvProductionJob/{nameof(GetProductionJobFillDataSet)}"; }

        /// <summary>
        /// An ordered variant of GetInvWorkCentre; the "OrderByDescription" suffix makes it a
        /// different action.
        /// </summary>
        public static string GetInvWorkCentreOrderByDescription
        { get => SharedConstants.WebAPIHostURL + $"/InvProductionJob/{nameof(GetInvWorkCentreOrderByDescription)}"; }

        /// <summary>
        /// Read counterpart of DeleteProductionDocument below, on the same controller.
        /// </summary>
        public static string GetProductionDocument
        { get => SharedConstants.WebAPIHostURL + $"/InvProductionJob/{nameof(GetProductionDocument)}"; }

        /// <summary>
        /// Resolves to H/InvProductionJob/GetMinMaxProdNumber for a host value H.
        /// </summary>
        public static string GetMinMaxProdNumber
        { get => SharedConstants.WebAPIHostURL + $"/InvProductionJob/{nameof(GetMinMaxProdNumber)}"; }
        
        /// <summary>
        /// Delete action for the document that GetProductionDocument reads.
        /// </summary>
        public static string DeleteProductionDocument
        { get => SharedConstants.WebAPIHostURL + $"/InvProductionJob/{nameof(DeleteProductionDocument)}"; }

        /// <summary>
        /// Resolves to H/InvProductionJob/GetUserDataForProduction for a host value H.
        /// </summary>
        public static string GetUserDataForProduction
        { get => SharedConstants.WebAPIHostURL + $"/InvProductionJob/{nameof(GetUserDataForProduction)}"; }

        /// <summary>
        /// Differs from GetInvBOMDetails only in letter case, and it targets InvProductionJob
        /// instead of InvProductionJobViewComponent. C# treats the two as separate members, and
        /// their URLs differ in both controller and action casing.
        /// </summary>
        public static string GetInvBomDetails
        { get => SharedConstants.WebAPIHostURL + $"/InvProductionJob/{nameof(GetInvBomDetails)}"; }

        /// <summary>
        /// The part-number variant of GetInvBomDetails; the suffix is part of the action text.
        /// </summary>
        public static string GetInvBomDetailsBaseOnPartNumber
        { get => SharedConstants.WebAPIHostURL + $"/InvProductionJob/{nameof(GetInvBomDetailsBaseOnPartNumber)}"; }

        /// <summary>
        /// Header insert; the "DT" variant below reaches a separate action.
        /// </summary>
        public static string InsertProductionSchedule
        { get => SharedConstants.WebAPIHostURL + $"/InvProductionJob/{nameof(InsertProductionSchedule)}"; }

        /// <summary>
        /// Resolves to H/InvProductionJob/InsertProductionScheduleDT for a host value H.
        /// </summary>
        public static string InsertProductionScheduleDT
        { get => SharedConstants.WebAPIHostURL + $"/InvProductionJob/{nameof(InsertProductionScheduleDT)}"; }

        /// <summary>
        /// Update counterpart of InsertProductionSchedule, on the same controller.
        /// </summary>
        public static string UpdateProductionSchedule
        { get => SharedConstants.WebAPIHostURL + $"/InvProductionJob/{nameof(UpdateProductionSchedule)}"; }

        /// <summary>
        /// Sits on the InvProductionJob controller rather than InvWorkOrders, because the
        /// controller text here is literal.
        /// </summary>
        public static string UpdateWorkOrder
        { get => SharedConstants.WebAPIHostURL + $"/InvProductionJob/{nameof(UpdateWorkOrder)}"; }

        /// <summary>
        /// Resolves to H/InvProductionJob/GetProductionScheduleDTDetails for a host value H.
        /// </summary>
        public static string GetProductionScheduleDTDetails
        { get => SharedConstants.WebAPIHostURL + $"/InvProductionJob/{nameof(GetProductionScheduleDTDetails)}"; }

        /// <summary>
        /// Resolves to H/InvProductionJob/GetInvLastPPUnit; "PP" is copied by nameof as written.
        /// </summary>
        public static string GetInvLastPPUnit
        { get => SharedConstants.WebAPIHostURL + $"/InvProductionJob/{nameof(GetInvLastPPUnit)}"; }

        /// <summary>
        /// Resolves to H/InvProductionJob/GetInvExtDetailsForPartNumber for a host value H.
        /// </summary>
        public static string GetInvExtDetailsForPartNumber
        { get => SharedConstants.WebAPIHostURL + $"/InvProductionJob/{nameof(GetInvExtDetailsForPartNumber)}"; }

        //_____________________________________________________________PurchasePrice_____________________________________________________
        public static string GetPurchasePriceData
        { get => SharedConstants.WebAPIHostURL + $"/PurchasePrice/{nameof(GetPurchasePriceData)}"; }

        //_____________________________________________________________InvWorkOrders_____________________________________________________
        public static string GetSOUnavailable { get => SharedConstants.WebAPIHostURL + $"/InvWorkOrders/{nameof(GetSOUnavailable)}"; }

        /// <summary>
        /// Resolves to H/InvWorkOrders/GetMinMaxWODocID for a host value H.
        /// </summary>
        public static string GetMinMaxWODocID { get => SharedConstants.WebAPIHostURL + $"/InvWorkOrders/{nameof(GetMinMaxWODocID)}"; }

        public static string GetMaxIWONumber { get => SharedConstants.WebAPIHostURL + $"/InvWorkOrders/{nameof(GetMaxIWONumber)}"; }

        /// <summary>
        /// Work-order counterpart of GetUserDataForProduction, reached on the InvWorkOrders
        /// controller instead.
        /// </summary>
        public static string GetUserDataForWorkOrder
        { get => SharedConstants.WebAPIHostURL + $"/InvWorkOrders/{nameof(GetUserDataForWorkOrder)}"; }

        /// <summary>
        /// Resolves to H/InvWorkOrders/GetWorkOrderDetails for a host value H.
        /// </summary>
        public static string GetWorkOrderDetails
        { get => SharedConstants.WebAPIHostURL + $"/InvWorkOrders/{nameof(GetWorkOrderDetails)}"; }

        /// <summary>
        /// Separate from GetWorkOrderDetails above, because the "WOList" action name differs.
        /// </summary>
        public static string GetWOListDetails
        { get => SharedConstants.WebAPIHostURL + $"/InvWorkOrders/{nameof(GetWOListDetails)}"; }
        
        /// <summary>
        /// Distinct from GetComponentList below; the "WO" prefix keeps the two action names apart.
        /// </summary>
        public static string GetWOComponentList
        { get => SharedConstants.WebAPIHostURL + $"/InvWorkOrders/{nameof(GetWOComponentList)}"; }

        /// <summary>
        /// Resolves to H/InvWorkOrders/GetComponentList for a host value H.
        /// </summary>
        public static string GetComponentList
        { get => SharedConstants.WebAPIHostURL + $"/InvWorkOrders/{nameof(GetComponentList)}"; }

        /// <summary>
        /// Production-job variant of GetWorkOrderDetails, reached through its own action on
        /// InvWorkOrders.
        /// </summary>
        public static string GetWorkOrderDetailsForProductionJob
        { get => SharedConstants.WebAPIHostURL + $"/InvWorkOrders/{nameof(GetWorkOrderDetailsForProductionJob)}"; }

        /// <summary>
        /// Resolves to H/InvWorkOrders/GetComponentDetailsForProductionJob for a host value H.
        /// </summary>
        public static string GetComponentDetailsForProductionJob
        { get => SharedConstants.WebAPIHostURL + $"/InvWorkOrders/{nameof(GetComponentDetailsForProductionJob)}"; }

        /// <summary>
        /// One URL carries both insert and update, as the action name InsertUpdateInvWorkOrder
        /// says.
        /// </summary>
        public static string InsertUpdateInvWorkOrder
        { get => SharedConstants.WebAPIHostURL + $"/InvWorkOrders/{nameof(InsertUpdateInvWorkOrder)}"; }

        /// <summary>
        /// Resolves to H/InvWorkOrders/GetCustNameByOrderDoc for a host value H.
        /// </summary>
        public static string GetCustNameByOrderDoc
        { get => SharedConstants.WebAPIHostURL + $"/InvWorkOrders/{nameof(GetCustNameByOrderDoc)}"; }

        /// <summary>
        /// The part-number variant of GetBOMNotes below; each has its own action text.
        /// </summary>
        public static string GetBOMNotesByPartNumber
        { get => SharedConstants.WebAPIHostURL + $"/InvWorkOrders/{nameof(GetBOMNotesByPartNumber)}"; }

        /// <summary>
        /// Resolves to H/InvWorkOrders/GetBOMQty for a host value H.
        /// </summary>
        public static string GetBOMQty { get => SharedConstants.WebAPIHostURL + $"/InvWorkOrders/{nameof(GetBOMQty)}"; }

        /// <summary>
        /// Shorter sibling of GetBOMNotesByPartNumber, on the same controller.
        /// </summary>
        public static string GetBOMNotes { get => SharedConstants.WebAPIHostURL + $"/InvWorkOrders/{nameof(GetBOMNotes)}"; }

        /// <summary>
        /// Resolves to H/InvWorkOrders/FillWorkOrderData for a host value H.
        /// </summary>
        public static string FillWorkOrderData { get => SharedConstants.WebAPIHostURL + $"/InvWorkOrders/{nameof(FillWorkOrderData)}"; }

        /// <summary>
        /// The action comes from nameof(GetNextDocNumbersPurchases), so the URL ends in
        /// /InvWorkOrders/GetNextDocNumbersPurchases without this property's "InvWork". Only a
        /// rename of that other identifier would change it.
        /// </summary>
        public static string GetNextInvWorkDocNumbersPurchases { get => SharedConstants.WebAPIHostURL + $"/InvWorkOrders/{nameof(GetNextDocNumbersPurchases)}"; }
        
        /// <summary>
        /// The action comes from nameof(GetWarehouseDetails), giving
        /// H/InvWorkOrders/GetWarehouseDetails. The "InvWorkOrders" in this property's name is not
        /// part of the route.
        /// </summary>
        public static string GetInvWorkOrdersWarehouseDetails { get => SharedConstants.WebAPIHostURL + $"/InvWorkOrders/{nameof(GetWarehouseDetails)}"; }

        //_____________________________________________________________InvWorkOrdersPicker_____________________________________________________
        public static string GetInvDocDetails { get => SharedConstants.WebAPIHostURL + $"/InvWorkOrdersPicker/{nameof(GetInvDocDetails)}"; }

        //_____________________________________________________________InvAssemblyBOM_____________________________________________________
        public static string GetInvWCCodeForPartNumber
        { get => SharedConstants.WebAPIHostURL + $"/InvAssemblyBOM/{nameof(GetInvWCCodeForPartNumber)}"; }

        //_____________________________________________________________InvWorkOrdersExplode_____________________________________________________
        public static string GetInvWOExplode
        { get => SharedConstants.WebAPIHostURL + $"/InvWorkOrdersExplode/{nameof(GetInvWOExplode)}"; }

        //_____________________________________________________________InvCount_____________________________________________________
        public static string GetCoOptDetailsFromCompanyOption
        { get => SharedConstants.WebAPIHostURL + $"/InvCount/{nameof(GetCoOptDetailsFromCompanyOption)}"; }

        /// <summary>
        /// Resolves to H/InvCount/GetCategoryFromInvCat for a host value H.
        /// </summary>
        public static string GetCategoryFromInvCat { get => SharedConstants.WebAPIHostURL + $"/InvCount/{nameof(GetCategoryFromInvCat)}"; }

        /// <summary>
        /// The full identifier, including "ManPromtekRead", is copied into the URL by nameof.
        /// </summary>
        public static string GetManPromtekReadFromCoOpt { get => SharedConstants.WebAPIHostURL + $"/InvCount/{nameof(GetManPromtekReadFromCoOpt)}"; }

        /// <summary>
        /// Resolves to H/InvCount/GetNegInvMovingAvgFromCompanyOption for a host value H.
        /// </summary>
        public static string GetNegInvMovingAvgFromCompanyOption { get => SharedConstants.WebAPIHostURL + $"/InvCount/{nameof(GetNegInvMovingAvgFromCompanyOption)}"; }

        /// <summary>
        /// The max-value lookup for adjustment documents; GetMinMaxAdjDocID below is a separate
        /// action.
        /// </summary>
        public static string GetMaxAdjDoc { get => SharedConstants.WebAPIHostURL + $"/InvCount/{nameof(GetMaxAdjDoc)}"; }

        /// <summary>
        /// Resolves to H/InvCount/GetBinComboForLocation for a host value H.
        /// </summary>
        public static string GetBinComboForLocation { get => SharedConstants.WebAPIHostURL + $"/InvCount/{nameof(GetBinComboForLocation)}"; }

        /// <summary>
        /// Resolves to H/InvCount/GetMinMaxAdjDocID for a host value H.
        /// </summary>
        public static string GetMinMaxAdjDocID { get => SharedConstants.WebAPIHostURL + $"/InvCount/{nameof(GetMinMaxAdjDocID)}"; }

        /// <summary>
        /// Resolves to H/InvCount/GetStockCountItemList for a host value H.
        /// </summary>
        public static string GetStockCountItemList
        { get => SharedConstants.WebAPIHostURL + $"/InvCount/{nameof(GetStockCountItemList)}"; }

        /// <summary>
        /// Shorter-named sibling of GetInventoryAdjustmentDocDetails below; the two action names
        /// differ, so they are two endpoints.
        /// </summary>
        public static string GetInvAdjDocDetails
        { get => SharedConstants.WebAPIHostURL + $"/InvCount/{nameof(GetInvAdjDocDetails)}"; }

        /// <summary>
        /// Insert counterpart of GetInvAdjDocDTSerial further down, on the same controller.
        /// </summary>
        public static string InsertInvAdjDocDTSerial
        { get => SharedConstants.WebAPIHostURL + $"/InvCount/{nameof(InsertInvAdjDocDTSerial)}"; }

        /// <summary>
        /// Resolves to H/InvCount/GetSerialTypesDetailsForPartNumber for a host value H.
        /// </summary>
        public static string GetSerialTypesDetailsForPartNumber
        { get => SharedConstants.WebAPIHostURL + $"/InvCount/{nameof(GetSerialTypesDetailsForPartNumber)}"; }

        /// <summary>
        /// The "Doc" in the next property's name separates the two adjustment detail actions.
        /// </summary>
        public static string GetInventoryAdjustmentDetails
        { get => SharedConstants.WebAPIHostURL + $"/InvCount/{nameof(GetInventoryAdjustmentDetails)}"; }

        /// <summary>
        /// Resolves to H/InvCount/GetInventoryAdjustmentDocDetails for a host value H.
        /// </summary>
        public static string GetInventoryAdjustmentDocDetails
        { get => SharedConstants.WebAPIHostURL + $"/InvCount/{nameof(GetInventoryAdjustmentDocDetails)}"; }

        /// <summary>
        /// Read counterpart of InsertInvAdjDocDTSerial, sharing the InvCount controller.
        /// </summary>
        public static string GetInvAdjDocDTSerial
        { get => SharedConstants.WebAPIHostURL + $"/InvCount/{nameof(GetInvAdjDocDTSerial)}"; }

        /// <summary>
        /// Resolves to H/InvCount/GetInvExtData for a host value H.
        /// </summary>
        public static string GetInvExtData
        { get => SharedConstants.WebAPIHostURL + $"/InvCount/{nameof(GetInvExtData)}"; }

        /// <summary>
        /// Resolves to H/InvCount/GetSerialNumberData for a host value H.
        /// </summary>
        public static string GetSerialNumberData
        { get => SharedConstants.WebAPIHostURL + $"/InvCount/{nameof(GetSerialNumberData)}"; }

        /// <summary>
        /// The mixed-case "MisMatched" is copied by nameof exactly, so the server action must use
        /// that spelling.
        /// </summary>
        public static string GetCheckBinMisMatched
        { get => SharedConstants.WebAPIHostURL + $"/InvCount/{nameof(GetCheckBinMisMatched)}"; }

        /// <summary>
        /// Resolves to H/InvCount/CorrectInventoryStock for a host value H.
        /// </summary>
        public static string CorrectInventoryStock
        { get => SharedConstants.WebAPIHostURL + $"/InvCount/{nameof(CorrectInventoryStock)}"; }

        /// <summary>
        /// Resolves to H/InvCount/GetInvPartCount for a host value H.
        /// </summary>
        public static string GetInvPartCount
        { get => SharedConstants.WebAPIHostURL + $"/InvCount/{nameof(GetInvPartCount)}"; }

        /// <summary>
        /// Resolves to H/InvCount/GetInvCountPrintData for a host value H.
        /// </summary>
        public static string GetInvCountPrintData
        { get => SharedConstants.WebAPIHostURL + $"/InvCount/{nameof(GetInvCountPrintData)}"; }

        /// <summary>
        /// Resolves to H/InvCount/GetInvLocData for a host value H.
        /// </summary>
        public static string GetInvLocData
        { get => SharedConstants.WebAPIHostURL + $"/InvCount/{nameof(GetInvLocData)}"; }

        //_____________________________________________________________InvVoucherCodes_____________________________________________________
        public static string GetCoOptDetailsForVoucherCode
        { get => SharedConstants.WebAPIHostURL + $"/InvVoucherCodes/{nameof(GetCoOptDetailsForVoucherCode)}"; }

        /// <summary>
        /// Resolves to H/InvVoucherCodes/GetPartNumberListFromInv for a host value H.
        /// </summary>
        public static string GetPartNumberListFromInv
        { get => SharedConstants.WebAPIHostURL + $"/InvVoucherCodes/{nameof(GetPartNumberListFromInv)}"; }

        /// <summary>
        /// Read action for voucher codes; UpdateInvVoucherCode and SaveVoucherCodes below reach
        /// separate actions on the same controller.
        /// </summary>
        public static string GetVoucherCodeList
        { get => SharedConstants.WebAPIHostURL + $"/InvVoucherCodes/{nameof(GetVoucherCodeList)}"; }

        /// <summary>
        /// Singular update, as against the plural SaveVoucherCodes below.
        /// </summary>
        public static string UpdateInvVoucherCode
        { get => SharedConstants.WebAPIHostURL + $"/InvVoucherCodes/{nameof(UpdateInvVoucherCode)}"; }

        /// <summary>
        /// Resolves to H/InvVoucherCodes/SaveVoucherCodes for a host value H.
        /// </summary>
        public static string SaveVoucherCodes
        { get => SharedConstants.WebAPIHostURL + $"/InvVoucherCodes/{nameof(SaveVoucherCodes)}"; }

        //_____________________________________________________________InvPriceListUpdaterSet_____________________________________________________

        public static string GetCoOptsDetails { get => SharedConstants.WebAPIHostURL + $"/InvPriceListUpdaterSet/{nameof(GetCoOptsDetails)}"; }

        
    }
}
