namespace Palladium.Common.Properties.languages {
    ///    <summary>
    ///      Strongly-typed resource class, for looking up localized strings, etc.
    ///    </summary>
    public partial class Resources {
        
        public static string txtConversionMessage {
            get {
                return ResourceManager.GetString("txtConversionMessage", resourceCulture);
            }
        }
        
        public static string txtCOPalladiumFTPPasswordEnter {
            get {
                return ResourceManager.GetString("txtCOPalladiumFTPPasswordEnter", resourceCulture);
            }
        }
        
        public static string txtCOPalladiumFTPPathEnter {
            get {
                return ResourceManager.GetString("txtCOPalladiumFTPPathEnter", resourceCulture);
            }
        }
        
        public static string txtCOPalladiumFTPUserIdEnter {
            get {
                return ResourceManager.GetString("txtCOPalladiumFTPUserIdEnter", resourceCulture);
            }
        }
        
        public static string txtCOPromtekBinLocEnter {
            get {
                return ResourceManager.GetString("txtCOPromtekBinLocEnter", resourceCulture);
            }
        }
        
        public static string txtCOPromtekFTPPasswordEnter {
            get {
                return ResourceManager.GetString("txtCOPromtekFTPPasswordEnter", resourceCulture);
            }
        }
        
        public static string txtCOPromtekFTPPathEnter {
            get {
                return ResourceManager.GetString("txtCOPromtekFTPPathEnter", resourceCulture);
            }
        }
        
        public static string txtCOPromtekFTPUserIdEnter {
            get {
                return ResourceManager.GetString("txtCOPromtekFTPUserIdEnter", resourceCulture);
            }
        }
        
        public static string txtCOPromtekLocEnter {
            get {
                return ResourceManager.GetString("txtCOPromtekLocEnter", resourceCulture);
            }
        }
        
        public static string txtCostOnPO {
            get {
                return ResourceManager.GetString("txtCostOnPO", resourceCulture);
            }
        }
        
        public static string txtCourierPrefixValidation {
            get {
                return ResourceManager.GetString("txtCourierPrefixValidation", resourceCulture);
            }
        }
        
        public static string txtCOVectaFTPPasswordEnter {
            get {
                return ResourceManager.GetString("txtCOVectaFTPPasswordEnter", resourceCulture);
            }
        }
        
        public static string txtCOVectaFTPPathEnter {
            get {
                return ResourceManager.GetString("txtCOVectaFTPPathEnter", resourceCulture);
            }
        }
        
        public static string txtCOVectaFTPUserIDEnter {
            get {
                return ResourceManager.GetString("txtCOVectaFTPUserIDEnter", resourceCulture);
            }
        }
        
        public static string txtCreateNewDelAd {
            get {
                return ResourceManager.GetString("txtCreateNewDelAd", resourceCulture);
            }
        }
        
        public static string txtCreateNewInvoice {
            get {
                return ResourceManager.GetString("txtCreateNewInvoice", resourceCulture);
            }
        }
        
        public static string txtCreateQuotationConfirmation {
            get {
                return ResourceManager.GetString("txtCreateQuotationConfirmation", resourceCulture);
            }
        }
        
        public static string txtCreditedItemNotExist {
            get {
                return ResourceManager.GetString("txtCreditedItemNotExist", resourceCulture);
            }
        }
        
        public static string txtCreditLimitCanNotProceed {
            get {
                return ResourceManager.GetString("txtCreditLimitCanNotProceed", resourceCulture);
            }
        }
        
        public static string txtCreditLimitProceedTransaction {
            get {
                return ResourceManager.GetString("txtCreditLimitProceedTransaction", resourceCulture);
            }
        }
        
        public static string txtCreditLimitTransactioncancelled {
            get {
                return ResourceManager.GetString("txtCreditLimitTransactioncancelled", resourceCulture);
            }
        }
        
        public static string txtCreditNoteAmount {
            get {
                return ResourceManager.GetString("txtCreditNoteAmount", resourceCulture);
            }
        }
        
        public static string txtCreditNoteLimitMessage {
            get {
                return ResourceManager.GetString("txtCreditNoteLimitMessage", resourceCulture);
            }
        }
        
        public static string txtCreditNotesCapturedNegativeQuantities {
            get {
                return ResourceManager.GetString("txtCreditNotesCapturedNegativeQuantities", resourceCulture);
            }
        }
        
        public static string txtCreditTodaySessionDate {
            get {
                return ResourceManager.GetString("txtCreditTodaySessionDate", resourceCulture);
            }
        }
        
        public static string txtCRMustHaveTotoalZero {
            get {
                return ResourceManager.GetString("txtCRMustHaveTotoalZero", resourceCulture);
            }
        }
        
        public static string txtCurrDecimalsInvalidMessage {
            get {
                return ResourceManager.GetString("txtCurrDecimalsInvalidMessage", resourceCulture);
            }
        }
        
        public static string txtCurrencyCode {
            get {
                return ResourceManager.GetString("txtCurrencyCode", resourceCulture);
            }
        }
        
        public static string txtCurrencyDeleteMessage {
            get {
                return ResourceManager.GetString("txtCurrencyDeleteMessage", resourceCulture);
            }
        }
        
        public static string txtCurrencyExchangeRateNotSetup {
            get {
                return ResourceManager.GetString("txtCurrencyExchangeRateNotSetup", resourceCulture);
            }
        }
        
        public static string txtCurrencyMessage {
            get {
                return ResourceManager.GetString("txtCurrencyMessage", resourceCulture);
            }
        }
        
        public static string txtCustomerCreditHoldMessage {
            get {
                return ResourceManager.GetString("txtCustomerCreditHoldMessage", resourceCulture);
            }
        }
        
        public static string txtCustomerIBValidation {
            get {
                return ResourceManager.GetString("txtCustomerIBValidation", resourceCulture);
            }
        }
        
        public static string txtCustomerNotFoundMessage {
            get {
                return ResourceManager.GetString("txtCustomerNotFoundMessage", resourceCulture);
            }
        }
        
        public static string txtCustomerNotSetupForInvoice {
            get {
                return ResourceManager.GetString("txtCustomerNotSetupForInvoice", resourceCulture);
            }
        }
        
        public static string txtCustomerOnCreditHold {
            get {
                return ResourceManager.GetString("txtCustomerOnCreditHold", resourceCulture);
            }
        }
        
        public static string txtCustomerOrderStatusMessage {
            get {
                return ResourceManager.GetString("txtCustomerOrderStatusMessage", resourceCulture);
            }
        }
        
        public static string txtCustomerQuotationStatusMessage {
            get {
                return ResourceManager.GetString("txtCustomerQuotationStatusMessage", resourceCulture);
            }
        }
        
        public static string txtCustOnCreditHoldMessage {
            get {
                return ResourceManager.GetString("txtCustOnCreditHoldMessage", resourceCulture);
            }
        }
        
        public static string txtCustOnCreditHoldWorkshopMessage {
            get {
                return ResourceManager.GetString("txtCustOnCreditHoldWorkshopMessage", resourceCulture);
            }
        }
        
        public static string txtCustWithoutSales {
            get {
                return ResourceManager.GetString("txtCustWithoutSales", resourceCulture);
            }
        }
        
        public static string txtDAamountcannotlessthanCR {
            get {
                return ResourceManager.GetString("txtDAamountcannotlessthanCR", resourceCulture);
            }
        }
        
        public static string txtDAamountcannotlessthanSO {
            get {
                return ResourceManager.GetString("txtDAamountcannotlessthanSO", resourceCulture);
            }
        }
        
        public static string txtDailySalesCantNegative {
            get {
                return ResourceManager.GetString("txtDailySalesCantNegative", resourceCulture);
            }
        }
        
        public static string txtDateFallsRow {
            get {
                return ResourceManager.GetString("txtDateFallsRow", resourceCulture);
            }
        }
        
        public static string txtDateOutOfRangeExceptionException {
            get {
                return ResourceManager.GetString("txtDateOutOfRangeExceptionException", resourceCulture);
            }
        }
        
        public static string txtDateOutOfRangeExceptionExceptionWhileFetch {
            get {
                return ResourceManager.GetString("txtDateOutOfRangeExceptionExceptionWhileFetch", resourceCulture);
            }
        }
        
        public static string txtDateValidation {
            get {
                return ResourceManager.GetString("txtDateValidation", resourceCulture);
            }
        }
        
        public static string txtDebitSalesTermNotAllowed {
            get {
                return ResourceManager.GetString("txtDebitSalesTermNotAllowed", resourceCulture);
            }
        }
        
        public static string txtDefaultAdminUserException {
            get {
                return ResourceManager.GetString("txtDefaultAdminUserException", resourceCulture);
            }
        }
        
        public static string txtDelete {
            get {
                return ResourceManager.GetString("txtDelete", resourceCulture);
            }
        }
        
        public static string txtDeleteDepreciationHistoryDataMultiple {
            get {
                return ResourceManager.GetString("txtDeleteDepreciationHistoryDataMultiple", resourceCulture);
            }
        }
        
        public static string txtDeleteDepreciationHistoryItems {
            get {
                return ResourceManager.GetString("txtDeleteDepreciationHistoryItems", resourceCulture);
            }
        }
        
        public static string txtDeleteSelectedFiles {
            get {
                return ResourceManager.GetString("txtDeleteSelectedFiles", resourceCulture);
            }
        }
        
        public static string txtDeliveryAdvicesForSame {
            get {
                return ResourceManager.GetString("txtDeliveryAdvicesForSame", resourceCulture);
            }
        }
        
        public static string txtDepartmentBlankError {
            get {
                return ResourceManager.GetString("txtDepartmentBlankError", resourceCulture);
            }
        }
        
        public static string txtDepartmentSelectionRequired {
            get {
                return ResourceManager.GetString("txtDepartmentSelectionRequired", resourceCulture);
            }
        }
        
        public static string txtDepreciationFromToolTip {
            get {
                return ResourceManager.GetString("txtDepreciationFromToolTip", resourceCulture);
            }
        }
        
        public static string txtDeptSlips {
            get {
                return ResourceManager.GetString("txtDeptSlips", resourceCulture);
            }
        }
        
        public static string txtDifferentCurrencyTypeMessage {
            get {
                return ResourceManager.GetString("txtDifferentCurrencyTypeMessage", resourceCulture);
            }
        }
        
        public static string txtDimensionProfileNotSet {
            get {
                return ResourceManager.GetString("txtDimensionProfileNotSet", resourceCulture);
            }
        }
        
        public static string txtDimenstionProfileDoentExist {
            get {
                return ResourceManager.GetString("txtDimenstionProfileDoentExist", resourceCulture);
            }
        }
        
        public static string txtDisposalMethodAlreasyUse {
            get {
                return ResourceManager.GetString("txtDisposalMethodAlreasyUse", resourceCulture);
            }
        }
        
        public static string txtDocumentConvertedMessage {
            get {
                return ResourceManager.GetString("txtDocumentConvertedMessage", resourceCulture);
            }
        }
        
        public static string txtDocumentNotFound {
            get {
                return ResourceManager.GetString("txtDocumentNotFound", resourceCulture);
            }
        }
        
        public static string txtDocumentRecord {
            get {
                return ResourceManager.GetString("txtDocumentRecord", resourceCulture);
            }
        }
        
        public static string txtDocumentTotalNotBalanced {
            get {
                return ResourceManager.GetString("txtDocumentTotalNotBalanced", resourceCulture);
            }
        }
        
        public static string txtDocumentTypeIncorrect {
            get {
                return ResourceManager.GetString("txtDocumentTypeIncorrect", resourceCulture);
            }
        }
        
        public static string txtDoesNotHaveAQnty {
            get {
                return ResourceManager.GetString("txtDoesNotHaveAQnty", resourceCulture);
            }
        }
        
        public static string txtDoesNotHaveReceivedQnty {
            get {
                return ResourceManager.GetString("txtDoesNotHaveReceivedQnty", resourceCulture);
            }
        }
        
        public static string txtDoesNotHaveReceviedStockQnty {
            get {
                return ResourceManager.GetString("txtDoesNotHaveReceviedStockQnty", resourceCulture);
            }
        }
        
        public static string txtDoesNotMatchCredits {
            get {
                return ResourceManager.GetString("txtDoesNotMatchCredits", resourceCulture);
            }
        }
        
        public static string txtDoesNotMatchThe {
            get {
                return ResourceManager.GetString("txtDoesNotMatchThe", resourceCulture);
            }
        }
        
        public static string txtDoesntBelongToPartNumber {
            get {
                return ResourceManager.GetString("txtDoesntBelongToPartNumber", resourceCulture);
            }
        }
        
        public static string txtDoesntMatchISegement {
            get {
                return ResourceManager.GetString("txtDoesntMatchISegement", resourceCulture);
            }
        }
        
        public static string txtDoesntMatchWithSegment {
            get {
                return ResourceManager.GetString("txtDoesntMatchWithSegment", resourceCulture);
            }
        }
        
        public static string txtDoYouWantToContinue {
            get {
                return ResourceManager.GetString("txtDoYouWantToContinue", resourceCulture);
            }
        }
        
        public static string txtDoYouWishToSetAll {
            get {
                return ResourceManager.GetString("txtDoYouWishToSetAll", resourceCulture);
            }
        }
        
        public static string txtDuplicateLinkedAccount {
            get {
                return ResourceManager.GetString("txtDuplicateLinkedAccount", resourceCulture);
            }
        }
        
        public static string txtDuplicatesNotallowedMessage {
            get {
                return ResourceManager.GetString("txtDuplicatesNotallowedMessage", resourceCulture);
            }
        }
        
        public static string txtEarlyTDateMessage {
            get {
                return ResourceManager.GetString("txtEarlyTDateMessage", resourceCulture);
            }
        }
        
        public static string txtEmailAddrresVerification {
            get {
                return ResourceManager.GetString("txtEmailAddrresVerification", resourceCulture);
            }
        }
        
        public static string txtEmailDocuments {
            get {
                return ResourceManager.GetString("txtEmailDocuments", resourceCulture);
            }
        }
        
        public static string txtEnterDisposalReason {
            get {
                return ResourceManager.GetString("txtEnterDisposalReason", resourceCulture);
            }
        }
        
        public static string txtEnteredQnty {
            get {
                return ResourceManager.GetString("txtEnteredQnty", resourceCulture);
            }
        }
        
        public static string txtEnterProceeds {
            get {
                return ResourceManager.GetString("txtEnterProceeds", resourceCulture);
            }
        }
        
        public static string txtEnterValueToIssue {
            get {
                return ResourceManager.GetString("txtEnterValueToIssue", resourceCulture);
            }
        }
        
        public static string txtESDBlockPrinting {
            get {
                return ResourceManager.GetString("txtESDBlockPrinting", resourceCulture);
            }
        }
        
        public static string txtESDCreditNoteRequiredInvoiceNumber {
            get {
                return ResourceManager.GetString("txtESDCreditNoteRequiredInvoiceNumber", resourceCulture);
            }
        }
        
        public static string txtESDCreditNoteRequiredInvoiceNumberKenya {
            get {
                return ResourceManager.GetString("txtESDCreditNoteRequiredInvoiceNumberKenya", resourceCulture);
            }
        }
        
        public static string txtESDCreditNoteRequiredInvoiceNumberMauritius {
            get {
                return ResourceManager.GetString("txtESDCreditNoteRequiredInvoiceNumberMauritius", resourceCulture);
            }
        }
        
        public static string TXTESDInclusiveExclusiveTaxKenya {
            get {
                return ResourceManager.GetString("TXTESDInclusiveExclusiveTaxKenya", resourceCulture);
            }
        }
        
        public static string txtESDSignedFailedMessage {
            get {
                return ResourceManager.GetString("txtESDSignedFailedMessage", resourceCulture);
            }
        }
        
        public static string txtEstimatedLocalCostandEstimatedImportCostOnly {
            get {
                return ResourceManager.GetString("txtEstimatedLocalCostandEstimatedImportCostOnly", resourceCulture);
            }
        }
        
        public static string txtEvaluationExpiredExceptionMessage {
            get {
                return ResourceManager.GetString("txtEvaluationExpiredExceptionMessage", resourceCulture);
            }
        }
        
        public static string txtExceedMaximumLimit {
            get {
                return ResourceManager.GetString("txtExceedMaximumLimit", resourceCulture);
            }
        }
        
        public static string txtExchangeRounding {
            get {
                return ResourceManager.GetString("txtExchangeRounding", resourceCulture);
            }
        }
        
        public static string txtExclusiveMode {
            get {
                return ResourceManager.GetString("txtExclusiveMode", resourceCulture);
            }
        }
        
        public static string txtExclusiveModePreventOtherUsers {
            get {
                return ResourceManager.GetString("txtExclusiveModePreventOtherUsers", resourceCulture);
            }
        }
        
        public static string txtExpiryDateCannotBeSelected {
            get {
                return ResourceManager.GetString("txtExpiryDateCannotBeSelected", resourceCulture);
            }
        }
        
        public static string txtExpiryDatesCannotBeDeactivated {
            get {
                return ResourceManager.GetString("txtExpiryDatesCannotBeDeactivated", resourceCulture);
            }
        }
        
        public static string txtFileSizeExceedSizeLimit {
            get {
                return ResourceManager.GetString("txtFileSizeExceedSizeLimit", resourceCulture);
            }
        }
        
        public static string txtFinancialYearProcessing {
            get {
                return ResourceManager.GetString("txtFinancialYearProcessing", resourceCulture);
            }
        }
        
        public static string txtForeignAmountCantZeroMessage {
            get {
                return ResourceManager.GetString("txtForeignAmountCantZeroMessage", resourceCulture);
            }
        }
        
        public static string txtForeignCurInHomeCurMessage {
            get {
                return ResourceManager.GetString("txtForeignCurInHomeCurMessage", resourceCulture);
            }
        }
        
        public static string txtFormNotCreatedMessageFormNotCreatedMessage {
            get {
                return ResourceManager.GetString("txtFormNotCreatedMessageFormNotCreatedMessage", resourceCulture);
            }
        }
        
        public static string txtFromTaxCodeContainInclusivePriceTaxCode {
            get {
                return ResourceManager.GetString("txtFromTaxCodeContainInclusivePriceTaxCode", resourceCulture);
            }
        }
        
        public static string txtFunctionCannotBeTerminated {
            get {
                return ResourceManager.GetString("txtFunctionCannotBeTerminated", resourceCulture);
            }
        }
        
        public static string txtGenerateQuantityBlankMessage {
            get {
                return ResourceManager.GetString("txtGenerateQuantityBlankMessage", resourceCulture);
            }
        }
        
        public static string txtGenerateQuantityNumericMessage {
            get {
                return ResourceManager.GetString("txtGenerateQuantityNumericMessage", resourceCulture);
            }
        }
        
        public static string txtGLAccountNotFoundCurrentMessage {
            get {
                return ResourceManager.GetString("txtGLAccountNotFoundCurrentMessage", resourceCulture);
            }
        }
        
        public static string txtGLAccountNotFoundPreviousMessage {
            get {
                return ResourceManager.GetString("txtGLAccountNotFoundPreviousMessage", resourceCulture);
            }
        }
        
        public static string txtGLAccountRequired {
            get {
                return ResourceManager.GetString("txtGLAccountRequired", resourceCulture);
            }
        }
        
        public static string txtGLAccountUnbalancedCurrentMessage {
            get {
                return ResourceManager.GetString("txtGLAccountUnbalancedCurrentMessage", resourceCulture);
            }
        }
        
        public static string txtGLAccountUnbalancedPreviousMessage {
            get {
                return ResourceManager.GetString("txtGLAccountUnbalancedPreviousMessage", resourceCulture);
            }
        }
        
        public static string txtGLEntriesCantPostMessage {
            get {
                return ResourceManager.GetString("txtGLEntriesCantPostMessage", resourceCulture);
            }
        }
        
        public static string txtGLSecurityEnforcedAcc {
            get {
                return ResourceManager.GetString("txtGLSecurityEnforcedAcc", resourceCulture);
            }
        }
        
        public static string txtGLTransNotPostedMessage {
            get {
                return ResourceManager.GetString("txtGLTransNotPostedMessage", resourceCulture);
            }
        }
        
        public static string txtGoodsInTransit {
            get {
                return ResourceManager.GetString("txtGoodsInTransit", resourceCulture);
            }
        }
        
        public static string txtGridDataLostMessage {
            get {
                return ResourceManager.GetString("txtGridDataLostMessage", resourceCulture);
            }
        }
        
        public static string txtGroupCode {
            get {
                return ResourceManager.GetString("txtGroupCode", resourceCulture);
            }
        }
        
        public static string txtHasNoBinAssign {
            get {
                return ResourceManager.GetString("txtHasNoBinAssign", resourceCulture);
            }
        }
        
        public static string txtHasNoQntyForAdjustment {
            get {
                return ResourceManager.GetString("txtHasNoQntyForAdjustment", resourceCulture);
            }
        }
        
        public static string txtHasOverDueInvoices {
            get {
                return ResourceManager.GetString("txtHasOverDueInvoices", resourceCulture);
            }
        }
        
        public static string txtHeight {
            get {
                return ResourceManager.GetString("txtHeight", resourceCulture);
            }
        }
        
        public static string txtHeightCannotBeZeroOnLine {
            get {
                return ResourceManager.GetString("txtHeightCannotBeZeroOnLine", resourceCulture);
            }
        }
        
        public static string txtHistoricalAdjustError {
            get {
                return ResourceManager.GetString("txtHistoricalAdjustError", resourceCulture);
            }
        }
        
        public static string txtHistoricalData {
            get {
                return ResourceManager.GetString("txtHistoricalData", resourceCulture);
            }
        }
        
        public static string txtHistoricalPeriodException {
            get {
                return ResourceManager.GetString("txtHistoricalPeriodException", resourceCulture);
            }
        }
        
        public static string txtHistoricalPeriodMessage {
            get {
                return ResourceManager.GetString("txtHistoricalPeriodMessage", resourceCulture);
            }
        }
        
        public static string txtHistoricTransCantReversed {
            get {
                return ResourceManager.GetString("txtHistoricTransCantReversed", resourceCulture);
            }
        }
        
        public static string txtHistoryMustOnForOpeningBal {
            get {
                return ResourceManager.GetString("txtHistoryMustOnForOpeningBal", resourceCulture);
            }
        }
        
        public static string txtHomeAmountCantZeroMessage {
            get {
                return ResourceManager.GetString("txtHomeAmountCantZeroMessage", resourceCulture);
            }
        }
        
        public static string txtHP {
            get {
                return ResourceManager.GetString("txtHP", resourceCulture);
            }
        }
        
        public static string txtHPCategoryException {
            get {
                return ResourceManager.GetString("txtHPCategoryException", resourceCulture);
            }
        }
        
        public static string txtHSCode {
            get {
                return ResourceManager.GetString("txtHSCode", resourceCulture);
            }
        }
        
        public static string txtHSDesc {
            get {
                return ResourceManager.GetString("txtHSDesc", resourceCulture);
            }
        }
        
        public static string txtHTTPHeaderNotRecognized {
            get {
                return ResourceManager.GetString("txtHTTPHeaderNotRecognized", resourceCulture);
            }
        }
        
        public static string txtImportBlankFileMessage {
            get {
                return ResourceManager.GetString("txtImportBlankFileMessage", resourceCulture);
            }
        }
        
        public static string txtImportCompleted {
            get {
                return ResourceManager.GetString("txtImportCompleted", resourceCulture);
            }
        }
        
        public static string txtImportedSimplyInventory {
            get {
                return ResourceManager.GetString("txtImportedSimplyInventory", resourceCulture);
            }
        }
        
        public static string txtImportingPricelist {
            get {
                return ResourceManager.GetString("txtImportingPricelist", resourceCulture);
            }
        }
        
        public static string txtImportingStatementLine {
            get {
                return ResourceManager.GetString("txtImportingStatementLine", resourceCulture);
            }
        }
        
        public static string txtImportingTaxCodes {
            get {
                return ResourceManager.GetString("txtImportingTaxCodes", resourceCulture);
            }
        }
        
        public static string txtImportManufactureBOMError547 {
            get {
                return ResourceManager.GetString("txtImportManufactureBOMError547", resourceCulture);
            }
        }
        
        public static string txtImportSimplyAcct {
            get {
                return ResourceManager.GetString("txtImportSimplyAcct", resourceCulture);
            }
        }
        
        public static string txtImportSimplyTitle {
            get {
                return ResourceManager.GetString("txtImportSimplyTitle", resourceCulture);
            }
        }
        
        public static string txtImproperInventoryMessage {
            get {
                return ResourceManager.GetString("txtImproperInventoryMessage", resourceCulture);
            }
        }
        
        public static string txtInactive {
            get {
                return ResourceManager.GetString("txtInactive", resourceCulture);
            }
        }
        
        public static string txtInCash {
            get {
                return ResourceManager.GetString("txtInCash", resourceCulture);
            }
        }
        
        public static string txtIncludeRelatedItem {
            get {
                return ResourceManager.GetString("txtIncludeRelatedItem", resourceCulture);
            }
        }
        
        public static string txtIncorrectBarcodeScanned {
            get {
                return ResourceManager.GetString("txtIncorrectBarcodeScanned", resourceCulture);
            }
        }
        
        public static string txtInDeliveryMethodsMasterfile {
            get {
                return ResourceManager.GetString("txtInDeliveryMethodsMasterfile", resourceCulture);
            }
        }
        
        public static string txtInstallmentSaleWithNegativeTotal {
            get {
                return ResourceManager.GetString("txtInstallmentSaleWithNegativeTotal", resourceCulture);
            }
        }
        
        public static string txtInstallmentSaleWithZeroTotal {
            get {
                return ResourceManager.GetString("txtInstallmentSaleWithZeroTotal", resourceCulture);
            }
        }
        
        public static string txtInstalmentSalesCompliant {
            get {
                return ResourceManager.GetString("txtInstalmentSalesCompliant", resourceCulture);
            }
        }
        
        public static string txtInstalmentSalesMessage {
            get {
                return ResourceManager.GetString("txtInstalmentSalesMessage", resourceCulture);
            }
        }
        
        public static string txtInterestBillingInProgress {
            get {
                return ResourceManager.GetString("txtInterestBillingInProgress", resourceCulture);
            }
        }
        
        public static string txtInterestHasBeenRun {
            get {
                return ResourceManager.GetString("txtInterestHasBeenRun", resourceCulture);
            }
        }
        
        public static string txtInvAdjDoc {
            get {
                return ResourceManager.GetString("txtInvAdjDoc", resourceCulture);
            }
        }
        
        public static string txtInvAdjustmentsSerialValidation {
            get {
                return ResourceManager.GetString("txtInvAdjustmentsSerialValidation", resourceCulture);
            }
        }
        
        public static string txtInvalidConsolidationParamMessage {
            get {
                return ResourceManager.GetString("txtInvalidConsolidationParamMessage", resourceCulture);
            }
        }
        
        public static string txtInvalidCredentials {
            get {
                return ResourceManager.GetString("txtInvalidCredentials", resourceCulture);
            }
        }
        
        public static string txtInvalidCurrencyExcRateMessage {
            get {
                return ResourceManager.GetString("txtInvalidCurrencyExcRateMessage", resourceCulture);
            }
        }
        
        public static string txtInvalidExpiryDateMessage {
            get {
                return ResourceManager.GetString("txtInvalidExpiryDateMessage", resourceCulture);
            }
        }
        
        public static string txtInvalidFileSelectedMessage {
            get {
                return ResourceManager.GetString("txtInvalidFileSelectedMessage", resourceCulture);
            }
        }
        
        public static string txtInvalidForeignAmountMessage {
            get {
                return ResourceManager.GetString("txtInvalidForeignAmountMessage", resourceCulture);
            }
        }
        
        public static string txtInvalidJEDepartmentMessage {
            get {
                return ResourceManager.GetString("txtInvalidJEDepartmentMessage", resourceCulture);
            }
        }
        
        public static string txtInvalidQuantityMessage {
            get {
                return ResourceManager.GetString("txtInvalidQuantityMessage", resourceCulture);
            }
        }
        
        public static string txtInvalidUrlMessage {
            get {
                return ResourceManager.GetString("txtInvalidUrlMessage", resourceCulture);
            }
        }
        
        public static string txtInvalidUsernamePassword {
            get {
                return ResourceManager.GetString("txtInvalidUsernamePassword", resourceCulture);
            }
        }
        
        public static string txtInvalidUserOperationJounrelCodeException {
            get {
                return ResourceManager.GetString("txtInvalidUserOperationJounrelCodeException", resourceCulture);
            }
        }
        
        public static string txtInvAmtLessThanCRReceiptAmt {
            get {
                return ResourceManager.GetString("txtInvAmtLessThanCRReceiptAmt", resourceCulture);
            }
        }
        
        public static string txtInvAmtLessThanLBReceiptAmt {
            get {
                return ResourceManager.GetString("txtInvAmtLessThanLBReceiptAmt", resourceCulture);
            }
        }
        
        public static string txtInvAmtLessThanSOReceiptAmt {
            get {
                return ResourceManager.GetString("txtInvAmtLessThanSOReceiptAmt", resourceCulture);
            }
        }
        
        public static string txtInvAsmDoc {
            get {
                return ResourceManager.GetString("txtInvAsmDoc", resourceCulture);
            }
        }
        
        public static string txtInvCantNegativeMessage {
            get {
                return ResourceManager.GetString("txtInvCantNegativeMessage", resourceCulture);
            }
        }
        
        public static string txtInventoryCategorySecurityEnforced {
            get {
                return ResourceManager.GetString("txtInventoryCategorySecurityEnforced", resourceCulture);
            }
        }
        
        public static string txtInventoryFix {
            get {
                return ResourceManager.GetString("txtInventoryFix", resourceCulture);
            }
        }
        
        public static string txtInventoryIDNotFoundMessage {
            get {
                return ResourceManager.GetString("txtInventoryIDNotFoundMessage", resourceCulture);
            }
        }
        
        public static string txtInventoryIDNotInAcumaticaMessage {
            get {
                return ResourceManager.GetString("txtInventoryIDNotInAcumaticaMessage", resourceCulture);
            }
        }
        
        public static string txtInventoryImagesImporting {
            get {
                return ResourceManager.GetString("txtInventoryImagesImporting", resourceCulture);
            }
        }
        
        public static string txtInventoryItemNumber {
            get {
                return ResourceManager.GetString("txtInventoryItemNumber", resourceCulture);
            }
        }
        
        public static string txtInventoryTrackingData {
            get {
                return ResourceManager.GetString("txtInventoryTrackingData", resourceCulture);
            }
        }
        
        public static string txtInvEntryBuyoutAdjustNotAllowed {
            get {
                return ResourceManager.GetString("txtInvEntryBuyoutAdjustNotAllowed", resourceCulture);
            }
        }
        
        public static string txtInvEntryBuyoutInBOM {
            get {
                return ResourceManager.GetString("txtInvEntryBuyoutInBOM", resourceCulture);
            }
        }
        
        public static string txtInvEntryCommitedInvTrans {
            get {
                return ResourceManager.GetString("txtInvEntryCommitedInvTrans", resourceCulture);
            }
        }
        
        public static string txtInvEntryCommitedJournals {
            get {
                return ResourceManager.GetString("txtInvEntryCommitedJournals", resourceCulture);
            }
        }
        
        public static string txtInvEntryExpenseAcctNotFound {
            get {
                return ResourceManager.GetString("txtInvEntryExpenseAcctNotFound", resourceCulture);
            }
        }
        
        public static string txtInvEntryJournalAdjustNotAllowed {
            get {
                return ResourceManager.GetString("txtInvEntryJournalAdjustNotAllowed", resourceCulture);
            }
        }
        
        public static string txtInvEntryJournalCommitBeforeInv {
            get {
                return ResourceManager.GetString("txtInvEntryJournalCommitBeforeInv", resourceCulture);
            }
        }
        
        public static string txtInvEntryNegativeQtyPositiveSelling {
            get {
                return ResourceManager.GetString("txtInvEntryNegativeQtyPositiveSelling", resourceCulture);
            }
        }
        
        public static string txtInvEntryNegativeQtyPositiveVal {
            get {
                return ResourceManager.GetString("txtInvEntryNegativeQtyPositiveVal", resourceCulture);
            }
        }
        
        public static string txtInvEntryNegativeSellingPrice {
            get {
                return ResourceManager.GetString("txtInvEntryNegativeSellingPrice", resourceCulture);
            }
        }
        
        public static string txtInvEntryNegStockAdjust {
            get {
                return ResourceManager.GetString("txtInvEntryNegStockAdjust", resourceCulture);
            }
        }
        
        public static string txtInvEntryPositiveLineNumber {
            get {
                return ResourceManager.GetString("txtInvEntryPositiveLineNumber", resourceCulture);
            }
        }
        
        public static string txtInvEntryPrivideItemNumber {
            get {
                return ResourceManager.GetString("txtInvEntryPrivideItemNumber", resourceCulture);
            }
        }
        
        public static string txtInvEntryPrivideLocation {
            get {
                return ResourceManager.GetString("txtInvEntryPrivideLocation", resourceCulture);
            }
        }
    }
}
