/*
 * Declares the Entity Framework 6 context for the Palladium data model: a DbContext whose DbSet
 * properties give callers LINQ queries, Find, Add and Remove over each mapped element type.
 * Callers build the context from a configured name or a full connection string. They then read and
 * write through any of the sets. All sets share the one change tracker of that context instance,
 * so edits made through different sets are saved together. The class is partial, so other partial
 * declarations of MivezaSampleEnterprise can add members to it.
 */
namespace Palladium.Model
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class MivezaSampleEnterprise : DbContext
    {
        /// <summary>
        /// Each set is virtual and has a public setter. The DbContext base constructor finds public
        /// DbSet properties with setters by reflection and assigns each one a set bound to this
        /// instance, so no field or initializer is needed here. Because the sets are virtual, a
        /// derived class can override one, for example to return an in-memory substitute.
        /// </summary>
        public virtual DbSet<tblFormsPTBL> tblFormsPTBLs { get; set; }
        public virtual DbSet<tblAccountsSec> tblAccountsSecs { get; set; }
        /// <summary>
        /// EF6 supports only one DbSet per entity type in a context, and a second property typed
        /// as, say, tblInvEx makes model building fail on first use. tblInvEx here and tblInvExt
        /// further down are separate types. Before adding a set, check that its element type is not
        /// already listed in either group.
        /// </summary>
        public virtual DbSet<tblInvEx> tblInvExs { get; set; }
        public virtual DbSet<tblCustomerEx> tblCustomerExs { get; set; }
        public virtual DbSet<tblCustomerExWT> tblCustomerExWTs { get; set; }
        public virtual DbSet<tblInvLocSec> tblInvLocSecs { get; set; }
        public virtual DbSet<tblCustomerCatSec> tblCustomerCatSecs { get; set; }
        public virtual DbSet<tblInvCatSec> tblInvCatSecs { get; set; }
        /// <summary>
        /// This property has the same name as its element type and is not pluralized. Inside this
        /// class the simple name tblSalesOrderEDI resolves to the property. C# still lets a member
        /// access through that name reach the type's static members when the property reading does
        /// not fit.
        /// </summary>
        public virtual DbSet<tblSalesOrderEDI> tblSalesOrderEDI { get; set; }
        /// <summary>
        /// Model.CustomTables is a relative name. Looked up from inside Palladium.Model, it
        /// resolves to Palladium.Model.CustomTables, a nested namespace this file does not import
        /// with a using directive. Moving the class to a different namespace would change what
        /// Model refers to.
        /// </summary>
        public virtual DbSet<Model.CustomTables.tblUtilityProjects> tblUtilityProjects { get; set; }
        public virtual DbSet<Model.CustomTables.tblUtilityPervCostCodes> tblUtilityPervCostCodes { get; set; }
        public virtual DbSet<tblWSServiceableItemType> tblWSServiceableItemTypes { get; set; }
        public virtual DbSet<tblWSServiceableItemTypeOptFields> tblWSServiceableItemTypeOptFields { get; set; }
        public virtual DbSet<tblWSFieldTypeMaster> tblWSFieldTypeMasters { get; set; }
        public virtual DbSet<tblWSServiceableItem> tblWSServiceableItems { get; set; }
        /// <summary>
        /// The plural here is spelled Historys, while tblDepreciationHistory in the second group
        /// gets Histories. Callers must use each property's exact spelling, and renaming either one
        /// breaks every query written against the old name.
        /// </summary>
        public virtual DbSet<tblWSServiceableItemHistory> tblWSServiceableItemHistorys { get; set; }
        public virtual DbSet<tblWSServiceableItemOptFieldDetails> tblWSServiceableItemOptFieldDetails { get; set; }
        public virtual DbSet<tblWSJobTemplate> tblWSJobTemplates { get; set; }
        public virtual DbSet<tblWSProcessDoc> tblWSProcessDocs { get; set; }
        public virtual DbSet<tblWSProcessDocDT> tblWSProcessDocDTs { get; set; }
        public virtual DbSet<tblWSProcessDocREV> tblWSProcessDocREVs { get; set; }
        public virtual DbSet<tblWSJobTemplateDT> tblWSJobTemplateDTs { get; set; }
        /// <summary>
        /// Another set named exactly like its element type. db.tblSalesPersonsCommission is the
        /// whole set of rows, not a single commission record.
        /// </summary>
        public virtual DbSet<tblSalesPersonsCommission> tblSalesPersonsCommission { get; set; }
        public virtual DbSet<tblWSWIP> tblWSWIPs { get; set; }
        public virtual DbSet<tblWSWIPCompDT> tblWSWIPCompDTs { get; set; }
        public virtual DbSet<tblBankManagerBatchDTPrj> tblBankManagerBatchDTPrjs { get; set; }
        public virtual DbSet<tblWSInvoiceDoc> tblWSInvoiceDocs { get; set; }
        public virtual DbSet<tblWSServiceableItemImg> tblWSServiceableItemImgs { get; set; }
        /// <summary>
        /// These three element types come from the same nested CustomTables namespace as the
        /// utility sets above. Their property names match the type names, so both tblProfileMenu
        /// and tblProfileMenuItems are whole sets.
        /// </summary>
        public virtual DbSet<Model.CustomTables.tblTerminalSetup> tblTerminalSetup { get; set; }
        public virtual DbSet<Model.CustomTables.tblProfileMenu> tblProfileMenu { get; set; }
        public virtual DbSet<Model.CustomTables.tblProfileMenuItems> tblProfileMenuItems { get; set; }
        public virtual DbSet<tblOrderDocDADTBin> tblOrderDocDADTBins { get; set; }
        public virtual DbSet<tblVendorEx> tblVendorExs { get; set; }
        public virtual DbSet<tblOptContractType> tblOptContractTypes { get; set; }
        /// <summary>
        /// This name is singular. The Zaltetro sync sets below also keep their exact names and
        /// casing.
        /// </summary>
        public virtual DbSet<tblZaltetroKey> tblZaltetroKey { get; set; }
        /// <summary>
        /// This is the only property in the class that starts with an upper-case T. C# names are
        /// case-sensitive, so db.tblFSMPriceLists does not compile, and queries must write
        /// TblFSMPriceLists.
        /// </summary>
        public virtual DbSet<tblFSMPriceList> TblFSMPriceLists { get; set; }
        public virtual DbSet<tblCustomerSyncErrors> tblCustomerSyncErrors { get; set; }
        public virtual DbSet<tblFSMQuoteJobErrors> tblFSMQuoteJobErrors { get; set; }
        public virtual DbSet<tblZaltetroCustomerSync> tblZaltetroCustomerSync { get; set; }
        public virtual DbSet<tblZaltetroProducts> tblZaltetroProducts { get; set; }
        public virtual DbSet<tblZaltetroLocationSync> tblZaltetroLocationSync { get; set; }
        public virtual DbSet<tblZaltetroProductLocationsSync> tblZaltetroProductLocationsSync { get; set; }
        public virtual DbSet<tblZaltetroQuotesSync> tblZaltetroQuotesSync { get; set; }
        /// <summary>
        /// This is the last set before the constructors, and the second group of sets follows them.
        /// The order of members in the class has no effect on the EF model, so a new set can go in
        /// either group.
        /// </summary>
        public virtual DbSet<tblInvVendPriceListsByDate> tblInvVendPriceListsByDate { get; set; }

        /// <summary>
        /// Passes the string to DbContext(string nameOrConnectionString). EF6 treats text
        /// containing '=' as a full connection string, and any other text as the name of a
        /// connectionStrings entry. A value written as name=X must match a configured entry, or the
        /// context cannot connect. EF builds the model once per context type and caches it, so
        /// instances from either constructor reuse it.
        /// </summary>
        public MivezaSampleEnterprise(string ConnectionString)
            : base(ConnectionString)
        {
        }
        /// <summary>
        /// Passes the fixed name MivezaSampleEnterprise, which EF6 looks up in the application's
        /// connectionStrings section. If no entry has that name, EF6 falls back to its default
        /// connection factory and uses the text as a database name. A missing entry therefore aims
        /// the context at a database of that name instead of failing here.
        /// </summary>
        public MivezaSampleEnterprise() : base("MivezaSampleEnterprise")
        {

        }
    
        /// <summary>
        /// The second group follows the same rules as the first: one set per element type, exact
        /// property names, and tracking by the same context instance.
        /// </summary>
        public virtual DbSet<sysdiagram> sysdiagrams { get; set; }
        public virtual DbSet<tblAccessRightsMaster> tblAccessRightsMasters { get; set; }
        public virtual DbSet<tblAccountF> tblAccountFs { get; set; }
        public virtual DbSet<tblAccount> tblAccounts { get; set; }
        public virtual DbSet<tblAccountsDept> tblAccountsDepts { get; set; }
        public virtual DbSet<tblAccountsDeptB> tblAccountsDeptBs { get; set; }
        /// <summary>
        /// In this group the property name is the type name with a plural ending. A type ending in
        /// LY gets a property ending in Lies, so tblAccountsDeptBLY becomes tblAccountsDeptBLies
        /// and tblAccountsLY becomes tblAccountsLies. The type names themselves stay as declared.
        /// </summary>
        public virtual DbSet<tblAccountsDeptBLY> tblAccountsDeptBLies { get; set; }
        public virtual DbSet<tblAccountsDeptHist> tblAccountsDeptHists { get; set; }
        public virtual DbSet<tblAccountsDeptLY> tblAccountsDeptLies { get; set; }
        public virtual DbSet<tblAccountSet> tblAccountSets { get; set; }
        public virtual DbSet<tblAccountsHist> tblAccountsHists { get; set; }
        public virtual DbSet<tblAccountsLegend> tblAccountsLegends { get; set; }
        public virtual DbSet<tblAccountsLY> tblAccountsLies { get; set; }
        public virtual DbSet<tblAccountsSL> tblAccountsSLs { get; set; }
        public virtual DbSet<tblAcctBudget> tblAcctBudgets { get; set; }
        public virtual DbSet<tblAcctBudgetsLY> tblAcctBudgetsLies { get; set; }
        public virtual DbSet<tblAcctHist> tblAcctHists { get; set; }
        public virtual DbSet<tblActivity> tblActivities { get; set; }
        public virtual DbSet<tblActivityImage> tblActivityImages { get; set; }
        public virtual DbSet<tblAssetF> tblAssetFs { get; set; }
        public virtual DbSet<tblAssetImg> tblAssetImgs { get; set; }
        public virtual DbSet<tblAssetLocation> tblAssetLocations { get; set; }
        public virtual DbSet<tblAssetLocationBuilding> tblAssetLocationBuildings { get; set; }
        public virtual DbSet<tblAssetRepair> tblAssetRepairs { get; set; }
        public virtual DbSet<tblAsset> tblAssets { get; set; }
        public virtual DbSet<tblAssetsSub> tblAssetsSubs { get; set; }
        public virtual DbSet<tblAssetType> tblAssetTypes { get; set; }
        public virtual DbSet<tblAssetUsage> tblAssetUsages { get; set; }
        public virtual DbSet<tblAuthorizeReason> tblAuthorizeReasons { get; set; }
        public virtual DbSet<tblAuthorizeTracking> tblAuthorizeTrackings { get; set; }
        public virtual DbSet<tblAutoComplete> tblAutoCompletes { get; set; }
        public virtual DbSet<tblBankManagerAllocation> tblBankManagerAllocations { get; set; }
        /// <summary>
        /// A name ending in ch takes es, giving tblBankManagerBatches. tblBankManagerBatchDTPrj, in
        /// the first group, is a distinct type with its own set.
        /// </summary>
        public virtual DbSet<tblBankManagerBatch> tblBankManagerBatches { get; set; }
        public virtual DbSet<tblBankManagerBatchDT> tblBankManagerBatchDTs { get; set; }
        public virtual DbSet<tblBankManagerImport> tblBankManagerImports { get; set; }
        public virtual DbSet<tblBankManagerMapping> tblBankManagerMappings { get; set; }
        public virtual DbSet<tblBankRecAcct> tblBankRecAccts { get; set; }
        public virtual DbSet<tblBankRecSum> tblBankRecSums { get; set; }
        public virtual DbSet<tblBankRecTran> tblBankRecTrans { get; set; }
        public virtual DbSet<tblCenterEnt> tblCenterEnts { get; set; }
        public virtual DbSet<tblCenterEntLY> tblCenterEntLies { get; set; }
        public virtual DbSet<tblCenter> tblCenters { get; set; }
        public virtual DbSet<tblCentersLY> tblCentersLies { get; set; }
        public virtual DbSet<tblCentersT> tblCentersTs { get; set; }
        public virtual DbSet<tblCompany> tblCompanies { get; set; }
        /// <summary>
        /// The o ending becomes oes, so this set is tblCompanyDisplayLogoes, and searching for
        /// Logos will not find it.
        /// </summary>
        public virtual DbSet<tblCompanyDisplayLogo> tblCompanyDisplayLogoes { get; set; }
        public virtual DbSet<tblCompanyLoc> tblCompanyLocs { get; set; }
        public virtual DbSet<tblContainer> tblContainers { get; set; }
        public virtual DbSet<tblContractBill> tblContractBills { get; set; }
        public virtual DbSet<tblContractBillDT> tblContractBillDTs { get; set; }
        public virtual DbSet<tblContractBillREV> tblContractBillREVs { get; set; }
        public virtual DbSet<tblContractBillREVDT> tblContractBillREVDTs { get; set; }
        public virtual DbSet<tblContractBillType> tblContractBillTypes { get; set; }
        public virtual DbSet<tblCostType> tblCostTypes { get; set; }
        public virtual DbSet<tblCountry> tblCountries { get; set; }
        public virtual DbSet<tblCreditNoteReason> tblCreditNoteReasons { get; set; }
        public virtual DbSet<tblCube> tblCubes { get; set; }
        public virtual DbSet<tblCubeTracking> tblCubeTrackings { get; set; }
        public virtual DbSet<tblCubeView> tblCubeViews { get; set; }
        public virtual DbSet<tblCurrency> tblCurrencies { get; set; }
        public virtual DbSet<tblCurrencyDict> tblCurrencyDicts { get; set; }
        public virtual DbSet<tblCurrencyExc> tblCurrencyExcs { get; set; }
        public virtual DbSet<tblCustomerCat> tblCustomerCats { get; set; }
        public virtual DbSet<tblCustomerCenter> tblCustomerCenters { get; set; }
        public virtual DbSet<tblCustomerContact> tblCustomerContacts { get; set; }
        public virtual DbSet<tblCustomerF> tblCustomerFs { get; set; }
        public virtual DbSet<tblCustomerLoc> tblCustomerLocs { get; set; }
        public virtual DbSet<tblCustomer> tblCustomers { get; set; }
        public virtual DbSet<tblCustomerSale> tblCustomerSales { get; set; }
        public virtual DbSet<tblCustomersT> tblCustomersTs { get; set; }
        public virtual DbSet<tblCustPay> tblCustPays { get; set; }
        public virtual DbSet<tblCustRpt> tblCustRpts { get; set; }
        public virtual DbSet<tblCustTran> tblCustTrans { get; set; }
        public virtual DbSet<tblCustTransDT> tblCustTransDTs { get; set; }
        public virtual DbSet<tblCycle> tblCycles { get; set; }
        public virtual DbSet<tblDeliveryDriver> tblDeliveryDrivers { get; set; }
        public virtual DbSet<tblDeliveryDriversF> tblDeliveryDriversFs { get; set; }
        public virtual DbSet<tblDeliveryMethodRateBilling> tblDeliveryMethodRateBillings { get; set; }
        public virtual DbSet<tblDeliveryMethodRatesService> tblDeliveryMethodRatesServices { get; set; }
        public virtual DbSet<tblDeliveryMethod> tblDeliveryMethods { get; set; }
        public virtual DbSet<tblDeliveryMethodsF> tblDeliveryMethodsFs { get; set; }
        public virtual DbSet<tblDeliveryRoute> tblDeliveryRoutes { get; set; }
        public virtual DbSet<tblDeliveryRoutesF> tblDeliveryRoutesFs { get; set; }
        public virtual DbSet<tblDeliveryVehicle> tblDeliveryVehicles { get; set; }
        public virtual DbSet<tblDeliveryVehiclesF> tblDeliveryVehiclesFs { get; set; }
        public virtual DbSet<tblDepartment> tblDepartments { get; set; }
        public virtual DbSet<tblDeposit> tblDeposits { get; set; }
        public virtual DbSet<tblDepositsA> tblDepositsAs { get; set; }
        public virtual DbSet<tblDepositsCA> tblDepositsCAs { get; set; }
        public virtual DbSet<tblDepositsCK> tblDepositsCKs { get; set; }
        public virtual DbSet<tblDepositSlipsD> tblDepositSlipsDs { get; set; }
        public virtual DbSet<tblDepreciationHistory> tblDepreciationHistories { get; set; }
        public virtual DbSet<tblDepreciationHistoryTracking> tblDepreciationHistoryTrackings { get; set; }
        public virtual DbSet<tblDepreciationMethod> tblDepreciationMethods { get; set; }
        public virtual DbSet<tblDepreciationMethodYear> tblDepreciationMethodYears { get; set; }
        public virtual DbSet<tblDimensionProfile> tblDimensionProfiles { get; set; }
        public virtual DbSet<tblDimProLine> tblDimProLines { get; set; }
        public virtual DbSet<tblDisposalMethod> tblDisposalMethods { get; set; }
        public virtual DbSet<tblDocument> tblDocuments { get; set; }
        public virtual DbSet<tblEvent> tblEvents { get; set; }
        public virtual DbSet<tblFile> tblFiles { get; set; }
        public virtual DbSet<tblFormsDoc> tblFormsDocs { get; set; }
        public virtual DbSet<tblGLSegmentFormatSetup> tblGLSegmentFormatSetups { get; set; }
        public virtual DbSet<tblGLSegmentSetup> tblGLSegmentSetups { get; set; }
        public virtual DbSet<tblIntBillTracking> tblIntBillTrackings { get; set; }
        public virtual DbSet<tblIntBillTrackingDT> tblIntBillTrackingDTs { get; set; }
        public virtual DbSet<tblInv> tblInvs { get; set; }
        public virtual DbSet<tblInvAdjDoc> tblInvAdjDocs { get; set; }
        public virtual DbSet<tblInvAdjDocDT> tblInvAdjDocDTs { get; set; }
        public virtual DbSet<tblInvAdjDocDTPrj> tblInvAdjDocDTPrjs { get; set; }
        public virtual DbSet<tblInvAdjDocDTSerial> tblInvAdjDocDTSerials { get; set; }
        public virtual DbSet<tblInvAsmDoc> tblInvAsmDocs { get; set; }
        public virtual DbSet<tblInvAsmDocDT> tblInvAsmDocDTs { get; set; }
        public virtual DbSet<tblInvAsmDocDTSerial> tblInvAsmDocDTSerials { get; set; }
        public virtual DbSet<tblInvBOM> tblInvBOMs { get; set; }
        public virtual DbSet<tblInvCat> tblInvCats { get; set; }
        public virtual DbSet<tblInvContainer> tblInvContainers { get; set; }
        public virtual DbSet<tblInvCountPDT> tblInvCountPDTs { get; set; }
        public virtual DbSet<tblInvCustomer> tblInvCustomers { get; set; }
        public virtual DbSet<tblInvExt> tblInvExts { get; set; }
        public virtual DbSet<tblInvF> tblInvFs { get; set; }
        public virtual DbSet<tblInvImg> tblInvImgs { get; set; }
        public virtual DbSet<tblInvIntReqDoc> tblInvIntReqDocs { get; set; }
        public virtual DbSet<tblInvIntReqDocDT> tblInvIntReqDocDTs { get; set; }
        public virtual DbSet<tblInvIntReqDocDTPrj> tblInvIntReqDocDTPrjs { get; set; }
        public virtual DbSet<tblInvIssReqDoc> tblInvIssReqDocs { get; set; }
        public virtual DbSet<tblInvIssReqDocDT> tblInvIssReqDocDTs { get; set; }
        public virtual DbSet<tblInvIssReqDocDTPrj> tblInvIssReqDocDTPrjs { get; set; }
        public virtual DbSet<tblInvIssReqDocDTSerial> tblInvIssReqDocDTSerials { get; set; }
        public virtual DbSet<tblInvLoc> tblInvLocs { get; set; }
        public virtual DbSet<tblInvLotExt> tblInvLotExts { get; set; }
        public virtual DbSet<tblInvNumConv> tblInvNumConvs { get; set; }
        /// <summary>
        /// A query on a set is sent to the database each time it is enumerated. Find checks the
        /// entities this instance already tracks first, and queries only when no tracked entity has
        /// that key.
        /// </summary>
        public virtual DbSet<tblInvoiceDoc> tblInvoiceDocs { get; set; }
        public virtual DbSet<tblInvoiceDocDimension> tblInvoiceDocDimensions { get; set; }
        public virtual DbSet<tblInvoiceDocDT> tblInvoiceDocDTs { get; set; }
        public virtual DbSet<tblInvoiceDocDTPrj> tblInvoiceDocDTPrjs { get; set; }
        public virtual DbSet<tblInvoiceDocDTSerial> tblInvoiceDocDTSerials { get; set; }
        public virtual DbSet<tblInvoiceDocDTVoucher> tblInvoiceDocDTVouchers { get; set; }
        public virtual DbSet<tblInvoiceDocP> tblInvoiceDocPs { get; set; }
        public virtual DbSet<tblInvoiceDocParcel> tblInvoiceDocParcels { get; set; }
        public virtual DbSet<tblInvoiceDocParcelsDimension> tblInvoiceDocParcelsDimensions { get; set; }
        public virtual DbSet<tblInvoiceDocPDimension> tblInvoiceDocPDimensions { get; set; }
        public virtual DbSet<tblInvoiceDocPDT> tblInvoiceDocPDTs { get; set; }
        public virtual DbSet<tblInvoiceDocPDTAddCost> tblInvoiceDocPDTAddCosts { get; set; }
        public virtual DbSet<tblInvoiceDocPDTPrj> tblInvoiceDocPDTPrjs { get; set; }
        public virtual DbSet<tblInvoiceDocPDTSerial> tblInvoiceDocPDTSerials { get; set; }
        public virtual DbSet<tblInvoiceDocREV> tblInvoiceDocREVs { get; set; }
        public virtual DbSet<tblInvPrice> tblInvPrices { get; set; }
        public virtual DbSet<tblInvPriceTracking> tblInvPriceTrackings { get; set; }
        public virtual DbSet<tblInvRepackDoc> tblInvRepackDocs { get; set; }
        public virtual DbSet<tblInvRepackDocDT> tblInvRepackDocDTs { get; set; }
        public virtual DbSet<tblInvRepackDocDTPrj> tblInvRepackDocDTPrjs { get; set; }
        public virtual DbSet<tblInvRepackDocDTSerial> tblInvRepackDocDTSerials { get; set; }
        public virtual DbSet<tblInvSerialExt> tblInvSerialExts { get; set; }
        public virtual DbSet<tblInvSerialType> tblInvSerialTypes { get; set; }
        public virtual DbSet<tblInvT> tblInvTs { get; set; }
        public virtual DbSet<tblInvTracking> tblInvTrackings { get; set; }
        public virtual DbSet<tblInvTrackingDT> tblInvTrackingDTs { get; set; }
        public virtual DbSet<tblInvTrfDoc> tblInvTrfDocs { get; set; }
        public virtual DbSet<tblInvTrfDocDT> tblInvTrfDocDTs { get; set; }
        public virtual DbSet<tblInvTrfDocDTSerial> tblInvTrfDocDTSerials { get; set; }
        public virtual DbSet<tblInvUpsell> tblInvUpsells { get; set; }
        public virtual DbSet<tblInvVend> tblInvVends { get; set; }
        public virtual DbSet<tblInvVendMapping> tblInvVendMappings { get; set; }
        public virtual DbSet<tblInvWorkOrder> tblInvWorkOrders { get; set; }
        public virtual DbSet<tblJobTitle> tblJobTitles { get; set; }
        public virtual DbSet<tblJournal> tblJournals { get; set; }
        public virtual DbSet<tblJournalEnt> tblJournalEnts { get; set; }
        public virtual DbSet<tblJournalEntHist> tblJournalEntHists { get; set; }
        public virtual DbSet<tblJournalEntLY> tblJournalEntLies { get; set; }
        /// <summary>
        /// Each of these journal-entry types has its own set. SaveChanges writes pending inserts,
        /// updates and deletes from every set in one transaction when none is open, so a failure on
        /// any row rolls back the whole batch.
        /// </summary>
        public virtual DbSet<tblJournalEntryDoc> tblJournalEntryDocs { get; set; }
        public virtual DbSet<tblJournalEntryDocCB> tblJournalEntryDocCBs { get; set; }
        public virtual DbSet<tblJournalEntryDocCBDT> tblJournalEntryDocCBDTs { get; set; }
        public virtual DbSet<tblJournalEntryDocCBDTPrj> tblJournalEntryDocCBDTPrjs { get; set; }
        public virtual DbSet<tblJournalEntryDocCBRE> tblJournalEntryDocCBREs { get; set; }
        public virtual DbSet<tblJournalEntryDocDT> tblJournalEntryDocDTs { get; set; }
        public virtual DbSet<tblJournalEntryDocDTApplied> tblJournalEntryDocDTApplieds { get; set; }
        public virtual DbSet<tblJournalEntryDocDTPrj> tblJournalEntryDocDTPrjs { get; set; }
        public virtual DbSet<tblJournalEntryDocRE> tblJournalEntryDocREs { get; set; }
        public virtual DbSet<tblJournalHist> tblJournalHists { get; set; }
        public virtual DbSet<tblJournalLY> tblJournalLies { get; set; }
        public virtual DbSet<tblManBOM> tblManBOMs { get; set; }
        public virtual DbSet<tblManBOMCompInv> tblManBOMCompInvs { get; set; }
        public virtual DbSet<tblManBOMCompLab> tblManBOMCompLabs { get; set; }
        /// <summary>
        /// Mach becomes Maches here, and Machinery becomes Machineries below, under the same ending
        /// rules. The link between a type name and its property is only textual, so renaming an
        /// element type leaves its set's property name unchanged.
        /// </summary>
        public virtual DbSet<tblManBOMCompMach> tblManBOMCompMaches { get; set; }
        public virtual DbSet<tblManBOMCompOverhead> tblManBOMCompOverheads { get; set; }
        public virtual DbSet<tblManBOMOp> tblManBOMOps { get; set; }
        public virtual DbSet<tblManJob> tblManJobs { get; set; }
        public virtual DbSet<tblManJobByProd> tblManJobByProds { get; set; }
        public virtual DbSet<tblManJobByProdSerial> tblManJobByProdSerials { get; set; }
        public virtual DbSet<tblManJobClose> tblManJobCloses { get; set; }
        public virtual DbSet<tblManJobCompInv> tblManJobCompInvs { get; set; }
        public virtual DbSet<tblManJobCompLab> tblManJobCompLabs { get; set; }
        public virtual DbSet<tblManJobCompMach> tblManJobCompMaches { get; set; }
        public virtual DbSet<tblManJobCompOverhead> tblManJobCompOverheads { get; set; }
        public virtual DbSet<tblManJobOp> tblManJobOps { get; set; }
        public virtual DbSet<tblManJobTransfer> tblManJobTransfers { get; set; }
        public virtual DbSet<tblManLabour> tblManLabours { get; set; }
        public virtual DbSet<tblManMachinery> tblManMachineries { get; set; }
        public virtual DbSet<tblManWIP> tblManWIPs { get; set; }
        public virtual DbSet<tblManWIPCompInv> tblManWIPCompInvs { get; set; }
        public virtual DbSet<tblManWIPCompInvSerial> tblManWIPCompInvSerials { get; set; }
        public virtual DbSet<tblManWIPCompInvSerialOutSeq> tblManWIPCompInvSerialOutSeqs { get; set; }
        /// <summary>
        /// This is the last set in the class. Each context instance keeps its own change tracker
        /// across all sets, so entities loaded through one instance are not tracked by another.
        /// Dispose the instance after use to release its connection.
        /// </summary>
        public virtual DbSet<tblManWIPCompLab> tblManWIPCompLabs { get; set; }
    }
}
