namespace Palladium.Common.Properties.languages {
    public partial class Resources {
        
        public static string msgFormSetupRMApprovedReqFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupRMApprovedReqFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupRMFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupRMFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupRQFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupRQFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupSHFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupSHFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupSHLBLFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupSHLBLFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupSPFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupSPFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupSTBBFFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupSTBBFFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupSTFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupSTFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupSTSLSFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupSTSLSFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFormSetupTKFileNotFound {
            get {
                return ResourceManager.GetString("msgFormSetupTKFileNotFound", resourceCulture);
            }
        }
        
        public static string msgFunctionNotTerminated {
            get {
                return ResourceManager.GetString("msgFunctionNotTerminated", resourceCulture);
            }
        }
        
        public static string msgGeneralErrorTitle {
            get {
                return ResourceManager.GetString("msgGeneralErrorTitle", resourceCulture);
            }
        }
        
        public static string msghasanegativequantityvalueNegativevaluesarenotallowed {
            get {
                return ResourceManager.GetString("msghasanegativequantityvalueNegativevaluesarenotallowed", resourceCulture);
            }
        }
        
        public static string msghasanegativesellingpricevalueNegativevaluesarenotallowed {
            get {
                return ResourceManager.GetString("msghasanegativesellingpricevalueNegativevaluesarenotallowed", resourceCulture);
            }
        }
        
        public static string msghasanegativetotalpricevalueNegativevaluesarenotallowed {
            get {
                return ResourceManager.GetString("msghasanegativetotalpricevalueNegativevaluesarenotallowed", resourceCulture);
            }
        }
        
        public static string msgHistoricalPeriodsTransactionsCannotAdjust {
            get {
                return ResourceManager.GetString("msgHistoricalPeriodsTransactionsCannotAdjust", resourceCulture);
            }
        }
        
        public static string msgHistoryAmountNotZero {
            get {
                return ResourceManager.GetString("msgHistoryAmountNotZero", resourceCulture);
            }
        }
        
        public static string msgHistoryReceivableAmount {
            get {
                return ResourceManager.GetString("msgHistoryReceivableAmount", resourceCulture);
            }
        }
        
        public static string msgHistoryReceivableForeignAmount {
            get {
                return ResourceManager.GetString("msgHistoryReceivableForeignAmount", resourceCulture);
            }
        }
        
        public static string msgHistoryTransactionInvoices {
            get {
                return ResourceManager.GetString("msgHistoryTransactionInvoices", resourceCulture);
            }
        }
        
        public static string msgHTTPstatusNotFoundMessage {
            get {
                return ResourceManager.GetString("msgHTTPstatusNotFoundMessage", resourceCulture);
            }
        }
        
        public static string msgImportAccountError2627 {
            get {
                return ResourceManager.GetString("msgImportAccountError2627", resourceCulture);
            }
        }
        
        public static string msgImportCancelled {
            get {
                return ResourceManager.GetString("msgImportCancelled", resourceCulture);
            }
        }
        
        public static string msgImportConfirmationMessage {
            get {
                return ResourceManager.GetString("msgImportConfirmationMessage", resourceCulture);
            }
        }
        
        public static string msgImportPrice {
            get {
                return ResourceManager.GetString("msgImportPrice", resourceCulture);
            }
        }
        
        public static string msgImportSalesOrderStandard547 {
            get {
                return ResourceManager.GetString("msgImportSalesOrderStandard547", resourceCulture);
            }
        }
        
        public static string msgImportSalesTitle {
            get {
                return ResourceManager.GetString("msgImportSalesTitle", resourceCulture);
            }
        }
        
        public static string msgImportVendCustError547 {
            get {
                return ResourceManager.GetString("msgImportVendCustError547", resourceCulture);
            }
        }
        
        public static string msgImportVendError547 {
            get {
                return ResourceManager.GetString("msgImportVendError547", resourceCulture);
            }
        }
        
        public static string msgImproperInventoryMessage {
            get {
                return ResourceManager.GetString("msgImproperInventoryMessage", resourceCulture);
            }
        }
        
        public static string msgIncludeBatchListReport {
            get {
                return ResourceManager.GetString("msgIncludeBatchListReport", resourceCulture);
            }
        }
        
        public static string msgInfobipBulkSuccessResponse {
            get {
                return ResourceManager.GetString("msgInfobipBulkSuccessResponse", resourceCulture);
            }
        }
        
        public static string msgInformationPassedSuccessfully {
            get {
                return ResourceManager.GetString("msgInformationPassedSuccessfully", resourceCulture);
            }
        }
        
        public static string msgInvalidCellFormat {
            get {
                return ResourceManager.GetString("msgInvalidCellFormat", resourceCulture);
            }
        }
        
        public static string msgInvalidNumber {
            get {
                return ResourceManager.GetString("msgInvalidNumber", resourceCulture);
            }
        }
        
        public static string msgInvalidSetWBDURI {
            get {
                return ResourceManager.GetString("msgInvalidSetWBDURI", resourceCulture);
            }
        }
        
        public static string msgInvalidSetWBHURI {
            get {
                return ResourceManager.GetString("msgInvalidSetWBHURI", resourceCulture);
            }
        }
        
        public static string msgInvCategotyValidation {
            get {
                return ResourceManager.GetString("msgInvCategotyValidation", resourceCulture);
            }
        }
        
        public static string msgInvRepackNoValidItemsFound {
            get {
                return ResourceManager.GetString("msgInvRepackNoValidItemsFound", resourceCulture);
            }
        }
        
        public static string msgInvRepackOriginalCostNotMatch {
            get {
                return ResourceManager.GetString("msgInvRepackOriginalCostNotMatch", resourceCulture);
            }
        }
        
        public static string msgInvRepackOriginalItemsLocationValidation {
            get {
                return ResourceManager.GetString("msgInvRepackOriginalItemsLocationValidation", resourceCulture);
            }
        }
        
        public static string msgInvRepackOriginalItemsQuantityValidation {
            get {
                return ResourceManager.GetString("msgInvRepackOriginalItemsQuantityValidation", resourceCulture);
            }
        }
        
        public static string msgInvRepackOriginalItemsSerialValidation {
            get {
                return ResourceManager.GetString("msgInvRepackOriginalItemsSerialValidation", resourceCulture);
            }
        }
        
        public static string msgInvRepackOriginalQuantityValidation {
            get {
                return ResourceManager.GetString("msgInvRepackOriginalQuantityValidation", resourceCulture);
            }
        }
        
        public static string msgInvRepackOriginalSerialValidation {
            get {
                return ResourceManager.GetString("msgInvRepackOriginalSerialValidation", resourceCulture);
            }
        }
        
        public static string msgInvRepackOriginalWeightNotMatch {
            get {
                return ResourceManager.GetString("msgInvRepackOriginalWeightNotMatch", resourceCulture);
            }
        }
        
        public static string msgInvRepackRepackItemsLocationValidation {
            get {
                return ResourceManager.GetString("msgInvRepackRepackItemsLocationValidation", resourceCulture);
            }
        }
        
        public static string msgInvRepackRepackItemsQuantityValidation {
            get {
                return ResourceManager.GetString("msgInvRepackRepackItemsQuantityValidation", resourceCulture);
            }
        }
        
        public static string msgInvRepackRepackItemsSerialValidation {
            get {
                return ResourceManager.GetString("msgInvRepackRepackItemsSerialValidation", resourceCulture);
            }
        }
        
        public static string msgInvRepackRepackQuantityValidation {
            get {
                return ResourceManager.GetString("msgInvRepackRepackQuantityValidation", resourceCulture);
            }
        }
        
        public static string msgInvRepackRepackSerialValidation {
            get {
                return ResourceManager.GetString("msgInvRepackRepackSerialValidation", resourceCulture);
            }
        }
        
        public static string msgInvRepackSelectRepackItemWarning {
            get {
                return ResourceManager.GetString("msgInvRepackSelectRepackItemWarning", resourceCulture);
            }
        }
        
        public static string msgInvSearchValidation {
            get {
                return ResourceManager.GetString("msgInvSearchValidation", resourceCulture);
            }
        }
        
        public static string msgIsEmail {
            get {
                return ResourceManager.GetString("msgIsEmail", resourceCulture);
            }
        }
        
        public static string msgIsInstallmentTermSelected {
            get {
                return ResourceManager.GetString("msgIsInstallmentTermSelected", resourceCulture);
            }
        }
        
        public static string msgIssuePickTicketConfirmation {
            get {
                return ResourceManager.GetString("msgIssuePickTicketConfirmation", resourceCulture);
            }
        }
        
        public static string msgIssueQtyLessWarning {
            get {
                return ResourceManager.GetString("msgIssueQtyLessWarning", resourceCulture);
            }
        }
        
        public static string msgIssueQtyNotEqualToPurchaseQty {
            get {
                return ResourceManager.GetString("msgIssueQtyNotEqualToPurchaseQty", resourceCulture);
            }
        }
        
        public static string msgItemNumber {
            get {
                return ResourceManager.GetString("msgItemNumber", resourceCulture);
            }
        }
        
        public static string msgItemNumberingConventionDoesntExist {
            get {
                return ResourceManager.GetString("msgItemNumberingConventionDoesntExist", resourceCulture);
            }
        }
        
        public static string msgItemNumberingConventionSegment {
            get {
                return ResourceManager.GetString("msgItemNumberingConventionSegment", resourceCulture);
            }
        }
        
        public static string msgJobNumberMandatory {
            get {
                return ResourceManager.GetString("msgJobNumberMandatory", resourceCulture);
            }
        }
        
        public static string msgJobTemplateDuplication {
            get {
                return ResourceManager.GetString("msgJobTemplateDuplication", resourceCulture);
            }
        }
        
        public static string msgJobTemplateInUsed {
            get {
                return ResourceManager.GetString("msgJobTemplateInUsed", resourceCulture);
            }
        }
        
        public static string msgJournalCodeforSalesDiscounts {
            get {
                return ResourceManager.GetString("msgJournalCodeforSalesDiscounts", resourceCulture);
            }
        }
        
        public static string msgLastNextServiceDateValidation {
            get {
                return ResourceManager.GetString("msgLastNextServiceDateValidation", resourceCulture);
            }
        }
        
        public static string msgLineDoesNotHaveTaxCode {
            get {
                return ResourceManager.GetString("msgLineDoesNotHaveTaxCode", resourceCulture);
            }
        }
        
        public static string msgLocationHasInvPresentOrHistoryPresent {
            get {
                return ResourceManager.GetString("msgLocationHasInvPresentOrHistoryPresent", resourceCulture);
            }
        }
        
        public static string msgLocationUsedElsewhere {
            get {
                return ResourceManager.GetString("msgLocationUsedElsewhere", resourceCulture);
            }
        }
        
        public static string msgLookupTableItemSegment {
            get {
                return ResourceManager.GetString("msgLookupTableItemSegment", resourceCulture);
            }
        }
        
        public static string msgMakeSupplierAddressSameAsCustomerAddress {
            get {
                return ResourceManager.GetString("msgMakeSupplierAddressSameAsCustomerAddress", resourceCulture);
            }
        }
        
        public static string msgMarkShippedConfirmation {
            get {
                return ResourceManager.GetString("msgMarkShippedConfirmation", resourceCulture);
            }
        }
        
        public static string msgMarkShippedShipmentConfirmation {
            get {
                return ResourceManager.GetString("msgMarkShippedShipmentConfirmation", resourceCulture);
            }
        }
        
        public static string msgMaxStartDate {
            get {
                return ResourceManager.GetString("msgMaxStartDate", resourceCulture);
            }
        }
        
        public static string msgMBoxErrorTitle {
            get {
                return ResourceManager.GetString("msgMBoxErrorTitle", resourceCulture);
            }
        }
        
        public static string msgMessageNotSent {
            get {
                return ResourceManager.GetString("msgMessageNotSent", resourceCulture);
            }
        }
        
        public static string msgMessageSentSuccessMessage {
            get {
                return ResourceManager.GetString("msgMessageSentSuccessMessage", resourceCulture);
            }
        }
        
        public static string msgMissingExcelColMessage {
            get {
                return ResourceManager.GetString("msgMissingExcelColMessage", resourceCulture);
            }
        }
        
        public static string msgMultipleBinInactive {
            get {
                return ResourceManager.GetString("msgMultipleBinInactive", resourceCulture);
            }
        }
        
        public static string msgMultipleBinInactiveConfirmation {
            get {
                return ResourceManager.GetString("msgMultipleBinInactiveConfirmation", resourceCulture);
            }
        }
        
        public static string msgNameExistMessage {
            get {
                return ResourceManager.GetString("msgNameExistMessage", resourceCulture);
            }
        }
        
        public static string msgNameNotNullMessage {
            get {
                return ResourceManager.GetString("msgNameNotNullMessage", resourceCulture);
            }
        }
        
        public static string msgNoDocumentCustomerMessage {
            get {
                return ResourceManager.GetString("msgNoDocumentCustomerMessage", resourceCulture);
            }
        }
        
        public static string msgNODocumentFound {
            get {
                return ResourceManager.GetString("msgNODocumentFound", resourceCulture);
            }
        }
        
        public static string msgNoDocumentMessage {
            get {
                return ResourceManager.GetString("msgNoDocumentMessage", resourceCulture);
            }
        }
        
        public static string msgNoJobTemplateCustomerMessage {
            get {
                return ResourceManager.GetString("msgNoJobTemplateCustomerMessage", resourceCulture);
            }
        }
        
        public static string msgNoJobTemplateMessage {
            get {
                return ResourceManager.GetString("msgNoJobTemplateMessage", resourceCulture);
            }
        }
        
        public static string msgNoMatchFoundMessage {
            get {
                return ResourceManager.GetString("msgNoMatchFoundMessage", resourceCulture);
            }
        }
        
        public static string msgNoMessageAlert {
            get {
                return ResourceManager.GetString("msgNoMessageAlert", resourceCulture);
            }
        }
        
        public static string msgNoPrePaymentCreatedByThisTransaction {
            get {
                return ResourceManager.GetString("msgNoPrePaymentCreatedByThisTransaction", resourceCulture);
            }
        }
        
        public static string msgNoSalesRightMessage {
            get {
                return ResourceManager.GetString("msgNoSalesRightMessage", resourceCulture);
            }
        }
        
        public static string msgNotFoundMessage {
            get {
                return ResourceManager.GetString("msgNotFoundMessage", resourceCulture);
            }
        }
        
        public static string msgnotfoundonrow {
            get {
                return ResourceManager.GetString("msgnotfoundonrow", resourceCulture);
            }
        }
        
        public static string msgNotificationSentTo {
            get {
                return ResourceManager.GetString("msgNotificationSentTo", resourceCulture);
            }
        }
        
        public static string msgOneDefaultBin {
            get {
                return ResourceManager.GetString("msgOneDefaultBin", resourceCulture);
            }
        }
        
        public static string msgOpenTextFileAlert {
            get {
                return ResourceManager.GetString("msgOpenTextFileAlert", resourceCulture);
            }
        }
        
        public static string msgOperationCouldNotbeCompleted {
            get {
                return ResourceManager.GetString("msgOperationCouldNotbeCompleted", resourceCulture);
            }
        }
        
        public static string msgOrderInfoisMissing {
            get {
                return ResourceManager.GetString("msgOrderInfoisMissing", resourceCulture);
            }
        }
        
        public static string msgOriginalQtyDisplayed {
            get {
                return ResourceManager.GetString("msgOriginalQtyDisplayed", resourceCulture);
            }
        }
        
        public static string msgOutlookConnectionError {
            get {
                return ResourceManager.GetString("msgOutlookConnectionError", resourceCulture);
            }
        }
        
        public static string msgOverallDiscountPercentage {
            get {
                return ResourceManager.GetString("msgOverallDiscountPercentage", resourceCulture);
            }
        }
        
        public static string msgOverwriteExistingFile {
            get {
                return ResourceManager.GetString("msgOverwriteExistingFile", resourceCulture);
            }
        }
        
        public static string msgPartNumberDoesntMatchWithItemNumberingConventionFormatPartNumber {
            get {
                return ResourceManager.GetString("msgPartNumberDoesntMatchWithItemNumberingConventionFormatPartNumber", resourceCulture);
            }
        }
        
        public static string msgPasswordNotBeBlank {
            get {
                return ResourceManager.GetString("msgPasswordNotBeBlank", resourceCulture);
            }
        }
        
        public static string msgPaymentAmountAndPrepaymentgreaterException {
            get {
                return ResourceManager.GetString("msgPaymentAmountAndPrepaymentgreaterException", resourceCulture);
            }
        }
        
        public static string msgPaymentAmountAndPrepaymentlessException {
            get {
                return ResourceManager.GetString("msgPaymentAmountAndPrepaymentlessException", resourceCulture);
            }
        }
        
        public static string msgPaymentAmountAndTotalgreaterException {
            get {
                return ResourceManager.GetString("msgPaymentAmountAndTotalgreaterException", resourceCulture);
            }
        }
        
        public static string msgPaymentAmountAndTotallessException {
            get {
                return ResourceManager.GetString("msgPaymentAmountAndTotallessException", resourceCulture);
            }
        }
        
        public static string msgPaymentAmountException {
            get {
                return ResourceManager.GetString("msgPaymentAmountException", resourceCulture);
            }
        }
        
        public static string msgPaymentDidNotComeFromInvoices {
            get {
                return ResourceManager.GetString("msgPaymentDidNotComeFromInvoices", resourceCulture);
            }
        }
        
        public static string msgPaymentDocNumberException {
            get {
                return ResourceManager.GetString("msgPaymentDocNumberException", resourceCulture);
            }
        }
        
        public static string msgPaymentDoesNotMatch {
            get {
                return ResourceManager.GetString("msgPaymentDoesNotMatch", resourceCulture);
            }
        }
        
        public static string msgPaymentMethodRequuired {
            get {
                return ResourceManager.GetString("msgPaymentMethodRequuired", resourceCulture);
            }
        }
        
        public static string msgPaymentProcessException {
            get {
                return ResourceManager.GetString("msgPaymentProcessException", resourceCulture);
            }
        }
        
        public static string msgPaymentStartDateCannotBeAfterEndDate {
            get {
                return ResourceManager.GetString("msgPaymentStartDateCannotBeAfterEndDate", resourceCulture);
            }
        }
        
        public static string msgPaymentsTotalException {
            get {
                return ResourceManager.GetString("msgPaymentsTotalException", resourceCulture);
            }
        }
        
        public static string msgPaymentTerm {
            get {
                return ResourceManager.GetString("msgPaymentTerm", resourceCulture);
            }
        }
        
        public static string msgPaymentTermsNotFound {
            get {
                return ResourceManager.GetString("msgPaymentTermsNotFound", resourceCulture);
            }
        }
        
        public static string msgPaymentTotalExceedOwingAmount {
            get {
                return ResourceManager.GetString("msgPaymentTotalExceedOwingAmount", resourceCulture);
            }
        }
        
        public static string msgPaymentTotalLessthenOwingAmount {
            get {
                return ResourceManager.GetString("msgPaymentTotalLessthenOwingAmount", resourceCulture);
            }
        }
        
        public static string msgPendingInvoiceSyncConfirmation {
            get {
                return ResourceManager.GetString("msgPendingInvoiceSyncConfirmation", resourceCulture);
            }
        }
        
        public static string msgPickRemainingConfirmation {
            get {
                return ResourceManager.GetString("msgPickRemainingConfirmation", resourceCulture);
            }
        }
        
        public static string msgPL_MessageDisplay {
            get {
                return ResourceManager.GetString("msgPL_MessageDisplay", resourceCulture);
            }
        }
        
        public static string msgPleasechangeitinRow {
            get {
                return ResourceManager.GetString("msgPleasechangeitinRow", resourceCulture);
            }
        }
        
        public static string msgPleaseEnterAtleastOneRequiredLine {
            get {
                return ResourceManager.GetString("msgPleaseEnterAtleastOneRequiredLine", resourceCulture);
            }
        }
        
        public static string msgPleaseEnterAtLeastOneValidLineToContinue {
            get {
                return ResourceManager.GetString("msgPleaseEnterAtLeastOneValidLineToContinue", resourceCulture);
            }
        }
        
        public static string msgPleaseEnterAtleastOneVendorLine {
            get {
                return ResourceManager.GetString("msgPleaseEnterAtleastOneVendorLine", resourceCulture);
            }
        }
        
        public static string msgPleaseSelectAnAvailableApprover {
            get {
                return ResourceManager.GetString("msgPleaseSelectAnAvailableApprover", resourceCulture);
            }
        }
        
        public static string msgPQApprovalEnabledPONotAllowed {
            get {
                return ResourceManager.GetString("msgPQApprovalEnabledPONotAllowed", resourceCulture);
            }
        }
        
        public static string msgPricelistDefault {
            get {
                return ResourceManager.GetString("msgPricelistDefault", resourceCulture);
            }
        }
        
        public static string msgProvideAssetNumber {
            get {
                return ResourceManager.GetString("msgProvideAssetNumber", resourceCulture);
            }
        }
        
        public static string msgPurchaseOrderWarning {
            get {
                return ResourceManager.GetString("msgPurchaseOrderWarning", resourceCulture);
            }
        }
        
        public static string msgPurchaseRefreshingClearQty {
            get {
                return ResourceManager.GetString("msgPurchaseRefreshingClearQty", resourceCulture);
            }
        }
        
        public static string msgPurchaseRequisitionExceedsBudgetLimit {
            get {
                return ResourceManager.GetString("msgPurchaseRequisitionExceedsBudgetLimit", resourceCulture);
            }
        }
        
        public static string msgPurchaseReturnQtyCannotBeMoreThanZero {
            get {
                return ResourceManager.GetString("msgPurchaseReturnQtyCannotBeMoreThanZero", resourceCulture);
            }
        }
        
        public static string msgPwdIsFair {
            get {
                return ResourceManager.GetString("msgPwdIsFair", resourceCulture);
            }
        }
        
        public static string msgPwdIsStrong {
            get {
                return ResourceManager.GetString("msgPwdIsStrong", resourceCulture);
            }
        }
        
        public static string msgPwdIsWeak {
            get {
                return ResourceManager.GetString("msgPwdIsWeak", resourceCulture);
            }
        }
        
        public static string msgQuantityDecreasedMessage {
            get {
                return ResourceManager.GetString("msgQuantityDecreasedMessage", resourceCulture);
            }
        }
        
        public static string msgQuantityIncreasedMessage {
            get {
                return ResourceManager.GetString("msgQuantityIncreasedMessage", resourceCulture);
            }
        }
        
        public static string msgReceiptAmountDoesNotMatchTheTotalAmountUpdateReceiptAmount {
            get {
                return ResourceManager.GetString("msgReceiptAmountDoesNotMatchTheTotalAmountUpdateReceiptAmount", resourceCulture);
            }
        }
        
        public static string msgReceiptDocumentNumberIsMissing {
            get {
                return ResourceManager.GetString("msgReceiptDocumentNumberIsMissing", resourceCulture);
            }
        }
        
        public static string msgReceiptDoesNotMatch {
            get {
                return ResourceManager.GetString("msgReceiptDoesNotMatch", resourceCulture);
            }
        }
        
        public static string msgReceiptProcessException {
            get {
                return ResourceManager.GetString("msgReceiptProcessException", resourceCulture);
            }
        }
        
        public static string msgReceiptTotalException {
            get {
                return ResourceManager.GetString("msgReceiptTotalException", resourceCulture);
            }
        }
        
        public static string msgReceivingQtyEqualWarning {
            get {
                return ResourceManager.GetString("msgReceivingQtyEqualWarning", resourceCulture);
            }
        }
        
        public static string msgReceivingQtyGreaterWarning {
            get {
                return ResourceManager.GetString("msgReceivingQtyGreaterWarning", resourceCulture);
            }
        }
        
        public static string msgReceivingQtyLessWarning {
            get {
                return ResourceManager.GetString("msgReceivingQtyLessWarning", resourceCulture);
            }
        }
        
        public static string msgRecordBeforeSubmetting {
            get {
                return ResourceManager.GetString("msgRecordBeforeSubmetting", resourceCulture);
            }
        }
        
        public static string msgRecordConfirmation {
            get {
                return ResourceManager.GetString("msgRecordConfirmation", resourceCulture);
            }
        }
        
        public static string msgReEnterNow {
            get {
                return ResourceManager.GetString("msgReEnterNow", resourceCulture);
            }
        }
        
        public static string msgReferenceBlankError {
            get {
                return ResourceManager.GetString("msgReferenceBlankError", resourceCulture);
            }
        }
        
        public static string msgReferenceNumberBlankConfirmation {
            get {
                return ResourceManager.GetString("msgReferenceNumberBlankConfirmation", resourceCulture);
            }
        }
        
        public static string msgRemoveComponentItem {
            get {
                return ResourceManager.GetString("msgRemoveComponentItem", resourceCulture);
            }
        }
        
        public static string msgRemoveContainerConfirmation {
            get {
                return ResourceManager.GetString("msgRemoveContainerConfirmation", resourceCulture);
            }
        }
        
        public static string msgRemoveShipmentConfirmation {
            get {
                return ResourceManager.GetString("msgRemoveShipmentConfirmation", resourceCulture);
            }
        }
        
        public static string msgReturnTotalMustLessThanZero {
            get {
                return ResourceManager.GetString("msgReturnTotalMustLessThanZero", resourceCulture);
            }
        }
        
        public static string msgSalesOrderConvertedToInvoce {
            get {
                return ResourceManager.GetString("msgSalesOrderConvertedToInvoce", resourceCulture);
            }
        }
        
        public static string msgSalesPerson {
            get {
                return ResourceManager.GetString("msgSalesPerson", resourceCulture);
            }
        }
        
        public static string msgSalesPersonBlankError {
            get {
                return ResourceManager.GetString("msgSalesPersonBlankError", resourceCulture);
            }
        }
        
        public static string msgSalesPersonBlankWarning {
            get {
                return ResourceManager.GetString("msgSalesPersonBlankWarning", resourceCulture);
            }
        }
        
        public static string msgSalesPersonTitle {
            get {
                return ResourceManager.GetString("msgSalesPersonTitle", resourceCulture);
            }
        }
        
        public static string msgSCEnterBillingItem {
            get {
                return ResourceManager.GetString("msgSCEnterBillingItem", resourceCulture);
            }
        }
        
        public static string msgSCEnterCustomer {
            get {
                return ResourceManager.GetString("msgSCEnterCustomer", resourceCulture);
            }
        }
        
        public static string msgSCEnterInvoiceReference {
            get {
                return ResourceManager.GetString("msgSCEnterInvoiceReference", resourceCulture);
            }
        }
        
        public static string msgSCEnterName {
            get {
                return ResourceManager.GetString("msgSCEnterName", resourceCulture);
            }
        }
        
        public static string msgSCItemExists {
            get {
                return ResourceManager.GetString("msgSCItemExists", resourceCulture);
            }
        }
        
        public static string msgSelectAllocationOptions {
            get {
                return ResourceManager.GetString("msgSelectAllocationOptions", resourceCulture);
            }
        }
        
        public static string msgSelectDelLocExceptionMessage {
            get {
                return ResourceManager.GetString("msgSelectDelLocExceptionMessage", resourceCulture);
            }
        }
        
        public static string msgSelectDepartment {
            get {
                return ResourceManager.GetString("msgSelectDepartment", resourceCulture);
            }
        }
        
        public static string msgSelectGLAccountExceptionMessage {
            get {
                return ResourceManager.GetString("msgSelectGLAccountExceptionMessage", resourceCulture);
            }
        }
        
        public static string msgSelectRowWarning {
            get {
                return ResourceManager.GetString("msgSelectRowWarning", resourceCulture);
            }
        }
        
        public static string msgSelectSMSForSearch {
            get {
                return ResourceManager.GetString("msgSelectSMSForSearch", resourceCulture);
            }
        }
        
        public static string msgSelectSourceNumberExceptionMessage {
            get {
                return ResourceManager.GetString("msgSelectSourceNumberExceptionMessage", resourceCulture);
            }
        }
        
        public static string msgSelectVendInvExceptionMessage {
            get {
                return ResourceManager.GetString("msgSelectVendInvExceptionMessage", resourceCulture);
            }
        }
        
        public static string msgSelectVendorMessage {
            get {
                return ResourceManager.GetString("msgSelectVendorMessage", resourceCulture);
            }
        }
        
        public static string msgSentSuccess {
            get {
                return ResourceManager.GetString("msgSentSuccess", resourceCulture);
            }
        }
        
        public static string msgSerialItemNotChangedMesssage {
            get {
                return ResourceManager.GetString("msgSerialItemNotChangedMesssage", resourceCulture);
            }
        }
        
        public static string msgServiceableItemTypeRequired {
            get {
                return ResourceManager.GetString("msgServiceableItemTypeRequired", resourceCulture);
            }
        }
        
        public static string msgSetDocumentPrintedConfirmation {
            get {
                return ResourceManager.GetString("msgSetDocumentPrintedConfirmation", resourceCulture);
            }
        }
        
        public static string msgSetupJournalCodesnow {
            get {
                return ResourceManager.GetString("msgSetupJournalCodesnow", resourceCulture);
            }
        }
        
        public static string msgShipmentAdjustExceptionMessage {
            get {
                return ResourceManager.GetString("msgShipmentAdjustExceptionMessage", resourceCulture);
            }
        }
        
        public static string msgShipmentCubeMismatchConfirmation {
            get {
                return ResourceManager.GetString("msgShipmentCubeMismatchConfirmation", resourceCulture);
            }
        }
        
        public static string msgShipmentTypeMessage {
            get {
                return ResourceManager.GetString("msgShipmentTypeMessage", resourceCulture);
            }
        }
        
        public static string msgSmsDebtMessageValidation {
            get {
                return ResourceManager.GetString("msgSmsDebtMessageValidation", resourceCulture);
            }
        }
        
        public static string msgSMSDisabled {
            get {
                return ResourceManager.GetString("msgSMSDisabled", resourceCulture);
            }
        }
        
        public static string msgSMSGatewayCredentialFailure {
            get {
                return ResourceManager.GetString("msgSMSGatewayCredentialFailure", resourceCulture);
            }
        }
        
        public static string msgSMSGatewayInvalidCellNumber {
            get {
                return ResourceManager.GetString("msgSMSGatewayInvalidCellNumber", resourceCulture);
            }
        }
        
        public static string msgSMSMarketingDateValidation {
            get {
                return ResourceManager.GetString("msgSMSMarketingDateValidation", resourceCulture);
            }
        }
        
        public static string msgSMSMessageValidation {
            get {
                return ResourceManager.GetString("msgSMSMessageValidation", resourceCulture);
            }
        }
        
        public static string msgSMSNotSetupMessage {
            get {
                return ResourceManager.GetString("msgSMSNotSetupMessage", resourceCulture);
            }
        }
        
        public static string msgSMSOptFieldsValidation {
            get {
                return ResourceManager.GetString("msgSMSOptFieldsValidation", resourceCulture);
            }
        }
        
        public static string msgStartDateEndDateValidation {
            get {
                return ResourceManager.GetString("msgStartDateEndDateValidation", resourceCulture);
            }
        }
        
        public static string msgStartDateNotGreaterThenFinishDateReport {
            get {
                return ResourceManager.GetString("msgStartDateNotGreaterThenFinishDateReport", resourceCulture);
            }
        }
        
        public static string msgStartTimeEndTime {
            get {
                return ResourceManager.GetString("msgStartTimeEndTime", resourceCulture);
            }
        }
        
        public static string msgSubCategoryGroupnotfoundonRow {
            get {
                return ResourceManager.GetString("msgSubCategoryGroupnotfoundonRow", resourceCulture);
            }
        }
    }
}
