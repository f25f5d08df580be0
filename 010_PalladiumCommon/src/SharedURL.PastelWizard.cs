/*
 * Builds the web API addresses for the AccountPicker, AccountsSec and ImportPastelConvWizard
 * routes as read-only static string properties of the partial SharedURL class. Each getter joins
 * SharedConstants.WebAPIHostURL, a controller segment and an action segment with slashes, and
 * builds a fresh string on every read instead of caching it. Callers read a property and use the
 * resulting text as a request address. Nothing here sends a request, adds a query string or checks
 * the host value, and no property depends on another, so they can be read in any order.
 */
namespace Palladium.Common
{
    public static partial class SharedURL
    {
        /// <summary>
        /// Opens the AccountPicker group, where most actions come in pairs whose names differ only
        /// in a final CY or LY. No year argument is passed anywhere, so the caller chooses between
        /// the two by reading the matching property.
        /// </summary>
        public static string GetExpenseAccountsCY
        {
            // Only a getter exists, so callers cannot overwrite the address; the result depends on
            // nothing but SharedConstants.WebAPIHostURL and the literal segments below.
            get
            {
                // Worked example: with WebAPIHostURL holding H, this yields
                // H/AccountPicker/GetExpenseAccountsCY. Nothing trims the host value, so a host
                // ending in a slash gives a doubled slash before AccountPicker.
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetExpenseAccountsCY";
            }
        }
        /// <summary>
        /// Twin of the property above; only the last two letters of the action differ, so a rename
        /// of either action on the controller must be copied into both strings by hand.
        /// </summary>
        public static string GetExpenseAccountsLY
        {
            get
            {
                // C# interpolation formats a null value as empty text, so a null host would leave
                // the relative string /AccountPicker/GetExpenseAccountsLY rather than throw here.
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetExpenseAccountsLY";
            }
        }

        /// <summary>
        /// The action segment is a plain literal, so a mismatch with the controller's action name
        /// compiles cleanly and shows up only when the request is made.
        /// </summary>
        public static string GetLiabilityAccountsCY
        {
            get
            {
                // With host H: H/AccountPicker/GetLiabilityAccountsCY. The CY suffix is part of
                // the action name itself, not a parameter.
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetLiabilityAccountsCY";
            }
        }
        /// <summary>
        /// LY counterpart of the liability address; identical apart from the suffix.
        /// </summary>
        public static string GetLiabilityAccountsLY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetLiabilityAccountsLY";
            }
        }
        /// <summary>
        /// Carries no account filter of its own; which accounts come back is decided entirely by
        /// the action name that ends the path.
        /// </summary>
        public static string GetRevenueAccountsCY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetRevenueAccountsCY";
            }
        }
        /// <summary>
        /// The getter body is laid out on the brace line here, unlike its neighbours, but it builds
        /// the same shape of string: host, /AccountPicker/, then GetRevenueAccountsLY.
        /// </summary>
        public static string GetRevenueAccountsLY
        {
            get
            {                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetRevenueAccountsLY";
}
        }
        /// <summary>
        /// The action text is sent exactly as written, NoLinked included, so it has to match the
        /// controller's action name as the server spells it.
        /// </summary>
        public static string GetAllNoLinkedAccountsCY
        {
            get
            {
                // With host H this gives H/AccountPicker/GetAllNoLinkedAccountsCY.
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetAllNoLinkedAccountsCY";
            }
        }
        /// <summary>
        /// LY form of the NoLinked address.
        /// </summary>
        public static string GetAllNoLinkedAccountsLY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetAllNoLinkedAccountsLY";
            }
        }
        /// <summary>
        /// A combined revenue and expense action, distinct from the separate revenue and expense
        /// pairs above; picking one of those instead requests a different action.
        /// </summary>
        public static string GetRevenueExpenseAccountsCY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetRevenueExpenseAccountsCY";
            }
        }
        /// <summary>
        /// LY form of the combined revenue and expense address.
        /// </summary>
        public static string GetRevenueExpenseAccountsLY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetRevenueExpenseAccountsLY";
            }
        }
        /// <summary>
        /// Inventory assets pair; it follows the same host, controller and action layout as the
        /// rest of the group.
        /// </summary>
        public static string GetInventoryAssetsAccountsCY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetInventoryAssetsAccountsCY";
            }
        }
        /// <summary>
        /// LY form; only the suffix differs from the line above.
        /// </summary>
        public static string GetInventoryAssetsAccountsLY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetInventoryAssetsAccountsLY";
            }
        }
        /// <summary>
        /// GLEntry pair; a separate GLEntry pair that excludes banks appears further down, and the
        /// two must not be confused, since each names a different action.
        /// </summary>
        public static string GetAllGLEntryAccountsCY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetAllGLEntryAccountsCY";
            }
        }
        /// <summary>
        /// LY form of the GLEntry address.
        /// </summary>
        public static string GetAllGLEntryAccountsLY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetAllGLEntryAccountsLY";
            }
        }
        /// <summary>
        /// Unlike most of its neighbours this action name has no Accounts word in it, so the
        /// literal must stay GetReconOnlyCY to reach the right action.
        /// </summary>
        public static string GetReconOnlyCY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetReconOnlyCY";
            }
        }
        /// <summary>
        /// LY form of the ReconOnly address.
        /// </summary>
        public static string GetReconOnlyLY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetReconOnlyLY";
            }
        }
        /// <summary>
        /// Payment accounts pair; a separate PaymentsDirect pair further down names a different
        /// action.
        /// </summary>
        public static string GetPaymentAccountsCY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetPaymentAccountsCY";
            }
        }
        /// <summary>
        /// LY form of the payment address.
        /// </summary>
        public static string GetPaymentAccountsLY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetPaymentAccountsLY";
            }
        }
        /// <summary>
        /// Receipts pair, built the same way: host, AccountPicker, action.
        /// </summary>
        public static string GetReceiptsAccountsCY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetReceiptsAccountsCY";
            }
        }
        /// <summary>
        /// LY form of the receipts address.
        /// </summary>
        public static string GetReceiptsAccountsLY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetReceiptsAccountsLY";
            }
        }
        /// <summary>
        /// Bank accounts pair; several later pairs use NoBank in their action names, which are
        /// separate actions from this one.
        /// </summary>
        public static string GetBankAccountsCY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetBankAccountsCY";
            }
        }
        /// <summary>
        /// LY form of the bank address.
        /// </summary>
        public static string GetBankAccountsLY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetBankAccountsLY";
            }
        }
        /// <summary>
        /// PaymentsDirect pair, separate from the plain Payment pair above.
        /// </summary>
        public static string GetPaymentsDirectAccountsCY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetPaymentsDirectAccountsCY";
            }
        }
        /// <summary>
        /// LY form of the PaymentsDirect address.
        /// </summary>
        public static string GetPaymentsDirectAccountsLY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetPaymentsDirectAccountsLY";
            }
        }
        /// <summary>
        /// Bank transfer pair.
        /// </summary>
        public static string GetBankTransferAccountsCY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetBankTransferAccountsCY";
            }
        }
        /// <summary>
        /// LY form of the bank transfer address.
        /// </summary>
        public static string GetBankTransferAccountsLY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetBankTransferAccountsLY";
            }
        }
        /// <summary>
        /// Asset and liability action without banks; a different action from the liability pair
        /// near the top of the group.
        /// </summary>
        public static string GetAssetLiabilityNoBankAccountsCY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetAssetLiabilityNoBankAccountsCY";
            }
        }
        /// <summary>
        /// LY form of the AssetLiabilityNoBank address.
        /// </summary>
        public static string GetAssetLiabilityNoBankAccountsLY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetAssetLiabilityNoBankAccountsLY";
            }
        }
        /// <summary>
        /// VAT pair; with host H, H/AccountPicker/GetVATAccountsCY.
        /// </summary>
        public static string GetVATAccountsCY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetVATAccountsCY";
            }
        }
        /// <summary>
        /// LY form of the VAT address.
        /// </summary>
        public static string GetVATAccountsLY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetVATAccountsLY";
            }
        }
        /// <summary>
        /// POSClearing pair; the capitalised POS must be kept as written to match the action name.
        /// </summary>
        public static string GetPOSClearingAccountsCY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetPOSClearingAccountsCY";
            }
        }
        /// <summary>
        /// LY form of the POSClearing address.
        /// </summary>
        public static string GetPOSClearingAccountsLY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetPOSClearingAccountsLY";
            }
        }
        /// <summary>
        /// Landed cost pair.
        /// </summary>
        public static string GetLandedCostAccountsCY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetLandedCostAccountsCY";
            }
        }
        /// <summary>
        /// LY form of the landed cost address.
        /// </summary>
        public static string GetLandedCostAccountsLY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetLandedCostAccountsLY";
            }
        }
        /// <summary>
        /// ServiceSets pair.
        /// </summary>
        public static string GetServiceSetsAccountsCY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetServiceSetsAccountsCY";
            }
        }
        /// <summary>
        /// LY form of the ServiceSets address.
        /// </summary>
        public static string GetServiceSetsAccountsLY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetServiceSetsAccountsLY";
            }
        }
        /// <summary>
        /// AllAcctsNoBank pair; the shortened Accts is part of the action text and is sent as
        /// written.
        /// </summary>
        public static string GetAllAcctsNoBankAccountsCY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetAllAcctsNoBankAccountsCY";
            }
        }
        /// <summary>
        /// LY form of the AllAcctsNoBank address.
        /// </summary>
        public static string GetAllAcctsNoBankAccountsLY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetAllAcctsNoBankAccountsLY";
            }
        }
        /// <summary>
        /// GLEntry without banks; a different action from the plain GLEntry pair higher up.
        /// </summary>
        public static string GetAllGLEntryNoBankAccountsCY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetAllGLEntryNoBankAccountsCY";
            }
        }
        /// <summary>
        /// Last LY address of the group, the counterpart of GetAllGLEntryNoBankAccountsCY.
        /// </summary>
        public static string GetAllGLEntryNoBankAccountsLY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetAllGLEntryNoBankAccountsLY";
            }
        }
        /// <summary>
        /// Closes the AccountPicker group with a single action that has no CY or LY twin.
        /// </summary>
        public static string GetDepartmentFromAccount
        {
            get
            {
                // No account identifier is placed in the path; the string ends at the action name.
                return $"{SharedConstants.WebAPIHostURL}/AccountPicker/GetDepartmentFromAccount";
            }
        }
        /// <summary>
        /// Switches the controller segment to AccountsSec; the next three properties share it, so
        /// moving that controller means editing three literals.
        /// </summary>
        public static string GetTotalCountFromAccountSec
        {
            get
            {
                // With host H this gives H/AccountsSec/GetTotalCountFromAccountSec.
                return $"{SharedConstants.WebAPIHostURL}/AccountsSec/GetTotalCountFromAccountSec";
            }
        }
        /// <summary>
        /// The action text ends in GLNUmber with that capital U, and it is sent exactly as written
        /// here.
        /// </summary>
        public static string GetTotalCountFromAccountSecByGLNUmber
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountsSec/GetTotalCountFromAccountSecByGLNUmber";
            }
        }
        /// <summary>
        /// Despite the GL number and user name in its action name, the address carries neither
        /// value; only the action name is in the path.
        /// </summary>
        public static string GetCountAccountSecByGLNUmberAndUserName
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/AccountsSec/GetCountAccountSecByGLNUmberAndUserName";
            }
        }
        /// <summary>
        /// Opens the ImportPastelConvWizard group, which runs to the end of the class; every
        /// remaining property uses that controller segment.
        /// </summary>
        public static string GetDataTransfersData
        {
            get
            {
                // With host H: H/ImportPastelConvWizard/GetDataTransfersData.
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetDataTransfersData";
            }
        }
        /// <summary>
        /// Period13Count names its own action; the 13 is part of the literal action text.
        /// </summary>
        public static string GetPeriod13Count
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetPeriod13Count";
            }
        }
        public static string GetFinancialYearCheckData
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetFinancialYearCheckData";
            }
        }
        /// <summary>
        /// The action name is used exactly as spelled, PervMaxDDate included.
        /// </summary>
        public static string GetUtilityPervMaxDDate
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityPervMaxDDate";
            }
        }
        /// <summary>
        /// Starts a run of Missing lookups for customers, vendors and open sales or purchase
        /// inventory; each names its own action on the same controller.
        /// </summary>
        public static string GetMissingCustomers
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetMissingCustomers";
            }
        }
        /// <summary>
        /// The customer inventory action, separate from the plain customer action above.
        /// </summary>
        public static string GetMissingCustomerInventory
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetMissingCustomerInventory";
            }
        }
        /// <summary>
        /// StoreCodes sits inside the Missing run but names an unrelated action on the same
        /// controller.
        /// </summary>
        public static string GetStoreCodes
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetStoreCodes";
            }
        }
        /// <summary>
        /// Vendor counterpart of GetMissingCustomers.
        /// </summary>
        public static string GetMissingVendors
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetMissingVendors";
            }
        }
        /// <summary>
        /// Vendor counterpart of GetMissingCustomerInventory.
        /// </summary>
        public static string GetMissingVendorInventory
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetMissingVendorInventory";
            }
        }
        /// <summary>
        /// GenLedAcc is the literal action text and is sent as written.
        /// </summary>
        public static string GetUnallocatedGenLedAcc
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUnallocatedGenLedAcc";
            }
        }
        /// <summary>
        /// Open sales inventory action; the purchase counterpart follows.
        /// </summary>
        public static string GetMissingOpenSalesInventory
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetMissingOpenSalesInventory";
            }
        }
        /// <summary>
        /// Open purchase inventory action.
        /// </summary>
        public static string GetMissingOpenPurchaseInventory
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetMissingOpenPurchaseInventory";
            }
        }
        /// <summary>
        /// GRN is kept in capitals, as the action text is sent as written.
        /// </summary>
        public static string GetOpenGRN
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetOpenGRN";
            }
        }
        /// <summary>
        /// Begins a common Count then List pairing: two separate actions, one ending in Count and
        /// one in List, with nothing in this class tying one call to the other.
        /// </summary>
        public static string GetUtilityAccountsCount
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityAccountsCount";
            }
        }
        /// <summary>
        /// List half of the utility accounts pair.
        /// </summary>
        public static string GetUtilityAccountsList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityAccountsList";
            }
        }
        /// <summary>
        /// The Pastel-prefixed GL account data action.
        /// </summary>
        public static string GetPastelGLAccountData
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetPastelGLAccountData";
            }
        }
        /// <summary>
        /// Tax definition count; the list actions that follow use TaxCodeExt in their names
        /// instead.
        /// </summary>
        public static string GetUtilityTaxDefCount
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityTaxDefCount";
            }
        }
        /// <summary>
        /// Utility TaxCodeExt list.
        /// </summary>
        public static string GetUtilityTaxCodeExtList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityTaxCodeExtList";
            }
        }
        /// <summary>
        /// Map-prefixed form of the TaxCodeExt list; a separate action from the one above.
        /// </summary>
        public static string GetMapUtilityTaxCodeExtList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetMapUtilityTaxCodeExtList";
            }
        }
        /// <summary>
        /// Tax code mapping data.
        /// </summary>
        public static string GetMapTaxCodeData
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetMapTaxCodeData";
            }
        }
        /// <summary>
        /// PervHistoryLines; a separate PervHistoryLinesList action appears much later.
        /// </summary>
        public static string GetUtilityPervHistoryLines
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityPervHistoryLines";
            }
        }
        /// <summary>
        /// Tax description list on the Perv naming line.
        /// </summary>
        public static string GetUtilityPervTaxDescriptionList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityPervTaxDescriptionList";
            }
        }
        /// <summary>
        /// Tax parameter list; a ledger parameter counterpart appears later.
        /// </summary>
        public static string GetUtilityPervTaxParameterList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityPervTaxParameterList";
            }
        }
        /// <summary>
        /// Count half of the utility terms pair.
        /// </summary>
        public static string GetUtilityTermsCount
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityTermsCount";
            }
        }
        /// <summary>
        /// List half of the utility terms pair.
        /// </summary>
        public static string GetUtilityTermsList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityTermsList";
            }
        }
        /// <summary>
        /// Plain GetUtilityTerms; the next property names a different action.
        /// </summary>
        public static string GetUtilityTerms
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityTerms";
            }
        }
        /// <summary>
        /// The _1 suffix is part of the action text, so this reaches a different action from
        /// GetUtilityTerms above.
        /// </summary>
        public static string GetUtilityTerms_1
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityTerms_1";
            }
        }
        /// <summary>
        /// Account sets count; the Unassigned variants that follow are separate actions.
        /// </summary>
        public static string GetUtilityAccountSetsCount
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityAccountSetsCount";
            }
        }
        /// <summary>
        /// Unassigned account sets count.
        /// </summary>
        public static string GetUtilityAccountSetsUnassignedCount
        {
            get
            {
                // With host H: H/ImportPastelConvWizard/GetUtilityAccountSetsUnassignedCount.
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityAccountSetsUnassignedCount";
            }
        }
        /// <summary>
        /// Singular AccountSet in this list action, while the counts above use AccountSets; each
        /// literal must match its own action.
        /// </summary>
        public static string GetUtilityAccountSetList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityAccountSetList";
            }
        }
        /// <summary>
        /// Unassigned account set list.
        /// </summary>
        public static string GetUtilityAccountSetUnassignedList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityAccountSetUnassignedList";
            }
        }
        /// <summary>
        /// Non-utility account set count.
        /// </summary>
        public static string GetAccountSetCount
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetAccountSetCount";
            }
        }
        /// <summary>
        /// Plural AccountSets in this list action, unlike GetAccountSetCount above.
        /// </summary>
        public static string GetAccountSetsList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetAccountSetsList";
            }
        }
        /// <summary>
        /// Perv inventory list.
        /// </summary>
        public static string GetUtilityPervInvList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityPervInvList";
            }
        }
        /// <summary>
        /// Perv inventory data, a separate action from the Perv inventory list.
        /// </summary>
        public static string GetUtilityPervInventoryData
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityPervInventoryData";
            }
        }
        /// <summary>
        /// Currency count; no currency code is passed here, unlike GetCurrencyCountByCurrencyCode
        /// further down.
        /// </summary>
        public static string GetCurrencyCount
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetCurrencyCount";
            }
        }
        /// <summary>
        /// Utility currency list.
        /// </summary>
        public static string GetUtilityCurrencyList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityCurrencyList";
            }
        }
        /// <summary>
        /// Plain currency list, separate from the utility one above.
        /// </summary>
        public static string GetCurrencyList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetCurrencyList";
            }
        }
        /// <summary>
        /// Customers come in three families: Utility-prefixed, plain, and Pastel-prefixed, each
        /// with its own actions.
        /// </summary>
        public static string GetUtilityCustomerCount
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityCustomerCount";
            }
        }
        /// <summary>
        /// Utility customer category list.
        /// </summary>
        public static string GetUtilityCustomersCatList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityCustomersCatList";
            }
        }
        /// <summary>
        /// Utility customer Loc action, spelled without ation.
        /// </summary>
        public static string GetUtilityCustomerLoc
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityCustomerLoc";
            }
        }
        /// <summary>
        /// Utility customer list.
        /// </summary>
        public static string GetUtilityCustomersList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityCustomersList";
            }
        }
        /// <summary>
        /// Plain customer count.
        /// </summary>
        public static string GetCustomerCount
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetCustomerCount";
            }
        }
        /// <summary>
        /// Plain customer category list.
        /// </summary>
        public static string GetCustomersCatList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetCustomersCatList";
            }
        }
        /// <summary>
        /// Plain customer Loc action.
        /// </summary>
        public static string GetCustomerLoc
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetCustomerLoc";
            }
        }
        /// <summary>
        /// Plain customer list; a ByCustName variant appears later.
        /// </summary>
        public static string GetCustomersList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetCustomersList";
            }
        }
        /// <summary>
        /// Pastel customer category list.
        /// </summary>
        public static string GetPastelCustomersCatList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetPastelCustomersCatList";
            }
        }
        /// <summary>
        /// Pastel-prefixed action spelled in full as Location, unlike the Loc actions above.
        /// </summary>
        public static string GetPastelCustomerLocation
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetPastelCustomerLocation";
            }
        }
        /// <summary>
        /// Pastel customer list.
        /// </summary>
        public static string GetPastelCustomersList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetPastelCustomersList";
            }
        }
        /// <summary>
        /// Vendors mirror the customer families, though with no location actions.
        /// </summary>
        public static string GetUtilityVendorCount
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityVendorCount";
            }
        }
        /// <summary>
        /// Utility vendor category list.
        /// </summary>
        public static string GetUtilityVendorsCatList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityVendorsCatList";
            }
        }
        /// <summary>
        /// Utility vendor list.
        /// </summary>
        public static string GetUtilityVendorsList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityVendorsList";
            }
        }
        /// <summary>
        /// Plural Vendors in this count action, unlike the singular utility count above.
        /// </summary>
        public static string GetVendorsCount
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetVendorsCount";
            }
        }
        /// <summary>
        /// Plain vendor category list.
        /// </summary>
        public static string GetVendorsCatList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetVendorsCatList";
            }
        }
        /// <summary>
        /// Plain vendor list; a ByVendName variant appears later.
        /// </summary>
        public static string GetVendorsList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetVendorsList";
            }
        }
        /// <summary>
        /// Pastel vendor category list.
        /// </summary>
        public static string GetPastelVendorsCatList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetPastelVendorsCatList";
            }
        }
        /// <summary>
        /// The route repeats the property name letter for letter, Vednors included, so changing the
        /// spelling on one side only would request a different action.
        /// </summary>
        public static string GetPastelVednorsList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetPastelVednorsList";
            }
        }
        /// <summary>
        /// Inventory follows the same three families, with Cat and Loc lists in each.
        /// </summary>
        public static string GetUtilityInventoryCount
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityInventoryCount";
            }
        }
        /// <summary>
        /// Utility inventory category list.
        /// </summary>
        public static string GetUtilityInvCatList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityInvCatList";
            }
        }
        /// <summary>
        /// Utility inventory location list.
        /// </summary>
        public static string GetUtilityInvLocList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityInvLocList";
            }
        }
        /// <summary>
        /// Utility inventory list.
        /// </summary>
        public static string GetUtilityInventoryList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityInventoryList";
            }
        }
        /// <summary>
        /// Plain inventory count; GetInventoryCountByPartNumber further down is a separate action.
        /// </summary>
        public static string GetInventoryCount
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetInventoryCount";
            }
        }
        /// <summary>
        /// Plain inventory category list.
        /// </summary>
        public static string GetInvCatList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetInvCatList";
            }
        }
        /// <summary>
        /// Plain inventory location list.
        /// </summary>
        public static string GetInvLocList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetInvLocList";
            }
        }
        /// <summary>
        /// Plain inventory list.
        /// </summary>
        public static string GetInventoryList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetInventoryList";
            }
        }
        /// <summary>
        /// Pastel inventory category list.
        /// </summary>
        public static string GetPastelInvCatList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetPastelInvCatList";
            }
        }
        /// <summary>
        /// Pastel inventory location list.
        /// </summary>
        public static string GetPastelInvLocList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetPastelInvLocList";
            }
        }
        /// <summary>
        /// Pastel inventory list.
        /// </summary>
        public static string GetPastelInventoryList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetPastelInventoryList";
            }
        }
        /// <summary>
        /// Utility sales persons count.
        /// </summary>
        public static string GetUtilitySalesPersonsCount
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilitySalesPersonsCount";
            }
        }
        /// <summary>
        /// Utility sales persons list.
        /// </summary>
        public static string GetUtilitySalesPersonsList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilitySalesPersonsList";
            }
        }
        /// <summary>
        /// The property name ends in Import, but the action requested is GetSalesPersonsCount; the
        /// suffix is not part of the address.
        /// </summary>
        public static string GetSalesPersonsCountImport
        {
            get
            {
                // With host H: H/ImportPastelConvWizard/GetSalesPersonsCount.
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetSalesPersonsCount";
            }
        }
        /// <summary>
        /// Likewise maps to the GetSalesPersonsList action, without the Import suffix.
        /// </summary>
        public static string GetSalesPersonsListImport
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetSalesPersonsList";
            }
        }
        /// <summary>
        /// Pastel sales persons list.
        /// </summary>
        public static string GetPastelSalesPersonsList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetPastelSalesPersonsList";
            }
        }
        /// <summary>
        /// A count action next to the matching import action; nothing here passes the currency
        /// code, so it is not in the path.
        /// </summary>
        public static string GetCurrencyCountByCurrencyCode
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetCurrencyCountByCurrencyCode";
            }
        }
        /// <summary>
        /// First of the Import-prefixed actions; its property name and action name match.
        /// </summary>
        public static string ImportCurrencyCode
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportCurrencyCode";
            }
        }
        /// <summary>
        /// GL account count by number, placed beside the GL import action.
        /// </summary>
        public static string GetGLAccCountByGLNumber
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetGLAccCountByGLNumber";
            }
        }
        /// <summary>
        /// GL accounts import.
        /// </summary>
        public static string ImportGLAccounts
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportGLAccounts";
            }
        }
        /// <summary>
        /// History lines list; distinct from the Perv history line actions.
        /// </summary>
        public static string GetHistoryLinesList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetHistoryLinesList";
            }
        }
        /// <summary>
        /// Maps to the ImportInventoryPastel action. The similar ImportInvPastel property further
        /// down maps to ImportInventory, a different action.
        /// </summary>
        public static string ImportInventoryPastel
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportInventoryPastel";
            }
        }
        /// <summary>
        /// Sales persons import.
        /// </summary>
        public static string ImportSalesPersons
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportSalesPersons";
            }
        }
        /// <summary>
        /// Tax codes import.
        /// </summary>
        public static string ImportTaxCodes
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportTaxCodes";
            }
        }
        /// <summary>
        /// Customer categories import.
        /// </summary>
        public static string ImportCustomersCat
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportCustomersCat";
            }
        }
        /// <summary>
        /// The property name ends in Pastel, but the action requested is ImportCustomers.
        /// </summary>
        public static string ImportCustomersPastel
        {
            get
            {
                // With host H: H/ImportPastelConvWizard/ImportCustomers.
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportCustomers";
            }
        }
        /// <summary>
        /// COD term lookup; the letters COD are part of the literal action text.
        /// </summary>
        public static string GetCODTerm
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetCODTerm";
            }
        }
        /// <summary>
        /// Customer location import.
        /// </summary>
        public static string ImportCustomersLocation
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportCustomersLocation";
            }
        }
        /// <summary>
        /// Customer sales import.
        /// </summary>
        public static string ImportCustomerSales
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportCustomerSales";
            }
        }
        /// <summary>
        /// Vendor categories import.
        /// </summary>
        public static string ImportVendorsCategory
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportVendorsCategory";
            }
        }
        /// <summary>
        /// Property name ends in Pastel; the action requested is ImportVendors.
        /// </summary>
        public static string ImportVendorsPastel
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportVendors";
            }
        }
        /// <summary>
        /// Account sets import.
        /// </summary>
        public static string ImportAccountSets
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportAccountSets";
            }
        }       
        /// <summary>
        /// Inventory category import.
        /// </summary>
        public static string ImportInventoryCategory
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportInventoryCategory";
            }
        }
        /// <summary>
        /// Location count by name; the name itself is not in the path.
        /// </summary>
        public static string GetInventoryLocCountByLocName
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetInventoryLocCountByLocName";
            }
        }        
        /// <summary>
        /// Property name ends in Pastel; the action requested is ImportInventoryLocation.
        /// </summary>
        public static string ImportInventoryLocationPastel
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportInventoryLocation";
            }
        }
        /// <summary>
        /// Price lists list.
        /// </summary>
        public static string GetPriceListsList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetPriceListsList";
            }
        }
        /// <summary>
        /// Inventory count by part number; the part number is not in the path.
        /// </summary>
        public static string GetInventoryCountByPartNumber
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetInventoryCountByPartNumber";
            }
        }
        /// <summary>
        /// Despite the short Inv in its name, this property requests ImportInventory, not the
        /// ImportInventoryPastel action used by ImportInventoryPastel above.
        /// </summary>
        public static string ImportInvPastel
        {
            get
            {
                // With host H: H/ImportPastelConvWizard/ImportInventory.
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportInventory";
            }
        }

        /// <summary>
        /// Inventory price list import.
        /// </summary>
        public static string ImportInventoryPriceList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportInventoryPriceList";
            }
        }
        /// <summary>
        /// Ext variant of the inventory import, a separate action.
        /// </summary>
        public static string ImportInventoryExt
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportInventoryExt";
            }
        }
        /// <summary>
        /// Trade discount matrix import.
        /// </summary>
        public static string ImportTradeDiscMatrix
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportTradeDiscMatrix";
            }
        }
        /// <summary>
        /// Ledger parameter list on the Perv naming line.
        /// </summary>
        public static string GetUtilityPervLedgerParameterList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityPervLedgerParameterList";
            }
        }
        /// <summary>
        /// An LY action on the import controller, not on AccountPicker like the earlier LY pairs.
        /// </summary>
        public static string SaveAccountLY
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/SaveAccountLY";
            }
        }
        /// <summary>
        /// Linked accounts count; the LY count is a separate action further down.
        /// </summary>
        public static string GetLinkedAccountsCount
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetLinkedAccountsCount";
            }
        }        
        /// <summary>
        /// A Pastel-suffixed update action whose action name matches the property name.
        /// </summary>
        public static string UpdateTenderTypesPastel
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/UpdateTenderTypesPastel";
            }
        }
        /// <summary>
        /// LY linked accounts count.
        /// </summary>
        public static string GetLinkedAccountsLYCount
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetLinkedAccountsLYCount";
            }
        }
        /// <summary>
        /// Plural Journals in this count action.
        /// </summary>
        public static string GetJournalsCount
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetJournalsCount";
            }
        }
        /// <summary>
        /// Singular Journal in this LY count action, unlike GetJournalsCount above.
        /// </summary>
        public static string GetJournalLYCount
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetJournalLYCount";
            }
        }
        /// <summary>
        /// Company table update.
        /// </summary>
        public static string UpdateCompanyTable
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/UpdateCompanyTable";
            }
        }
        /// <summary>
        /// Transaction ID list.
        /// </summary>
        public static string GetTransactionIDList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetTransactionIDList";
            }
        }
        /// <summary>
        /// CY history journal import.
        /// </summary>
        public static string ImportJournalCYHist
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportJournalCYHist";
            }
        }
        /// <summary>
        /// Perv history header list for customers; the vendor counterpart follows.
        /// </summary>
        public static string GetUtilityPervHistoryHeaderList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityPervHistoryHeaderList";
            }
        }
        /// <summary>
        /// Vendor form of the Perv history header list.
        /// </summary>
        public static string GetUtilityPervHistoryHeaderListVendor
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityPervHistoryHeaderListVendor";
            }
        }
        /// <summary>
        /// The InvoiceDoc actions come in plain and P-suffixed forms, each with Count, Update and
        /// Import variants, and each form is its own action.
        /// </summary>
        public static string ImportInvoiceDoc
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportInvoiceDoc";
            }
        }
        /// <summary>
        /// P-suffixed invoice document import.
        /// </summary>
        public static string ImportInvoiceDocP
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportInvoiceDocP";
            }
        }
        /// <summary>
        /// Count for the plain invoice documents.
        /// </summary>
        public static string GetInvoiceDocCount
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetInvoiceDocCount";
            }
        }
        /// <summary>
        /// Count for the P-suffixed invoice documents.
        /// </summary>
        public static string GetInvoiceDocPCount
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetInvoiceDocPCount";
            }
        }
        /// <summary>
        /// Customer list by name; the name is not in the path.
        /// </summary>
        public static string GetCustomersListByCustName
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetCustomersListByCustName";
            }
        }
        /// <summary>
        /// Vendor list by name; the name is not in the path.
        /// </summary>
        public static string GetVendorsListByVendName
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetVendorsListByVendName";
            }
        }
        /// <summary>
        /// Perv history lines list; a separate action from GetUtilityPervHistoryLines.
        /// </summary>
        public static string GetUtilityPervHistoryLinesList
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityPervHistoryLinesList";
            }
        }
        /// <summary>
        /// DT update for plain invoice documents; a matching DT import follows.
        /// </summary>
        public static string UpdateInvoiceDocDT
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/UpdateInvoiceDocDT";
            }
        }
        /// <summary>
        /// DT update for P-suffixed invoice documents.
        /// </summary>
        public static string UpdateInvoiceDocPDT
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/UpdateInvoiceDocPDT";
            }
        }
        /// <summary>
        /// DT import for plain invoice documents.
        /// </summary>
        public static string ImportInvoiceDocDT
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportInvoiceDocDT";
            }
        }
        /// <summary>
        /// Inserts REV and REVDT entries for open items; the action text is sent exactly as
        /// written.
        /// </summary>
        public static string InsertInvoiceREVAndREVDTForOpenItems
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/InsertInvoiceREVAndREVDTForOpenItems";
            }
        }
        /// <summary>
        /// DT import for P-suffixed invoice documents.
        /// </summary>
        public static string ImportInvoiceDocPDT
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportInvoiceDocPDT";
            }
        }
        /// <summary>
        /// P-suffixed invoice document count by vendor; the vendor is not in the path.
        /// </summary>
        public static string GetInvoiceDocPCountByVend
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetInvoiceDocPCountByVend";
            }
        }
        /// <summary>
        /// Open items lookup; OI in later names is part of their literal action text.
        /// </summary>
        public static string GetOpenItems
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetOpenItems";
            }
        }
        /// <summary>
        /// OI count for plain invoice documents.
        /// </summary>
        public static string GetInvoiceDocOICount
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetInvoiceDocOICount";
            }
        }
        /// <summary>
        /// OI count for P-suffixed invoice documents.
        /// </summary>
        public static string GetInvoiceDocPOICount
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetInvoiceDocPOICount";
            }
        }
        /// <summary>
        /// Customer OI data.
        /// </summary>
        public static string GetCustomersDataOI
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetCustomersDataOI";
            }
        }
        /// <summary>
        /// Vendor OI data.
        /// </summary>
        public static string GetVendorsDataOI
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetVendorsDataOI";
            }
        }
        /// <summary>
        /// Customer transactions; the vendor counterpart follows.
        /// </summary>
        public static string GetCustTrans
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetCustTrans";
            }
        }
        /// <summary>
        /// Vendor transactions.
        /// </summary>
        public static string GetVendTrans
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetVendTrans";
            }
        }
        /// <summary>
        /// Customer transaction import; the DT variants below are separate actions.
        /// </summary>
        public static string ImportCustTransaction
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportCustTransaction";
            }
        }
        /// <summary>
        /// Vendor transaction import.
        /// </summary>
        public static string ImportVendTransaction
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportVendTransaction";
            }
        }
        /// <summary>
        /// DT variant of the customer transaction import.
        /// </summary>
        public static string ImportCustTransactionDT
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportCustTransactionDT";
            }
        }
        /// <summary>
        /// DT variant of the vendor transaction import.
        /// </summary>
        public static string ImportVendTransactionDT
        {
            get
            {
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/ImportVendTransactionDT";
            }
        }
        /// <summary>
        /// Last address in the class: the utility customer master list.
        /// </summary>
        public static string GetUtilityCustomerMasterList
        {
            get
            {
                // With host H: H/ImportPastelConvWizard/GetUtilityCustomerMasterList.
                return $"{SharedConstants.WebAPIHostURL}/ImportPastelConvWizard/GetUtilityCustomerMasterList";
            }
        }
    }
}
