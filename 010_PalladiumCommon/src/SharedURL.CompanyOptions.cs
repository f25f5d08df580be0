/*
 * Builds absolute Web API addresses by joining the shared host value SharedConstants.WebAPIHostURL
 * with a fixed controller and action path. Every member is a read-only static property whose
 * getter concatenates the two strings on each read. Nothing is cached, so a change to the host
 * value shows up in the next address read. This part of the partial class covers import wizard,
 * login, user, server password, year-end, company options, item description and data integrity
 * routes. No request is sent here; each property only yields the string.
 */
namespace Palladium.Common
{
    public static partial class SharedURL
    {
        // Import pastel utility conversion wizard

        public static string GetUtilityVendorMasterList { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/GetUtilityVendorMasterList"; } }
        /// <summary>
        /// With a host value H, this getter yields H followed by
        /// "/ImportPastelConvWizard/UpdateCustomerBalance". C# concatenation treats a null host as
        /// empty, which leaves only the relative path. A host ending in "/" produces a doubled
        /// slash, so the host value reads cleanly only without a trailing slash.
        /// </summary>
        public static string UpdateCustomerBalance { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/UpdateCustomerBalance"; } }
        /// <summary>
        /// Vendor counterpart of the customer balance route on the same import wizard controller;
        /// only the final path segment tells the two apart.
        /// </summary>
        public static string UpdateVendorBalance { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/UpdateVendorBalance"; } }
        /// <summary>
        /// The open item routes read vendor and inventory open items and write inventory open items
        /// back. Property name and action segment are identical here, so a search for either finds
        /// the other.
        /// </summary>
        public static string GetOpenItemsVendors { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/GetOpenItemsVendors"; } }
        public static string GetOpenItemInvList { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/GetOpenItemInvList"; } }
        public static string UpdateInvOpenItem { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/UpdateInvOpenItem"; } }

        /// <summary>
        /// Open sales order headers and open purchase order headers are fetched through two
        /// separate actions; neither property depends on the other.
        /// </summary>
        public static string GetOpenSOHeaderList { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/GetOpenSOHeaderList"; } }


        public static string GetOpenPOHeaderList { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/GetOpenPOHeaderList"; } }

        /// <summary>
        /// The order document count and the order document import are separate actions, each with
        /// its own address.
        /// </summary>
        public static string GetOrderDocCount { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/GetOrderDocCount"; } }

        public static string ImportOrderDoc { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/ImportOrderDoc"; } }
        /// <summary>
        /// Differs from ImportOrderDoc only by the trailing P, which is carried into the path as
        /// well, so the two addresses reach distinct actions.
        /// </summary>
        public static string ImportOrderDocP { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/ImportOrderDocP"; } }
        /// <summary>
        /// The action segment keeps the Perv spelling of the property name, and this exact text is
        /// what goes into the address.
        /// </summary>
        public static string GetUtilityPervHistoryLinesSOList { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/GetUtilityPervHistoryLinesSOList"; } }

        /// <summary>
        /// The DT routes come in Update and Import pairs, each with and without the P suffix,
        /// mirroring the ImportOrderDoc and ImportOrderDocP pair above; that gives four distinct
        /// addresses.
        /// </summary>
        public static string UpdateOrderDocDT { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/UpdateOrderDocDT"; } }

        public static string UpdateOrderDocPDT { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/UpdateOrderDocPDT"; } }

        public static string ImportOrderDocDT { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/ImportOrderDocDT"; } }
        
        public static string ImportOrderDocPDT { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/ImportOrderDocPDT"; } }

        /// <summary>
        /// Updates the customer on open sales orders; its vendor counterpart for open purchase
        /// orders follows, and both share the controller used by the header lists above.
        /// </summary>
        public static string UpdateCustomersOnOpenSO { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/UpdateCustomersOnOpenSO"; } }

        public static string UpdateVendorsOnOpenPO { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/UpdateVendorsOnOpenPO"; } }

        /// <summary>
        /// GetInventoryCountByType names a type in its action, but the address carries no query
        /// string, so any type value travels separately from this string.
        /// </summary>
        public static string GetAccountsCount { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/GetAccountsCount"; } }
        public static string GetInventoryCountByType { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/GetInventoryCountByType"; } }


        /// <summary>
        /// Account set removal has two actions, one plain and one with the Unassigned suffix. Each
        /// has a matching save route further down: SaveUtilityAccountSet and
        /// SaveUtilityAccountSetsUnassigned.
        /// </summary>
        public static string DeleteUtilityAccountSets { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/DeleteUtilityAccountSets"; } }
        
        public static string DeleteUtilityAccountSetsUnassigned { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/DeleteUtilityAccountSetsUnassigned"; } }

        /// <summary>
        /// Single-account delete, a separate action from the account set deletes just above.
        /// </summary>
        public static string DeleteUtilityAccount { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/DeleteUtilityAccount"; } }

        /// <summary>
        /// GL accounts are saved through their own action rather than one of the Utility-prefixed
        /// save routes.
        /// </summary>
        public static string SaveGLAccounts { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/SaveGLAccounts"; } }

        //deleteUtilityTaxDef

        public static string DeleteUtilityTaxDef { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/DeleteUtilityTaxDef"; } }
        /// <summary>
        /// Tax definitions, tax code extensions and tax code mappings each have their own save
        /// action; within this group, only the definitions have a delete action.
        /// </summary>
        public static string SaveUtilityTaxDef { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/SaveUtilityTaxDef"; } }
        public static string SaveUtilityTaxCodeExt { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/SaveUtilityTaxCodeExt"; } }
        public static string SaveUtilityMapTaxCode { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/SaveUtilityMapTaxCode"; } }

        /// <summary>
        /// Terms follow the same delete-and-save pairing as tax definitions, on the same
        /// controller.
        /// </summary>
        public static string DeleteUtilityTerms { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/DeleteUtilityTerms"; } }

        public static string SaveUtilityTerms { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/SaveUtilityTerms"; } }

        public static string SaveUtilityAccountSet { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/SaveUtilityAccountSet"; } }

        public static string SaveUtilityAccountSetsUnassigned { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/SaveUtilityAccountSetsUnassigned"; } }

        /// <summary>
        /// Currency codes again pair a delete action with a save action, each reached through its
        /// own address.
        /// </summary>
        public static string DeleteUtilityCurrencyCodes { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/DeleteUtilityCurrencyCodes"; } }
        public static string SaveUtilityCurrencyCodes { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/SaveUtilityCurrencyCodes"; } }

        /// <summary>
        /// Customer data is removed through one record-level delete, while categories, locations
        /// and the customers themselves use three separate save actions.
        /// </summary>
        public static string DeleteUtilityCustomersRecord { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/DeleteUtilityCustomersRecord"; } }

        public static string SaveUtilityCustomerCategories { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/SaveUtilityCustomerCategories"; } }

        public static string SaveUtilityCustomerLocations { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/SaveUtilityCustomerLocations"; } }

        public static string SaveUtilityCustomers { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/SaveUtilityCustomers"; } }

        /// <summary>
        /// Vendors mirror the customer layout, with one record-level delete and separate save
        /// routes for vendor categories and vendors.
        /// </summary>
        public static string DeleteUtilityVendorsRecord { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/DeleteUtilityVendorsRecord"; } }

        public static string SaveUtilityVendorCat { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/SaveUtilityVendorCat"; } }

        public static string SaveUtilityVendors { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/SaveUtilityVendors"; } }
        
        //deleteInventeories

        public static string DeleteUtilityInventoryRecords { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/DeleteUtilityInventoryRecords"; } }

        /// <summary>
        /// Inventory categories, locations and items each have a save action; together with
        /// DeleteUtilityInventoryRecords, they cover inventory the way the customer routes cover
        /// customers.
        /// </summary>
        public static string SaveUtilityInvCat { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/SaveUtilityInvCat"; } }

        public static string SaveUtilityInvLoc { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/SaveUtilityInvLoc"; } }

        public static string SaveUtilityInventories { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/SaveUtilityInventories"; } }

        //deleteSales persons

        public static string DeleteUtilitySalesPersons { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/DeleteUtilitySalesPersons"; } }
        /// <summary>
        /// Sits in the sales person group but targets projects; its save counterpart is
        /// SaveUtilityProjects further down.
        /// </summary>
        public static string DeleteUtilityProjects { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/DeleteUtilityProjects"; } }

        public static string SaveUtilitySalesPersons { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/SaveUtilitySalesPersons"; } }

        /// <summary>
        /// A single action on the import wizard controller, separate from the per-entity delete
        /// routes above.
        /// </summary>
        public static string ClearUtilityTables { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/ClearUtilityTables"; } }


        //GetCountUtilitiesProject 

        public static string GetCountUtilitiesProject { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/GetCountUtilitiesProject"; } }
        /// <summary>
        /// The project count and the project data read are separate actions, and customers get a
        /// count action of their own.
        /// </summary>
        public static string GetCountUtilityCustomers { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/GetCountUtilityCustomers"; } }
        public static string GetDataFromUtilitiesProject { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/GetDataFromUtilitiesProject"; } }
        
        
        /// <summary>
        /// Reads for cost codes, previous customer master data and customer data. The Perv spelling
        /// is sent in the path exactly as it appears in the property names.
        /// </summary>
        public static string GetDataFromUtilityPervCostCodes { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/GetDataFromUtilityPervCostCodes"; } }
        public static string GetUtilityPervCustomerMasterData { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/GetUtilityPervCustomerMasterData"; } }
        public static string GetUtilityCustomerData { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/GetUtilityCustomerData"; } }
        
        /// <summary>
        /// Project save route, paired with DeleteUtilityProjects in the sales person group.
        /// </summary>
        public static string SaveUtilityProjects { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/SaveUtilityProjects"; } }

        /// <summary>
        /// The property name ends in Pastel, but the action segment is GetGLAccountSegment.
        /// GetGLAccountSegmentName in the company options group uses the same action name on the
        /// CompanyOptions controller, so the two properties give different addresses.
        /// </summary>
        public static string GetGLAccountSegmentPastel { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/GetGLAccountSegment"; } }

        //OpenItemCustomers_Insert

        public static string OpenItemCustomers_Insert { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/OpenItemCustomers_Insert"; } }
        /// <summary>
        /// Each numbered OpenItemCustomers_Insert route carries its number in the path, so the five
        /// properties in this run reach five distinct actions.
        /// </summary>
        public static string OpenItemCustomers_Insert1 { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/OpenItemCustomers_Insert1"; } }
        public static string OpenItemCustomers_Insert2 { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/OpenItemCustomers_Insert2"; } }
        public static string OpenItemCustomers_Insert3 { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/OpenItemCustomers_Insert3"; } }
        public static string OpenItemCustomers_Insert4 { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/OpenItemCustomers_Insert4"; } }

        /// <summary>
        /// Vendor and customer invoice history inserts are separate actions with parallel names.
        /// </summary>
        public static string VendorInvoiceHistory_Insert { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/VendorInvoiceHistory_Insert"; } }
        public static string CustomerInvoiceHistory_Insert { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/CustomerInvoiceHistory_Insert"; } }

        /// <summary>
        /// GL transaction history has one route named for the history itself and another for
        /// importing it; the two differ in both property name and action segment.
        /// </summary>
        public static string GeneralLedgerTransactionHistory { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/GeneralLedgerTransactionHistory"; } }
        public static string ImportGLTransHistory { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/ImportGLTransHistory"; } }
        /// <summary>
        /// Each entity type in the _Insert routes goes to its own action: vendors, tax codes, sales
        /// persons, inventory, GL accounts, customers, projects, currency codes and account sets.
        /// </summary>
        public static string Vendors_Insert { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/Vendors_Insert"; } }
        public static string TaxCodes_Insert { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/TaxCodes_Insert"; } }
        public static string SalesPersons_Insert { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/SalesPersons_Insert"; } }
        public static string Inventory_Insert { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/Inventory_Insert"; } }
        public static string GeneralLedgerAccounts_Insert { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/GeneralLedgerAccounts_Insert"; } }
        public static string Customers_Insert { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/Customers_Insert"; } }
        public static string Projects_Insert { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/Projects_Insert"; } }
        public static string CurrencyCodes_Insert { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/CurrencyCodes_Insert"; } }
        public static string AccountSets_Insert { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/AccountSets_Insert"; } }
        /// <summary>
        /// Duplication load and item duplicate fix are two separate actions on the import wizard
        /// controller; their property names match their path segments.
        /// </summary>
        public static string DuplicationLoadWizard { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/DuplicationLoadWizard"; } }
        public static string ItemDuplicateFix { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/ItemDuplicateFix"; } }
        /// <summary>
        /// Last import wizard route. Like the rest, it adds no query string, so any input is
        /// supplied apart from this address.
        /// </summary>
        public static string EvolutionTaxCodes { get { return SharedConstants.WebAPIHostURL + "/ImportPastelConvWizard/EvolutionTaxCodes"; } }
        


        /// <summary>
        /// Login data
        /// </summary>
        public static string AuthenticateUser { get { return SharedConstants.WebAPIHostURL + "/Login/AuthenticateUser"; } }
        /// <summary>
        /// Besides AuthenticateUser, the Login controller exposes three version reads: the highest
        /// database version, the name of that database and its user count, each at its own action.
        /// </summary>
        public static string GetHighestDbVersion { get { return SharedConstants.WebAPIHostURL + "/Login/GetHighestDbVersion"; } }
        public static string GetHighestVersionDbName { get { return SharedConstants.WebAPIHostURL + "/Login/GetHighestVersionDbName"; } }
        public static string GetHighestDbVersionUserCount { get { return SharedConstants.WebAPIHostURL + "/Login/GetHighestDbVersionUserCount"; } }



        /// <summary>
        /// User data
        /// </summary>
        public static string GetAllUsersList { get { return SharedConstants.WebAPIHostURL + "/User/GetAllUsersList"; } }
        /// <summary>
        /// User reads run through the User controller. Every address here is fixed, so values such
        /// as the user name for GetUserDataByUserName are not part of the returned string.
        /// </summary>
        public static string GetUsersListData { get { return SharedConstants.WebAPIHostURL + "/User/GetUsersListData"; } }
        public static string GetUserDataByUserName { get { return SharedConstants.WebAPIHostURL + "/User/GetUserDataByUserName"; } }
        public static string GetOfflineTerminalAssignedUser { get { return SharedConstants.WebAPIHostURL + "/User/GetOfflineTerminalAssignedUser"; } }
        public static string GetDefaultLocationList { get { return SharedConstants.WebAPIHostURL + "/User/GetDefaultLocationList"; } }
        public static string GetSecuredAccountsGLNumber { get { return SharedConstants.WebAPIHostURL + "/User/GetSecuredAccountsGLNumber"; } }
        public static string GetUserLoginHistory { get { return SharedConstants.WebAPIHostURL + "/User/GetUserLoginHistory"; } }
        /// <summary>
        /// Tree view, segment, statistics and sales person reads share the User controller with the
        /// plain user lookups.
        /// </summary>
        public static string GetBITreeView { get { return SharedConstants.WebAPIHostURL + "/User/GetBITreeView"; } }
        public static string GetSegmentCodes { get { return SharedConstants.WebAPIHostURL + "/User/GetSegmentCodes"; } }
        public static string GetUserStatastics { get { return SharedConstants.WebAPIHostURL + "/User/GetUserStatastics"; } }
        public static string GetSalesPersonsList { get { return SharedConstants.WebAPIHostURL + "/User/GetSalesPersonsList"; } }
        public static string GetTreeViewDisplayData { get { return SharedConstants.WebAPIHostURL + "/User/GetTreeViewDisplayData"; } }
        public static string GetAllActiveDepartments { get { return SharedConstants.WebAPIHostURL + "/User/GetAllActiveDepartments"; } }
        public static string GetGLSecurityAccountsList { get { return SharedConstants.WebAPIHostURL + "/User/GetGLSecurityAccountsList"; } }
        public static string GetSegmentsList { get { return SharedConstants.WebAPIHostURL + "/User/GetSegmentsList"; } }
        
        /// <summary>
        /// Write actions for users follow. Saving, editing, BI access rights and account security
        /// each use a separate action, and account security has both a save and a delete route.
        /// </summary>
        public static string SaveUserDetails { get { return SharedConstants.WebAPIHostURL + "/User/SaveUserDetails"; } }
        public static string SaveUsersDoc { get { return SharedConstants.WebAPIHostURL + "/User/SaveUsersDoc"; } }
        public static string EditUserDetails { get { return SharedConstants.WebAPIHostURL + "/User/EditUserDetails"; } }
        public static string SaveBIAccessRights { get { return SharedConstants.WebAPIHostURL + "/User/SaveBIAccessRights"; } }
        public static string SaveAccountsSec { get { return SharedConstants.WebAPIHostURL + "/User/SaveAccountsSec"; } }
        public static string DeleteAccountsSec { get { return SharedConstants.WebAPIHostURL + "/User/DeleteAccountsSec"; } }
        public static string DeleteUser { get { return SharedConstants.WebAPIHostURL + "/User/DeleteUser"; } }
        
        /// <summary>
        /// Returns the address of the GetLocationName action. The property name and the action
        /// segment differ, so searching the server side for the property name alone will not match.
        /// </summary>
        public static string GetLocationInvName { get { return SharedConstants.WebAPIHostURL + "/User/GetLocationName"; } }
        public static string UpdateUserEditData { get { return SharedConstants.WebAPIHostURL + "/User/UpdateUserEditData"; } }

        /// <summary>
        /// User count, password change date and change status are all read routes on the User
        /// controller.
        /// </summary>
        public static string GetUserCount { get { return SharedConstants.WebAPIHostURL + "/User/GetUserCount"; } }

        public static string GetPasswordChangeDate { get { return SharedConstants.WebAPIHostURL + "/User/GetPasswordChangeDate"; } }
        public static string GetUserChangeStatus { get { return SharedConstants.WebAPIHostURL + "/User/GetUserChangeStatus"; } }

        /// <summary>
        /// Session count and the per-user session list are separate actions; the user name is not
        /// part of either address.
        /// </summary>
        public static string GetUserSessionCount { get { return SharedConstants.WebAPIHostURL + "/User/GetUserSessionCount"; } }
        public static string GetUserSessionListByUserName { get { return SharedConstants.WebAPIHostURL + "/User/GetUserSessionListByUserName"; } }

        /// <summary>
        /// Server Password Change
        /// </summary>
        public static string ChangeServerPassword { get { return SharedConstants.WebAPIHostURL + "/ServerPassword/ChangeServerPassword"; } }

        /// <summary>
        /// Year End Process
        /// </summary>
        public static string YearEndAcctHistUpdate { get { return SharedConstants.WebAPIHostURL + "/YearEnd/YearEndAcctHistUpdate"; } }
        /// <summary>
        /// PerformYearEnd and YearEndAcctHistUpdate are separate actions on the YearEnd controller;
        /// nothing in these properties ties one to the other.
        /// </summary>
        public static string PerformYearEnd { get { return SharedConstants.WebAPIHostURL + "/YearEnd/PerformYearEnd"; } }

        /// <summary>
        /// Journal ID count, also on the YearEnd controller.
        /// </summary>
        public static string GetJourIDCount { get { return SharedConstants.WebAPIHostURL + "/YearEnd/GetJourIDCount"; } }

        /// <summary>
        /// Company Options
        /// </summary>

        //Get
        public static string GetCompanyMobiSales { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetCompanyMobiSales"; } }
        /// <summary>
        /// GetCompanyOptions and GetCompanyMobiSales are separate reads on the CompanyOptions
        /// controller.
        /// </summary>
        public static string GetCompanyOptions { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetCompanyOptions"; } }

        /// <summary>
        /// Each count route that follows has its own action on the CompanyOptions controller.
        /// </summary>
        public static string GetNegativeInventoryCount { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetNegativeInventoryCount"; } }

        public static string GetLinkedAccountCount { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetLinkedAccountCount"; } }
        public static string GetPOSActiveDrCount { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetPOSActiveDrCount"; } }

        /// <summary>
        /// The action segment keeps the Depatments spelling of the property name, and this exact
        /// text is what reaches the server.
        /// </summary>
        public static string GetDepatmentsCount { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetDepatmentsCount"; } }

        public static string GetCreditNoteReasonCount { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetCreditNoteReasonCount"; } }

        public static string GetAuthorizationReasonCount { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetAuthorizationReasonCount"; } }

        public static string GetSalesPersonsCount { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetSalesPersonsCount"; } }

        /// <summary>
        /// The GetAll routes read whole sets, such as price lists, form numbers, SMS control and
        /// option fields; none adds a filter to the address.
        /// </summary>
        public static string GetAllPriceLists { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetAllPriceLists"; } }

        public static string GetAllFormNumbers { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetAllFormNumbers"; } }

        public static string GetAllSMSControl { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetAllSMSControl"; } }

        public static string GetAllCompanyOptionsN { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetAllCompanyOptionsN"; } }

        public static string GetAllPOSOptions { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetAllPOSOptions"; } }

        public static string GetAllOptionFields { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetAllOptionFields"; } }

        public static string GetAllDepositSlipsD { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetAllDepositSlipsD"; } }

        public static string GetAllOptLineFields { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetAllOptLineFields"; } }

        /// <summary>
        /// Names a module and field filter in its action, but those values are not part of this
        /// string.
        /// </summary>
        public static string GetOptLineFieldsByModuleField { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetOptLineFieldsByModuleField"; } }

        public static string GetAllOptLineFieldLists { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetAllOptLineFieldLists"; } }
        /// <summary>
        /// Grouped with the reads, yet it targets an update action on the same controller.
        /// </summary>
        public static string UpdateAssets { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/UpdateAssets"; } }

        //Save
        public static string AddCompanyOptions { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/AddCompanyOptions"; } }

        /// <summary>
        /// The save group pairs add and delete routes for SMS options, last IDs, option fields, POS
        /// options, deposit slips and CoOptN. This delete sends the Feilds spelling as written.
        /// </summary>
        public static string DeletePurchaseFeilds { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/DeletePurchaseFeilds"; } }

        public static string AddSMSOptions { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/AddSMSOptions"; } }

        public static string DeleteSMSOptions { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/DeleteSMSOptions"; } }

        public static string AddLastIDs { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/AddLastIDs"; } }

        public static string DeleteLastIDs { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/DeleteLastIDs"; } }

        /// <summary>
        /// Sits among the save routes, but its name marks it as neither an add nor a delete.
        /// </summary>
        public static string CompanyDataLoginHistory { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/CompanyDataLoginHistory"; } }

        public static string AddOptFields { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/AddOptFields"; } }

        public static string DeleteOptFields { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/DeleteOptFields"; } }

        public static string AddPOSOpts { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/AddPOSOpts"; } }

        public static string DeletePOSOpts { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/DeletePOSOpts"; } }

        public static string AddDepositSlipsD { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/AddDepositSlipsD"; } }

        public static string DeleteDepositSlipsD { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/DeleteDepositSlipsD"; } }

        public static string AddCoOptN { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/AddCoOptN"; } }

        public static string DeleteCoOptN { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/DeleteCoOptN"; } }

        /// <summary>
        /// Delete counterpart of AddCompanyOptions at the top of the save group.
        /// </summary>
        public static string DeleteCompanyOptions { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/DeleteCompanyOptions"; } }

        /// <summary>
        /// Users sets and tender types each have a single update action, with no matching add or
        /// delete here.
        /// </summary>
        public static string UpdateUsersSets { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/UpdateUsersSets"; } }

        public static string UpdateTenderTypes { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/UpdateTenderTypes"; } }

        /// <summary>
        /// Option line fields have delete and add routes, and their lists have a separate add
        /// route.
        /// </summary>
        public static string DeleteOptionLineFields { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/DeleteOptionLineFields"; } }

        public static string AddOptionLineFields { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/AddOptionLineFields"; } }

        public static string AddOptionLineFieldList { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/AddOptionLineFieldList"; } }

        /// <summary>
        /// The Convension spelling in the action segment is sent exactly as written.
        /// </summary>
        public static string AddAccountNamingConvensionData { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/AddAccountNamingConvensionData"; } }

        /// <summary>
        /// Bin count, open GRV count and bag size reads come before the bin bag delete and insert
        /// routes.
        /// </summary>
        public static string GetBinCount { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetBinCount"; } }

        public static string GetOpenGRVCount { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetOpenGRVCount"; } }

        public static string GetBagSize { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetBagSize"; } }

        /// <summary>
        /// DeleteBinBag and BinBagSizeInsert form the write side of the bag size read above.
        /// </summary>
        public static string DeleteBinBag { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/DeleteBinBag"; } }
        public static string BinBagSizeInsert { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/BinBagSizeInsert"; } }

        /// <summary>
        /// Uses the same action name as GetGLAccountSegmentPastel, but on the CompanyOptions
        /// controller, so the address differs.
        /// </summary>
        public static string GetGLAccountSegmentName { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetGLAccountSegment"; } }

        // country code list
        public static string GetCountryCodeList { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetCountryCodeList"; } }

        /// <summary>
        /// Negative stock item data, a connection test and an ADO company details read follow, each
        /// as a separate CompanyOptions action.
        /// </summary>
        public static string GetNegativeStockitemsData { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetNegativeStockitemsData"; } }
        public static string ERTestConnection { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/ERTestConnection"; } }
        public static string GetCompanyDetailsADO { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetCompanyDetailsADO"; } }

        /// <summary>
        /// CRM notification settings are read through two actions, one for field updates and one
        /// for field lists.
        /// </summary>
        public static string GetAllCRMNotificationFieldUpdate { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetAllCRMNotificationFieldUpdate"; } }

        public static string GetAllCRMNotificationFieldLists { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetAllCRMNotificationFieldLists"; } }

        public static string GetOpenDACount { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/GetOpenDACount"; } }
        /// <summary>
        /// Like the rest, this in-use check carries no field value in its address.
        /// </summary>
        public static string CheckOptFieldIsInUse { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/CheckOptFieldIsInUse"; } }

        /// <summary>
        /// Item description
        /// </summary>

        public static string GetItemDescriptionList { get { return SharedConstants.WebAPIHostURL + "/InvItemDescription/GetItemDescriptionList"; } }
        /// <summary>
        /// Item description reads go to the InvItemDescription controller, while the add, delete
        /// and in-use check below go to CompanyOptions, so the paths in this group split across two
        /// controllers.
        /// </summary>
        public static string GetItemDescriptionFieldList { get { return SharedConstants.WebAPIHostURL + "/InvItemDescription/GetItemDescriptionFieldList"; } }

        /// <summary>
        /// Delete and add for item descriptions use the CompanyOptions controller, not
        /// InvItemDescription.
        /// </summary>
        public static string DeleteItemDescription { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/DeleteItemDescription"; } }
        public static string AddItemDescription { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/AddItemDescription"; } }

        /// <summary>
        /// The in-use check also goes to CompanyOptions, and its action keeps the InUser ending
        /// shown in the property name.
        /// </summary>
        public static string CheckItemDescriptionIsInUser { get { return SharedConstants.WebAPIHostURL + "/CompanyOptions/CheckItemDescriptionIsInUser"; } }
        /// <summary>
        /// Lookup by field name returns to the InvItemDescription controller.
        /// </summary>
        public static string GetItemDescriptionFieldListbyFieldName { get { return SharedConstants.WebAPIHostURL + "/InvItemDescription/GetItemDescriptionFieldListbyFieldName"; } }

        //Get getItemDescriptionAutoComplete

        public static string GetItemDescriptionAutoCompleteList { get { return SharedConstants.WebAPIHostURL + "/InvItemDescription/GetItemDescriptionAutoCompleteList"; } }

        //data integrity
        public static string CorrectInventoryStockAndFillMissingDocumentBinEntries { get { return SharedConstants.WebAPIHostURL + "/DataIntegrity/CorrectInventoryStockAndFillMissingDocumentBinEntries"; } }
        /// <summary>
        /// Maps to the GetAllAccounts action on the DataIntegrity controller; the property name and
        /// the action name differ.
        /// </summary>
        public static string GetAccountList { get { return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetAllAccounts"; } }
        /// <summary>
        /// Account summary is a separate DataIntegrity read.
        /// </summary>
        public static string GetAccountSummary { get { return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetAccountSummary"; } }

        /// <summary>
        /// Open receivable invoices come in a combined form and a Separate form, each with its own
        /// action.
        /// </summary>
        public static string GetOpenRecInv { get { return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetOpenRecInv"; } }
        public static string GetOpenRecInvSeparate { get { return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetOpenRecInvSeparate"; } }
        /// <summary>
        /// Sales deposits come in a single form and an All form; the Deposite spelling is part of
        /// both action segments and is sent as written.
        /// </summary>
        public static string GetSalesDeposite { get { return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetSalesDeposite"; } }
        public static string GetAllSalesDeposite { get { return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetAllSalesDeposite"; } }
        /// <summary>
        /// The payable side mirrors the receivable routes: open invoices with a Separate form, and
        /// purchase prepayments with an All form.
        /// </summary>
        public static string GetOpenPayInv { get { return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetOpenPayInv"; } }
        public static string GetOpenPayInvSeparate { get { return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetOpenPayInvSeparate"; } }
        public static string GetPurchasePrepayments { get { return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetPurchasePrepayments"; } }
        public static string GetAllPurchasePrepayments { get { return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetAllPurchasePrepayments"; } }
        /// <summary>
        /// Read of accounts with last-year balances, on the DataIntegrity controller like the
        /// routes above.
        /// </summary>
        public static string GetAccountWithLYBal { get { return SharedConstants.WebAPIHostURL + "/DataIntegrity/GetAccountWithLYBal"; } }
    }
}
