/*
 * Defines tblUser, a data class for one user record. It holds string identity and contact fields
 * with required-value and length annotations, a long run of independent bool flags, a few
 * value-type and nullable fields, and navigation properties to related records. The constructor
 * gives each collection navigation an empty HashSet, so a newly built user can have related items
 * added at once; the single-valued navigations stay null until assigned. The class never checks
 * its own annotations: they are metadata read by whatever validates or stores the object, such as
 * the DataAnnotations Validator. No member reads or combines the flags, so each one is set and
 * read on its own through its property.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
    /// <summary>
    /// Mutable class with public getters and setters and no logic beyond the constructor. No setter
    /// enforces the attributes placed on its property. For example, assigning a 30-character
    /// strUserName succeeds, and the value is rejected only when a validator checks the object
    /// against its StringLength(20) attribute. Code that builds or edits users should run
    /// validation before relying on these limits.
    /// </summary>
    public class tblUser
    {
        /// <summary>
        /// Creates one empty HashSet for each of the ten collection navigations, in the same set
        /// that is declared at the end of the class. It sets no scalar property and no
        /// single-valued navigation. On a new instance every bool is therefore false, both nullable
        /// ints are null, and every string is null, including the ones marked Required. Such an
        /// object fails validation until its required strings are filled in.
        /// </summary>
        public tblUser()
        {
            // A HashSet ignores an Add of an element it already holds, so adding the same related
            // instance twice leaves one entry. Because the property type is ICollection, code that
            // adds through the interface gets the same duplicate rule for as long as this HashSet
            // is the backing collection.
            this.tblDepreciationHistoryTrackings = new HashSet<tblDepreciationHistoryTracking>();
            this.tblEnquiryCols = new HashSet<tblEnquiryCol>();
            this.tblUsersCubes = new HashSet<tblUsersCube>();
            this.tblUsersCubeViews = new HashSet<tblUsersCubeView>();
            this.tblUsersSets = new HashSet<tblUsersSet>();
            this.tblAccounts = new HashSet<tblAccount>();
            this.tblCustomerCats = new HashSet<tblCustomerCat>();
            this.tblInvCats = new HashSet<tblInvCat>();
            // Fills only the tblInvLocs collection. The single-valued tblInvLoc navigation of a
            // similar name is not touched here and stays null on a new instance, so code must not
            // confuse the two.
            this.tblInvLocs = new HashSet<tblInvLoc>();
            this.tblVendorCats = new HashSet<tblVendorCat>();
        }
    
        /// <summary>
        /// Marks strUserName as the key, limited to 20 characters. The property has no Required
        /// attribute, and StringLength treats null as valid, so the attribute Validator alone
        /// passes a null user name. Key marks identity and adds no Validator check. A 21-character
        /// name fails the length check, while one of 20 characters passes.
        /// </summary>
        [Key]
        [StringLength(20)]
        public string strUserName { get; set; }
        /// <summary>
        /// With the default Required settings, null, an empty string and a string of only
        /// whitespace all fail. StringLength(50) then caps the value at 50 characters, so "  "
        /// fails Required and a 51-character name fails the length check.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string strName { get; set; }
        /// <summary>
        /// Declared as a string with only Required and a 50-character cap, so no numeric or pattern
        /// check applies. Any non-blank value of up to 50 characters passes, letters and spaces
        /// included.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string strCellNumber { get; set; }
        /// <summary>
        /// Only Required and a 100-character limit are declared. No format attribute is present, so
        /// any non-blank string of up to 100 characters passes, whether or not it has an @ sign.
        /// </summary>
        [Required]
        [StringLength(100)]
        public string strEmail { get; set; }
        /// <summary>
        /// The setter stores the assigned string as given. Besides Required, the 2000-character
        /// upper bound is the only constraint declared for this value.
        /// </summary>
        [Required]
        [StringLength(2000)]
        public string strPassword { get; set; }
        /// <summary>
        /// Starts a long run of non-nullable bool properties. Each defaults to false on a new
        /// instance, and setting one has no effect on any other, because the class has no logic
        /// linking them.
        /// </summary>
        public bool blnIsAdmin { get; set; }
        public bool blnIsLockedOut { get; set; }
        public bool blnMustChange { get; set; }
        public bool blnCompany { get; set; }
        public bool blnCoFileHandle { get; set; }
        public bool blnGL { get; set; }
        public bool blnPayables { get; set; }
        public bool blnPayPayments { get; set; }
        public bool blnReceivables { get; set; }
        public bool blnRecReceipts { get; set; }
        public bool blnInventory { get; set; }
        public bool blnInvAdjust { get; set; }
        public bool blnInvCount { get; set; }
        public bool blnSMS { get; set; }
        public bool blnBusMgr { get; set; }
        public bool blnPOS { get; set; }
        public bool blnProjects { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so it cannot hold null for a user who has no value yet. A new
        /// instance holds DateTime.MinValue until the property is assigned, and code that needs a
        /// "not set" state has to test for that value.
        /// </summary>
        public System.DateTime dteLastLogin { get; set; }
        public bool blnCashBook { get; set; }
        public bool blnReminders { get; set; }
        public bool blnMarketing { get; set; }
        public bool blnCollection { get; set; }
        public bool blnPOSCash { get; set; }
        public bool blnCoAdmin { get; set; }
        public bool blnMainSum { get; set; }
        public bool blnAcctSets { get; set; }
        public bool blnJournal { get; set; }
        public bool blnBankTrans { get; set; }
        public bool blnBankRecon { get; set; }
        public bool blnAPPurch { get; set; }
        public bool blnAPTax { get; set; }
        public bool blnARCredit { get; set; }
        public bool blnARSales { get; set; }
        public bool blnARBatch { get; set; }
        public bool blnInvPricelists { get; set; }
        public bool blnInvLoc { get; set; }
        public bool blnInvCats { get; set; }
        public bool blnInvAssbly { get; set; }
        public bool blnInvTrans { get; set; }
        public bool blnSMSCredits { get; set; }
        public bool blnPOSDrop { get; set; }
        public bool blnPOSTerminalSetup { get; set; }
        public bool blnPOSTerminalSetupList { get; set; }
        public bool blnPOSProfileMenu { get; set; }
        public bool blnBulkSMS { get; set; }
        public bool blnGLExpense { get; set; }
        public bool blnDeposits { get; set; }
        public bool blnInvPDT { get; set; }
        public bool blnARPersons { get; set; }
        public bool blnAPBatch { get; set; }
        public bool blnAPBrowser { get; set; }
        public bool blnARBrowser { get; set; }
        public bool blnTemplates { get; set; }
        public bool blnAREmail { get; set; }
        public bool blnWHRec { get; set; }
        public bool blnWHPick { get; set; }
        public bool blnWHBatch { get; set; }
        /// <summary>
        /// Not generated by the constructor, so a new instance holds the default Guid until
        /// something assigns one. The [Key] attribute is on strUserName, not on this property.
        /// </summary>
        public System.Guid uID { get; set; }
        public bool blnFiles { get; set; }
        /// <summary>
        /// Required, and limited to 10 characters. A new instance holds null here and fails
        /// validation until it is set. A 10-character value passes, and an 11-character value
        /// fails.
        /// </summary>
        [Required]
        [StringLength(10)]
        public string strLocName { get; set; }
        public bool blnCycle { get; set; }
        public bool blnInterest { get; set; }
        public bool blnAPOrders { get; set; }
        public bool blnAPReq { get; set; }
        public bool blnAROrders { get; set; }
        public bool blnARQuotes { get; set; }
        public bool blnARQuSys { get; set; }
        public bool blnWHStPick { get; set; }
        public bool blnInvBrowser { get; set; }
        public bool blnWHShp { get; set; }
        public bool blnWHPrPack { get; set; }
        public bool blnWHCont { get; set; }
        public bool blnWHMani { get; set; }
        public bool blnWHShBrow { get; set; }
        public bool blnJobCost { get; set; }
        public bool blnDept { get; set; }
        public bool blnSubLedger { get; set; }
        public bool blnCLetters { get; set; }
        public bool blnTop20 { get; set; }
        public bool blnTransTab { get; set; }
        public bool blnRecPayJournal { get; set; }
        public bool blnARCats { get; set; }
        public bool blnInvDiscMatrix { get; set; }
        public bool blnARBlockDesc { get; set; }
        public bool blnARBlockUnit { get; set; }
        public bool blnARBlockDiscount { get; set; }
        public bool blnAPBlockDesc { get; set; }
        public bool blnAPBlockUnit { get; set; }
        public bool blnAPBlockDiscount { get; set; }
        public bool blnWHDelDriver { get; set; }
        public bool blnWHDelVehicle { get; set; }
        public bool blnWHDelRoute { get; set; }
        public bool blnARCreditRequests { get; set; }
        public bool blnBITab { get; set; }
        public bool blnBICubeAdd { get; set; }
        public bool blnBICubeEdit { get; set; }
        public bool blnBICubeDelete { get; set; }
        public bool blnBIViewAdd { get; set; }
        public bool blnBIViewEdit { get; set; }
        public bool blnBIViewDelete { get; set; }
        public bool blnARSendPricelists { get; set; }
        public bool blnInvNumConv { get; set; }
        public bool blnInvSerialTypes { get; set; }
        public bool blnAPCats { get; set; }
        public bool blnARPrintPreview { get; set; }
        public bool blnARCNChangesAllowed { get; set; }
        public bool blnARPriceChangeAllowed { get; set; }
        public bool blnAPDNChangesAllowed { get; set; }
        public bool blnARInvoiceAdjAllowed { get; set; }
        public bool blnARAllowCreditNotesAndRequestItems { get; set; }
        public bool blnAPPaymentApprovals { get; set; }
        public bool blnInvForecasting { get; set; }
        public bool blnInvBarcode { get; set; }
        public bool blnInvItemCostUpdater { get; set; }
        public bool blnInvItemRenaming { get; set; }
        public bool blnAPECOMSettings { get; set; }
        public bool blnAPShowStatsOnDocs { get; set; }
        public bool blnARShowStatsOnDocs { get; set; }
        public bool blnGLOpenItemAlloc { get; set; }
        /// <summary>
        /// Properties that share a leading name, such as this one and the many after it that extend
        /// its name, are still separate bools. Setting this one to false does not clear the
        /// longer-named ones, and nothing here makes one depend on another. Any parent and child
        /// rule between them has to be enforced by the code that reads them.
        /// </summary>
        public bool blnGLLR { get; set; }
        public bool blnGLLRFin { get; set; }
        public bool blnGLLRFinBalSheetStd { get; set; }
        public bool blnGLLRFinBalSheetComp { get; set; }
        public bool blnGLLRFinIncomeStd { get; set; }
        public bool blnGLLRFinIncomeComp { get; set; }
        public bool blnGLLRFinIncomeMulti { get; set; }
        public bool blnGLLRFinIncomeGP { get; set; }
        public bool blnGLLRFinIncomeMini { get; set; }
        public bool blnGLLRFinTrialBal { get; set; }
        public bool blnGLLRFinPerMovement { get; set; }
        public bool blnGLLRFinMultiCompany { get; set; }
        public bool blnGLLRTran { get; set; }
        public bool blnGLLRTranLedger { get; set; }
        public bool blnGLLRTranEntryType { get; set; }
        public bool blnGLLRTranTax { get; set; }
        public bool blnGLLRTranDocTran { get; set; }
        public bool blnGLLRBudgets { get; set; }
        public bool blnGLLRBudgetsAmounts { get; set; }
        public bool blnGLLRBudgetsCompIncome { get; set; }
        public bool blnGLLRBudgetsCompIncomeF { get; set; }
        public bool blnGLLRBudgetsCompBalSheet { get; set; }
        public bool blnGLLRDept { get; set; }
        public bool blnGLLRDeptBalSheetStd { get; set; }
        public bool blnGLLRDeptIncomeStd { get; set; }
        public bool blnGLLRDeptIncomeComp { get; set; }
        public bool blnGLLRDeptTrialBal { get; set; }
        public bool blnGLLRDeptLedger { get; set; }
        public bool blnGLLRDeptBudgetAmounts { get; set; }
        public bool blnGLLRDeptCompIncome { get; set; }
        public bool blnGLLRLists { get; set; }
        public bool blnGLLRListsAccounts { get; set; }
        public bool blnGLLRListsAccountSets { get; set; }
        public bool blnGLLRListsJournalCodes { get; set; }
        public bool blnGLCR { get; set; }
        public bool blnGLCRFin { get; set; }
        public bool blnGLCRFinIncome { get; set; }
        public bool blnGLCRFinIncomeMulti { get; set; }
        public bool blnGLCRTran { get; set; }
        public bool blnGLCRTranAlloc { get; set; }
        public bool blnGLCRTranAllocMissing { get; set; }
        public bool blnGLCRBudget { get; set; }
        public bool blnGLCRBudgetCompBudget { get; set; }
        public bool blnGLCRLists { get; set; }
        public bool blnGLCRListsProfitCenters { get; set; }
        public bool blnAPPR { get; set; }
        public bool blnAPPRFin { get; set; }
        public bool blnAPPRFinVendorAged { get; set; }
        public bool blnAPPRTran { get; set; }
        public bool blnAPPRTranVendorPurchases { get; set; }
        public bool blnAPPRTranPendingPurchaseOrders { get; set; }
        public bool blnAPPRTranPendingPurchaseReq { get; set; }
        public bool blnAPPRTranVendorTran { get; set; }
        public bool blnAPPRLists { get; set; }
        public bool blnAPPRListsVendors { get; set; }
        public bool blnAPPRListsContacts { get; set; }
        public bool blnAPETIMSPurchasesTrans { get; set; }
        public bool blnARRR { get; set; }
        public bool blnARRRFin { get; set; }
        public bool blnARRRFinCustAged { get; set; }
        public bool blnARRRFinCallSheet { get; set; }
        public bool blnARRRFinCustStatements { get; set; }
        public bool blnARRRFinSalesStatements { get; set; }
        public bool blnARRRFinInvoiceGP { get; set; }
        public bool blnARRRFinCustProfiability { get; set; }
        public bool blnARRRFinCustSalesTargets { get; set; }
        public bool blnARRRFinCustSalesTrends { get; set; }
        public bool blnARRRFinSPPerf { get; set; }
        public bool blnARRRFinSPTargets { get; set; }
        public bool blnARRRTran { get; set; }
        public bool blnARRRTranCustSales { get; set; }
        public bool blnARRRTranSPSales { get; set; }
        public bool blnARRRTranSPMissing { get; set; }
        public bool blnARRRTranInvoiceDocs { get; set; }
        public bool blnARRRTranCashUp { get; set; }
        public bool blnARRRTranPendingSalesOrders { get; set; }
        public bool blnARRRTranClosedSalesOrders { get; set; }
        public bool blnARRRTranCredits { get; set; }
        public bool blnARRRTranCustTran { get; set; }
        public bool blnARRRTranOpenQuotes { get; set; }
        public bool blnARRRLists { get; set; }
        public bool blnARRRListsPricelist { get; set; }
        public bool blnARRRListsCustomers { get; set; }
        public bool blnARRRListsSalesPersons { get; set; }
        public bool blnARRRListsContactsList { get; set; }
        public bool blnIR { get; set; }
        public bool blnIRFin { get; set; }
        public bool blnIRFinInvAged { get; set; }
        public bool blnIRFinInvValuation { get; set; }
        public bool blnIRFinLocSum { get; set; }
        public bool blnIRFinInvLoc { get; set; }
        public bool blnIRFinQuantity { get; set; }
        public bool blnIRFinQuantityLoc { get; set; }
        public bool blnIRFinInvSalesTargets { get; set; }
        public bool blnIRTran { get; set; }
        public bool blnIRTranInvSales { get; set; }
        public bool blnIRTranInvTran { get; set; }
        public bool blnIRTranInvLedger { get; set; }
        public bool blnIRTranInvLedgerLoc { get; set; }
        public bool blnIRTranNegInvCorrections { get; set; }
        public bool blnIRTranPricelistChangeLog { get; set; }
        public bool blnIRTranSegInvMovement { get; set; }
        public bool blnIRTranSegInvSales { get; set; }
        public bool blnIRTranSerializedItemTracking { get; set; }
        public bool blnIRLists { get; set; }
        public bool blnIRListsPricing { get; set; }
        public bool blnIRListsInventory { get; set; }
        public bool blnIRListsStockCountSheets { get; set; }
        public bool blnIRListsAdjustments { get; set; }
        public bool blnWR { get; set; }
        public bool blnWROrders { get; set; }
        public bool blnWROrdersPendingPurchaseOrders { get; set; }
        public bool blnWROrdersPendingSalesOrders { get; set; }
        public bool blnPOSR { get; set; }
        public bool blnPOSRFin { get; set; }
        public bool blnPOSRFinDrawerClosing { get; set; }
        public bool blnPOSRFinCashierVariance { get; set; }
        public bool blnPOSRLists { get; set; }
        public bool blnPOSRListsCashDrawers { get; set; }
        public bool blnBR { get; set; }
        public bool blnBRProj { get; set; }
        public bool blnBRProjTender { get; set; }
        public bool blnBRProjAlloc { get; set; }
        public bool blnBRProjMissingAllow { get; set; }
        public bool blnBRProjSalesMatrix { get; set; }
        public bool blnBRProjPurchMatrix { get; set; }
        public bool blnBRProjCombinedMatrix { get; set; }
        public bool blnBRProjActvsBudget { get; set; }
        public bool blnBRAdmin { get; set; }
        public bool blnBRAdminHistory { get; set; }
        public bool blnSMSRLog { get; set; }
        public bool blnGLJournalReports { get; set; }
        public bool blnGLTransactionReports { get; set; }
        public bool blnAPPaymentsReports { get; set; }
        public bool blnAPTransactionsReports { get; set; }
        public bool blnARReceiptsReports { get; set; }
        public bool blnARTransactionsReports { get; set; }
        public bool blnISalesReports { get; set; }
        public bool blnITransactionsReports { get; set; }
        public bool blnSMSR { get; set; }
        public bool blnFHQCanApprove { get; set; }
        public bool blnFHQCreatePurchaseOrder { get; set; }
        public bool blnARViewMarginPercentage { get; set; }
        public bool blnAPPendingPayApprovals { get; set; }
        public bool blnGLLRTranCashBook { get; set; }
        public bool blnAPPRTranVendAccrual { get; set; }
        public bool blnIRListsItemWhereUsed { get; set; }
        public bool blnIRTranBillOfMaterials { get; set; }
        public bool blnAPBulkRFQ { get; set; }
        public bool blnInvProdSchedule { get; set; }
        public bool blnIRListsProductionSchedule { get; set; }
        public bool blnAPPRTranBulkRFQ { get; set; }
        public bool blnRecReceiptsReversal { get; set; }
        public bool blnARRRTranSalesSummary { get; set; }
        public bool blnDashMain { get; set; }
        public bool blnDashAR { get; set; }
        public bool blnARChangeCustOnSO { get; set; }
        public bool blnARChangeCustOnSQ { get; set; }
        public bool blnAPOrdersRemove { get; set; }
        public bool blnAPReqRemove { get; set; }
        public bool blnAROrdersRemove { get; set; }
        public bool blnARQuotesRemove { get; set; }
        public bool blnARCreditRequestsRemove { get; set; }
        public bool blnAPBlockTax { get; set; }
        public bool blnARBlockTax { get; set; }
        public bool blnAPBulkRFQRemove { get; set; }
        public bool blnARQuSysRemove { get; set; }
        public bool blnWHStPickRemove { get; set; }
        public bool blnWHRecRemove { get; set; }
        public bool blnWHShpRemove { get; set; }
        public bool blnWHContRemove { get; set; }
        public bool blnARMatrixType { get; set; }
        public bool blnARMatrixTypeEdit { get; set; }
        public bool blnARMatrixTypeRemove { get; set; }
        public bool blnIRTranInvEfficiency { get; set; }
        public bool blnInvLotNumExpiryDates { get; set; }
        public bool blnARRRTranMatrixTypeChangeLog { get; set; }
        public bool blnInvBulkLabelPrinting { get; set; }
        /// <summary>
        /// Several bool properties use a bit prefix instead of bln: this one, bitInvWebstoreSync,
        /// bitARVoucerReprint, bitPOSEnableEditDiscount, bitMobileUserLoginHistory and
        /// bitIsEditComponentCost. They behave like every other flag here, defaulting to false with
        /// no link to other properties. Code that finds flags by name prefix has to include both
        /// spellings or it will miss these six.
        /// </summary>
        public bool bitInvVoucher { get; set; }
        public bool blnInvShowItemCost { get; set; }
        public bool bitInvWebstoreSync { get; set; }
        /// <summary>
        /// Has a 50-character cap but no Required attribute, so null and empty strings pass
        /// validation. It is a plain string: assigning it does not change the tblSalesPerson
        /// navigation, and loading that navigation does not fill this field.
        /// </summary>
        [StringLength(50)]
        public string strSalesName { get; set; }
        /// <summary>
        /// Nullable, unlike the bools around it, so null is a valid stored state and is the state
        /// of a new instance. Callers must check HasValue, or use a null-aware comparison, before
        /// reading Value, which throws when the property is null.
        /// </summary>
        public Nullable<int> intARDept { get; set; }
        public Nullable<int> intAPDept { get; set; }
        public bool bitARVoucerReprint { get; set; }
        public bool blnARChangeDocInfo { get; set; }
        public bool blnAPChangeDocInfo { get; set; }
        public bool blnFADepreciateAsset { get; set; }
        public bool blnFAAssets { get; set; }
        public bool blnFAAssetTypes { get; set; }
        public bool blnFADepreciationMethods { get; set; }
        public bool blnFACostTypes { get; set; }
        public bool blnFADisposalMethods { get; set; }
        public bool blnFAR { get; set; }
        public bool blnFARSummary { get; set; }
        public bool blnFARAssetListing { get; set; }
        public bool blnFARDisposals { get; set; }
        public bool blnFARDepreciationListing { get; set; }
        public bool blnFARAssetPurchases { get; set; }
        public bool blnFARAssetEfficiency { get; set; }
        public bool blnInvDimensions { get; set; }
        public bool blnInvValueBasedPrice { get; set; }
        public bool blnInvValueBasedPriceEdit { get; set; }
        public bool blnInvValueBasedPriceRemove { get; set; }
        public bool blnFARTran { get; set; }
        public bool blnFARLists { get; set; }
        public bool blnARSOAdjAllowed { get; set; }
        public bool blnARSQAdjAllowed { get; set; }
        public bool blnARFHQAdjAllowed { get; set; }
        public bool blnARCNAdjAllowed { get; set; }
        public bool blnARCRAdjAllowed { get; set; }
        public bool blnARCreditNotes { get; set; }
        public bool blnARChangeDept { get; set; }
        public bool blnAPInvoiceAdjAllowed { get; set; }
        public bool blnAPPOAdjAllowed { get; set; }
        public bool blnAPPRAdjAllowed { get; set; }
        public bool blnARChangeCenter { get; set; }
        public bool bitPOSEnableEditDiscount { get; set; }
        public bool blnPOSOrders { get; set; }
        public bool blnPOSQuotes { get; set; }
        public bool blnPOSConvertOrders { get; set; }
        public bool blnPOSConvertQuotes { get; set; }
        public bool blnPOSAuthPayByAccount { get; set; }
        public bool blnPOSAuthoriseRefunds { get; set; }
        public bool blnPOSAuthoriseReturn { get; set; }
        public bool blnARCreditBlockSI { get; set; }
        public bool blnARCreditBlockSO { get; set; }
        public bool blnARDeliveryAdvice { get; set; }
        public bool blnARDeliveryAdviceRemove { get; set; }
        public bool blnInvCanChangeSellingPrice { get; set; }
        public bool blnARSalesPersonChangeApproval { get; set; }
        public bool blnIRFinInvCostAnalysis { get; set; }
        public bool blnMFWorkOrders { get; set; }
        public bool blnMFJobs { get; set; }
        public bool blnMFJobAdjustApproval { get; set; }
        public bool blnMFProductionSchedule { get; set; }
        public bool blnMFPostWIP { get; set; }
        public bool blnMFBillOfMaterial { get; set; }
        public bool blnMFBOMAdjustApproval { get; set; }
        public bool blnMFWorkCentres { get; set; }
        public bool blnMFLabour { get; set; }
        public bool blnMFMachinery { get; set; }
        public bool blnMFTransferJobs { get; set; }
        public bool blnMFR { get; set; }
        public bool blnMFRTran { get; set; }
        public bool blnMFRWorkInProgress { get; set; }
        public bool blnMFRProdVariance { get; set; }
        public bool blnMFRManVariance { get; set; }
        public bool blnMFRLists { get; set; }
        public bool blnMFRBillOfMaterial { get; set; }
        public bool blnMFRResource { get; set; }
        public bool blnMFRItemWhereUsed { get; set; }
        public bool blnMFRSerialLotOutOfSeq { get; set; }
        public bool blnMFRMRP { get; set; }
        public bool blnMFBOMItemCostsOnReport { get; set; }
        public bool blnInvWorkOrder { get; set; }
        public bool blnInvIntReq { get; set; }
        public bool blnInvIssReq { get; set; }
        public bool blnARRRTranCustAccrual { get; set; }
        public bool blnARRRFinOrderStatement { get; set; }
        public bool blnIRListsInvIntReq { get; set; }
        public bool blnMFCloseJobs { get; set; }
        public bool blnFAAssetsDisposal { get; set; }
        public bool blnFAAssetsLocations { get; set; }
        public bool blnFARAssetRegister { get; set; }
        public bool blnDashAP { get; set; }
        public bool blnDashInventory { get; set; }
        public bool blnDashWarehouse { get; set; }
        public bool blnAPSetupPOApprovers { get; set; }
        public bool blnApprovePurchaseOrders { get; set; }
        public bool blnMFRWCTransfer { get; set; }
        public bool blnInvCatMarginApproval { get; set; }
        public bool blnMobSa { get; set; }
        public bool blnMobSaOrdProcess { get; set; }
        public bool blnMobSaGeoTrack { get; set; }
        public bool blnMobPhDash { get; set; }
        public bool blnMobPhDashBankBal { get; set; }
        public bool blnMobPhDashSalesItemComp { get; set; }
        public bool blnMobPhDashSalesCustCat { get; set; }
        public bool blnMobPhDashOutCustCat { get; set; }
        public bool blnMobPhDashCustVendBal { get; set; }
        public bool blnMobPhDashInvQty { get; set; }
        public bool blnMobPhDashSalesPerf { get; set; }
        public bool blnMobPhPOApproval { get; set; }
        public bool blnMobPhDashTimesheet { get; set; }
        public bool blnBRProjClaimStatement { get; set; }
        public bool blnARRRTranCancelSalesDocs { get; set; }
        public bool blnAREditDeliveryMethod { get; set; }
        public bool blnInvIsRepackaging { get; set; }
        public bool blnIRRepackaging { get; set; }
        public bool blnContractBilling { get; set; }
        public bool blnContractBillingType { get; set; }
        public bool blnProcessContractBilling { get; set; }
        public bool blnARConfirmDeliveryAllowed { get; set; }
        public bool blnGLContracts { get; set; }
        public bool blnGLLRContracts { get; set; }
        public bool blnGLLRContractsMonthly { get; set; }
        public bool blnGLLRContractsIncomeStatement { get; set; }
        public bool blnARRRecurringInvoice { get; set; }
        public bool blnARRContractExpiry { get; set; }
        public bool blnARRContractReconciliation { get; set; }
        public bool blnAPReOrders { get; set; }
        public bool blnARShipmentsAuditTrail { get; set; }
        public bool blnWHDelMethod { get; set; }
        public bool blnDashBusiness { get; set; }
        public bool blnIRTranLotNumMovement { get; set; }
        public bool blnBankManager { get; set; }
        public bool blnAPPRTranInvoiceDocs { get; set; }
        public bool blnMFRJobStatus { get; set; }
        public bool blnARSalesOrderEDI { get; set; }
        public bool blnInvWorkCentres { get; set; }
        public bool blnAPGRVAdjustmentApproval { get; set; }
        public bool blnAPReturnSelection { get; set; }
        public bool blnAPReturnAdjustmentApproval { get; set; }
        public bool blnARDAAdjustmentApproval { get; set; }
        public bool blnMFReverseJobs { get; set; }
        public bool blnMFReverseJobEditQty { get; set; }
        public bool blnIRFinInvBin { get; set; }
        public bool blnAPPriceChangeAllowed { get; set; }
        public bool blnInvEmployee { get; set; }
        public bool blnAPSetupIRApprovers { get; set; }
        public bool blnApproveInventoryRequistion { get; set; }
        public bool blnWSWorkshop { get; set; }
        public bool blnWSBrowser { get; set; }
        public bool blnWSInvoice { get; set; }
        public bool blnWSInvoiceAdjAllowed { get; set; }
        public bool blnWSPrintPreview { get; set; }
        public bool blnWSProcessJob { get; set; }
        public bool blnWSProcessJobRemove { get; set; }
        public bool blnWSProcessJobAdjAllowed { get; set; }
        public bool blnWSQuote { get; set; }
        public bool blnWSQuoteRemove { get; set; }
        public bool blnWSQuoteAdjAllowed { get; set; }
        public bool blnWSCreditNote { get; set; }
        public bool blnWSCNChangesAllowed { get; set; }
        public bool blnWSCNAdjAllowed { get; set; }
        public bool blnWSCreditRequest { get; set; }
        public bool blnWSCreditRequestsRemove { get; set; }
        public bool blnWSCRAdjAllowed { get; set; }
        public bool blnWSAllowCreditNotesAndRequestItems { get; set; }
        public bool blnWSReceipts { get; set; }
        public bool blnWSReceiptsReversal { get; set; }
        public bool blnWSServiceableItem { get; set; }
        public bool blnWSServiceableItemType { get; set; }
        public bool blnWSJobTemplate { get; set; }
        public bool blnWSSetupTechnician { get; set; }
        public bool blnWSSchedule { get; set; }
        public bool blnWSInventoryIssue { get; set; }
        public bool blnworkshop0 { get; set; }
        public bool blnWSTran { get; set; }
        public bool blnWSWorkInProgress { get; set; }
        public bool blnWSJobProfitability { get; set; }
        public bool blnWSResourceUsage { get; set; }
        public bool blnWSJobCostVariance { get; set; }
        public bool blnWSLists { get; set; }
        public bool blnWSJobTemplateList { get; set; }
        public bool blnWSProcDocuments { get; set; }
        public bool blnWSViewMarginPercentage { get; set; }
        public bool blnWSCreditBlockIJB { get; set; }
        public bool blnWSCreditBlockPJB { get; set; }
        public bool blnPOSPayouts { get; set; }
        public bool blnARLayby { get; set; }
        public bool blnARChangeCustOnLB { get; set; }
        public bool blnARLaybyRemove { get; set; }
        public bool blnARLBAdjAllowed { get; set; }
        public bool blnARCreditBlockLB { get; set; }
        public bool blnPOSLayby { get; set; }
        public bool blnPOSConvertLayby { get; set; }
        public bool blnAPVenRecon { get; set; }
        public bool blnAPVenReconWorksheet { get; set; }
        public bool blnAPBuyers { get; set; }
        public bool blnAPVenReconTypes { get; set; }
        public bool blnBRProjResources { get; set; }
        public bool blnBRProjFinInfo { get; set; }
        public bool blnBRProjChecklist { get; set; }
        public bool blnBRProjCashFlow { get; set; }
        public bool blnARPODManagement { get; set; }
        public bool blnPOSFormsSetup { get; set; }
        public bool blnBinTransfer { get; set; }
        public bool blnOverBudgetReq { get; set; }
        public bool blnNonBudgetReq { get; set; }
        public bool blnMaterialProfile { get; set; }
        public bool blnPOSCreateCustomer { get; set; }
        public bool blnPOSSync { get; set; }
        public bool blnMFBlockDesc { get; set; }
        public bool blnTrackUser { get; set; }
        public bool blnMobPerformanceDashboard { get; set; }
        public bool blnPOSReinstallStoredProcedures { get; set; }
        public bool blnPOSRePrintLastInvoice { get; set; }
        public bool blnCRMTaskListing { get; set; }
        public bool blnCRMOverdueTask { get; set; }
        public bool blnCRMStatusGroups { get; set; }
        public bool blnCRMProductivity { get; set; }
        public bool blnDashCRM { get; set; }
        public bool blnCRMMyActivities { get; set; }
        public bool blnCRMMyActions { get; set; }
        public bool blnCRMUnassignedActivities { get; set; }
        public bool blnCRMNotifications { get; set; }
        public bool blnCRMAllActivities { get; set; }
        public bool blnCRMAllActions { get; set; }
        public bool blnESDSetupRegistration { get; set; }
        public bool blnPOSOpenCashDrawer { get; set; }
        public bool bitMobileUserLoginHistory { get; set; }
        public bool blnPOSReprintInvoiceFromHistory { get; set; }
        public bool blnPOSOpenPreviousReceipts { get; set; }
        public bool blnPOSReversePreviousReceipts { get; set; }
        public bool blnUserRegDetails { get; set; }
        /// <summary>
        /// This flag and the ones after it that share its leading name are independent bools like
        /// the rest. Clearing this one leaves them unchanged, so code that treats it as a master
        /// switch has to test it itself before it reads the others.
        /// </summary>
        public bool blnIsMobileUser { get; set; }
        public bool blnIsMonitorSalespersonsTracking { get; set; }
        public bool blnIsMobileSalesOrder { get; set; }
        public bool blnIsMobileSalesQuote { get; set; }
        public bool blnIsMobileFreehandQuote { get; set; }
        public bool blnIsMobileCRMActivities { get; set; }
        public bool blnIsMobileCapturePOD { get; set; }
        public bool blnIsMobileCustomers { get; set; }
        public bool blnIsMobileExpenseClaims { get; set; }
        public bool blnIsMobileDeliveryAdvice { get; set; }
        public bool blnIsMobileEnuiriesByItem { get; set; }
        public bool blnIsMobileEnuiriesByLocation { get; set; }
        public bool blnIsMobileWarehouseTransfer { get; set; }
        public bool blnIsMobileBinTransfer { get; set; }
        public bool blnIsMobileGoodsReceiving { get; set; }
        public bool blnIsMobileStockCount { get; set; }
        public bool blnIsMobilePutAway { get; set; }
        public bool blnIsMobileStockPick { get; set; }
        public bool blnIsMobileJobWorkCentreTransfer { get; set; }
        public bool blnIsMobileInventoryIssue { get; set; }
        public bool blnIsMobileWSCreateQuotation { get; set; }
        public bool blnIsMobileWSProcessJob { get; set; }
        public bool blnIsMobileWSSchedule { get; set; }
        public bool blnIsMobileWSInventoryIssue { get; set; }
        public bool blnIsMobileProcuPurchaseRequisitions { get; set; }
        public bool blnIsMobileProcuPurchaseOrder { get; set; }
        public bool blnIsMobileWSServiceableItem { get; set; }
        public bool blnWSServiceHistory { get; set; }
        public bool blnWRShipment { get; set; }
        public bool blnIsMobileSalesInvoice { get; set; }
        public bool blnIsMobileCreditNoteApproval { get; set; }
        public bool bitIsEditComponentCost { get; set; }
        public bool blnIsMobileFinance { get; set; }
        public bool blnIsDispensingCashOnCashGuard { get; set; }
        public bool blnGLApprovalAdjusment { get; set; }
        public bool blnPOSDrawerGroups { get; set; }
        /// <summary>
        /// Like strSalesName, this has a 50-character limit and no Required attribute, so null
        /// passes validation. It is not linked in code to any navigation property, including
        /// tblVendorCats.
        /// </summary>
        [StringLength(50)]
        public string strVendName { get; set; }
    
        /// <summary>
        /// Every navigation property from here to the end of the class is declared virtual, which
        /// lets a derived type override its accessors. No scalar property is virtual. This property
        /// and tblDepartment1 share the type tblDepartment. No attribute here ties either one to
        /// intARDept or intAPDept, so the compiler would not catch code that swaps the two.
        /// </summary>
        public virtual tblDepartment tblDepartment { get; set; }
        /// <summary>
        /// A second single-valued navigation to tblDepartment, distinguished from the first only by
        /// its trailing 1. The constructor leaves it null, like the other reference navigations.
        /// </summary>
        public virtual tblDepartment tblDepartment1 { get; set; }
        /// <summary>
        /// The constructor sets this collection to an empty HashSet, but its setter is public.
        /// Assigning null later removes the non-null guarantee, so code that may receive an
        /// instance built or changed elsewhere should not assume the collection exists.
        /// </summary>
        public virtual ICollection<tblDepreciationHistoryTracking> tblDepreciationHistoryTrackings { get; set; }
        /// <summary>
        /// A single-valued reference that stays null on a new instance. It is distinct from the
        /// tblInvLocs collection and from the bool blnInvLoc, and assigning any one of the three
        /// does not change the others.
        /// </summary>
        public virtual tblInvLoc tblInvLoc { get; set; }
        /// <summary>
        /// Null until assigned. It is independent of the strSalesName string, so keeping the two
        /// consistent is left to the caller.
        /// </summary>
        public virtual tblSalesPerson tblSalesPerson { get; set; }
        /// <summary>
        /// Starts as an empty set from the constructor. As with the other collections, adding
        /// through the HashSet ignores an element already present, and a public setter can replace
        /// the whole collection.
        /// </summary>
        public virtual ICollection<tblEnquiryCol> tblEnquiryCols { get; set; }
        public virtual ICollection<tblUsersCube> tblUsersCubes { get; set; }
        public virtual ICollection<tblUsersCubeView> tblUsersCubeViews { get; set; }
        /// <summary>
        /// The only single-valued navigation whose type also follows the tblUsers naming. Unlike
        /// tblUsersCubes, tblUsersCubeViews and tblUsersSets, it is not a collection, so it holds
        /// at most one object and starts as null rather than as an empty set.
        /// </summary>
        public virtual tblUsersDoc tblUsersDoc { get; set; }
        public virtual ICollection<tblUsersSet> tblUsersSets { get; set; }
        /// <summary>
        /// Starts as an empty HashSet from the constructor. The class does nothing when items are
        /// added or removed, so any count or limit on related accounts has to be kept by the code
        /// that changes the set.
        /// </summary>
        public virtual ICollection<tblAccount> tblAccounts { get; set; }
        public virtual ICollection<tblCustomerCat> tblCustomerCats { get; set; }
        /// <summary>
        /// Shares a suffix with the bool blnInvCats but is a different member of a different type.
        /// Reading the bool tells nothing about whether this collection has items, and the reverse
        /// is also true.
        /// </summary>
        public virtual ICollection<tblInvCat> tblInvCats { get; set; }
        public virtual ICollection<tblInvLoc> tblInvLocs { get; set; }
        /// <summary>
        /// The last of the ten collections that the constructor sets up. Like the others it is
        /// non-null only until a caller assigns a different value through its public setter.
        /// </summary>
        public virtual ICollection<tblVendorCat> tblVendorCats { get; set; }
    }
}
