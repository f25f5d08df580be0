/*
 * An Entity Framework 6 DbContext that gives typed access to one entity set per property, across
 * orders, purchasing, POS, projects, tax, users and utility data. Callers create an instance,
 * query a set with LINQ, and the query is translated to SQL and run when it is enumerated.
 * Entities added, attached or loaded through any set share the context's single change tracker,
 * and one SaveChanges call writes every pending change across all sets together. A DbContext
 * instance is not thread-safe, so each unit of work should use its own instance. The class is
 * partial, so its declaration may be split across several partial declarations.
 */
namespace Palladium.Model
{
    using System.Data.Entity;

    public partial class MivezaSampleEnterprise : DbContext
    {
        /// <summary>
        /// When DbContext is constructed it finds each public DbSet property with a setter and
        /// assigns it a set instance, so these properties are non-null after construction unless
        /// code sets them to null. Being virtual, any of them can be overridden by a derived class,
        /// for example to return an in-memory test double.
        /// </summary>
        public virtual DbSet<tblManWIPCompMach> tblManWIPCompMaches { get; set; }
        /// <summary>
        /// Find on a set returns an entity already tracked by this context without querying the
        /// database, and only queries by primary key when the entity is not already tracked.
        /// </summary>
        public virtual DbSet<tblManWIPCompOverhead> tblManWIPCompOverheads { get; set; }
        public virtual DbSet<tblManWorkCentre> tblManWorkCentres { get; set; }
        public virtual DbSet<tblOptLineFieldList> tblOptLineFieldLists { get; set; }
        public virtual DbSet<tblOptLineField> tblOptLineFields { get; set; }
        /// <summary>
        /// Header and detail rows of the order document family are separate sets, but they share
        /// one change tracker. If a header and its lines are added through different sets, one
        /// SaveChanges saves them in a single transaction. Entity Framework orders the inserts from
        /// the model's relationships, not from the order of the Add calls.
        /// </summary>
        public virtual DbSet<tblOrderDoc> tblOrderDocs { get; set; }
        public virtual DbSet<tblOrderDocDA> tblOrderDocDAs { get; set; }
        public virtual DbSet<tblOrderDocDADT> tblOrderDocDADTs { get; set; }
        public virtual DbSet<tblOrderDocDADTPrj> tblOrderDocDADTPrjs { get; set; }
        public virtual DbSet<tblOrderDocDADTSerial> tblOrderDocDADTSerials { get; set; }
        public virtual DbSet<tblOrderDocDT> tblOrderDocDTs { get; set; }
        public virtual DbSet<tblOrderDocDTPrj> tblOrderDocDTPrjs { get; set; }
        public virtual DbSet<tblOrderDocDTSerial> tblOrderDocDTSerials { get; set; }
        public virtual DbSet<tblOrderDocP> tblOrderDocPs { get; set; }
        public virtual DbSet<tblOrderDocParcel> tblOrderDocParcels { get; set; }
        public virtual DbSet<tblOrderDocParcelsDimension> tblOrderDocParcelsDimensions { get; set; }
        public virtual DbSet<tblOrderDocPDT> tblOrderDocPDTs { get; set; }
        public virtual DbSet<tblOrderDocPDTPrj> tblOrderDocPDTPrjs { get; set; }
        public virtual DbSet<tblOrderDocPDTSerial> tblOrderDocPDTSerials { get; set; }
        public virtual DbSet<tblOrderDocPG> tblOrderDocPGs { get; set; }
        public virtual DbSet<tblOrderDocPGDT> tblOrderDocPGDTs { get; set; }
        public virtual DbSet<tblOrderDocPGDTPrj> tblOrderDocPGDTPrjs { get; set; }
        public virtual DbSet<tblOrderDocPGDTSerial> tblOrderDocPGDTSerials { get; set; }
        /// <summary>
        /// Sets of the same family are independent roots. Querying tblOrderDocQs does not load
        /// tblOrderDocQDTs rows unless the query includes them or lazy loading reaches them through
        /// navigation properties, and whether those exist depends on the entity classes.
        /// </summary>
        public virtual DbSet<tblOrderDocQ> tblOrderDocQs { get; set; }
        public virtual DbSet<tblOrderDocQDT> tblOrderDocQDTs { get; set; }
        public virtual DbSet<tblOrderDocQDTPrj> tblOrderDocQDTPrjs { get; set; }
        public virtual DbSet<tblOrderDocRFQ> tblOrderDocRFQs { get; set; }
        public virtual DbSet<tblOrderDocRFQDT> tblOrderDocRFQDTs { get; set; }
        public virtual DbSet<tblOrderDocRFQF> tblOrderDocRFQFs { get; set; }
        public virtual DbSet<tblOrderDocRFQVend> tblOrderDocRFQVends { get; set; }
        public virtual DbSet<tblParcelType> tblParcelTypes { get; set; }
        public virtual DbSet<tblPaymentPlan> tblPaymentPlans { get; set; }
        public virtual DbSet<tblPickTicket> tblPickTickets { get; set; }
        public virtual DbSet<tblPickTicketsDT> tblPickTicketsDTs { get; set; }
        public virtual DbSet<tblPickTicketsDTSerial> tblPickTicketsDTSerials { get; set; }
        public virtual DbSet<tblPOApprovalsDefault> tblPOApprovalsDefaults { get; set; }
        public virtual DbSet<tblPOSDisp> tblPOSDisps { get; set; }
        public virtual DbSet<tblPOSDr> tblPOSDrs { get; set; }
        /// <summary>
        /// tblPOSDr1 is a separate entity type from tblPOSDr on the line above, and this property
        /// takes the name tblPOSDrs1. Code that uses tblPOSDrs gets tblPOSDr rows and code that
        /// uses tblPOSDrs1 gets tblPOSDr1 rows, so swapping one for the other changes the element
        /// type and fails to compile where members differ.
        /// </summary>
        public virtual DbSet<tblPOSDr1> tblPOSDrs1 { get; set; }
        public virtual DbSet<tblPOSDrsCL> tblPOSDrsCLs { get; set; }
        public virtual DbSet<tblPOSDrsDT> tblPOSDrsDTs { get; set; }
        public virtual DbSet<tblPriceData> tblPriceDatas { get; set; }
        public virtual DbSet<tblPricelist> tblPricelists { get; set; }
        public virtual DbSet<tblPriceListsByDate> tblPriceListsByDates { get; set; }
        public virtual DbSet<tblProductionSchedule> tblProductionSchedules { get; set; }
        public virtual DbSet<tblProjectF> tblProjectFs { get; set; }
        public virtual DbSet<tblProject> tblProjects { get; set; }
        public virtual DbSet<tblProjectsBudget> tblProjectsBudgets { get; set; }
        public virtual DbSet<tblProjectsContact> tblProjectsContacts { get; set; }
        public virtual DbSet<tblProjectsLog> tblProjectsLogs { get; set; }
        public virtual DbSet<tblProjectsPay> tblProjectsPays { get; set; }
        public virtual DbSet<tblProjectsProblem> tblProjectsProblems { get; set; }
        public virtual DbSet<tblProvince> tblProvinces { get; set; }
        public virtual DbSet<tblPurchRE> tblPurchREs { get; set; }
        public virtual DbSet<tblPurchREDT> tblPurchREDTs { get; set; }
        public virtual DbSet<tblReminder> tblReminders { get; set; }
        public virtual DbSet<tblReOrderDoc> tblReOrderDocs { get; set; }
        public virtual DbSet<tblRepackReason> tblRepackReasons { get; set; }
        public virtual DbSet<tblRequisitionReason> tblRequisitionReasons { get; set; }
        public virtual DbSet<tblSalesOrderReason> tblSalesOrderReasons { get; set; }
        public virtual DbSet<tblSalesPersonF> tblSalesPersonFs { get; set; }
        public virtual DbSet<tblSalesPerson> tblSalesPersons { get; set; }
        public virtual DbSet<tblSalesPersonsT> tblSalesPersonsTs { get; set; }
        public virtual DbSet<tblSalesRE> tblSalesREs { get; set; }
        public virtual DbSet<tblSalesREDT> tblSalesREDTs { get; set; }
        public virtual DbSet<tblSerialNumberTracking> tblSerialNumberTrackings { get; set; }
        public virtual DbSet<tblServiceType> tblServiceTypes { get; set; }
        public virtual DbSet<tblShipment> tblShipments { get; set; }
        public virtual DbSet<tblSMSControl> tblSMSControls { get; set; }
        public virtual DbSet<tblSMSMessage> tblSMSMessages { get; set; }
        public virtual DbSet<tblStatusType> tblStatusTypes { get; set; }
        public virtual DbSet<tblTax> tblTaxes { get; set; }
        public virtual DbSet<tblTaxAllocation> tblTaxAllocations { get; set; }
        public virtual DbSet<tblTaxCodeExt> tblTaxCodeExts { get; set; }
        public virtual DbSet<tblTaxCode> tblTaxCodes { get; set; }
        public virtual DbSet<tblTaxDef> tblTaxDefs { get; set; }
        public virtual DbSet<tblTaxDT> tblTaxDTs { get; set; }
        public virtual DbSet<tblTenderType> tblTenderTypes { get; set; }
        public virtual DbSet<tblTerm> tblTerms { get; set; }
        /// <summary>
        /// The property name is the irregular plural tblToDoes, and callers must use that exact
        /// spelling. Renaming a property changes only the C# member name and breaks every caller
        /// that references it.
        /// </summary>
        public virtual DbSet<tblToDo> tblToDoes { get; set; }
        /// <summary>
        /// The Matrix types follow the same pattern as every other line: the set is reached through
        /// its plural property, tblTradeDiscMatrices, not through the type name.
        /// </summary>
        public virtual DbSet<tblTradeDiscMatrix> tblTradeDiscMatrices { get; set; }
        public virtual DbSet<tblTradeDiscMatrixType> tblTradeDiscMatrixTypes { get; set; }
        public virtual DbSet<tblTradeDiscMatrixTypesDT> tblTradeDiscMatrixTypesDTs { get; set; }
        public virtual DbSet<tblTradeDiscTracking> tblTradeDiscTrackings { get; set; }
        public virtual DbSet<tblUser> tblUsers { get; set; }
        public virtual DbSet<tblUsersDoc> tblUsersDocs { get; set; }
        /// <summary>
        /// The tblUtilityPerv sets and the tblUtility sets further down are distinct entity types.
        /// A row added through one family never appears in a query on the other, so data passed
        /// between them has to be copied explicitly.
        /// </summary>
        public virtual DbSet<tblUtilityPervCashBookCurrency> tblUtilityPervCashBookCurrencies { get; set; }
        public virtual DbSet<tblUtilityPervCurrencyFile> tblUtilityPervCurrencyFiles { get; set; }
        public virtual DbSet<tblUtilityPervCustomerCategory> tblUtilityPervCustomerCategories { get; set; }
        public virtual DbSet<tblUtilityPervCustomerMaster> tblUtilityPervCustomerMasters { get; set; }
        public virtual DbSet<tblUtilityPervDeliveryAddress> tblUtilityPervDeliveryAddresses { get; set; }
        public virtual DbSet<tblUtilityPervFinancialCategory> tblUtilityPervFinancialCategories { get; set; }
        public virtual DbSet<tblUtilityPervHistoryHeader> tblUtilityPervHistoryHeaders { get; set; }
        public virtual DbSet<tblUtilityPervHistoryLine> tblUtilityPervHistoryLines { get; set; }
        public virtual DbSet<tblUtilityPervInventory> tblUtilityPervInventories { get; set; }
        public virtual DbSet<tblUtilityPervInventoryCategory> tblUtilityPervInventoryCategories { get; set; }
        public virtual DbSet<tblUtilityPervInventoryGroup> tblUtilityPervInventoryGroups { get; set; }
        public virtual DbSet<tblUtilityPervLedgerMaster> tblUtilityPervLedgerMasters { get; set; }
        public virtual DbSet<tblUtilityPervLedgerParameter> tblUtilityPervLedgerParameters { get; set; }
        public virtual DbSet<tblUtilityPervLedgerTransaction> tblUtilityPervLedgerTransactions { get; set; }
        public virtual DbSet<tblUtilityPervMultiStore> tblUtilityPervMultiStores { get; set; }
        public virtual DbSet<tblUtilityPervMultiStoreTrn> tblUtilityPervMultiStoreTrns { get; set; }
        public virtual DbSet<tblUtilityPervOpenItem> tblUtilityPervOpenItems { get; set; }
        public virtual DbSet<tblUtilityPervSalesmanMaster> tblUtilityPervSalesmanMasters { get; set; }
        public virtual DbSet<tblUtilityPervSupplierCategory> tblUtilityPervSupplierCategories { get; set; }
        public virtual DbSet<tblUtilityPervSupplierMaster> tblUtilityPervSupplierMasters { get; set; }
        public virtual DbSet<tblUtilityPervTaxDescription> tblUtilityPervTaxDescriptions { get; set; }
        public virtual DbSet<tblUtilityPervTaxParameter> tblUtilityPervTaxParameters { get; set; }
        /// <summary>
        /// tblValueBased and tblValueBasedPricing are different types despite the shared prefix.
        /// Each has its own set, and a LINQ query on one never returns rows of the other.
        /// </summary>
        public virtual DbSet<tblValueBased> tblValueBaseds { get; set; }
        public virtual DbSet<tblValueBasedPricing> tblValueBasedPricings { get; set; }
        public virtual DbSet<tblValueBasedPricingDT> tblValueBasedPricingDTs { get; set; }
        public virtual DbSet<tblValueBasedTracking> tblValueBasedTrackings { get; set; }
        public virtual DbSet<tblVendorCat> tblVendorCats { get; set; }
        public virtual DbSet<tblVendorContact> tblVendorContacts { get; set; }
        public virtual DbSet<tblVendorF> tblVendorFs { get; set; }
        public virtual DbSet<tblVendor> tblVendors { get; set; }
        public virtual DbSet<tblVendPay> tblVendPays { get; set; }
        public virtual DbSet<tblVendPayApproval> tblVendPayApprovals { get; set; }
        public virtual DbSet<tblVendPayApprovalDT> tblVendPayApprovalDTs { get; set; }
        public virtual DbSet<tblVendTran> tblVendTrans { get; set; }
        public virtual DbSet<tblVendTransDT> tblVendTransDTs { get; set; }
        public virtual DbSet<tblVersion> tblVersions { get; set; }
        public virtual DbSet<tblVoucherCode> tblVoucherCodes { get; set; }
        /// <summary>
        /// These properties are not in alphabetical order. C# declaration order does not change how
        /// a set is reached, because all code reaches a set through its property name.
        /// </summary>
        public virtual DbSet<tblBankRecJE> tblBankRecJEs { get; set; }
        public virtual DbSet<tblBankRecOTP> tblBankRecOTPs { get; set; }
        public virtual DbSet<tblBulletin> tblBulletins { get; set; }
        public virtual DbSet<tblCentersTDT> tblCentersTDTs { get; set; }
        public virtual DbSet<tblContainersDT> tblContainersDTs { get; set; }
        public virtual DbSet<tblContractInvoiceDocSplitPmt> tblContractInvoiceDocSplitPmts { get; set; }
        public virtual DbSet<tblCoOpt> tblCoOpts { get; set; }
        public virtual DbSet<tblCoOptsN> tblCoOptsNs { get; set; }
        public virtual DbSet<tblCyclesI> tblCyclesIs { get; set; }
        public virtual DbSet<tblDBHist> tblDBHists { get; set; }
        public virtual DbSet<tblDiscountMatrix> tblDiscountMatrices { get; set; }
        public virtual DbSet<tblEnquiryCol> tblEnquiryCols { get; set; }
        public virtual DbSet<tblForm> tblForms { get; set; }
        public virtual DbSet<tblFormsP> tblFormsPs { get; set; }
        public virtual DbSet<tblHistoryOn> tblHistoryOns { get; set; }
        public virtual DbSet<tblInvoiceDocREVDT> tblInvoiceDocREVDTs { get; set; }
        public virtual DbSet<tblInvoiceDocSplitPmt> tblInvoiceDocSplitPmts { get; set; }
        public virtual DbSet<tblJournalEntryDocCBREDT> tblJournalEntryDocCBREDTs { get; set; }
        public virtual DbSet<tblJournalEntryDocREDT> tblJournalEntryDocREDTs { get; set; }
        /// <summary>
        /// Like every set here, changes made to entities loaded from this set are written only when
        /// SaveChanges is called on the same context instance that loaded them.
        /// </summary>
        public virtual DbSet<tblLastID> tblLastIDs { get; set; }
        public virtual DbSet<tblMLM> tblMLMs { get; set; }
        public virtual DbSet<tblOptField> tblOptFields { get; set; }
        /// <summary>
        /// Here the property has the same name as its element type. Inside this class an
        /// unqualified tblOrdersDocP_POApprovals in an expression resolves to the property, while
        /// in a type position, such as this generic argument, it resolves to the entity class.
        /// </summary>
        public virtual DbSet<tblOrdersDocP_POApprovals> tblOrdersDocP_POApprovals { get; set; }
        public virtual DbSet<tblPaymentPlanDeposit> tblPaymentPlanDeposits { get; set; }
        public virtual DbSet<tblApprovalsDocLimit> tblApprovalsDocLimits { get; set; }
        public virtual DbSet<tblPOApprovalTracking> tblPOApprovalTrackings { get; set; }
        public virtual DbSet<tblPOApprover> tblPOApprovers { get; set; }
        public virtual DbSet<tblPOApproversVendorLimit> tblPOApproversVendorLimits { get; set; }
        public virtual DbSet<tblPOSDrsCLSP> tblPOSDrsCLSPs { get; set; }
        public virtual DbSet<tblPOSDrsSplitPmt> tblPOSDrsSplitPmts { get; set; }
        public virtual DbSet<tblPOSDrTenderType> tblPOSDrTenderTypes { get; set; }
        public virtual DbSet<tblPOSOpt> tblPOSOpts { get; set; }
        public virtual DbSet<tblPricelistsCat> tblPricelistsCats { get; set; }
        public virtual DbSet<tblProductionScheduleDT> tblProductionScheduleDTs { get; set; }
        public virtual DbSet<tblReOrderDocDT> tblReOrderDocDTs { get; set; }
        public virtual DbSet<tblShipmentsDT> tblShipmentsDTs { get; set; }
        public virtual DbSet<tblUsersCube> tblUsersCubes { get; set; }
        public virtual DbSet<tblUsersCubeView> tblUsersCubeViews { get; set; }
        public virtual DbSet<tblUsersSet> tblUsersSets { get; set; }
        public virtual DbSet<tblUtilityAccount> tblUtilityAccounts { get; set; }
        public virtual DbSet<tblUtilityAccountSet> tblUtilityAccountSets { get; set; }
        public virtual DbSet<tblUtilityAccountSetsUnassigned> tblUtilityAccountSetsUnassigneds { get; set; }
        public virtual DbSet<tblUtilityCurrency> tblUtilityCurrencies { get; set; }
        public virtual DbSet<tblUtilityCustomerCat> tblUtilityCustomerCats { get; set; }
        public virtual DbSet<tblUtilityCustomerLoc> tblUtilityCustomerLocs { get; set; }
        public virtual DbSet<tblUtilityCustomer> tblUtilityCustomers { get; set; }
        public virtual DbSet<tblUtilityInv> tblUtilityInvs { get; set; }
        public virtual DbSet<tblUtilityInvCat> tblUtilityInvCats { get; set; }
        public virtual DbSet<tblUtilityInvLoc> tblUtilityInvLocs { get; set; }
        public virtual DbSet<tblUtilitySalesPerson> tblUtilitySalesPersons { get; set; }
        public virtual DbSet<tblUtilitySetupConnection> tblUtilitySetupConnections { get; set; }
        public virtual DbSet<tblUtilityTaxCodeExt> tblUtilityTaxCodeExts { get; set; }
        public virtual DbSet<tblUtilityTaxCodesMap> tblUtilityTaxCodesMaps { get; set; }
        public virtual DbSet<tblUtilityTaxDef> tblUtilityTaxDefs { get; set; }
        public virtual DbSet<tblUtilityTerm> tblUtilityTerms { get; set; }
        public virtual DbSet<tblUtilityVendorCat> tblUtilityVendorCats { get; set; }
        public virtual DbSet<tblUtilityVendor> tblUtilityVendors { get; set; }
        public virtual DbSet<tblVendECom> tblVendEComs { get; set; }
        /// <summary>
        /// The bi-prefixed and vw_-prefixed types are exposed through the same DbSet mechanism as
        /// the tbl types, so they are queried with the same LINQ patterns, and Add and Remove are
        /// available on them like on any other set.
        /// </summary>
        public virtual DbSet<biAdjustment> biAdjustments { get; set; }
        public virtual DbSet<biIssuedRequisition> biIssuedRequisitions { get; set; }
        public virtual DbSet<biPaymentApproval> biPaymentApprovals { get; set; }
        /// <summary>
        /// The type is biSalesAnalysi and the property is biSalesAnalysis; likewise
        /// biSalesVSPurchas below is exposed as biSalesVSPurchases. Callers name the property, not
        /// the type.
        /// </summary>
        public virtual DbSet<biSalesAnalysi> biSalesAnalysis { get; set; }
        public virtual DbSet<biSalesOrder> biSalesOrders { get; set; }
        public virtual DbSet<biSalesQuote> biSalesQuotes { get; set; }
        public virtual DbSet<biSalesVSPurchas> biSalesVSPurchases { get; set; }
        /// <summary>
        /// From here on most property names equal their element type names, unlike the pluralised
        /// names above. The same name-resolution rule applies as for tblOrdersDocP_POApprovals:
        /// within this class the bare name in an expression means the property.
        /// </summary>
        public virtual DbSet<vw_PO_Vendor_Monthly> vw_PO_Vendor_Monthly { get; set; }
        public virtual DbSet<tblLabelFormsDocs> tblLabelFormsDocs { get; set; }
        public virtual DbSet<tblInvExtBin> tblInvExtBin { get; set; }
        public virtual DbSet<tblYodleeBanks> tblYodleeBanks { get; set; }
        public virtual DbSet<tblIncompatibleStorageSubCat> tblIncompatibleStorageSubCats { get; set; }
        public virtual DbSet<tblEFDRegisterConfig> tblEFDRegisterConfig { get; set; }
        public virtual DbSet<tblESDUserMapping> tblESDUserMapping { get; set; }
        public virtual DbSet<tblItemSegmentSetup> tblItemSegmentSetup { get; set; }
        public virtual DbSet<tblInvWorkCentre> tblInvWorkCentre { get; set; }
        public virtual DbSet<tblAbbreviation> tblAbbreviation { get; set; }
        public virtual DbSet<tblImportLayout> tblImportLayout { get; set; }
        public virtual DbSet<tblJobSync> tblJobSync { get; set; }
        /// <summary>
        /// The element type is qualified with Zaltetro, so it is resolved from a namespace of that
        /// name through the normal lookup that starts at Palladium.Model and moves outward. This
        /// keeps it separate from any same-named type directly in Palladium.Model.
        /// </summary>
        public virtual DbSet<Zaltetro.tblZaltetroTaxRateSync> tblZaltetroTaxRateSync { get; set; }
        /// <summary>
        /// The property name tblZaltetroContacts differs from its element type
        /// tblZaltetroContactSync, so queries are written as context.tblZaltetroContacts and return
        /// tblZaltetroContactSync entities.
        /// </summary>
        public virtual DbSet<tblZaltetroContactSync> tblZaltetroContacts { get; set; }
    }
}
