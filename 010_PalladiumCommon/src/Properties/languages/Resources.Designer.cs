namespace Palladium.Common.Properties.languages {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Palladium.Common.Properties.languages.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string CompanySetupSaveWarning2 {
            get {
                return ResourceManager.GetString("CompanySetupSaveWarning2", resourceCulture);
            }
        }
        
        public static string CompanySetupSaveWarning3 {
            get {
                return ResourceManager.GetString("CompanySetupSaveWarning3", resourceCulture);
            }
        }
        
        public static string CompanySetupSaveWarning4 {
            get {
                return ResourceManager.GetString("CompanySetupSaveWarning4", resourceCulture);
            }
        }
        
        public static string CompanySetupSaveWarning5 {
            get {
                return ResourceManager.GetString("CompanySetupSaveWarning5", resourceCulture);
            }
        }
        
        public static string CompanySetupSaveWarning6 {
            get {
                return ResourceManager.GetString("CompanySetupSaveWarning6", resourceCulture);
            }
        }
        
        public static string CompanySetupSaveWarning7 {
            get {
                return ResourceManager.GetString("CompanySetupSaveWarning7", resourceCulture);
            }
        }
        
        public static string CompanySetupSaveWarning8 {
            get {
                return ResourceManager.GetString("CompanySetupSaveWarning8", resourceCulture);
            }
        }
        
        public static string CourierBlankValidation {
            get {
                return ResourceManager.GetString("CourierBlankValidation", resourceCulture);
            }
        }
        
        public static string CourierCharacterLimitValidation {
            get {
                return ResourceManager.GetString("CourierCharacterLimitValidation", resourceCulture);
            }
        }
        
        public static string CourierOptionValidation {
            get {
                return ResourceManager.GetString("CourierOptionValidation", resourceCulture);
            }
        }
        
        public static string CourierServiceTypeValidation {
            get {
                return ResourceManager.GetString("CourierServiceTypeValidation", resourceCulture);
            }
        }
        
        public static string DBScriptExeSucessfulMessage {
            get {
                return ResourceManager.GetString("DBScriptExeSucessfulMessage", resourceCulture);
            }
        }
        
        public static string exAccountSalesExceedTotalSalesException {
            get {
                return ResourceManager.GetString("exAccountSalesExceedTotalSalesException", resourceCulture);
            }
        }
        
        public static string exAccountSalesLessThanTotalRefundException {
            get {
                return ResourceManager.GetString("exAccountSalesLessThanTotalRefundException", resourceCulture);
            }
        }
        
        public static string exAccountSalesSpecifiedWhenAccountSaleDisabledException {
            get {
                return ResourceManager.GetString("exAccountSalesSpecifiedWhenAccountSaleDisabledException", resourceCulture);
            }
        }
        
        public static string exAssetAlreayExists {
            get {
                return ResourceManager.GetString("exAssetAlreayExists", resourceCulture);
            }
        }
        
        public static string exBarcodeFormatMismatchForPriceException {
            get {
                return ResourceManager.GetString("exBarcodeFormatMismatchForPriceException", resourceCulture);
            }
        }
        
        public static string exBarcodeFormatMismatchForQuantityException {
            get {
                return ResourceManager.GetString("exBarcodeFormatMismatchForQuantityException", resourceCulture);
            }
        }
        
        public static string exCannotContainserialLotBOM {
            get {
                return ResourceManager.GetString("exCannotContainserialLotBOM", resourceCulture);
            }
        }
        
        public static string exCreditInvoiceException {
            get {
                return ResourceManager.GetString("exCreditInvoiceException", resourceCulture);
            }
        }
        
        public static string exCustomerNameRequired {
            get {
                return ResourceManager.GetString("exCustomerNameRequired", resourceCulture);
            }
        }
        
        public static string exCustomerOnHandMessage {
            get {
                return ResourceManager.GetString("exCustomerOnHandMessage", resourceCulture);
            }
        }
        
        public static string exDepFromFirstSubtract {
            get {
                return ResourceManager.GetString("exDepFromFirstSubtract", resourceCulture);
            }
        }
        
        public static string exDepPurchaseFromSubtract {
            get {
                return ResourceManager.GetString("exDepPurchaseFromSubtract", resourceCulture);
            }
        }
        
        public static string exDisabledTabMessage {
            get {
                return ResourceManager.GetString("exDisabledTabMessage", resourceCulture);
            }
        }
        
        public static string exEFTDeclined {
            get {
                return ResourceManager.GetString("exEFTDeclined", resourceCulture);
            }
        }
        
        public static string exEnterVATnumbertocontinue {
            get {
                return ResourceManager.GetString("exEnterVATnumbertocontinue", resourceCulture);
            }
        }
        
        public static string exhasanoutstandingbalancePleasepaydueamountandtryagain {
            get {
                return ResourceManager.GetString("exhasanoutstandingbalancePleasepaydueamountandtryagain", resourceCulture);
            }
        }
        
        public static string exhasOverdueInvoices {
            get {
                return ResourceManager.GetString("exhasOverdueInvoices", resourceCulture);
            }
        }
        
        public static string exImportConfirm {
            get {
                return ResourceManager.GetString("exImportConfirm", resourceCulture);
            }
        }
        
        public static string exImportConfirmationMessage {
            get {
                return ResourceManager.GetString("exImportConfirmationMessage", resourceCulture);
            }
        }
        
        public static string exImportInventoryError547 {
            get {
                return ResourceManager.GetString("exImportInventoryError547", resourceCulture);
            }
        }
        
        public static string exInsufficientDrawerBalanceForReversal {
            get {
                return ResourceManager.GetString("exInsufficientDrawerBalanceForReversal", resourceCulture);
            }
        }
        
        public static string exInvalidCreditReasonMessage {
            get {
                return ResourceManager.GetString("exInvalidCreditReasonMessage", resourceCulture);
            }
        }
        
        public static string exInvalidSalesPersonMessage {
            get {
                return ResourceManager.GetString("exInvalidSalesPersonMessage", resourceCulture);
            }
        }
        
        public static string exLocationTransferExist {
            get {
                return ResourceManager.GetString("exLocationTransferExist", resourceCulture);
            }
        }
        
        public static string exLPOBlankMessage {
            get {
                return ResourceManager.GetString("exLPOBlankMessage", resourceCulture);
            }
        }
        
        public static string exmsgAssignedSerialLotNumbersBlank {
            get {
                return ResourceManager.GetString("exmsgAssignedSerialLotNumbersBlank", resourceCulture);
            }
        }
        
        public static string exmsgBinSecurityEnforced {
            get {
                return ResourceManager.GetString("exmsgBinSecurityEnforced", resourceCulture);
            }
        }
        
        public static string exmsgBOMKitItemAssignedSerialLotNumbersBlank {
            get {
                return ResourceManager.GetString("exmsgBOMKitItemAssignedSerialLotNumbersBlank", resourceCulture);
            }
        }
        
        public static string exmsgBOMLoadKitItemBlank {
            get {
                return ResourceManager.GetString("exmsgBOMLoadKitItemBlank", resourceCulture);
            }
        }
        
        public static string exmsgConvertedTransactionMessage {
            get {
                return ResourceManager.GetString("exmsgConvertedTransactionMessage", resourceCulture);
            }
        }
        
        public static string exmsgCreditHoldMessage {
            get {
                return ResourceManager.GetString("exmsgCreditHoldMessage", resourceCulture);
            }
        }
        
        public static string exmsgRemoveStockPick1 {
            get {
                return ResourceManager.GetString("exmsgRemoveStockPick1", resourceCulture);
            }
        }
        
        public static string exmsgRemoveStockPick2 {
            get {
                return ResourceManager.GetString("exmsgRemoveStockPick2", resourceCulture);
            }
        }
        
        public static string exmsgThistransaction {
            get {
                return ResourceManager.GetString("exmsgThistransaction", resourceCulture);
            }
        }
        
        public static string exmsgTransactionDateBeforeMessage {
            get {
                return ResourceManager.GetString("exmsgTransactionDateBeforeMessage", resourceCulture);
            }
        }
        
        public static string exmsgTransactionDateBeyondMessage {
            get {
                return ResourceManager.GetString("exmsgTransactionDateBeyondMessage", resourceCulture);
            }
        }
        
        public static string exOpeningBalGreaterthenDepValue {
            get {
                return ResourceManager.GetString("exOpeningBalGreaterthenDepValue", resourceCulture);
            }
        }
        
        public static string exOwnerNameRequired {
            get {
                return ResourceManager.GetString("exOwnerNameRequired", resourceCulture);
            }
        }
        
        public static string exPaymentAmountLessThanOrderException {
            get {
                return ResourceManager.GetString("exPaymentAmountLessThanOrderException", resourceCulture);
            }
        }
        
        public static string exPaymentAmountMoreThanCreditException {
            get {
                return ResourceManager.GetString("exPaymentAmountMoreThanCreditException", resourceCulture);
            }
        }
        
        public static string expleaseensurethattheDrawerhasanOnAccountTenderType {
            get {
                return ResourceManager.GetString("expleaseensurethattheDrawerhasanOnAccountTenderType", resourceCulture);
            }
        }
        
        public static string exProcessJobLessQuantity {
            get {
                return ResourceManager.GetString("exProcessJobLessQuantity", resourceCulture);
            }
        }
        
        public static string exSelectDocumentLineMessage {
            get {
                return ResourceManager.GetString("exSelectDocumentLineMessage", resourceCulture);
            }
        }
        
        public static string exSelectServiceableItem {
            get {
                return ResourceManager.GetString("exSelectServiceableItem", resourceCulture);
            }
        }
        
        public static string exTaxCodeRequired {
            get {
                return ResourceManager.GetString("exTaxCodeRequired", resourceCulture);
            }
        }
        
        public static string exToconverta {
            get {
                return ResourceManager.GetString("exToconverta", resourceCulture);
            }
        }
        
        public static string exUsedQtyChangedMessage {
            get {
                return ResourceManager.GetString("exUsedQtyChangedMessage", resourceCulture);
            }
        }
        
        public static string exUsedQtyTooltipMessage {
            get {
                return ResourceManager.GetString("exUsedQtyTooltipMessage", resourceCulture);
            }
        }
        
        public static string exVATleftblank {
            get {
                return ResourceManager.GetString("exVATleftblank", resourceCulture);
            }
        }
        
        public static string exVerifyPOSDrawerException {
            get {
                return ResourceManager.GetString("exVerifyPOSDrawerException", resourceCulture);
            }
        }
        
        public static string FileNotFoundAccessDenied {
            get {
                return ResourceManager.GetString("FileNotFoundAccessDenied", resourceCulture);
            }
        }
        
        public static string gridHeaderName {
            get {
                return ResourceManager.GetString("gridHeaderName", resourceCulture);
            }
        }
        
        public static string gridHeaderNumber {
            get {
                return ResourceManager.GetString("gridHeaderNumber", resourceCulture);
            }
        }
        
        public static string gridHeaderPrice {
            get {
                return ResourceManager.GetString("gridHeaderPrice", resourceCulture);
            }
        }
        
        public static string ImportError8152 {
            get {
                return ResourceManager.GetString("ImportError8152", resourceCulture);
            }
        }
        
        public static string ImportExportInvLoc {
            get {
                return ResourceManager.GetString("ImportExportInvLoc", resourceCulture);
            }
        }
        
        public static string ImportInventoryContainerError547 {
            get {
                return ResourceManager.GetString("ImportInventoryContainerError547", resourceCulture);
            }
        }
        
        public static string ImportInvLocBuyout {
            get {
                return ResourceManager.GetString("ImportInvLocBuyout", resourceCulture);
            }
        }
        
        public static string ImportInvLocItem {
            get {
                return ResourceManager.GetString("ImportInvLocItem", resourceCulture);
            }
        }
        
        public static string ImportInvLocService {
            get {
                return ResourceManager.GetString("ImportInvLocService", resourceCulture);
            }
        }
        
        public static string invBal {
            get {
                return ResourceManager.GetString("invBal", resourceCulture);
            }
        }
        
        public static string invBalOnHand {
            get {
                return ResourceManager.GetString("invBalOnHand", resourceCulture);
            }
        }
        
        public static string invBalOnHandPeriodic {
            get {
                return ResourceManager.GetString("invBalOnHandPeriodic", resourceCulture);
            }
        }
        
        public static string invBalPeriodic {
            get {
                return ResourceManager.GetString("invBalPeriodic", resourceCulture);
            }
        }
        
        public static string InvFixWarning {
            get {
                return ResourceManager.GetString("InvFixWarning", resourceCulture);
            }
        }
        
        public static string lblAccountNumber {
            get {
                return ResourceManager.GetString("lblAccountNumber", resourceCulture);
            }
        }
        
        public static string lblAccountNumberisnotvalid {
            get {
                return ResourceManager.GetString("lblAccountNumberisnotvalid", resourceCulture);
            }
        }
        
        public static string lblAccounts {
            get {
                return ResourceManager.GetString("lblAccounts", resourceCulture);
            }
        }
        
        public static string lblAccountSet {
            get {
                return ResourceManager.GetString("lblAccountSet", resourceCulture);
            }
        }
        
        public static string lblActivateSettingNow {
            get {
                return ResourceManager.GetString("lblActivateSettingNow", resourceCulture);
            }
        }
        
        public static string lblAdded {
            get {
                return ResourceManager.GetString("lblAdded", resourceCulture);
            }
        }
        
        public static string lblALLCategories {
            get {
                return ResourceManager.GetString("lblALLCategories", resourceCulture);
            }
        }
        
        public static string lblAllCategories1 {
            get {
                return ResourceManager.GetString("lblAllCategories1", resourceCulture);
            }
        }
        
        public static string lblALLSubCategories {
            get {
                return ResourceManager.GetString("lblALLSubCategories", resourceCulture);
            }
        }
        
        public static string lblAllSubCategories1 {
            get {
                return ResourceManager.GetString("lblAllSubCategories1", resourceCulture);
            }
        }
        
        public static string lblAllSubCategoriesGroups1 {
            get {
                return ResourceManager.GetString("lblAllSubCategoriesGroups1", resourceCulture);
            }
        }
        
        public static string lblALLSubCategoryGroups {
            get {
                return ResourceManager.GetString("lblALLSubCategoryGroups", resourceCulture);
            }
        }
        
        public static string lblAlpha {
            get {
                return ResourceManager.GetString("lblAlpha", resourceCulture);
            }
        }
        
        public static string lblAlphaNumeric {
            get {
                return ResourceManager.GetString("lblAlphaNumeric", resourceCulture);
            }
        }
        
        public static string lblAnd {
            get {
                return ResourceManager.GetString("lblAnd", resourceCulture);
            }
        }
        
        public static string lblApplicationProductName {
            get {
                return ResourceManager.GetString("lblApplicationProductName", resourceCulture);
            }
        }
        
        public static string lblApplyingDiscountsToItem {
            get {
                return ResourceManager.GetString("lblApplyingDiscountsToItem", resourceCulture);
            }
        }
        
        public static string lblAssetTypeCode {
            get {
                return ResourceManager.GetString("lblAssetTypeCode", resourceCulture);
            }
        }
        
        public static string lblAssign {
            get {
                return ResourceManager.GetString("lblAssign", resourceCulture);
            }
        }
        
        public static string lblAvailableStock {
            get {
                return ResourceManager.GetString("lblAvailableStock", resourceCulture);
            }
        }
        
        public static string lblBalances {
            get {
                return ResourceManager.GetString("lblBalances", resourceCulture);
            }
        }
        
        public static string lblBookValue {
            get {
                return ResourceManager.GetString("lblBookValue", resourceCulture);
            }
        }
        
        public static string lblBuilding {
            get {
                return ResourceManager.GetString("lblBuilding", resourceCulture);
            }
        }
        
        public static string lblCanNotBeLeftBlank {
            get {
                return ResourceManager.GetString("lblCanNotBeLeftBlank", resourceCulture);
            }
        }
        
        public static string lblCannotProcessWithoutDocNumber {
            get {
                return ResourceManager.GetString("lblCannotProcessWithoutDocNumber", resourceCulture);
            }
        }
        
        public static string lblCash {
            get {
                return ResourceManager.GetString("lblCash", resourceCulture);
            }
        }
        
        public static string lblCastInt32ToStringError {
            get {
                return ResourceManager.GetString("lblCastInt32ToStringError", resourceCulture);
            }
        }
        
        public static string lblCategory {
            get {
                return ResourceManager.GetString("lblCategory", resourceCulture);
            }
        }
        
        public static string lblChange {
            get {
                return ResourceManager.GetString("lblChange", resourceCulture);
            }
        }
        
        public static string lblChecked {
            get {
                return ResourceManager.GetString("lblChecked", resourceCulture);
            }
        }
        
        public static string lblCheckedExport {
            get {
                return ResourceManager.GetString("lblCheckedExport", resourceCulture);
            }
        }
        
        public static string lblCheckedToSend {
            get {
                return ResourceManager.GetString("lblCheckedToSend", resourceCulture);
            }
        }
        
        public static string lblCity {
            get {
                return ResourceManager.GetString("lblCity", resourceCulture);
            }
        }
        
        public static string lblClosingBalance {
            get {
                return ResourceManager.GetString("lblClosingBalance", resourceCulture);
            }
        }
        
        public static string lblCreateQuotation {
            get {
                return ResourceManager.GetString("lblCreateQuotation", resourceCulture);
            }
        }
        
        public static string lblCreditNote {
            get {
                return ResourceManager.GetString("lblCreditNote", resourceCulture);
            }
        }
        
        public static string lblCreditRequest {
            get {
                return ResourceManager.GetString("lblCreditRequest", resourceCulture);
            }
        }
        
        public static string lblCustomer {
            get {
                return ResourceManager.GetString("lblCustomer", resourceCulture);
            }
        }
        
        public static string lblCustomerName {
            get {
                return ResourceManager.GetString("lblCustomerName", resourceCulture);
            }
        }
        
        public static string lblCustomers {
            get {
                return ResourceManager.GetString("lblCustomers", resourceCulture);
            }
        }
        
        public static string lblDate {
            get {
                return ResourceManager.GetString("lblDate", resourceCulture);
            }
        }
        
        public static string lblDateNumber {
            get {
                return ResourceManager.GetString("lblDateNumber", resourceCulture);
            }
        }
        
        public static string lblDefalut {
            get {
                return ResourceManager.GetString("lblDefalut", resourceCulture);
            }
        }
        
        public static string lblDefaultTaxCodeNotFound {
            get {
                return ResourceManager.GetString("lblDefaultTaxCodeNotFound", resourceCulture);
            }
        }
        
        public static string lblDeleteconfirmation {
            get {
                return ResourceManager.GetString("lblDeleteconfirmation", resourceCulture);
            }
        }
        
        public static string lblDeliverymethodfor {
            get {
                return ResourceManager.GetString("lblDeliverymethodfor", resourceCulture);
            }
        }
        
        public static string lblDepartmentBlank {
            get {
                return ResourceManager.GetString("lblDepartmentBlank", resourceCulture);
            }
        }
        
        public static string lblDepMethod {
            get {
                return ResourceManager.GetString("lblDepMethod", resourceCulture);
            }
        }
        
        public static string lblDepreciationMethod3 {
            get {
                return ResourceManager.GetString("lblDepreciationMethod3", resourceCulture);
            }
        }
        
        public static string lblDepreciationMethod4 {
            get {
                return ResourceManager.GetString("lblDepreciationMethod4", resourceCulture);
            }
        }
        
        public static string lblDepreciationMethod5 {
            get {
                return ResourceManager.GetString("lblDepreciationMethod5", resourceCulture);
            }
        }
        
        public static string lblDepreciationMethodFive {
            get {
                return ResourceManager.GetString("lblDepreciationMethodFive", resourceCulture);
            }
        }
        
        public static string lblDepreciationMethodFour {
            get {
                return ResourceManager.GetString("lblDepreciationMethodFour", resourceCulture);
            }
        }
        
        public static string lblDepreciationMethodThree {
            get {
                return ResourceManager.GetString("lblDepreciationMethodThree", resourceCulture);
            }
        }
        
        public static string lblDifferentCurrencySelected {
            get {
                return ResourceManager.GetString("lblDifferentCurrencySelected", resourceCulture);
            }
        }
        
        public static string lblDiscardTransactionConfirmation {
            get {
                return ResourceManager.GetString("lblDiscardTransactionConfirmation", resourceCulture);
            }
        }
        
        public static string lblDocNumber {
            get {
                return ResourceManager.GetString("lblDocNumber", resourceCulture);
            }
        }
        
        public static string lblDocumentneedsAdjusted {
            get {
                return ResourceManager.GetString("lblDocumentneedsAdjusted", resourceCulture);
            }
        }
        
        public static string lblDocumentneedsAdjustedbeforePrinting {
            get {
                return ResourceManager.GetString("lblDocumentneedsAdjustedbeforePrinting", resourceCulture);
            }
        }
        
        public static string lblDocumentsFound {
            get {
                return ResourceManager.GetString("lblDocumentsFound", resourceCulture);
            }
        }
        
        public static string lblEmailPopupMsg {
            get {
                return ResourceManager.GetString("lblEmailPopupMsg", resourceCulture);
            }
        }
        
        public static string lblExportPopupMsg {
            get {
                return ResourceManager.GetString("lblExportPopupMsg", resourceCulture);
            }
        }
        
        public static string lblField {
            get {
                return ResourceManager.GetString("lblField", resourceCulture);
            }
        }
        
        public static string lblFinish {
            get {
                return ResourceManager.GetString("lblFinish", resourceCulture);
            }
        }
        
        public static string lblFloor {
            get {
                return ResourceManager.GetString("lblFloor", resourceCulture);
            }
        }
        
        public static string lblGetTheDetails {
            get {
                return ResourceManager.GetString("lblGetTheDetails", resourceCulture);
            }
        }
        
        public static string lblGettingInventory {
            get {
                return ResourceManager.GetString("lblGettingInventory", resourceCulture);
            }
        }
        
        public static string lblGettingInventoryImages {
            get {
                return ResourceManager.GetString("lblGettingInventoryImages", resourceCulture);
            }
        }
        
        public static string lblHistoryTransaction {
            get {
                return ResourceManager.GetString("lblHistoryTransaction", resourceCulture);
            }
        }
        
        public static string lblImportAccountError2627 {
            get {
                return ResourceManager.GetString("lblImportAccountError2627", resourceCulture);
            }
        }
        
        public static string lblImportAndExport {
            get {
                return ResourceManager.GetString("lblImportAndExport", resourceCulture);
            }
        }
        
        public static string lblImportCancelled {
            get {
                return ResourceManager.GetString("lblImportCancelled", resourceCulture);
            }
        }
        
        public static string lblImported {
            get {
                return ResourceManager.GetString("lblImported", resourceCulture);
            }
        }
        
        public static string lblImporting {
            get {
                return ResourceManager.GetString("lblImporting", resourceCulture);
            }
        }
        
        public static string lblImportingInventoryItems {
            get {
                return ResourceManager.GetString("lblImportingInventoryItems", resourceCulture);
            }
        }
        
        public static string lblImportingItems {
            get {
                return ResourceManager.GetString("lblImportingItems", resourceCulture);
            }
        }
        
        public static string lblImprted {
            get {
                return ResourceManager.GetString("lblImprted", resourceCulture);
            }
        }
        
        public static string lblInstallmentSale {
            get {
                return ResourceManager.GetString("lblInstallmentSale", resourceCulture);
            }
        }
        
        public static string lblInventoryItem {
            get {
                return ResourceManager.GetString("lblInventoryItem", resourceCulture);
            }
        }
        
        public static string lblInventoryItems {
            get {
                return ResourceManager.GetString("lblInventoryItems", resourceCulture);
            }
        }
        
        public static string lblInvoice {
            get {
                return ResourceManager.GetString("lblInvoice", resourceCulture);
            }
        }
        
        public static string lblInvoiceJob {
            get {
                return ResourceManager.GetString("lblInvoiceJob", resourceCulture);
            }
        }
        
        public static string lblInvoiceNumber {
            get {
                return ResourceManager.GetString("lblInvoiceNumber", resourceCulture);
            }
        }
        
        public static string lblisemailyouwishtocontinue {
            get {
                return ResourceManager.GetString("lblisemailyouwishtocontinue", resourceCulture);
            }
        }
        
        public static string lblIsNotValid {
            get {
                return ResourceManager.GetString("lblIsNotValid", resourceCulture);
            }
        }
        
        public static string lblItem {
            get {
                return ResourceManager.GetString("lblItem", resourceCulture);
            }
        }
        
        public static string lblItemCode {
            get {
                return ResourceManager.GetString("lblItemCode", resourceCulture);
            }
        }
        
        public static string lblItemNumberingConventionUsed {
            get {
                return ResourceManager.GetString("lblItemNumberingConventionUsed", resourceCulture);
            }
        }
        
        public static string lblLayBy {
            get {
                return ResourceManager.GetString("lblLayBy", resourceCulture);
            }
        }
        
        public static string lblLine {
            get {
                return ResourceManager.GetString("lblLine", resourceCulture);
            }
        }
        
        public static string lblLineNumber {
            get {
                return ResourceManager.GetString("lblLineNumber", resourceCulture);
            }
        }
        
        public static string lblLotNumber {
            get {
                return ResourceManager.GetString("lblLotNumber", resourceCulture);
            }
        }
        
        public static string lblMissing {
            get {
                return ResourceManager.GetString("lblMissing", resourceCulture);
            }
        }
        
        public static string lblNameBuyoutCostEdit {
            get {
                return ResourceManager.GetString("lblNameBuyoutCostEdit", resourceCulture);
            }
        }
        
        public static string lblNameUnitCost {
            get {
                return ResourceManager.GetString("lblNameUnitCost", resourceCulture);
            }
        }
        
        public static string lblNo {
            get {
                return ResourceManager.GetString("lblNo", resourceCulture);
            }
        }
        
        public static string lblNoFurther {
            get {
                return ResourceManager.GetString("lblNoFurther", resourceCulture);
            }
        }
        
        public static string lblnotFound {
            get {
                return ResourceManager.GetString("lblnotFound", resourceCulture);
            }
        }
        
        public static string lblNotFoundMessage {
            get {
                return ResourceManager.GetString("lblNotFoundMessage", resourceCulture);
            }
        }
        
        public static string lblNumber {
            get {
                return ResourceManager.GetString("lblNumber", resourceCulture);
            }
        }
        
        public static string lblNumbers {
            get {
                return ResourceManager.GetString("lblNumbers", resourceCulture);
            }
        }
        
        public static string lblNumeric {
            get {
                return ResourceManager.GetString("lblNumeric", resourceCulture);
            }
        }
        
        public static string lblof {
            get {
                return ResourceManager.GetString("lblof", resourceCulture);
            }
        }
        
        public static string lblOnly {
            get {
                return ResourceManager.GetString("lblOnly", resourceCulture);
            }
        }
        
        public static string lblOpen {
            get {
                return ResourceManager.GetString("lblOpen", resourceCulture);
            }
        }
        
        public static string lblOpening {
            get {
                return ResourceManager.GetString("lblOpening", resourceCulture);
            }
        }
        
        public static string lblOpeningBalance {
            get {
                return ResourceManager.GetString("lblOpeningBalance", resourceCulture);
            }
        }
        
        public static string lblOption {
            get {
                return ResourceManager.GetString("lblOption", resourceCulture);
            }
        }
        
        public static string lblOrder {
            get {
                return ResourceManager.GetString("lblOrder", resourceCulture);
            }
        }
        
        public static string lblPart {
            get {
                return ResourceManager.GetString("lblPart", resourceCulture);
            }
        }
        
        public static string lblPartNumber {
            get {
                return ResourceManager.GetString("lblPartNumber", resourceCulture);
            }
        }
        
        public static string lblPL_NameDepMethod1 {
            get {
                return ResourceManager.GetString("lblPL_NameDepMethod1", resourceCulture);
            }
        }
        
        public static string lblPL_NameDepMethod2 {
            get {
                return ResourceManager.GetString("lblPL_NameDepMethod2", resourceCulture);
            }
        }
        
        public static string lblPleaseFind {
            get {
                return ResourceManager.GetString("lblPleaseFind", resourceCulture);
            }
        }
        
        public static string lblPleaseSelecta {
            get {
                return ResourceManager.GetString("lblPleaseSelecta", resourceCulture);
            }
        }
        
        public static string lblPostal {
            get {
                return ResourceManager.GetString("lblPostal", resourceCulture);
            }
        }
        
        public static string lblPrefixShouldNotBlank {
            get {
                return ResourceManager.GetString("lblPrefixShouldNotBlank", resourceCulture);
            }
        }
        
        public static string lblPriceCheckSacnBarcodePrompt {
            get {
                return ResourceManager.GetString("lblPriceCheckSacnBarcodePrompt", resourceCulture);
            }
        }
        
        public static string lblPriceCheckSacnBarcodeTitle {
            get {
                return ResourceManager.GetString("lblPriceCheckSacnBarcodeTitle", resourceCulture);
            }
        }
        
        public static string lblPricelists {
            get {
                return ResourceManager.GetString("lblPricelists", resourceCulture);
            }
        }
        
        public static string lblPrint {
            get {
                return ResourceManager.GetString("lblPrint", resourceCulture);
            }
        }
        
        public static string lblProcessJob {
            get {
                return ResourceManager.GetString("lblProcessJob", resourceCulture);
            }
        }
        
        public static string lblProvince {
            get {
                return ResourceManager.GetString("lblProvince", resourceCulture);
            }
        }
        
        public static string lblQty {
            get {
                return ResourceManager.GetString("lblQty", resourceCulture);
            }
        }
        
        public static string lblQuote {
            get {
                return ResourceManager.GetString("lblQuote", resourceCulture);
            }
        }
        
        public static string lblReadingItems {
            get {
                return ResourceManager.GetString("lblReadingItems", resourceCulture);
            }
        }
        
        public static string lblRecord {
            get {
                return ResourceManager.GetString("lblRecord", resourceCulture);
            }
        }
        
        public static string lblRegNo {
            get {
                return ResourceManager.GetString("lblRegNo", resourceCulture);
            }
        }
        
        public static string lblRemoveAll {
            get {
                return ResourceManager.GetString("lblRemoveAll", resourceCulture);
            }
        }
        
        public static string lblRoom {
            get {
                return ResourceManager.GetString("lblRoom", resourceCulture);
            }
        }
        
        public static string lblSalesPersonBlank {
            get {
                return ResourceManager.GetString("lblSalesPersonBlank", resourceCulture);
            }
        }
        
        public static string lblSegmentLengthdoesnotmatch {
            get {
                return ResourceManager.GetString("lblSegmentLengthdoesnotmatch", resourceCulture);
            }
        }
        
        public static string lblSegmentNumberdoesnotmatch {
            get {
                return ResourceManager.GetString("lblSegmentNumberdoesnotmatch", resourceCulture);
            }
        }
        
        public static string lblSelect {
            get {
                return ResourceManager.GetString("lblSelect", resourceCulture);
            }
        }
        
        public static string lblSelectAll {
            get {
                return ResourceManager.GetString("lblSelectAll", resourceCulture);
            }
        }
        
        public static string lblSelectCurrencyType {
            get {
                return ResourceManager.GetString("lblSelectCurrencyType", resourceCulture);
            }
        }
        
        public static string lblSelectCustomerAndShipMessage {
            get {
                return ResourceManager.GetString("lblSelectCustomerAndShipMessage", resourceCulture);
            }
        }
        
        public static string lblSelected {
            get {
                return ResourceManager.GetString("lblSelected", resourceCulture);
            }
        }
        
        public static string lblSender {
            get {
                return ResourceManager.GetString("lblSender", resourceCulture);
            }
        }
        
        public static string lblSerialLotItemType {
            get {
                return ResourceManager.GetString("lblSerialLotItemType", resourceCulture);
            }
        }
        
        public static string lblSerialLotItemTypeFlag {
            get {
                return ResourceManager.GetString("lblSerialLotItemTypeFlag", resourceCulture);
            }
        }
        
        public static string lblSerialNumber {
            get {
                return ResourceManager.GetString("lblSerialNumber", resourceCulture);
            }
        }
        
        public static string lblSingle {
            get {
                return ResourceManager.GetString("lblSingle", resourceCulture);
            }
        }
        
        public static string lblSOEDILinkedCustomer {
            get {
                return ResourceManager.GetString("lblSOEDILinkedCustomer", resourceCulture);
            }
        }
    }
}
