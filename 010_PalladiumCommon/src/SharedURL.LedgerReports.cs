/*
 * Builds the full web API address for each project editing action and for a long run of report
 * actions, each one a read-only static string property. Every getter joins
 * SharedConstants.WebAPIHostURL with a fixed "/Controller/Action" path. All addresses therefore
 * share one host base and differ only in the path after it. No fields or cache are kept, so the
 * properties can be read in any order, and each read joins the base and path again. Many action
 * names recur under different controllers, so property names vary to stay unique in the class
 * while each path keeps the action text as written.
 */
namespace Palladium.Common
{
    public static partial class SharedURL
    {
        // Edit Project
        public static string ProjectsEditCONTACTS
        {
            get
            {
                // The path starts with "/", so the base address is expected to have no trailing
                // slash. A base of B gives "B/ProjectsAdd/ProjectsEditCONTACTS". A base of "B/"
                // gives "B//ProjectsAdd/ProjectsEditCONTACTS".
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectsEditCONTACTS";
            }
        }

        /// <summary>
        /// Each ProjectsEdit address is formed like the one above, and only the action text after
        /// "/ProjectsAdd/" changes. A mistyped action text still gives a well-formed address that
        /// reaches another action or none, and no check is made here.
        /// </summary>
        public static string ProjectsEditPROBLEMLOG
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectsEditPROBLEMLOG";
            }
        }

        public static string ProjectsEditPROJECTLOG
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectsEditPROJECTLOG";
            }
        }

        /// <summary>
        /// The action text goes into the path exactly as written. "Files" keeps its mixed case,
        /// unlike its upper-case neighbours, and any effect of case is decided by the server's
        /// routing, not by this getter.
        /// </summary>
        public static string ProjectsEditFiles
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectsEditFiles";
            }
        }
        
          /// <summary>
          /// ProjectsAfterEditResources, further down, targets a separate action under the same
          /// controller. The two paths are independent literals, and neither is built from the
          /// other.
          /// </summary>
          public static string ProjectsEditRESOURCES
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectsEditRESOURCES";
            }
        }
        
          public static string ProjectsEditINSURANCE
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectsEditINSURANCE";
            }
        }
        
        public static string ProjectsEditGUARANTEES
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectsEditGUARANTEES";
            }
        }
        
        public static string ProjectsEditOTHERFINANCIAL
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectsEditOTHERFINANCIAL";
            }
        }
        
        public static string ProjectsEditCHECKLIST
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectsEditCHECKLIST";
            }
        }

        /// <summary>
        /// The action name extends the CHECKLIST action text with "LineFieldList" and no slash
        /// between the parts. It is therefore a separate action name, not a sub-path of
        /// ProjectsEditCHECKLIST.
        /// </summary>
        public static string ProjectsEditCHECKLISTLineFieldList
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectsEditCHECKLISTLineFieldList";
            }
        }
        
        /// <summary>
        /// PStages and Stages form two similar pairs, each with a D action and an Insert action.
        /// The four paths differ by only a letter or a word, for example ProjectsEditPStagesD
        /// against ProjectsEditStagesD. Picking the wrong property still yields a valid address
        /// that reaches the other action.
        /// </summary>
        public static string ProjectsEditPStagesD
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectsEditPStagesD";
            }
        }
        
        /// <summary>
        /// This address pairs with PStagesD above through the shared PStages stem only. Nothing in
        /// code links them, so renaming one path leaves the other unchanged.
        /// </summary>
        public static string ProjectsEditPStagesInsert
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectsEditPStagesInsert";
            }
        }
        
        public static string ProjectsEditStagesD
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectsEditStagesD";
            }
        }

        public static string ProjectsEditStagesInsert
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectsEditStagesInsert";
            }
        }

        /// <summary>
        /// BudgetD has no "Projects" prefix, but it still goes to the ProjectsAdd controller like
        /// the other entries in this group.
        /// </summary>
        public static string BudgetD
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/BudgetD";
            }
        }
        
         /// <summary>
         /// The singular "ProjectEdit" prefix is used here and by the budget and cmd entries that
         /// follow, while most entries above use "ProjectsEdit". The prefix is part of the literal
         /// action name and has to match it letter for letter.
         /// </summary>
         public static string ProjectEditStageBudgetD
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectEditStageBudgetD";
            }
        }

        public static string ProjectEditBudget
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectEditBudget";
            }
        }
        /// <summary>
        /// The cmd series runs from cmd3d to cmd9d, followed by cmd17. The numbers are literal text
        /// inside each string, not values computed from an index. A new step therefore needs its
        /// own property and path.
        /// </summary>
        public static string ProjectEditcmd3d 
        {   
            get
                  {
                      return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectEditcmd3d";
                  }
        }

        public static string ProjectEditcmd4d
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectEditcmd4d";
            }
        }

        public static string ProjectEditcmd5d
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectEditcmd5d";
            }
        }
        
        public static string ProjectEditcmd6d
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectEditcmd6d";
            }
        }

        public static string ProjectEditcmd7d
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectEditcmd7d";
            }
        }

        public static string ProjectEditcmd8d
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectEditcmd8d";
            }
        }

        public static string ProjectEditcmd9d
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectEditcmd9d";
            }
        }

        /// <summary>
        /// Unlike cmd3d to cmd9d, this action name ends in a digit with no trailing "d". The path
        /// repeats the property name exactly as written.
        /// </summary>
        public static string ProjectEditcmd17
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectEditcmd17";
            }
        }


        /// <summary>
        /// The plural "ProjectsEdit" prefix returns here, among singular neighbours. Within this
        /// group the prefix alone does not show which entries belong together, so each path has to
        /// be read in full.
        /// </summary>
        public static string ProjectsEditPaymentStagesD    
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectsEditPaymentStagesD";
            }
        }

        /// <summary>
        /// Only the address is built here. Any HTTP method, body or project key that the delete
        /// needs is not part of this string and has to come with the request that uses it.
        /// </summary>
        public static string ProjectDeleteClick 
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectDeleteClick";
            }
        }

        /// <summary>
        /// This path differs from ProjectsEditFiles above in both the singular prefix and the
        /// "RemoveFiles" ending. Each returns its own action under ProjectsAdd.
        /// </summary>
        public static string ProjectEditRemoveFiles
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectEditRemoveFiles";
            }
        }

        public static string ProjectsAfterEditResources
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectsAfterEditResources";
            }
        }
      
        /// <summary>
        /// Both AfterEdit addresses are separate actions from ProjectsEditRESOURCES and
        /// ProjectEditBudget, and they share no code with those properties beyond the common base
        /// join.
        /// </summary>
        public static string ProjectsAfterEditBudget
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/ProjectsAfterEditBudget";
            }
        }
      
        /// <summary>
        /// This endpoint lives under ProjectsAdd even though its name speaks of inventory data. Its
        /// controller segment follows the server route, not the name.
        /// </summary>
        public static string GetInventoryDataForProjectBudget
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ProjectsAdd/GetInventoryDataForProjectBudget";
            }
        }

        // RptSMSLog
        public static string RptSMSLogReport
        {
            // From here on, a heading comment names each report group. Only the first path segment
            // decides which controller is called, and here that segment is RptSMSLog.
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptSMSLog/RptSMSLogReport";
            }
        }

        // RptCashDrawersList
        public static string RptPOSPrint
        {
            // The property name carries no controller text, and the RptCashDrawersList segment
            // appears only inside the string. Code that reads RptPOSPrint cannot tell from the
            // name alone which controller it reaches.
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCashDrawersList/RptPOSPrint";
            }
        }

        // [RptOriginalPurchaseDocuments]
        public static string SP_RptOrigInvSetP
        {
            // SP_RptOrigInvSetP and SP_RptOrigInvSetPDT differ only by the trailing "DT", and each
            // returns its own action under RptOriginalPurchaseDocuments.
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptOriginalPurchaseDocuments/SP_RptOrigInvSetP";
            }
        }
        public static string SP_RptOrigInvSetPDT
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptOriginalPurchaseDocuments/SP_RptOrigInvSetPDT";
            }
        }

        //[RptVendorTransactions]
        public static string RptAPVendorTranGridLoad
        {
            // The vendor transaction group holds a grid-load action, three numbered report actions
            // and one SP action, all under RptVendorTransactions. The numbers 1 to 3 are fixed
            // text in the action names.
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptVendorTransactions/RptAPVendorTranGridLoad";
            }
        }
        public static string RptAPVendorTranReport1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptVendorTransactions/RptAPVendorTranReport1";
            }
        }
        public static string RptAPVendorTranReport2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptVendorTransactions/RptAPVendorTranReport2";
            }
        }
        public static string RptAPVendorTranReport3
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptVendorTransactions/RptAPVendorTranReport3";
            }
        }
        public static string SPRptVendorTransactions
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptVendorTransactions/SPRptVendorTransactions";
            }
        }

        // [RptBulkReqForQuotations]
        public static string RptBulkReqQuotationServiceGird
        {
            // The four Gird actions differ only in the word before "Gird": Service, All, Items and
            // Category. The spelling is part of each action name and is sent exactly as written.
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptBulkReqForQuotations/RptBulkReqQuotationServiceGird";
            }
        }
        public static string RptBulkReqQuotationAllGird
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptBulkReqForQuotations/RptBulkReqQuotationAllGird";
            }
        }
        public static string RptBulkReqQuotationItemsGird
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptBulkReqForQuotations/RptBulkReqQuotationItemsGird";
            }
        }
        public static string RptBulkReqQuotationCategoryGird
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptBulkReqForQuotations/RptBulkReqQuotationCategoryGird";
            }
        }
        public static string SPBulkRFQ
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptBulkReqForQuotations/SPBulkRFQ";
            }
        }

        // [RptBudgetAnalysis]
        public static string BudgetAnalysis_Select
        {
            // BudgetAnalysis_Select is the only address in its group, and its property name equals
            // its action text. With a base of B it gives
            // "B/RptBudgetAnalysis/BudgetAnalysis_Select".
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptBudgetAnalysis/BudgetAnalysis_Select";
            }
        }

        // [RptCentersCompareSetup]
        public static string ucRptCentersCompareSetupLoadQuery
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCentersCompareSetup/ucRptCentersCompareSetupLoadQuery";
            }
        }

        // [RptCenterMisAllocSetupCenter]
        public static string GetRptListCentersReportDataList
        {
            // Both addresses under RptCenterMisAllocSetupCenter use property names that equal
            // their action text, so the property name is enough to find the action.
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCenterMisAllocSetupCenter/GetRptListCentersReportDataList";
            }
        }

        public static string GetRptCenterMisAllocSetupCenterReportData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCenterMisAllocSetupCenter/GetRptCenterMisAllocSetupCenterReportData";
            }
        }

        // [RptCenterIncomeMultiSet]
        public static string ucRptCenterBusinessLogicOnLoaded_1
        {
            // ucRptCenterBusinessLogicOnLoaded_1 differs only by the word "Center" from the action
            // ucRptBusinessLogicOnLoaded_1, which is used under RptGeneralDpt and RptIncome
            // further down.
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCenterIncomeMultiSet/ucRptCenterBusinessLogicOnLoaded_1";
            }
        }

        public static string ucRptCenterIncomeMultiSetLoadQuery_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCenterIncomeMultiSet/ucRptCenterIncomeMultiSetLoadQuery_1";
            }
        }

        // [RptStandardBalanceSheet]
        public static string SPLoadListData
        {
            // This group returns paths under RptStandardBalanceSheet. Its action texts, such as
            // SPLoadListData, recur under RptGLBalSheetComp, where the properties take longer
            // names like SPLoadGLBalSheetCompListData. C# allows only one member of a given name
            // in a class, and that rule spans all partial parts.
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptStandardBalanceSheet/SPLoadListData";
            }
        }
        
        public static string SPRptBusinessLogicOnLoaded_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptStandardBalanceSheet/SPRptBusinessLogicOnLoaded_1";
            }
        }
        
        public static string SPRptBusinessLogicOnLoaded_2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptStandardBalanceSheet/SPRptBusinessLogicOnLoaded_2";
            }
        }
        
        public static string SPRptBusinessLoadCurrencies_6
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptStandardBalanceSheet/SPRptBusinessLoadCurrencies_6";
            }
        }
        
        public static string SPRptLoadQuerySegmentData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptStandardBalanceSheet/SPRptLoadQuerySegmentData";
            }
        }
        
        /// <summary>
        /// Suffixes such as _1_1, _1_2 and _1_3 are literal parts of the action names, not indexes,
        /// and no property is built from another. SPRptBalSheetLoadQuery_1_1 and
        /// ucRptBalSheetLoadQuery_1_1 are different actions under the same controller.
        /// </summary>
        public static string SPRptBalSheetLoadQuery_1_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptStandardBalanceSheet/SPRptBalSheetLoadQuery_1_1";
            }
        }
        
        public static string ucRptBalSheetLoadQuery_1_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptStandardBalanceSheet/ucRptBalSheetLoadQuery_1_1";
            }
        }
        
        /// <summary>
        /// The FP variants _1_2 and _1_3 are declared before the SP variants with the same
        /// suffixes. Declaration order has no effect on the value any property returns.
        /// </summary>
        public static string ucRptFPBalSheetLoadQuery_1_2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptStandardBalanceSheet/ucRptFPBalSheetLoadQuery_1_2";
            }
        }
        
        public static string ucRptFPBalSheetLoadQuery_1_3
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptStandardBalanceSheet/ucRptFPBalSheetLoadQuery_1_3";
            }
        }
        
        public static string SPRptBalSheetLoadQuery_1_2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptStandardBalanceSheet/SPRptBalSheetLoadQuery_1_2";
            }
        }
        
        public static string SPRptBalSheetLoadQuery_1_3
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptStandardBalanceSheet/SPRptBalSheetLoadQuery_1_3";
            }
        }
        
        public static string SPRptBusinessLogicCurrency_5
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptStandardBalanceSheet/SPRptBusinessLogicCurrency_5";
            }
        }

        /// <summary>
        /// "BS" appears in the property name but not in the action text prGLSegmentSetup_Search.
        /// The same action text is returned by prGLBalSheetSegmentSetup_Search under
        /// RptGLBalSheetComp and by prGLSegmentSetup_Search under RptIncome. Only the controller
        /// segment tells these three addresses apart.
        /// </summary>
        public static string prBSGLSegmentSetup_Search
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptStandardBalanceSheet/prGLSegmentSetup_Search";
            }
        }

        /// <summary>
        /// "BS" again appears only in the property name. The property named
        /// prGLSegmentFormatSetup_SelectAll is the RptIncome address with the same action text.
        /// </summary>
        public static string prBSGLSegmentFormatSetup_SelectAll
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptStandardBalanceSheet/prGLSegmentFormatSetup_SelectAll";
            }
        }
        
        public static string SPRptBusinessLogicHistoryYear_4
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptStandardBalanceSheet/SPRptBusinessLogicHistoryYear_4";
            }
        }

        // [RptGLTransactions]
        public static string RptGLTransactions
        {
            // The controller and the action share the text RptGLTransactions, so a base of B gives
            // "B/RptGLTransactions/RptGLTransactions".
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGLTransactions/RptGLTransactions";
            }
        }

        public static string GLTransactionsLoad2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGLTransactions/GLTransactionsLoad2";
            }
        }

        public static string GLTransactionsLoad3
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGLTransactions/GLTransactionsLoad3";
            }
        }

        public static string GLTransactionsLoad4
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGLTransactions/GLTransactionsLoad4";
            }
        }

        /// <summary>
        /// GetYearStartDate has a general name but is routed under RptGLTransactions. Any caller of
        /// this property receives this controller's path.
        /// </summary>
        public static string GetYearStartDate
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGLTransactions/GetYearStartDate";
            }
        }

        // [RptIncomeStandardComparative]
        public static string SPRptIncomeCompSetupLoadQuery_1_1
        {
            // The comparative income group mixes the SPRpt, GetReport and GetRpt prefixes, and
            // every property name here equals its action text. SPRptFetchNamingConvention has a uc
            // counterpart, ucRptFetchNamingConvention, under RptIncome.
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncomeStandardComparative/SPRptIncomeCompSetupLoadQuery_1_1";
            }
        }
        public static string SPRptIncomeCompSetupLoadQuery_1_2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncomeStandardComparative/SPRptIncomeCompSetupLoadQuery_1_2";
            }
        }
        public static string SPRptFetchNamingConvention
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncomeStandardComparative/SPRptFetchNamingConvention";
            }
        }
        public static string GetReportRptListBudgetIncomeDeptLoadQuery1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncomeStandardComparative/GetReportRptListBudgetIncomeDeptLoadQuery1";
            }
        }
        public static string GetRptListBudgetIncomeDeptLoadQueryMultiDept
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncomeStandardComparative/GetRptListBudgetIncomeDeptLoadQueryMultiDept";
            }
        }

        // [RptIncomeStatementMini]
        public static string SPRptIncomeMiniRefreshForm_1
        {
            // Two RefreshForm actions and two LoadQuery actions, numbered _1 and _2, share
            // RptIncomeStatementMini. Each property name matches its action text.
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncomeStatementMini/SPRptIncomeMiniRefreshForm_1";
            }
        }
        public static string SPRptIncomeMiniRefreshForm_2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncomeStatementMini/SPRptIncomeMiniRefreshForm_2";
            }
        }
        public static string SPRptIncomeMiniLoadQuery_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncomeStatementMini/SPRptIncomeMiniLoadQuery_1";
            }
        }
        public static string SPRptIncomeMiniLoadQuery_2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncomeStatementMini/SPRptIncomeMiniLoadQuery_2";
            }
        }

        // [RptCashBook]
        public static string SPRptCashBookRefreshForm_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCashBook/SPRptCashBookRefreshForm_1";
            }
        }
        /// <summary>
        /// The property name and its action segment both contain the text
        /// SPRptCashBookLoadQuery_Final twice in a row, and the string is sent exactly as written.
        /// </summary>
        public static string SPRptCashBookLoadQuery_FinalSPRptCashBookLoadQuery_Final
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptCashBook/SPRptCashBookLoadQuery_FinalSPRptCashBookLoadQuery_Final";
            }
        }

        // [RptBudgetAmount]
        public static string SPRptBudgets_MultiGL
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptBudgetAmount/SPRptBudgets_MultiGL";
            }
        }
        /// <summary>
        /// This action shares its stem with ucRptFilterSubAccountsBusinessLogic_MultiGL under
        /// RptBudgetIncomeF and RptBudgetIncomeSetup. The SP prefix and the controller segment keep
        /// the three addresses apart.
        /// </summary>
        public static string SPRptFilterSubAccountsBusinessLogic_MultiGL
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptBudgetAmount/SPRptFilterSubAccountsBusinessLogic_MultiGL";
            }
        }

        // [RptComparativeBudgetBalanceSheet]
        public static string SPRptBusinessLogicLoaded
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptComparativeBudgetBalanceSheet/SPRptBusinessLogicLoaded";
            }
        }
        public static string SPRptBusinessLogicLoaded2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptComparativeBudgetBalanceSheet/SPRptBusinessLogicLoaded2";
            }
        }
        public static string SPRptBudgetBalanceSheetLoadQuery
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptComparativeBudgetBalanceSheet/SPRptBudgetBalanceSheetLoadQuery";
            }
        }
        /// <summary>
        /// The _1_12 suffix is paired here with RptComparativeBudgetBalanceSheet. The similar
        /// SPRptBalSheetLoadQuery_1_1 to _1_3 addresses go to RptStandardBalanceSheet or
        /// RptGLBalSheetComp instead.
        /// </summary>
        public static string SPRptBalSheetLoadQuery_1_12
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptComparativeBudgetBalanceSheet/SPRptBalSheetLoadQuery_1_12";
            }
        }
        public static string SPRptBudgetBalanceSheetLoadQuery_2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptComparativeBudgetBalanceSheet/SPRptBudgetBalanceSheetLoadQuery_2";
            }
        }
        public static string SPRptBudgetBalanceSheetLoadQuery_2_2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptComparativeBudgetBalanceSheet/SPRptBudgetBalanceSheetLoadQuery_2_2";
            }
        }
        public static string SPRptBudgetBalanceSheetLoadQuery_2_3
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptComparativeBudgetBalanceSheet/SPRptBudgetBalanceSheetLoadQuery_2_3";
            }
        }
        /// <summary>
        /// SPRptFilterOptYearBusinessLogic_1 to _3 resemble the uc forms under RptBudgetIncomeF and
        /// RptBudgetIncomeSetup. The SP prefix and the controller segment make each address
        /// distinct.
        /// </summary>
        public static string SPRptFilterOptYearBusinessLogic_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptComparativeBudgetBalanceSheet/SPRptFilterOptYearBusinessLogic_1";
            }
        }
        public static string SPRptFilterOptYearBusinessLogic_2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptComparativeBudgetBalanceSheet/SPRptFilterOptYearBusinessLogic_2";
            }
        }
        public static string SPRptFilterOptYearBusinessLogic_3
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptComparativeBudgetBalanceSheet/SPRptFilterOptYearBusinessLogic_3";
            }
        }

        // [RptDepartmentalIncomeStatementComparative]
        public static string SPRptListIncomeDeptCLoadQuery_1
        {
            // The three numbered load queries share one controller, and their numbers are fixed
            // text in the action names.
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptDepartmentalIncomeStatementComparative/SPRptListIncomeDeptCLoadQuery_1";
            }
        }
        public static string SPRptListIncomeDeptCLoadQuery_2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptDepartmentalIncomeStatementComparative/SPRptListIncomeDeptCLoadQuery_2";
            }
        }
        public static string SPRptListIncomeDeptCLoadQuery_3
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptDepartmentalIncomeStatementComparative/SPRptListIncomeDeptCLoadQuery_3";
            }
        }

        // [RptDepartmentalBudgetAmounts]
        public static string RptListBudgetsDeptLoadQuery_MultiDept
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptDepartmentalBudgetAmounts/RptListBudgetsDeptLoadQuery_MultiDept";
            }
        }
        /// <summary>
        /// RptListDeptOnLoadedBusinessLogic goes to RptDepartmentalBudgetAmounts. The same action
        /// text under RptBudgetIncomeDept is returned by the longer-named
        /// RptBudgetIncomeDeptListDeptOnLoadedBusinessLogic.
        /// </summary>
        public static string RptListDeptOnLoadedBusinessLogic
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptDepartmentalBudgetAmounts/RptListDeptOnLoadedBusinessLogic";
            }
        }

        // [RptDocTrans]
        public static string ucRptDocTransLoadQuery_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptDocTrans/ucRptDocTransLoadQuery_1";
            }
        }

        // [RptGeneralDpt]
        public static string ucRptGLGeneralDptLoadQuery_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGeneralDpt/ucRptGLGeneralDptLoadQuery_1";
            }
        }
        public static string ucRptGLGeneralDptLoadQuery_2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGeneralDpt/ucRptGLGeneralDptLoadQuery_2";
            }
        }
        public static string ucRptGLGeneralDptRefreshForm_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGeneralDpt/ucRptGLGeneralDptRefreshForm_1";
            }
        }
        public static string ucRptListDeptOnLoadedBusinessLogic_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGeneralDpt/ucRptListDeptOnLoadedBusinessLogic_1";
            }
        }
        /// <summary>
        /// The unprefixed ucRptBusinessLogicOnLoaded_1 to _3 go to RptGeneralDpt, while the
        /// RptIncome versions of _1 to _3 carry "Income" in their property names.
        /// ucRptBusinessLogicOnLoaded_4 goes to RptIncome without that prefix. The property name
        /// therefore does not reliably show the controller, and only the string does.
        /// </summary>
        public static string ucRptBusinessLogicOnLoaded_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGeneralDpt/ucRptBusinessLogicOnLoaded_1";
            }
        }
        public static string ucRptBusinessLogicOnLoaded_2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGeneralDpt/ucRptBusinessLogicOnLoaded_2";
            }
        }
        public static string ucRptBusinessLogicOnLoaded_3
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGeneralDpt/ucRptBusinessLogicOnLoaded_3";
            }
        }
        
        // [RptGeneral]
        public static string GetGeneralRefreshData
        {
            // RptGeneral and RptGeneralDpt are different first segments. A base of B gives
            // "B/RptGeneral/GetGeneralRefreshData" here and "B/RptGeneralDpt/..." for the group
            // above.
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGeneral/GetGeneralRefreshData";
            }
        }
        public static string ucRptGeneralLoadQuery_Final
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGeneral/ucRptGeneralLoadQuery_Final";
            }
        }

        // [RptGLActiveContract]
        public static string GetRptGLActiveContractData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGLActiveContract/GetRptGLActiveContractData";
            }
        }
        /// <summary>
        /// Users_Search is routed under RptGLActiveContract, so this address reaches that report
        /// controller's action of that name.
        /// </summary>
        public static string Users_Search
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGLActiveContract/Users_Search";
            }
        }

        // [RptGLBalSheetComp]
        public static string SPLoadGLBalSheetCompListData
        {
            // These properties add GLBalSheetComp or GLBalSheet to their names while the action
            // segment keeps the shorter text. For example, SPLoadGLBalSheetCompListData returns
            // the base followed by "/RptGLBalSheetComp/SPLoadListData".
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGLBalSheetComp/SPLoadListData";
            }
        }

        public static string SPRptGLBalSheetCompBusinessLogicOnLoaded_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGLBalSheetComp/SPRptBusinessLogicOnLoaded_1";
            }
        }

        public static string SPRptGLBalSheetCompBusinessLogicOnLoaded_2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGLBalSheetComp/SPRptBusinessLogicOnLoaded_2";
            }
        }

        public static string SPRptGLBalSheetCompLoadQuerySegmentData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGLBalSheetComp/SPRptLoadQuerySegmentData";
            }
        }

        public static string SPRptGLBalSheetCompBalSheetLoadQuery_1_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGLBalSheetComp/SPRptBalSheetLoadQuery_1_1";
            }
        }

        /// <summary>
        /// This name drops the "Comp" used by its neighbours but still points to RptGLBalSheetComp.
        /// The similarly named SPRptBalSheetLoadQuery_1_2, without "GL", is the
        /// RptStandardBalanceSheet address.
        /// </summary>
        public static string SPRptGLBalSheetLoadQuery_1_2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGLBalSheetComp/SPRptBalSheetLoadQuery_1_2";
            }
        }

        /// <summary>
        /// The _2_1, _3_1 and _3_2 actions carry "Comp" in the action text itself. In the entries
        /// above, "Comp" appears only in the property name.
        /// </summary>
        public static string SPRptBalSheetCompLoadQuery_2_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGLBalSheetComp/SPRptBalSheetCompLoadQuery_2_1";
            }
        }

        public static string SPRptBalSheetCompLoadQuery_3_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGLBalSheetComp/SPRptBalSheetCompLoadQuery_3_1";
            }
        }

        public static string SPRptBalSheetCompLoadQuery_3_2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGLBalSheetComp/SPRptBalSheetCompLoadQuery_3_2";
            }
        }

        public static string SPRptGLBalSheetBusinessLogicCurrency_5
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGLBalSheetComp/SPRptBusinessLogicCurrency_5";
            }
        }

        public static string prGLBalSheetSegmentSetup_Search
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGLBalSheetComp/prGLSegmentSetup_Search";
            }
        }


        public static string SPRptGLBalSheetBusinessLogicHistoryYear_4
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptGLBalSheetComp/SPRptBusinessLogicHistoryYear_4";
            }
        }

        // [RptBudgetIncomeDept]
        public static string RptBudgetIncomeDeptListDeptOnLoadedBusinessLogic
        {
            // The property name prefixes the controller name to the action text, which separates
            // it from RptListDeptOnLoadedBusinessLogic under RptDepartmentalBudgetAmounts.
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptBudgetIncomeDept/RptListDeptOnLoadedBusinessLogic";
            }
        }

        // [RptBudgetIncomeF]
        public static string ucRptBusinessLogic_Loaded_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptBudgetIncomeF/ucRptBusinessLogic_Loaded_1";
            }
        }
        /// <summary>
        /// ucRptBudgetIncomeFSet_1_2 is declared before _1_1, and each property returns only its
        /// own suffix.
        /// </summary>
        public static string ucRptBudgetIncomeFSet_1_2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptBudgetIncomeF/ucRptBudgetIncomeFSet_1_2";
            }
        }
        public static string ucRptBudgetIncomeFSet_1_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptBudgetIncomeF/ucRptBudgetIncomeFSet_1_1";
            }
        }
        /// <summary>
        /// These uc filter actions share their action text with the RptBudgetIncomeSetup addresses
        /// below, whose properties add "BudgetInc" to stay distinct. In each pair, only the
        /// controller segment of the string differs.
        /// </summary>
        public static string ucRptFilterOptYearBusinessLogic_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptBudgetIncomeF/ucRptFilterOptYearBusinessLogic_1";
            }
        }
        public static string ucRptFilterOptYearBusinessLogic_2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptBudgetIncomeF/ucRptFilterOptYearBusinessLogic_2";
            }
        }
        public static string ucRptFilterSubAccountsBusinessLogic_MultiGL
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptBudgetIncomeF/ucRptFilterSubAccountsBusinessLogic_MultiGL";
            }
        }

        // [RptBudgetIncomeSetup]
        public static string ucRptBudgetIncomeSetup_1_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptBudgetIncomeSetup/ucRptBudgetIncomeSetup_1_1";
            }
        }
        public static string ucRptBudgetIncomeSetup_1_2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptBudgetIncomeSetup/ucRptBudgetIncomeSetup_1_2";
            }
        }
        /// <summary>
        /// ucRptIncomeLoadQuery_1_1 and _1_2 go to RptBudgetIncomeSetup. The RptIncome addresses
        /// with the same action text are the properties ucRptIncomeReportLoadQuery_1_1 and _1_2.
        /// </summary>
        public static string ucRptIncomeLoadQuery_1_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptBudgetIncomeSetup/ucRptIncomeLoadQuery_1_1";
            }
        }
        public static string ucRptBudgetIncFilterOptYearBusinessLogic_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptBudgetIncomeSetup/ucRptFilterOptYearBusinessLogic_1";
            }
        }
        public static string ucRptBudgetIncFilterOptYearBusinessLogic_2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptBudgetIncomeSetup/ucRptFilterOptYearBusinessLogic_2";
            }
        }
        public static string ucRptIncomeLoadQuery_1_2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptBudgetIncomeSetup/ucRptIncomeLoadQuery_1_2";
            }
        }
        public static string ucRptBudgetIncFilterSubAccountsBusinessLogic_MultiGL
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptBudgetIncomeSetup/ucRptFilterSubAccountsBusinessLogic_MultiGL";
            }
        }

        // [RptIncomeStatement]
        public static string prGLSegmentFormatSetup_SelectAll
        {
            // The heading names RptIncomeStatement, but every path in this group starts with
            // "/RptIncome/". The string sets the controller, not the heading.
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncome/prGLSegmentFormatSetup_SelectAll";
            }
        }

        public static string prGLSegmentSetup_Search
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncome/prGLSegmentSetup_Search";
            }
        }

        public static string ucRptIncomeMultiLoadQuery_1_2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncome/ucRptIncomeMultiLoadQuery_1_2";
            }
        }

        public static string ucRptIncomeMultiLoadQuery_1_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncome/ucRptIncomeMultiLoadQuery_1_1";
            }
        }

        /// <summary>
        /// ucRptIncomeBusinessLogicOnLoaded_1 to _3 add "Income" to the property name. Their action
        /// text stays ucRptBusinessLogicOnLoaded_n, the same text the RptGeneralDpt addresses send.
        /// </summary>
        public static string ucRptIncomeBusinessLogicOnLoaded_3
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncome/ucRptBusinessLogicOnLoaded_3";
            }
        }
        public static string ucRptBusinessLogicOnLoaded_4
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncome/ucRptBusinessLogicOnLoaded_4";
            }
        }

        public static string ucRptIncomeBusinessLogicOnLoaded_2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncome/ucRptBusinessLogicOnLoaded_2";
            }
        }

        public static string ucRptIncomeBusinessLogicOnLoaded_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncome/ucRptBusinessLogicOnLoaded_1";
            }
        }

        /// <summary>
        /// The Currency_5 and HistoryYear_4 suffixes here match the SP forms under both balance
        /// sheet controllers. The uc prefix and the RptIncome segment make these addresses
        /// distinct.
        /// </summary>
        public static string ucRptBusinessLogicCurrency_5
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncome/ucRptBusinessLogicCurrency_5";
            }
        }

        public static string ucRptBusinessLogicHistoryYear_4
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncome/ucRptBusinessLogicHistoryYear_4";
            }
        }

        /// <summary>
        /// The property name adds "Report", but the action is ucRptIncomeLoadQuery_1_2, the same
        /// text as one of the RptBudgetIncomeSetup addresses.
        /// </summary>
        public static string ucRptIncomeReportLoadQuery_1_2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncome/ucRptIncomeLoadQuery_1_2";
            }
        }

        public static string ucRptIncomeGPLoadQuery_2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncome/ucRptIncomeGPLoadQuery_2";
            }
        }

        public static string ucRptIncomeGPLoadQuery_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncome/ucRptIncomeGPLoadQuery_1";
            }
        }

        public static string ucRptFPIncomeLoadQuery_1_2
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncome/ucRptFPIncomeLoadQuery_1_2";
            }
        }

        public static string ucRptIncomeReportLoadQuery_1_1
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncome/ucRptIncomeLoadQuery_1_1";
            }
        }
        
        public static string ucRptLoadQuerySegmentData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncome/ucRptLoadQuerySegmentData";
            }
        }

        /// <summary>
        /// The action text here is LoadListData with no SP prefix, unlike the SPLoadListData action
        /// under the two balance sheet controllers.
        /// </summary>
        public static string LoadRptIncomeListData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncome/LoadListData";
            }
        }

        public static string ucRptFetchNamingConvention 
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncome/ucRptFetchNamingConvention";
            }
        }

        // [RptIncomeStatementVSContracts]
        public static string SPRptContractIncomeSetupLoadQuery_1
        {
            // The path segment RptIncomeStatementsVSContracts has an "s" after "Statement" that
            // the heading lacks. The string is what is sent.
            get
            {
                return SharedConstants.WebAPIHostURL + "/RptIncomeStatementsVSContracts/SPRptContractIncomeSetupLoadQuery_1";
            }
        }
    }
}
