namespace Palladium.Common.Properties.languages {
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.CodeDom.Compiler;


    public partial class Resources {
        
        public static string lblStart {
            get {
                return ResourceManager.GetString("lblStart", resourceCulture);
            }
        }
        
        public static string lblSuccess {
            get {
                return ResourceManager.GetString("lblSuccess", resourceCulture);
            }
        }
        
        public static string lblSystemAdminDeterminedDepartmentCannotBeBlank {
            get {
                return ResourceManager.GetString("lblSystemAdminDeterminedDepartmentCannotBeBlank", resourceCulture);
            }
        }
        
        public static string lblSystemAdminDeterminedSalesPersonCannotBeBlank {
            get {
                return ResourceManager.GetString("lblSystemAdminDeterminedSalesPersonCannotBeBlank", resourceCulture);
            }
        }
        
        public static string lblSystemCannotConnect {
            get {
                return ResourceManager.GetString("lblSystemCannotConnect", resourceCulture);
            }
        }
        
        public static string lblTaxCodeAmended {
            get {
                return ResourceManager.GetString("lblTaxCodeAmended", resourceCulture);
            }
        }
        
        public static string lblTaxValue {
            get {
                return ResourceManager.GetString("lblTaxValue", resourceCulture);
            }
        }
        
        public static string lblThe {
            get {
                return ResourceManager.GetString("lblThe", resourceCulture);
            }
        }
        
        public static string lblThis {
            get {
                return ResourceManager.GetString("lblThis", resourceCulture);
            }
        }
        
        public static string lblto {
            get {
                return ResourceManager.GetString("lblto", resourceCulture);
            }
        }
        
        public static string lbltocontine {
            get {
                return ResourceManager.GetString("lbltocontine", resourceCulture);
            }
        }
        
        public static string lbltoSendSMS {
            get {
                return ResourceManager.GetString("lbltoSendSMS", resourceCulture);
            }
        }
        
        public static string lblTotal {
            get {
                return ResourceManager.GetString("lblTotal", resourceCulture);
            }
        }
        
        public static string lblTotalDebits {
            get {
                return ResourceManager.GetString("lblTotalDebits", resourceCulture);
            }
        }
        
        public static string lblTryAgain {
            get {
                return ResourceManager.GetString("lblTryAgain", resourceCulture);
            }
        }
        
        public static string lblUpdateBankInDetail {
            get {
                return ResourceManager.GetString("lblUpdateBankInDetail", resourceCulture);
            }
        }
        
        public static string lblUpdated {
            get {
                return ResourceManager.GetString("lblUpdated", resourceCulture);
            }
        }
        
        public static string lblUserNotFoundMessage {
            get {
                return ResourceManager.GetString("lblUserNotFoundMessage", resourceCulture);
            }
        }
        
        public static string lblUserReadExceptionMessage {
            get {
                return ResourceManager.GetString("lblUserReadExceptionMessage", resourceCulture);
            }
        }
        
        public static string lblValueFrom {
            get {
                return ResourceManager.GetString("lblValueFrom", resourceCulture);
            }
        }
        
        public static string lblVendInv {
            get {
                return ResourceManager.GetString("lblVendInv", resourceCulture);
            }
        }
        
        public static string lblVendor {
            get {
                return ResourceManager.GetString("lblVendor", resourceCulture);
            }
        }
        
        public static string lblVendorOptional {
            get {
                return ResourceManager.GetString("lblVendorOptional", resourceCulture);
            }
        }
        
        public static string lblVendors {
            get {
                return ResourceManager.GetString("lblVendors", resourceCulture);
            }
        }
        
        public static string lblVendorShowMessage {
            get {
                return ResourceManager.GetString("lblVendorShowMessage", resourceCulture);
            }
        }
        
        public static string lblVoucher {
            get {
                return ResourceManager.GetString("lblVoucher", resourceCulture);
            }
        }
        
        public static string lblWouldyouliketotryagain {
            get {
                return ResourceManager.GetString("lblWouldyouliketotryagain", resourceCulture);
            }
        }
        
        public static string msg547SQLTitle {
            get {
                return ResourceManager.GetString("msg547SQLTitle", resourceCulture);
            }
        }
        
        public static string msgAccounthasbeenChangedGLentrywillbeprocessed {
            get {
                return ResourceManager.GetString("msgAccounthasbeenChangedGLentrywillbeprocessed", resourceCulture);
            }
        }
        
        public static string msgAddedItem {
            get {
                return ResourceManager.GetString("msgAddedItem", resourceCulture);
            }
        }
        
        public static string msgAdditionalCostsAllowedInCurrentFiscalPeriod {
            get {
                return ResourceManager.GetString("msgAdditionalCostsAllowedInCurrentFiscalPeriod", resourceCulture);
            }
        }
        
        public static string msgAdditionalCostsNotAllowedWarning {
            get {
                return ResourceManager.GetString("msgAdditionalCostsNotAllowedWarning", resourceCulture);
            }
        }
        
        public static string msgAllDelivertMethods {
            get {
                return ResourceManager.GetString("msgAllDelivertMethods", resourceCulture);
            }
        }
        
        public static string msgAllDepartments {
            get {
                return ResourceManager.GetString("msgAllDepartments", resourceCulture);
            }
        }
        
        public static string msgAllLocations {
            get {
                return ResourceManager.GetString("msgAllLocations", resourceCulture);
            }
        }
        
        public static string msgAllocateQtyEqualWarning {
            get {
                return ResourceManager.GetString("msgAllocateQtyEqualWarning", resourceCulture);
            }
        }
        
        public static string msgAllocateQtyGreaterWarning {
            get {
                return ResourceManager.GetString("msgAllocateQtyGreaterWarning", resourceCulture);
            }
        }
        
        public static string msgAllocateQtyLessWarning {
            get {
                return ResourceManager.GetString("msgAllocateQtyLessWarning", resourceCulture);
            }
        }
        
        public static string msgApproverDocumentLimitReached {
            get {
                return ResourceManager.GetString("msgApproverDocumentLimitReached", resourceCulture);
            }
        }
        
        public static string msgaredifferent {
            get {
                return ResourceManager.GetString("msgaredifferent", resourceCulture);
            }
        }
        
        public static string msgAssetReverse {
            get {
                return ResourceManager.GetString("msgAssetReverse", resourceCulture);
            }
        }
        
        public static string msgAtleastOneItemRequired {
            get {
                return ResourceManager.GetString("msgAtleastOneItemRequired", resourceCulture);
            }
        }
        
        public static string msgAttachFileForEmail {
            get {
                return ResourceManager.GetString("msgAttachFileForEmail", resourceCulture);
            }
        }
        
        public static string msgAuthorizationErrorMessage {
            get {
                return ResourceManager.GetString("msgAuthorizationErrorMessage", resourceCulture);
            }
        }
        
        public static string msgAuthorizationWarningMessage {
            get {
                return ResourceManager.GetString("msgAuthorizationWarningMessage", resourceCulture);
            }
        }
        
        public static string msgAutoPickTicket {
            get {
                return ResourceManager.GetString("msgAutoPickTicket", resourceCulture);
            }
        }
        
        public static string msgBankAmountException {
            get {
                return ResourceManager.GetString("msgBankAmountException", resourceCulture);
            }
        }
        
        public static string msgBarcodealreadyexistsinItemNumber {
            get {
                return ResourceManager.GetString("msgBarcodealreadyexistsinItemNumber", resourceCulture);
            }
        }
        
        public static string msgBillingNextDateConfirmation {
            get {
                return ResourceManager.GetString("msgBillingNextDateConfirmation", resourceCulture);
            }
        }
        
        public static string msgBillingNextDateValidation {
            get {
                return ResourceManager.GetString("msgBillingNextDateValidation", resourceCulture);
            }
        }
        
        public static string msgBillingStartDateConfirmation {
            get {
                return ResourceManager.GetString("msgBillingStartDateConfirmation", resourceCulture);
            }
        }
        
        public static string msgBillingStartDateValidation {
            get {
                return ResourceManager.GetString("msgBillingStartDateValidation", resourceCulture);
            }
        }
        
        public static string msgBinCannotBeAllocatedDueToIncompatibility {
            get {
                return ResourceManager.GetString("msgBinCannotBeAllocatedDueToIncompatibility", resourceCulture);
            }
        }
        
        public static string msgBinLocNotSetup {
            get {
                return ResourceManager.GetString("msgBinLocNotSetup", resourceCulture);
            }
        }
        
        public static string msgBinNotSufficientQtyWarning {
            get {
                return ResourceManager.GetString("msgBinNotSufficientQtyWarning", resourceCulture);
            }
        }
        
        public static string msgBinPartNotSetup {
            get {
                return ResourceManager.GetString("msgBinPartNotSetup", resourceCulture);
            }
        }
        
        public static string msgBlankExcelMessage {
            get {
                return ResourceManager.GetString("msgBlankExcelMessage", resourceCulture);
            }
        }
        
        public static string msgCanNotAdjustShipmentMessage {
            get {
                return ResourceManager.GetString("msgCanNotAdjustShipmentMessage", resourceCulture);
            }
        }
        
        public static string msgCannotBeSelectedForConsolidatedReceipting {
            get {
                return ResourceManager.GetString("msgCannotBeSelectedForConsolidatedReceipting", resourceCulture);
            }
        }
        
        public static string msgCanNotChangeQtyNagativeToPositive {
            get {
                return ResourceManager.GetString("msgCanNotChangeQtyNagativeToPositive", resourceCulture);
            }
        }
        
        public static string msgCanNotChangeQtyPositiveToNagative {
            get {
                return ResourceManager.GetString("msgCanNotChangeQtyPositiveToNagative", resourceCulture);
            }
        }
        
        public static string msgCanNotDeleteServiceableItem {
            get {
                return ResourceManager.GetString("msgCanNotDeleteServiceableItem", resourceCulture);
            }
        }
        
        public static string msgCannotGenerateDocument {
            get {
                return ResourceManager.GetString("msgCannotGenerateDocument", resourceCulture);
            }
        }
        
        public static string msgCanNotRemoveExistingContract {
            get {
                return ResourceManager.GetString("msgCanNotRemoveExistingContract", resourceCulture);
            }
        }
        
        public static string msgCannotRemoveTenderTypeAssignedToPOSDrawer {
            get {
                return ResourceManager.GetString("msgCannotRemoveTenderTypeAssignedToPOSDrawer", resourceCulture);
            }
        }
        
        public static string msgCantDeleteServiceableItemType {
            get {
                return ResourceManager.GetString("msgCantDeleteServiceableItemType", resourceCulture);
            }
        }
        
        public static string msgCenterAllocatableAnmountNotExist {
            get {
                return ResourceManager.GetString("msgCenterAllocatableAnmountNotExist", resourceCulture);
            }
        }
        
        public static string msgCenterAllocationAccountNotZero {
            get {
                return ResourceManager.GetString("msgCenterAllocationAccountNotZero", resourceCulture);
            }
        }
        
        public static string msgCenterAllocationDateRange {
            get {
                return ResourceManager.GetString("msgCenterAllocationDateRange", resourceCulture);
            }
        }
        
        public static string msgCenterAllocationEquityAcctType {
            get {
                return ResourceManager.GetString("msgCenterAllocationEquityAcctType", resourceCulture);
            }
        }
        
        public static string msgCenterAllocationLost {
            get {
                return ResourceManager.GetString("msgCenterAllocationLost", resourceCulture);
            }
        }
        
        public static string msgCenterAllocationNoJournalEntry {
            get {
                return ResourceManager.GetString("msgCenterAllocationNoJournalEntry", resourceCulture);
            }
        }
        
        public static string msgCenterAllocationTemplateNotFound {
            get {
                return ResourceManager.GetString("msgCenterAllocationTemplateNotFound", resourceCulture);
            }
        }
        
        public static string msgCenterAllocationWrongType {
            get {
                return ResourceManager.GetString("msgCenterAllocationWrongType", resourceCulture);
            }
        }
        
        public static string msgCenterRequiredAccountSecurity {
            get {
                return ResourceManager.GetString("msgCenterRequiredAccountSecurity", resourceCulture);
            }
        }
        
        public static string msgCentersInvalidAcctType {
            get {
                return ResourceManager.GetString("msgCentersInvalidAcctType", resourceCulture);
            }
        }
        
        public static string msgCentersPartialAllocation {
            get {
                return ResourceManager.GetString("msgCentersPartialAllocation", resourceCulture);
            }
        }
        
        public static string msgChangeVendorWillRefreshPrices {
            get {
                return ResourceManager.GetString("msgChangeVendorWillRefreshPrices", resourceCulture);
            }
        }
        
        public static string msgCheckInternetConnection {
            get {
                return ResourceManager.GetString("msgCheckInternetConnection", resourceCulture);
            }
        }
        
        public static string msgClearfirmation {
            get {
                return ResourceManager.GetString("msgClearfirmation", resourceCulture);
            }
        }
        
        public static string msgCloseWindows {
            get {
                return ResourceManager.GetString("msgCloseWindows", resourceCulture);
            }
        }
        
        public static string msgCompanyInfoMissing {
            get {
                return ResourceManager.GetString("msgCompanyInfoMissing", resourceCulture);
            }
        }
        
        public static string msgCompanySetupSaveWarning {
            get {
                return ResourceManager.GetString("msgCompanySetupSaveWarning", resourceCulture);
            }
        }
        
        public static string msgCompleteReminderAllocation {
            get {
                return ResourceManager.GetString("msgCompleteReminderAllocation", resourceCulture);
            }
        }
        
        public static string msgConnectionFailedToDawnWing {
            get {
                return ResourceManager.GetString("msgConnectionFailedToDawnWing", resourceCulture);
            }
        }
        
        public static string msgContainerCubeMismatchConfirmation {
            get {
                return ResourceManager.GetString("msgContainerCubeMismatchConfirmation", resourceCulture);
            }
        }
        
        public static string msgContainerInfoMissing {
            get {
                return ResourceManager.GetString("msgContainerInfoMissing", resourceCulture);
            }
        }
        
        public static string msgContainerTypeMessage {
            get {
                return ResourceManager.GetString("msgContainerTypeMessage", resourceCulture);
            }
        }
        
        public static string msgContractTypeSpecification {
            get {
                return ResourceManager.GetString("msgContractTypeSpecification", resourceCulture);
            }
        }
        
        public static string msgConvertDocumentPerInvoice {
            get {
                return ResourceManager.GetString("msgConvertDocumentPerInvoice", resourceCulture);
            }
        }
        
        public static string msgCriteriaNotFound {
            get {
                return ResourceManager.GetString("msgCriteriaNotFound", resourceCulture);
            }
        }
        
        public static string msgCurrentYearEndChangeWarning {
            get {
                return ResourceManager.GetString("msgCurrentYearEndChangeWarning", resourceCulture);
            }
        }
        
        public static string msgCustomerTaxCodeException {
            get {
                return ResourceManager.GetString("msgCustomerTaxCodeException", resourceCulture);
            }
        }
        
        public static string msgDataNotFoundForReport {
            get {
                return ResourceManager.GetString("msgDataNotFoundForReport", resourceCulture);
            }
        }
        
        public static string msgdataset {
            get {
                return ResourceManager.GetString("msgdataset", resourceCulture);
            }
        }
        
        public static string msgDeclinedGLEntries {
            get {
                return ResourceManager.GetString("msgDeclinedGLEntries", resourceCulture);
            }
        }
        
        public static string msgDefaultLocationNeedToBeChanged {
            get {
                return ResourceManager.GetString("msgDefaultLocationNeedToBeChanged", resourceCulture);
            }
        }
        
        public static string msgDefaultTaxCodeNotFound {
            get {
                return ResourceManager.GetString("msgDefaultTaxCodeNotFound", resourceCulture);
            }
        }
        
        public static string msgDeliveryAddressMessage {
            get {
                return ResourceManager.GetString("msgDeliveryAddressMessage", resourceCulture);
            }
        }
        
        public static string msgDeliveryMethod {
            get {
                return ResourceManager.GetString("msgDeliveryMethod", resourceCulture);
            }
        }
        
        public static string msgDeliveryMethodCreateError {
            get {
                return ResourceManager.GetString("msgDeliveryMethodCreateError", resourceCulture);
            }
        }
        
        public static string msgDepartment {
            get {
                return ResourceManager.GetString("msgDepartment", resourceCulture);
            }
        }
        
        public static string msgDepartmentBlankWarning {
            get {
                return ResourceManager.GetString("msgDepartmentBlankWarning", resourceCulture);
            }
        }
        
        public static string msgDepositSlipAlreadyProcessed {
            get {
                return ResourceManager.GetString("msgDepositSlipAlreadyProcessed", resourceCulture);
            }
        }
        
        public static string msgDespDateGTLastDate {
            get {
                return ResourceManager.GetString("msgDespDateGTLastDate", resourceCulture);
            }
        }
        
        public static string msgDimensionProfileChanged {
            get {
                return ResourceManager.GetString("msgDimensionProfileChanged", resourceCulture);
            }
        }
        
        public static string msgDimensionProfileCodeDoesntExist {
            get {
                return ResourceManager.GetString("msgDimensionProfileCodeDoesntExist", resourceCulture);
            }
        }
        
        public static string msgDiscountsCanOnlyBeTakenUponFullSettlement {
            get {
                return ResourceManager.GetString("msgDiscountsCanOnlyBeTakenUponFullSettlement", resourceCulture);
            }
        }
        
        public static string msgDiscountWithoutPayments {
            get {
                return ResourceManager.GetString("msgDiscountWithoutPayments", resourceCulture);
            }
        }
        
        public static string msgDiscountWithoutReceipts {
            get {
                return ResourceManager.GetString("msgDiscountWithoutReceipts", resourceCulture);
            }
        }
        
        public static string msgDisplayOverdueInvoiceConfirmation {
            get {
                return ResourceManager.GetString("msgDisplayOverdueInvoiceConfirmation", resourceCulture);
            }
        }
        
        public static string msgDocDateChange {
            get {
                return ResourceManager.GetString("msgDocDateChange", resourceCulture);
            }
        }
        
        public static string msgDocumentAlreadyApproved {
            get {
                return ResourceManager.GetString("msgDocumentAlreadyApproved", resourceCulture);
            }
        }
        
        public static string msgDocumentApprovedBy {
            get {
                return ResourceManager.GetString("msgDocumentApprovedBy", resourceCulture);
            }
        }
        
        public static string msgDocumentDiscNotAllowedForZRA {
            get {
                return ResourceManager.GetString("msgDocumentDiscNotAllowedForZRA", resourceCulture);
            }
        }
        
        public static string msgDocumentMustBeAvailableForEditing {
            get {
                return ResourceManager.GetString("msgDocumentMustBeAvailableForEditing", resourceCulture);
            }
        }
        
        public static string msgDocumentMustBeRecorded {
            get {
                return ResourceManager.GetString("msgDocumentMustBeRecorded", resourceCulture);
            }
        }
        
        public static string msgDocumentTermRequired {
            get {
                return ResourceManager.GetString("msgDocumentTermRequired", resourceCulture);
            }
        }
        
        public static string msgDoesntMatchItemSegment {
            get {
                return ResourceManager.GetString("msgDoesntMatchItemSegment", resourceCulture);
            }
        }
        
        public static string msgDoyouwanttousethesystemprice {
            get {
                return ResourceManager.GetString("msgDoyouwanttousethesystemprice", resourceCulture);
            }
        }
        
        public static string msgDoyouwishtosetallselecteddocumentsasemailed {
            get {
                return ResourceManager.GetString("msgDoyouwishtosetallselecteddocumentsasemailed", resourceCulture);
            }
        }
        
        public static string msgEmailCanNotOpen {
            get {
                return ResourceManager.GetString("msgEmailCanNotOpen", resourceCulture);
            }
        }
        
        public static string msgEncryptionPasswordRequired {
            get {
                return ResourceManager.GetString("msgEncryptionPasswordRequired", resourceCulture);
            }
        }
        
        public static string msgEnsureExchangeRateIsCorrect {
            get {
                return ResourceManager.GetString("msgEnsureExchangeRateIsCorrect", resourceCulture);
            }
        }
        
        public static string msgEnterCellNoToSend {
            get {
                return ResourceManager.GetString("msgEnterCellNoToSend", resourceCulture);
            }
        }
        
        public static string msgEnterInvoiceNumber {
            get {
                return ResourceManager.GetString("msgEnterInvoiceNumber", resourceCulture);
            }
        }
        
        public static string msgEnterMsgNoToSend {
            get {
                return ResourceManager.GetString("msgEnterMsgNoToSend", resourceCulture);
            }
        }
        
        public static string msgEnterPassword {
            get {
                return ResourceManager.GetString("msgEnterPassword", resourceCulture);
            }
        }
        
        public static string msgExcelImportValidation {
            get {
                return ResourceManager.GetString("msgExcelImportValidation", resourceCulture);
            }
        }
        
        public static string msgExclusiveModeFailedMessage {
            get {
                return ResourceManager.GetString("msgExclusiveModeFailedMessage", resourceCulture);
            }
        }
        
        public static string msgExclusiveModeReleaseWarning {
            get {
                return ResourceManager.GetString("msgExclusiveModeReleaseWarning", resourceCulture);
            }
        }
        
        public static string msgExclusiveModeWarning {
            get {
                return ResourceManager.GetString("msgExclusiveModeWarning", resourceCulture);
            }
        }
        
        public static string msgExportExcelConfirm {
            get {
                return ResourceManager.GetString("msgExportExcelConfirm", resourceCulture);
            }
        }
        
        public static string msgExportGrid {
            get {
                return ResourceManager.GetString("msgExportGrid", resourceCulture);
            }
        }
        
        public static string msgExtractedItemSegment {
            get {
                return ResourceManager.GetString("msgExtractedItemSegment", resourceCulture);
            }
        }
        
        public static string msgFileExistsException {
            get {
                return ResourceManager.GetString("msgFileExistsException", resourceCulture);
            }
        }
        
        public static string msgFileMaxSize {
            get {
                return ResourceManager.GetString("msgFileMaxSize", resourceCulture);
            }
        }
        
        public static string msgFileOverride {
            get {
                return ResourceManager.GetString("msgFileOverride", resourceCulture);
            }
        }
        
        public static string msgFileOverwriteException {
            get {
                return ResourceManager.GetString("msgFileOverwriteException", resourceCulture);
            }
        }
        
        public static string msgFileSizeException {
            get {
                return ResourceManager.GetString("msgFileSizeException", resourceCulture);
            }
        }
        
        public static string msgFolderDialogBoxDescryption {
            get {
                return ResourceManager.GetString("msgFolderDialogBoxDescryption", resourceCulture);
            }
        }
        
        public static string msgForeignReceiptAmountIsGreaterThanTotalAmountsRemaining {
            get {
                return ResourceManager.GetString("msgForeignReceiptAmountIsGreaterThanTotalAmountsRemaining", resourceCulture);
            }
        }
        
        public static string msgForeignReceiptAmountIsGreaterThanTotalDepositRemaining {
            get {
                return ResourceManager.GetString("msgForeignReceiptAmountIsGreaterThanTotalDepositRemaining", resourceCulture);
            }
        }
        
        public static string msgForeignReceiptAmountIsLessThanTotalAmountsRemaining {
            get {
                return ResourceManager.GetString("msgForeignReceiptAmountIsLessThanTotalAmountsRemaining", resourceCulture);
            }
        }
        
        public static string msgForeignReceiptAmountIsLessThanTotalDepositRemaining {
            get {
                return ResourceManager.GetString("msgForeignReceiptAmountIsLessThanTotalDepositRemaining", resourceCulture);
            }
        }
        
        public static string msgFormat {
            get {
                return ResourceManager.GetString("msgFormat", resourceCulture);
            }
        }
        
        public static string msgFormSetupAirReqFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupAirReqFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupClearAllSet {
            get {
                return ResourceManager.GetString("msgFormSetupClearAllSet", resourceCulture);
            }
        }
        
        public static string msgFormSetupClearCurrentLocalSet {
            get {
                return ResourceManager.GetString("msgFormSetupClearCurrentLocalSet", resourceCulture);
            }
        }
        
        public static string msgFormSetupCol1FileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupCol1FileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupCol2FileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupCol2FileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupCol3FileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupCol3FileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupDAFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupDAFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupDNFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupDNFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupDocDeleteConfirmation {
            get {
                return ResourceManager.GetString("msgFormSetupDocDeleteConfirmation", resourceCulture);
            }
        }
        
        public static string msgFormSetupGRFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupGRFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupHPCSReqFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupHPCSReqFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupHPFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupHPFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupInalidDeleteSODocForGlobalSet {
            get {
                return ResourceManager.GetString("msgFormSetupInalidDeleteSODocForGlobalSet", resourceCulture);
            }
        }
        
        public static string msgFormSetupInvAdjFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupInvAdjFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupInvalidDeleteInvoiceDoc {
            get {
                return ResourceManager.GetString("msgFormSetupInvalidDeleteInvoiceDoc", resourceCulture);
            }
        }
        
        public static string msgFormSetupInvalidDeleteInvoiceDoc1 {
            get {
                return ResourceManager.GetString("msgFormSetupInvalidDeleteInvoiceDoc1", resourceCulture);
            }
        }
        
        public static string msgFormSetupInvalidDeleteInvoiceDocForGlobalSet {
            get {
                return ResourceManager.GetString("msgFormSetupInvalidDeleteInvoiceDocForGlobalSet", resourceCulture);
            }
        }
        
        public static string msgFormSetupInvalidDeleteInvoiceDocForGlobalSet1 {
            get {
                return ResourceManager.GetString("msgFormSetupInvalidDeleteInvoiceDocForGlobalSet1", resourceCulture);
            }
        }
        
        public static string msgFormSetupInvalidDocName {
            get {
                return ResourceManager.GetString("msgFormSetupInvalidDocName", resourceCulture);
            }
        }
        
        public static string msgFormSetupInvalidDocNameExist {
            get {
                return ResourceManager.GetString("msgFormSetupInvalidDocNameExist", resourceCulture);
            }
        }
        
        public static string msgFormSetupInvalidDocPrinter {
            get {
                return ResourceManager.GetString("msgFormSetupInvalidDocPrinter", resourceCulture);
            }
        }
        
        public static string msgFormSetupInvalidDocType {
            get {
                return ResourceManager.GetString("msgFormSetupInvalidDocType", resourceCulture);
            }
        }
        
        public static string msgFormSetupInvalidForm {
            get {
                return ResourceManager.GetString("msgFormSetupInvalidForm", resourceCulture);
            }
        }
        
        public static string msgFormSetupInvBRCReqFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupInvBRCReqFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupInvBTOReqFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupInvBTOReqFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupInvBTReqFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupInvBTReqFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupInvIntReqFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupInvIntReqFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupInvIssReqFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupInvIssReqFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupInvPLFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupInvPLFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupInvTRFReqFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupInvTRFReqFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupInvWOReqFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupInvWOReqFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupLBLFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupLBLFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupManJobReqFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupManJobReqFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupManWipReqFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupManWipReqFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupMSFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupMSFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupMSLBLFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupMSLBLFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupOSOSFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupOSOSFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupPIFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupPIFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupPOFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupPOFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupPOSCDFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupPOSCDFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupPOSDEFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupPOSDEFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupPOSFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupPOSFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupPOSLBFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupPOSLBFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupPOSMRFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupPOSMRFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupPOSRCFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupPOSRCFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupPOSSOFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupPOSSOFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupPOSSQFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupPOSSQFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupPOSVPFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupPOSVPFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupRCFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupRCFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupRFQFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupRFQFileNotFound", resourceCulture);
            }
        }
    }
}
