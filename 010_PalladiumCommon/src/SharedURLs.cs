/*
 * Builds the full web API address for each server action that client code calls, with one
 * read-only static property per action. Each getter joins SharedConstants.WebAPIHostURL to a fixed
 * path of the form /Controller/Action. The join runs on every read, so no address is cached and
 * each one reflects the host value held at that moment. The properties share no state except that
 * host value and need no call order; they only produce strings and send nothing. All entries for
 * one controller segment sit together in a single run.
 */
namespace Palladium.Common
{
    public static partial class SharedURL
    {
        /// <summary>
        /// The join is plain string concatenation. If the host value ends in a slash, the result
        /// holds a double slash; if it is null, C# treats it as empty and the result is only the
        /// path. Example: with WebAPIHostURL equal to H, this returns H followed by
        /// /JournalEntry/GetAccountsData. The property name carries a JE prefix that the action
        /// does not, so look up the server action by the path, not by the property name.
        /// </summary>
        public static string GetJEAccountsData { get { return SharedConstants.WebAPIHostURL + "/JournalEntry/GetAccountsData"; } }
        /// <summary>
        /// Here the property name and the action segment match. Because the string is rebuilt on
        /// each read, a caller that stores the result keeps the host value from the time of that
        /// read.
        /// </summary>
        public static string GetTaxDefData { get { return SharedConstants.WebAPIHostURL + "/JournalEntry/GetTaxDefData"; } }
        /// <summary>
        /// Maps to the action GetTaxCodeExtData, without the JE prefix. The next property differs
        /// only by the List suffix, in both its name and its path, so the two are easy to swap by
        /// mistake.
        /// </summary>
        public static string GetJETaxCodeExtData { get { return SharedConstants.WebAPIHostURL + "/JournalEntry/GetTaxCodeExtData"; } }
        public static string GetTaxCodeExtDataList { get { return SharedConstants.WebAPIHostURL + "/JournalEntry/GetTaxCodeExtDataList"; } }

        /// <summary>
        /// This property and the next ask the same JournalEntry controller for a tax name. One is
        /// keyed by vendor and the other by customer; they share nothing but the controller
        /// segment.
        /// </summary>
        public static string GetTaxNameByVendor { get { return SharedConstants.WebAPIHostURL + "/JournalEntry/GetTaxNameByVendor"; } }
        public static string GetTaxNameByCustomer { get { return SharedConstants.WebAPIHostURL + "/JournalEntry/GetTaxNameByCustomer"; } }
        /// <summary>
        /// The path action is SaveRecord, not SaveJERecord. The approval variant on the next line
        /// uses SaveRecordApproval, so the two addresses differ only in that suffix.
        /// </summary>
        public static string SaveJERecord { get { return SharedConstants.WebAPIHostURL + "/JournalEntry/SaveRecord"; } }
        public static string SaveJERecordApproval { get { return SharedConstants.WebAPIHostURL + "/JournalEntry/SaveRecordApproval"; } }
        public static string GetDataForNotificationForJE { get { return SharedConstants.WebAPIHostURL + "/JournalEntry/GetDataForNotificationForJE"; } }
        /// <summary>
        /// Name and path action match character for character here. A rename on either side must be
        /// made on both, because the path is sent exactly as written.
        /// </summary>
        public static string GetDataJournalEntryDocApprovalPendingDTApplied { get { return SharedConstants.WebAPIHostURL + "/JournalEntry/GetDataJournalEntryDocApprovalPendingDTApplied"; } }




        /// <summary>
        /// The DepositSlips group starts here. The trailing 2 is part of the action name in both
        /// the property and the path, and no property for an unsuffixed
        /// NavigateDocumentNumberByNumber appears in this class.
        /// </summary>
        public static string NavigateDocumentNumberByNumber2 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/NavigateDocumentNumberByNumber2"; } }

        public static string GetBulkRequestUserData2 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/GetBulkRequestUserData2"; } }

        /// <summary>
        /// Property names in this group use the spelling DepositeSlip while the controller segment
        /// is DepositSlips. Each path keeps both spellings exactly as written, so a route cannot be
        /// derived from the property name by changing case alone.
        /// </summary>
        public static string DepositeSlipDailySalesAmount { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipDailySalesAmount"; } }

        public static string DepositeSlipAccountCurrency { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipAccountCurrency"; } }

        public static string DepositeSlipExchangeRate { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipExchangeRate"; } }

        /// <summary>
        /// The numbered actions are not declared in numeric order: LoadDoc1 comes before the
        /// AfterEdit series and LoadDoc2 to LoadDoc4 come after it. Each number maps only to the
        /// path ending in the same number.
        /// </summary>
        public static string DepositeSlipLoadDoc1 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipLoadDoc1"; } }

        /// <summary>
        /// AfterEdit1 to AfterEdit4 are four separate actions on the same controller. The digit is
        /// the only part of the path that tells them apart.
        /// </summary>
        public static string DepositeSlipsAfterEdit1 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipsAfterEdit1"; } }

        public static string DepositeSlipsAfterEdit2 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipsAfterEdit2"; } }

        public static string DepositeSlipsAfterEdit3 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipsAfterEdit3"; } }

        public static string DepositeSlipsAfterEdit4 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipsAfterEdit4"; } }

        public static string DepositeSlipLoadDoc2 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipLoadDoc2"; } }

        public static string DepositeSlipLoadDoc3 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipLoadDoc3"; } }

        public static string DepositeSlipLoadDoc4 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipLoadDoc4"; } }

        /// <summary>
        /// ClearForm1 and ClearForm2 are distinct actions. As with the other numbered series, the
        /// digit in the property name always matches the digit in the path.
        /// </summary>
        public static string DepositeSlipClearForm1 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipClearForm1"; } }

        public static string DepositeSlipClearForm2 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipClearForm2"; } }

        /// <summary>
        /// LoadData1 and LoadData2 form their own pair, separate from the LoadDoc series above,
        /// although both are named with load and a digit.
        /// </summary>
        public static string DepositeSlipLoadData1 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipLoadData1"; } }

        public static string DepositeSlipLoadData2 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipLoadData2"; } }

        /// <summary>
        /// The property name lacks the s after DepositeSlip, but the path is
        /// DepositeSlipsFileRecord1. That is the same address the next property returns. Editing
        /// one of these paths does not change the other, so the two can drift apart.
        /// </summary>
        public static string DepositeSlipFileRecord1 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipsFileRecord1"; } }

        public static string DepositeSlipsFileRecord1 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipsFileRecord1"; } }

        /// <summary>
        /// FileRecord2 through FileRecord8 follow in order, each pointing at the
        /// DepositeSlipsFileRecord action with the same digit.
        /// </summary>
        public static string DepositeSlipsFileRecord2 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipsFileRecord2"; } }

        public static string DepositeSlipsFileRecord3 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipsFileRecord3"; } }

        public static string DepositeSlipsFileRecord4 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipsFileRecord4"; } }

        public static string DepositeSlipsFileRecord5 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipsFileRecord5"; } }

        public static string DepositeSlipsFileRecord6 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipsFileRecord6"; } }

        public static string DepositeSlipsFileRecord7 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipsFileRecord7"; } }

        public static string DepositeSlipsFileRecord8 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipsFileRecord8"; } }

        /// <summary>
        /// Submit1 to Submit4 are four distinct actions that differ only by their digit.
        /// </summary>
        public static string DepositeSlipsSubmit1 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipsSubmit1"; } }

        public static string DepositeSlipsSubmit2 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipsSubmit2"; } }

        public static string DepositeSlipsSubmit3 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipsSubmit3"; } }

        public static string DepositeSlipsSubmit4 { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/DepositeSlipsSubmit4"; } }

        /// <summary>
        /// This path is the bare FileRecord action on DepositSlips. It is not one of the numbered
        /// DepositeSlipsFileRecord actions above, despite the similar name.
        /// </summary>
        public static string FileRecord { get { return SharedConstants.WebAPIHostURL + "/DepositSlips/FileRecord"; } }
        
        /// <summary>
        /// The CashBookBatch group starts here and runs down to GetDefCBPayments. Every path in it
        /// uses the same controller segment.
        /// </summary>
        public static string NavigateCashBookBatchByDocNumber { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/NavigateCashBookBatchByDocNumber"; } }

        /// <summary>
        /// This property and the next are separate actions: one asks for last-year account detail
        /// and the other for current-year account detail.
        /// </summary>
        public static string GetLastYearAccountDetail { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/GetLastYearAccountDetail"; } }

        public static string GetCurrentYearAccountDetail { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/GetCurrentYearAccountDetail"; } }

        public static string GetAccountDepartmentCount { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/GetAccountDepartmentCount"; } }

        /// <summary>
        /// Payment and receipt tax-code updates are two separate actions. Their names differ in
        /// form, Payment against Receipts, and each path repeats the name exactly.
        /// </summary>
        public static string UpdatePaymentTaxCodes { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/UpdatePaymentTaxCodes"; } }

        public static string UpdateReceiptsTaxCodes { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/UpdateReceiptsTaxCodes"; } }

        public static string GetInvJournalDocCBData { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/GetInvJournalDocCBData"; } }

        /// <summary>
        /// This property and the one after it are separate actions. GetAdjJournalID and
        /// GetAdjJournalDate differ only in their last word.
        /// </summary>
        public static string GetAdjJournalID { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/GetAdjJournalID"; } }

        public static string GetAdjJournalDate { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/GetAdjJournalDate"; } }

        public static string GetAdjDebits { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/GetAdjDebits"; } }

        public static string GetJournalEntryTransferData { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/GetJournalEntryTransferData"; } }

        public static string InsertJournalEntryDocCB { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/InsertJournalEntryDocCB"; } }

        /// <summary>
        /// Every property lives in one static class, so names must be unique across all
        /// controllers. The name here includes CashBookBatch, while the path action is just
        /// DeleteJournalEntryDoc.
        /// </summary>
        public static string DeleteCashBookBatchJournalEntryDoc { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/DeleteJournalEntryDoc"; } }

        public static string InsertAccountPaymentData { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/InsertAccountPaymentData"; } }

        /// <summary>
        /// The DTPrj suffix is part of the action name. This address is different from
        /// InsertJournalEntryDocCB two entries above.
        /// </summary>
        public static string InsertJournalEntryDocCBDTPrj { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/InsertJournalEntryDocCBDTPrj"; } }

        /// <summary>
        /// InsertTaxData, GetMaxTaxID and InsertTaxDTData are three independent addresses. This
        /// class imposes no order on when they are read.
        /// </summary>
        public static string InsertTaxData { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/InsertTaxData"; } }

        public static string GetMaxTaxID { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/GetMaxTaxID"; } }

        public static string InsertTaxDTData { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/InsertTaxDTData"; } }

        public static string UpdateJournalCenters { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/UpdateJournalCenters"; } }

        public static string GetJournalDocCBData { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/GetJournalDocCBData"; } }

        public static string GetReceiptPaymentJournalData { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/GetReceiptPaymentJournalData"; } }

        /// <summary>
        /// SaveJournalEntryDocCBREDTData and SaveReceiptAndPaymentGeneral are separate save actions
        /// on the same controller.
        /// </summary>
        public static string SaveJournalEntryDocCBREDTData { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/SaveJournalEntryDocCBREDTData"; } }

        public static string SaveReceiptAndPaymentGeneral { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/SaveReceiptAndPaymentGeneral"; } }

        public static string GetJournalDocCBREData { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/GetJournalDocCBREData"; } }

        public static string GetReceiptPaymentJournalDocDTREData { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/GetReceiptPaymentJournalDocDTREData"; } }

        public static string GetJournalEntryPickerData { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/GetJournalEntryPickerData"; } }

        public static string GetDefCBReceipts { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/GetDefCBReceipts"; } }

        /// <summary>
        /// The path action is the generic GetUserData. The CashBookBatch in the property name
        /// exists only on this side; the server sees the controller segment and GetUserData.
        /// </summary>
        public static string GetCashBookBatchUserData { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/GetUserData"; } }

        public static string GetDefCBPayments { get { return SharedConstants.WebAPIHostURL + "/CashBookBatch/GetDefCBPayments"; } }


        /// <summary>
        /// The AccountSets group has four actions: a count, a list, a combined insert or update,
        /// and a delete.
        /// </summary>
        public static string GetAccountSetDataCount { get { return SharedConstants.WebAPIHostURL + "/AccountSets/GetAccountSetDataCount"; } }

        /// <summary>
        /// The property adds Data to its name, but the path action is GetAccountSetsList.
        /// </summary>
        public static string GetAccountSetsListData { get { return SharedConstants.WebAPIHostURL + "/AccountSets/GetAccountSetsList"; } }

        public static string InsertUpdateAccountSet { get { return SharedConstants.WebAPIHostURL + "/AccountSets/InsertUpdateAccountSet"; } }

        public static string DeleteAccountSet { get { return SharedConstants.WebAPIHostURL + "/AccountSets/DeleteAccountSet"; } }
                
        /// <summary>
        /// The JournalEntryREPicker controller serves the recurring-entry data read and the delete
        /// on the next line.
        /// </summary>
        public static string GetReceiptsPaymentJournalRecurringData { get { return SharedConstants.WebAPIHostURL + "/JournalEntryREPicker/GetReceiptsPaymentJournalRecurringData"; } }

        /// <summary>
        /// The path action is DeleteREEntry. The JE in the property name does not appear in the
        /// path.
        /// </summary>
        public static string DeleteJEREEntry { get { return SharedConstants.WebAPIHostURL + "/JournalEntryREPicker/DeleteREEntry"; } }
                      


        /// <summary>
        /// The Department group begins here. Its properties are split into two runs by blank lines,
        /// but all of them use the Department controller segment.
        /// </summary>
        public static string GetAccountsByDeptNumber { get { return SharedConstants.WebAPIHostURL + "/Department/GetAccountsByDeptNumber"; } }
        public static string GetDepartmentsByDeptNumber { get { return SharedConstants.WebAPIHostURL + "/Department/GetDepartmentsByDeptNumber"; } }
        /// <summary>
        /// This action returns current and retained earnings accounts together.
        /// GetCurrentEarningsAccounts and GetRetainedEarningsAccounts further down are separate
        /// actions that each return one kind.
        /// </summary>
        public static string GetCurrentAndRetainedEarningsAccounts { get { return SharedConstants.WebAPIHostURL + "/Department/GetCurrentAndRetainedEarningsAccounts"; } }
        public static string EditDepartment { get { return SharedConstants.WebAPIHostURL + "/Department/EditDepartment"; } }
        public static string EditAccountsDept { get { return SharedConstants.WebAPIHostURL + "/Department/EditAccountsDept"; } }
        public static string EditManMachinery { get { return SharedConstants.WebAPIHostURL + "/Department/EditManMachinery"; } }
        public static string EditManLabour { get { return SharedConstants.WebAPIHostURL + "/Department/EditManLabour"; } }
        public static string EditManJobCompOverhead { get { return SharedConstants.WebAPIHostURL + "/Department/EditManJobCompOverhead"; } }
        public static string AddAccountsDept { get { return SharedConstants.WebAPIHostURL + "/Department/AddAccountsDept"; } }
        public static string AddDepartment { get { return SharedConstants.WebAPIHostURL + "/Department/AddDepartment"; } }
        /// <summary>
        /// The path action is the plural DeleteDepartments, while the add and edit actions above
        /// use the singular Department.
        /// </summary>
        public static string DeleteDepartments { get { return SharedConstants.WebAPIHostURL + "/Department/DeleteDepartments"; } }

        
        public static string GetAccountsDeptByDept { get { return SharedConstants.WebAPIHostURL + "/Department/GetAccountsDeptByDept"; } }
        public static string GetCurrentEarningsAccounts { get { return SharedConstants.WebAPIHostURL + "/Department/GetCurrentEarningsAccounts"; } }
        public static string GetRetainedEarningsAccounts { get { return SharedConstants.WebAPIHostURL + "/Department/GetRetainedEarningsAccounts"; } }
        /// <summary>
        /// The path action is the bare GetAccounts on the Department controller; GL appears only in
        /// the property name.
        /// </summary>
        public static string GetAccountsGL { get { return SharedConstants.WebAPIHostURL + "/Department/GetAccounts"; } }
        public static string GetDepartmentCount { get { return SharedConstants.WebAPIHostURL + "/Department/GetDepartmentCount"; } }
        public static string LoadDepartments { get { return SharedConstants.WebAPIHostURL + "/Department/LoadDepartments"; } }
        
                        

        /// <summary>
        /// The AccountMerge controller has one validation read and the AccountsMerges action.
        /// </summary>
        public static string GetAccountsMergeValidateDept { get { return SharedConstants.WebAPIHostURL + "/AccountMerge/GetAccountsMergeValidateDept"; } }
        public static string AccountsMerges { get { return SharedConstants.WebAPIHostURL + "/AccountMerge/AccountsMerges"; } }




        /// <summary>
        /// The controller segment is AccountReconcilliation, exactly as written. The path is sent
        /// verbatim, so the server route must match it character for character.
        /// </summary>
        public static string GetCountByAccount { get { return SharedConstants.WebAPIHostURL + "/AccountReconcilliation/GetCountByAccount"; } }
         
        public static string GetRecordsByAccount { get { return SharedConstants.WebAPIHostURL + "/AccountReconcilliation/GetRecordsByAccount"; } }
         
        public static string GetCurrencyByAccount { get { return SharedConstants.WebAPIHostURL + "/AccountReconcilliation/GetCurrencyByAccount"; } }
         
        public static string InsertRecordToAccount { get { return SharedConstants.WebAPIHostURL + "/AccountReconcilliation/InsertRecordToAccount"; } }
         
        public static string InsertBankRecOtp { get { return SharedConstants.WebAPIHostURL + "/AccountReconcilliation/InsertBankRecOtp"; } }
         
        public static string UpdateRecordToAccount { get { return SharedConstants.WebAPIHostURL + "/AccountReconcilliation/UpdateRecordToAccount"; } }
         
        public static string UpdateTransactionToAccount { get { return SharedConstants.WebAPIHostURL + "/AccountReconcilliation/UpdateTransactionToAccount"; } }
         
        /// <summary>
        /// The path action is just Commit under AccountReconcilliation. The property name adds
        /// AccountRecon to keep it unique within the class.
        /// </summary>
        public static string AccountReconCommit { get { return SharedConstants.WebAPIHostURL + "/AccountReconcilliation/Commit"; } }
         
        public static string InsertBankRecJE { get { return SharedConstants.WebAPIHostURL + "/AccountReconcilliation/InsertBankRecJE"; } }
         
        public static string InsertBankTransaction { get { return SharedConstants.WebAPIHostURL + "/AccountReconcilliation/InsertBankTransaction"; } }
         
        /// <summary>
        /// This is a separate action from InsertBankTransaction above. The WithLineNo suffix
        /// appears in both the name and the path.
        /// </summary>
        public static string InsertBankTransactionWithLineNo { get { return SharedConstants.WebAPIHostURL + "/AccountReconcilliation/InsertBankTransactionWithLineNo"; } }
         
        public static string SelectDataForGLAddPrior { get { return SharedConstants.WebAPIHostURL + "/AccountReconcilliation/SelectDataForGLAddPrior"; } }


        /// <summary>
        /// The AccountsSubLedger controller segment differs from the AccSubLedger prefix in the
        /// property name. The path action is GetCurrencyByGLNumber.
        /// </summary>
        public static string GetAccSubLedgerCurrencyByGLNumber { get { return SharedConstants.WebAPIHostURL + "/AccountsSubLedger/GetCurrencyByGLNumber"; } }

        public static string GetAllByGLNumber { get { return SharedConstants.WebAPIHostURL + "/AccountsSubLedger/GetAllByGLNumber"; } }

        public static string GetTransactionsInAccountByGLNumber { get { return SharedConstants.WebAPIHostURL + "/AccountsSubLedger/GetTransactionsInAccountByGLNumber"; } }

        /// <summary>
        /// The delete and insert actions name the table TblAccountsSL in their paths. The property
        /// names repeat that spelling exactly.
        /// </summary>
        public static string DeleteFromTblAccountsSL { get { return SharedConstants.WebAPIHostURL + "/AccountsSubLedger/DeleteFromTblAccountsSL"; } }

        public static string InsertIntoTblAccountsSL { get { return SharedConstants.WebAPIHostURL + "/AccountsSubLedger/InsertIntoTblAccountsSL"; } }


        /// <summary>
        /// The SegmentedAccountNoBuilder controller has two reads: setup code by segment ID, and
        /// account GL number.
        /// </summary>
        public static string GetGLSegmentSetupCodeForSegID { get { return SharedConstants.WebAPIHostURL + "/SegmentedAccountNoBuilder/GetGLSegmentSetupCodeForSegID"; } }

        public static string GetAccountsGLNumber { get { return SharedConstants.WebAPIHostURL + "/SegmentedAccountNoBuilder/GetAccountsGLNumber"; } }


        /// <summary>
        /// The Centers group begins here. GetAccountNumber and GetAccountNumberByCenterID are
        /// separate actions on it.
        /// </summary>
        public static string GetAccountNumber { get { return SharedConstants.WebAPIHostURL + "/Centers/GetAccountNumber"; } }

        /// <summary>
        /// The path action is GetCenterPickerData. The JE prefix appears only in the property name.
        /// </summary>
        public static string GetJECenterPickerData { get { return SharedConstants.WebAPIHostURL + "/Centers/GetCenterPickerData"; } }
        public static string GetAccountNumberByCenterID { get { return SharedConstants.WebAPIHostURL + "/Centers/GetAccountNumberByCenterID"; } }
        /// <summary>
        /// Current-year, last-year and by-user inserts of profit center data are three separate
        /// actions that differ only in their suffix.
        /// </summary>
        public static string InsertProfitCenterCurrentYearData { get { return SharedConstants.WebAPIHostURL + "/Centers/InsertProfitCenterCurrentYearData"; } }
        public static string InsertProfitCenterLastYearData { get { return SharedConstants.WebAPIHostURL + "/Centers/InsertProfitCenterLastYearData"; } }
        public static string InsertProfitCenterDataByUser { get { return SharedConstants.WebAPIHostURL + "/Centers/InsertProfitCenterDataByUser"; } }
        public static string UpdateProfitCenterLevel { get { return SharedConstants.WebAPIHostURL + "/Centers/UpdateProfitCenterLevel"; } }
        /// <summary>
        /// UpdateProfitCenterdata has a lowercase d in both the name and the path. If the server
        /// matches routes by case, this exact form is needed.
        /// </summary>
        public static string UpdateProfitCenterdata { get { return SharedConstants.WebAPIHostURL + "/Centers/UpdateProfitCenterdata"; } }
        public static string GetCenterIDBasedOnName { get { return SharedConstants.WebAPIHostURL + "/Centers/GetCenterIDBasedOnName"; } }
        public static string InsertProfitCenterSubItemDataByUser { get { return SharedConstants.WebAPIHostURL + "/Centers/InsertProfitCenterSubItemDataByUser"; } }
        public static string InsertProfitCenterSubItemEditData { get { return SharedConstants.WebAPIHostURL + "/Centers/InsertProfitCenterSubItemEditData"; } }
        public static string DeleteProfitCenterData { get { return SharedConstants.WebAPIHostURL + "/Centers/DeleteProfitCenterData"; } }
        public static string GetProfitCenterData { get { return SharedConstants.WebAPIHostURL + "/Centers/GetProfitCenterData"; } }
        /// <summary>
        /// GetCenterID is a separate action from GetCenterIDBasedOnName above. Both go to the
        /// Centers controller.
        /// </summary>
        public static string GetCenterID { get { return SharedConstants.WebAPIHostURL + "/Centers/GetCenterID"; } }


        /// <summary>
        /// CentersTemplates actions use TblCentersT and TblCentersTDT in their names.
        /// DeleteTblCentersTDT and DeleteTblCentersTByTempName are separate deletes.
        /// </summary>
        public static string GetTemplates { get { return SharedConstants.WebAPIHostURL + "/CentersTemplates/GetTemplates"; } }
        public static string GetTblCentersTByTemplate { get { return SharedConstants.WebAPIHostURL + "/CentersTemplates/GetTblCentersTByTemplate"; } }
        public static string GetTblCentersByTemplate { get { return SharedConstants.WebAPIHostURL + "/CentersTemplates/GetTblCentersByTemplate"; } }
        public static string UpdateTblCentersT { get { return SharedConstants.WebAPIHostURL + "/CentersTemplates/UpdateTblCentersT"; } }
        public static string DeleteTblCentersTDT { get { return SharedConstants.WebAPIHostURL + "/CentersTemplates/DeleteTblCentersTDT"; } }
        public static string DeleteTblCentersTByTempName { get { return SharedConstants.WebAPIHostURL + "/CentersTemplates/DeleteTblCentersTByTempName"; } }
        public static string AddTblCentersT { get { return SharedConstants.WebAPIHostURL + "/CentersTemplates/AddTblCentersT"; } }
        public static string AddTblCentersTDT { get { return SharedConstants.WebAPIHostURL + "/CentersTemplates/AddTblCentersTDT"; } }

        /// <summary>
        /// Both the name and the path spell Centre here, while the controller segment spells
        /// Centers. The two spellings must be kept as written.
        /// </summary>
        public static string GetCentreTemplateDataCount { get { return SharedConstants.WebAPIHostURL + "/CentersTemplates/GetCentreTemplateDataCount"; } }


        /// <summary>
        /// The AccountItemAlloc group holds the allocation list read and update, three journal-date
        /// reads, and the history-year list.
        /// </summary>
        public static string GetAccountItemAllocList { get { return SharedConstants.WebAPIHostURL + "/AccountItemAlloc/GetAccountItemAllocList"; } }
        public static string UpdateAccountItemAllocList { get { return SharedConstants.WebAPIHostURL + "/AccountItemAlloc/UpdateAccountItemAllocList"; } }
        /// <summary>
        /// GetJournalDate, GetJournalLYDate and GetJournalHistDate are three distinct actions. Only
        /// the LY or Hist infix tells them apart.
        /// </summary>
        public static string GetJournalDate { get { return SharedConstants.WebAPIHostURL + "/AccountItemAlloc/GetJournalDate"; } }
        public static string GetJournalLYDate { get { return SharedConstants.WebAPIHostURL + "/AccountItemAlloc/GetJournalLYDate"; } }
        public static string GetJournalHistDate { get { return SharedConstants.WebAPIHostURL + "/AccountItemAlloc/GetJournalHistDate"; } }
        public static string HistoryYearListValues { get { return SharedConstants.WebAPIHostURL + "/AccountItemAlloc/HistoryYearListValues"; } }


        /// <summary>
        /// The MonthlyContracts group has a list read, insert, update, delete, two by-ID reads and
        /// a count.
        /// </summary>
        public static string GetMonthlyContractsData { get { return SharedConstants.WebAPIHostURL + "/MonthlyContracts/GetMonthlyContractsData"; } }
        public static string InsertToContract { get { return SharedConstants.WebAPIHostURL + "/MonthlyContracts/InsertToContract"; } }
        public static string UpdateToContract { get { return SharedConstants.WebAPIHostURL + "/MonthlyContracts/UpdateToContract"; } }
        public static string ContractsDelete { get { return SharedConstants.WebAPIHostURL + "/MonthlyContracts/ContractsDelete"; } }
        /// <summary>
        /// GetContractSelectDTByID and GetContractSelectByID are separate actions that differ only
        /// by the DT infix.
        /// </summary>
        public static string GetContractSelectDTByID { get { return SharedConstants.WebAPIHostURL + "/MonthlyContracts/GetContractSelectDTByID"; } }
        public static string GetContractSelectByID { get { return SharedConstants.WebAPIHostURL + "/MonthlyContracts/GetContractSelectByID"; } }
        public static string GetMonthlyContractsDataCount { get { return SharedConstants.WebAPIHostURL + "/MonthlyContracts/GetMonthlyContractsDataCount"; } }



        /// <summary>
        /// Only one action on the JournalEntWizard controller is addressed in this class.
        /// </summary>
        public static string GetJournalEntWizardData { get { return SharedConstants.WebAPIHostURL + "/JournalEntWizard/GetJournalEntWizardData"; } }



        /// <summary>
        /// Only one action on the BankTransfer controller is addressed in this class. It reads a
        /// rate from what its path names TblCurrencyExc.
        /// </summary>
        public static string GetRateFromTblCurrencyExc { get { return SharedConstants.WebAPIHostURL + "/BankTransfer/GetRateFromTblCurrencyExc"; } }


        /// <summary>
        /// The ForeignCurrencyRevaluationWizard controller has three actions here: a currency rate
        /// read, a company data fetch, and revaluation details.
        /// </summary>
        public static string GetCurrencyRateExc { get { return SharedConstants.WebAPIHostURL + "/ForeignCurrencyRevaluationWizard/GetCurrencyRateExc"; } }
        public static string FetchCompanyData { get { return SharedConstants.WebAPIHostURL + "/ForeignCurrencyRevaluationWizard/FetchCompanyData"; } }
        public static string GetForeignRevaluationDetails { get { return SharedConstants.WebAPIHostURL + "/ForeignCurrencyRevaluationWizard/GetForeignRevaluationDetails"; } }


        /// <summary>
        /// Both actions on JEDocApprovalPending are spelled Refrsh and differ only by their final
        /// digit. The path is used exactly as written.
        /// </summary>
        public static string JournalDocsListRefrshForm1 { get { return SharedConstants.WebAPIHostURL + "/JEDocApprovalPending/JournalDocsListRefrshForm1"; } }
        public static string JournalDocsListRefrshForm2 { get { return SharedConstants.WebAPIHostURL + "/JEDocApprovalPending/JournalDocsListRefrshForm2"; } }


        /// <summary>
        /// The vendor and customer variants of the journal-entry apply data are separate actions on
        /// the JournalEntryApply controller.
        /// </summary>
        public static string GetJournalEntryApplyVendorData{ get { return  SharedConstants.WebAPIHostURL + "/JournalEntryApply/GetJournalEntryApplyVendorData"; } }
        public static string GetJournalEntryApplyCustomerData { get { return  SharedConstants.WebAPIHostURL + "/JournalEntryApply/GetJournalEntryApplyCustomerData"; } }
        

        /// <summary>
        /// The controller segment is DepositPicker while the action is GetDepositePickerData. Both
        /// spellings appear in one path, exactly as written.
        /// </summary>
        public static string GetDepositePickerData { get { return  SharedConstants.WebAPIHostURL + "/DepositPicker/GetDepositePickerData"; } }
        

        /// <summary>
        /// The Abbreviation group has list reads, a count, add, edit, delete, and a single-item
        /// read.
        /// </summary>
        public static string GetAllAbbreviations { get { return SharedConstants.WebAPIHostURL + "/Abbreviation/GetAllAbbreviations"; } }
        /// <summary>
        /// GetAllAbbreviations and GetAllAbbreviationsData are distinct actions. A count for the
        /// Data variant follows as GetAllAbbreviationsDataCount.
        /// </summary>
        public static string GetAllAbbreviationsData { get { return SharedConstants.WebAPIHostURL + "/Abbreviation/GetAllAbbreviationsData"; } }
        public static string AddAbbreviation { get { return SharedConstants.WebAPIHostURL + "/Abbreviation/AddAbbreviation"; } }
        public static string EditAbbreviation { get { return SharedConstants.WebAPIHostURL + "/Abbreviation/EditAbbreviation"; } }
        public static string DeleteAbbreviation { get { return SharedConstants.WebAPIHostURL + "/Abbreviation/DeleteAbbreviation"; } }
        public static string GetAllAbbreviationsDataCount { get { return SharedConstants.WebAPIHostURL + "/Abbreviation/GetAllAbbreviationsDataCount"; } }
        public static string GetAbbreviation { get { return SharedConstants.WebAPIHostURL + "/Abbreviation/GetAbbreviation"; } }


        /// <summary>
        /// The PasswordPolicy group has a name availability check, a combined add or update, a
        /// count, an entity read, an apply and a delete.
        /// </summary>
        public static string CheckPolicyNameAvailable { get { return SharedConstants.WebAPIHostURL + "/PasswordPolicy/CheckPolicyNameAvailable"; } }
        public static string AddUpdatePasswordPolicy { get { return SharedConstants.WebAPIHostURL + "/PasswordPolicy/AddUpdatePasswordPolicy"; } }
        public static string GetPasswordPoliciesCount { get { return SharedConstants.WebAPIHostURL + "/PasswordPolicy/GetPasswordPoliciesCount"; } }
        public static string GetPasswordPolicyEntities { get { return SharedConstants.WebAPIHostURL + "/PasswordPolicy/GetPasswordPolicyEntities"; } }
        public static string ApplyPasswordPolicy { get { return SharedConstants.WebAPIHostURL + "/PasswordPolicy/ApplyPasswordPolicy"; } }
        public static string DeletePasswordPolicy { get { return SharedConstants.WebAPIHostURL + "/PasswordPolicy/DeletePasswordPolicy"; } }


        /// <summary>
        /// The controller segment is JournalPayRollImportExpor, exactly as written. This
        /// GetAccountsByGLNumber is a different address from GetAllByGLNumber and
        /// GetAccountsGLNumber above.
        /// </summary>
        public static string GetAccountsByGLNumber { get { return  SharedConstants.WebAPIHostURL + "/JournalPayRollImportExpor/GetAccountsByGLNumber"; } }
        public static string GetDataByAccDpt { get { return  SharedConstants.WebAPIHostURL + "/JournalPayRollImportExpor/GetDataByAccDpt"; } }




        /// <summary>
        /// The DataImporterUtility group starts here and runs to the end of the class. Its actions
        /// are counts, reads, saves, a clear and a delete.
        /// </summary>
        public static string GetHistLineCntDataImportCompleted { get { return SharedConstants.WebAPIHostURL + "/DataImporterUtility/GetHistLineCntDataImportCompleted"; } }
        public static string GetDataFromUtilitySetupConnection { get { return SharedConstants.WebAPIHostURL + "/DataImporterUtility/GetDataFromUtilitySetupConnection"; } }
        /// <summary>
        /// The count actions spell Perv in their paths and names alike. OpenItem, HistoryLine and
        /// HistoryHeader are three separate counts.
        /// </summary>
        public static string GetCountUtilityPervOpenItem { get { return SharedConstants.WebAPIHostURL + "/DataImporterUtility/GetCountUtilityPervOpenItem"; } }
        public static string GetCountUtilityPervHistoryLine { get { return SharedConstants.WebAPIHostURL + "/DataImporterUtility/GetCountUtilityPervHistoryLine"; } }
        public static string GetCountUtilityPervHistoryHeader { get { return SharedConstants.WebAPIHostURL + "/DataImporterUtility/GetCountUtilityPervHistoryHeader"; } }
        public static string FetchEvolutionDataSet { get { return SharedConstants.WebAPIHostURL + "/DataImporterUtility/FetchEvolutionDataSet"; } }
        public static string SaveWizardSetupConnection { get { return SharedConstants.WebAPIHostURL + "/DataImporterUtility/SaveWizardSetupConnection"; } }
        /// <summary>
        /// ClearUtilityTablesOfDataImporter and DeleteAllDataUtilityTbl are separate actions.
        /// Neither address depends on the other.
        /// </summary>
        public static string ClearUtilityTablesOfDataImporter { get { return SharedConstants.WebAPIHostURL + "/DataImporterUtility/ClearUtilityTablesOfDataImporter"; } }
        public static string GetCountUtilityAccounts { get { return SharedConstants.WebAPIHostURL + "/DataImporterUtility/GetCountUtilityAccounts"; } }
        public static string DeleteAllDataUtilityTbl { get { return SharedConstants.WebAPIHostURL + "/DataImporterUtility/DeleteAllDataUtilityTbl"; } }

        /// <summary>
        /// SaveDataOfUtilityTable and SaveUtilityPervHistoryHeader are distinct save actions. Like
        /// every other property, each is rebuilt from the host value on every read.
        /// </summary>
        public static string SaveDataOfUtilityTable { get { return SharedConstants.WebAPIHostURL + "/DataImporterUtility/SaveDataOfUtilityTable"; } }

        public static string SaveUtilityPervHistoryHeader { get { return SharedConstants.WebAPIHostURL + "/DataImporterUtility/SaveUtilityPervHistoryHeader"; } }

    }
}
