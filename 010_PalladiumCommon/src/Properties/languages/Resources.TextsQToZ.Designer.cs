namespace Palladium.Common.Properties.languages {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to A Quotation is available for this customer at the {0}. 
        ///Review this quotation prior to proceeding with the transaction..
        /// </summary>
        public static string txtQuotationAvailableMessage {
            get {
                return ResourceManager.GetString("txtQuotationAvailableMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You can only run Data Load/Demo Data Load once from {0} to {1} range..
        /// </summary>
        public static string txtQuotationNotAvailable {
            get {
                return ResourceManager.GetString("txtQuotationNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preparing pricelist:.
        /// </summary>
        public static string txtReadingPrices {
            get {
                return ResourceManager.GetString("txtReadingPrices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rebate Statements will be generated.
        /// </summary>
        public static string txtRebateStatementsWillBeGenerated {
            get {
                return ResourceManager.GetString("txtRebateStatementsWillBeGenerated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rec Count must be greater than zero to select at least one {0}..
        /// </summary>
        public static string txtRecCountValidation {
            get {
                return ResourceManager.GetString("txtRecCountValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Record.
        /// </summary>
        public static string txtRecord {
            get {
                return ResourceManager.GetString("txtRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Record Cancelled.
        /// </summary>
        public static string txtRecordCancelMessage {
            get {
                return ResourceManager.GetString("txtRecordCancelMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Records were updated.
        /// </summary>
        public static string txtRecordsWereUpdated {
            get {
                return ResourceManager.GetString("txtRecordsWereUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have left the reference field blank in line {0}..
        /// </summary>
        public static string txtReferenceBlankWarning {
            get {
                return ResourceManager.GetString("txtReferenceBlankWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}/{1} have already used outstanding reference on line {2}. 
        ///Please enter a unique reference to save the document..
        /// </summary>
        public static string txtReferenceUsedInDocumentsError {
            get {
                return ResourceManager.GetString("txtReferenceUsedInDocumentsError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} already has a line {1} {2}. 
        ///Are you sure you want to override the reference?.
        /// </summary>
        public static string txtReferenceUsedInDocumentsWarning {
            get {
                return ResourceManager.GetString("txtReferenceUsedInDocumentsWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} {1}-{2} already has the outstanding reference on line {3}. 
        ///Are you sure you want to override the reference?.
        /// </summary>
        public static string txtReferenceUsedInDocumentWarning {
            get {
                return ResourceManager.GetString("txtReferenceUsedInDocumentWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prices loaded {0} will take effect from {1}. Maybe you should refresh the screen.
        /// </summary>
        public static string txtRefreshGridMessageOnDate {
            get {
                return ResourceManager.GetString("txtRefreshGridMessageOnDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Release Exclusive Mode.
        /// </summary>
        public static string txtReleaseExclusiveMode {
            get {
                return ResourceManager.GetString("txtReleaseExclusiveMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The remote name could not be resolved: AP API.
        /// </summary>
        public static string txtRemoteNameNotResolved {
            get {
                return ResourceManager.GetString("txtRemoteNameNotResolved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transaction needs to be provisioned before being removed from the system.\r\nWant to provision?.
        /// </summary>
        public static string txtRemoveDocumentMessageLine1 {
            get {
                return ResourceManager.GetString("txtRemoveDocumentMessageLine1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Item.
        /// </summary>
        public static string txtRemoveItem {
            get {
                return ResourceManager.GetString("txtRemoveItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Re-Order Points Updated Successfully.
        /// </summary>
        public static string txtReOrdeePointsSaved {
            get {
                return ResourceManager.GetString("txtReOrdeePointsSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Re-Order point cannot be negative .
        /// </summary>
        public static string txtReOrederCantNegative {
            get {
                return ResourceManager.GetString("txtReOrederCantNegative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to required.
        /// </summary>
        public static string txtRequired {
            get {
                return ResourceManager.GetString("txtRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt; Warehouse Criteria &gt;.
        /// </summary>
        public static string txtRetrieveLocationCriteria {
            get {
                return ResourceManager.GetString("txtRetrieveLocationCriteria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reverse Depreciation.
        /// </summary>
        public static string txtReverseDepreciation {
            get {
                return ResourceManager.GetString("txtReverseDepreciation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Row Quantity cannot be blank in the entry area. Enter a valid value to proceed..
        /// </summary>
        public static string txtRowQuantityBlankMessage {
            get {
                return ResourceManager.GetString("txtRowQuantityBlankMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The sale has not been adjusted because of an existing delivery.
        /// </summary>
        public static string txtSaleNotadjusted {
            get {
                return ResourceManager.GetString("txtSaleNotadjusted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple Sections of Sales Invoice Sheet {0} has been generated..
        /// </summary>
        public static string txtSalesDocMultipleConvertMessage {
            get {
                return ResourceManager.GetString("txtSalesDocMultipleConvertMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Takeaway Order from /imported sales invoices Updated Sucessfully  .
        /// </summary>
        public static string txtSalesDocsForSame {
            get {
                return ResourceManager.GetString("txtSalesDocsForSame", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please review the transaction as some services might not be downloaded. 
        ///You can download the services on the preference screen..
        /// </summary>
        public static string txtSalesInvoiceImportMessage {
            get {
                return ResourceManager.GetString("txtSalesInvoiceImportMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sales Order.
        /// </summary>
        public static string txtSalesOrder {
            get {
                return ResourceManager.GetString("txtSalesOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}-{1} has less quantity than the quantity in the order. 
        ///Requested Qty: {2} - Qty in Sale: {3}.
        /// </summary>
        public static string txtSalesOrderLessQuantity {
            get {
                return ResourceManager.GetString("txtSalesOrderLessQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item was not available in order to you wish to update the transaction before  adjusting the sales order. service failed..
        /// </summary>
        public static string txtSalesOrderRemainingQuantities {
            get {
                return ResourceManager.GetString("txtSalesOrderRemainingQuantities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sales Person Authorization.
        /// </summary>
        public static string txtSalesPersonAuthTitle {
            get {
                return ResourceManager.GetString("txtSalesPersonAuthTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sales Person Information.
        /// </summary>
        public static string txtSalesPersonInformation {
            get {
                return ResourceManager.GetString("txtSalesPersonInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sales Person is not selected for the line .
        /// </summary>
        public static string txtSalesPersonLineLevelBlankWarning {
            get {
                return ResourceManager.GetString("txtSalesPersonLineLevelBlankWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sales Person is required.
        /// </summary>
        public static string txtSalesPersonRequired {
            get {
                return ResourceManager.GetString("txtSalesPersonRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sales Quote has been generated for the Event.
        /// </summary>
        public static string txtSalesQuoteHasBeenGenrated {
            get {
                return ResourceManager.GetString("txtSalesQuoteHasBeenGenrated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to is more than 60 days old. Old transactions cannot be adjusted..
        /// </summary>
        public static string txtSalesREOldTransactionMessage {
            get {
                return ResourceManager.GetString("txtSalesREOldTransactionMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to has been successfully adjusted with process invoice reference number. The system will return back to Sales Receipts screen. 
        ///
        ///Do you wish to modify this transaction as well?.
        /// </summary>
        public static string txtSalesREProcessInvMessage {
            get {
                return ResourceManager.GetString("txtSalesREProcessInvMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sales Tax Tracking Data.
        /// </summary>
        public static string txtSalesTaxTrackingData {
            get {
                return ResourceManager.GetString("txtSalesTaxTrackingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sales Transaction Type could not be determined correctly..
        /// </summary>
        public static string txtSalesTransTypeNotDetermined {
            get {
                return ResourceManager.GetString("txtSalesTransTypeNotDetermined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email Batches.
        /// </summary>
        public static string txtSCRComboEmailBatches {
            get {
                return ResourceManager.GetString("txtSCRComboEmailBatches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print Email Both.
        /// </summary>
        public static string txtSCRComboPrintEmailBoth {
            get {
                return ResourceManager.GetString("txtSCRComboPrintEmailBoth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credit Limit for {0} cannot be zero.
        /// </summary>
        public static string txtsCreditLimit {
            get {
                return ResourceManager.GetString("txtsCreditLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to add Notes to the invoice?.
        /// </summary>
        public static string txtSCRInvoiceNotesPrompt {
            get {
                return ResourceManager.GetString("txtSCRInvoiceNotesPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invoice Notes.
        /// </summary>
        public static string txtSCRInvoiceNotesTitle {
            get {
                return ResourceManager.GetString("txtSCRInvoiceNotesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ITEM NOT FOUND.
        /// </summary>
        public static string txtSCRItemNotFound {
            get {
                return ResourceManager.GetString("txtSCRItemNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select at least one transaction. You can select transaction by check mark provided at the second column..
        /// </summary>
        public static string txtSelectAtleastOneMessage {
            get {
                return ResourceManager.GetString("txtSelectAtleastOneMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select the transaction that you wish to cancel. Canceled transactions  will not be deducted from the transaction  figures , deliveries or have journals posted against them..
        /// </summary>
        public static string txtSelectCancelationMessage {
            get {
                return ResourceManager.GetString("txtSelectCancelationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select CN.
        /// </summary>
        public static string txtSelectCreditNote {
            get {
                return ResourceManager.GetString("txtSelectCreditNote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Price List Only.
        /// </summary>
        public static string txtSelectedPricelistOnly {
            get {
                return ResourceManager.GetString("txtSelectedPricelistOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Excel File.
        /// </summary>
        public static string txtSelectExcelFile {
            get {
                return ResourceManager.GetString("txtSelectExcelFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select an Excel File to import..
        /// </summary>
        public static string txtSelectExcelFileToImport {
            get {
                return ResourceManager.GetString("txtSelectExcelFileToImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select an Expense Account for the allocation..
        /// </summary>
        public static string txtSelectExpenseAccountMessage {
            get {
                return ResourceManager.GetString("txtSelectExpenseAccountMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select file for Mail Plugin.
        /// </summary>
        public static string txtSelectFileForMailMessage {
            get {
                return ResourceManager.GetString("txtSelectFileForMailMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Inventory Item.
        /// </summary>
        public static string txtSelectInvItemMessage {
            get {
                return ResourceManager.GetString("txtSelectInvItemMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Location..
        /// </summary>
        public static string txtSelectLocationMessage {
            get {
                return ResourceManager.GetString("txtSelectLocationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select an item.
        /// </summary>
        public static string txtSelectOneItem {
            get {
                return ResourceManager.GetString("txtSelectOneItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You need to select a project (Allocation Code) to make an expense allocation..
        /// </summary>
        public static string txtSelectProjectForAllocation {
            get {
                return ResourceManager.GetString("txtSelectProjectForAllocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter both Selling Estimated Local Cost and Estimated Import Cost..
        /// </summary>
        public static string txtSellingEstimatedLocalCostandEstimatedImportCost {
            get {
                return ResourceManager.GetString("txtSellingEstimatedLocalCostandEstimatedImportCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sell Quantity cannot be left blank in the entry area. Enter a valid value to proceed..
        /// </summary>
        public static string txtSellQuantityBlank {
            get {
                return ResourceManager.GetString("txtSellQuantityBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sell Quantity cannot be negative. Record could not be saved..
        /// </summary>
        public static string txtSellQuantitycannotbenegative {
            get {
                return ResourceManager.GetString("txtSellQuantitycannotbenegative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sell Quantity has been decreased by {0}. What do you want to do?.
        /// </summary>
        public static string txtSellQuantityDecreasedPart1 {
            get {
                return ResourceManager.GetString("txtSellQuantityDecreasedPart1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sell Quantity has been {0} by {1}. Do you want to process {2} quantity now?.
        /// </summary>
        public static string txtSellQuantityIncreasedOrDecreasedPart2 {
            get {
                return ResourceManager.GetString("txtSellQuantityIncreasedOrDecreasedPart2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sell Quantity has been increased by {0}. What do you want to do?.
        /// </summary>
        public static string txtSellQuantityIncreasedPart1 {
            get {
                return ResourceManager.GetString("txtSellQuantityIncreasedPart1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sell Unit cannot be left blank in the entry area. Enter a valid value to proceed..
        /// </summary>
        public static string txtSellUnitBlank {
            get {
                return ResourceManager.GetString("txtSellUnitBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This item is a Serial Number type item and not open for Adjustment in Palladium Utility module, Please use Serial Number Maintenance..
        /// </summary>
        public static string txtSerialItemNotAdjust {
            get {
                return ResourceManager.GetString("txtSerialItemNotAdjust", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No records found.
        /// </summary>
        public static string txtSerialLotNotFound {
            get {
                return ResourceManager.GetString("txtSerialLotNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The serial numbers have to be unique in the transaction list and cannot be duplicated.
        /// </summary>
        public static string txtSerialNumberDuplicationMessage {
            get {
                return ResourceManager.GetString("txtSerialNumberDuplicationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial Number cannot be left blank in a mandatory serial number managed item. Please enter an appropriate value and proceed..
        /// </summary>
        public static string txtSerialNumberNotBlank {
            get {
                return ResourceManager.GetString("txtSerialNumberNotBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial Number does not exist. Please check the revision number of the transaction. You can activate changing the number format in Palladium Utility preferences..
        /// </summary>
        public static string txtSerialNumberRevNotExist {
            get {
                return ResourceManager.GetString("txtSerialNumberRevNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stock balance for this serial number has become less than zero after considering quantities always on the transaction. 
        ///Please raise a GRV/Workshop Office Adjustment/Recovery Note before releasing this Serial Number. 
        ///
        ///OR Linked workshop warehouse might not be set against the branch, please make sure that is set in the Warehouse Maintenance before releasing materials. 
        ///
        ///Once this is done you can remove the serial number and finish the transaction..
        /// </summary>
        public static string txtSerialNumberStockLess {
            get {
                return ResourceManager.GetString("txtSerialNumberStockLess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entered serial number has more characters that the maximum characters specified on Transaction Preferences..
        /// </summary>
        public static string txtSerialNumerInvalidLengthMax {
            get {
                return ResourceManager.GetString("txtSerialNumerInvalidLengthMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entered serial number has less characters that the minimum characters specified on Transaction Preferences..
        /// </summary>
        public static string txtSerialNumerInvalidLengthMin {
            get {
                return ResourceManager.GetString("txtSerialNumerInvalidLengthMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The server/service needs to be running for these kind of processes. Please make sure it is running. You can check the connection using settings window..
        /// </summary>
        public static string txtServerNeedsToBoStarted {
            get {
                return ResourceManager.GetString("txtServerNeedsToBoStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serviceable Item.
        /// </summary>
        public static string txtServiceableItem {
            get {
                return ResourceManager.GetString("txtServiceableItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter a valid Serial Number to proceed or change the transaction category from 062 to 073. 
        ///
        ///Changing the transaction category will reverse {0},
        ///{1} and {2} for the existing workshop items on the document, proceed?.
        /// </summary>
        public static string txtServiceItemValidation {
            get {
                return ResourceManager.GetString("txtServiceItemValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Services.
        /// </summary>
        public static string txtServices {
            get {
                return ResourceManager.GetString("txtServices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System date was different from the database date so we have changed the system date to database date..
        /// </summary>
        public static string txtSessionDateChanged {
            get {
                return ResourceManager.GetString("txtSessionDateChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have selected single tenant deployment option in CONFIGURATION SETTINGS. If you would like to deploy application as a multi-tenant please make sure you have following changes made in CONFIGURATION SETTINGS.
        ///
        ///APPLICATION SETTINGS
        ///
        ///ApplicationDeployment : Multi-Tenant
        ///
        ///Web Service URL : Multiple Public URLs
        ///
        ///CONNECTION SETTINGS
        ///
        ///Host : Your Host URL
        ///
        ///Database Name : master
        ///
        ///After updating above please try starting the application..
        /// </summary>
        public static string txtSetCorrectURL {
            get {
                return ResourceManager.GetString("txtSetCorrectURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial Number already assigned for a sales invoice in Invoice No {0} for {1} {2}.
        /// </summary>
        public static string txtSLotAssignedToSI {
            get {
                return ResourceManager.GetString("txtSLotAssignedToSI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sales Order Edit already exists for the Order..
        /// </summary>
        public static string txtSOEDIAlreadyExists {
            get {
                return ResourceManager.GetString("txtSOEDIAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Source ID is required..
        /// </summary>
        public static string txtSourceIDRequiredMessage {
            get {
                return ResourceManager.GetString("txtSourceIDRequiredMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You need to specify the percentage increase value to generate the price list..
        /// </summary>
        public static string txtSpecifyIncreaseAmount {
            get {
                return ResourceManager.GetString("txtSpecifyIncreaseAmount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You should specify the start date to generate the increased price list..
        /// </summary>
        public static string txtSpecifyIncreaseStartDate {
            get {
                return ResourceManager.GetString("txtSpecifyIncreaseStartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Split Payment.
        /// </summary>
        public static string txtSplitPayment {
            get {
                return ResourceManager.GetString("txtSplitPayment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Split Payment with zero total payment not possible.
        /// </summary>
        public static string txtSplitPaymentWithZeroTotal {
            get {
                return ResourceManager.GetString("txtSplitPaymentWithZeroTotal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stock Item disabled at the source warehouse for Line {0} , please re-enable and assign the stock item using GRV.
        /// </summary>
        public static string txtStockItemUnavailableError {
            get {
                return ResourceManager.GetString("txtStockItemUnavailableError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have left the stockxing reference field blank in line {0}..
        /// </summary>
        public static string txtStockItemUnavailableWarning {
            get {
                return ResourceManager.GetString("txtStockItemUnavailableWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stock not available. Please rectify quantity on document line .
        /// </summary>
        public static string txtStockNotAvailableMessage {
            get {
                return ResourceManager.GetString("txtStockNotAvailableMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stock Quantity cannot be left blank in the entry area. Enter a valid value to proceed..
        /// </summary>
        public static string txtStockQuantityBlank {
            get {
                return ResourceManager.GetString("txtStockQuantityBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stock Quantity cannot be zero. Record could not be saved..
        /// </summary>
        public static string txtStockQuantitycannotbezero {
            get {
                return ResourceManager.GetString("txtStockQuantitycannotbezero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stock Quantity for buy-out items should be 1..
        /// </summary>
        public static string txtStockQuantityForBuyoutItems {
            get {
                return ResourceManager.GetString("txtStockQuantityForBuyoutItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stock Quantity cannot be negative for an Inventory Item.
        /// </summary>
        public static string txtStockQuantityForInventoryItems {
            get {
                return ResourceManager.GetString("txtStockQuantityForInventoryItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stock not available for this item at the location you entered. 
        ///Do you wish to view the items at other locations?.
        /// </summary>
        public static string txtStocksAvailableMessage {
            get {
                return ResourceManager.GetString("txtStocksAvailableMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stock Unit cannot be left blank in the entry area. Enter a valid value to proceed..
        /// </summary>
        public static string txtStockUnitBlank {
            get {
                return ResourceManager.GetString("txtStockUnitBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Asset already has a name assigned to it. Please advise.
        /// </summary>
        public static string txtSubAssetOwnAsset {
            get {
                return ResourceManager.GetString("txtSubAssetOwnAsset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Sub Category Group not found!.
        /// </summary>
        public static string txtSubCategoryGroupNotFound {
            get {
                return ResourceManager.GetString("txtSubCategoryGroupNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Sub Category not found!.
        /// </summary>
        public static string txtSubCategoryNotFound {
            get {
                return ResourceManager.GetString("txtSubCategoryNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Z Reading(s) from {1} to {2} are supported for this system..
        /// </summary>
        public static string txtSupported {
            get {
                return ResourceManager.GetString("txtSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Execute SYS Protect to change the software registration..
        /// </summary>
        public static string txtSWRegistrationMessage {
            get {
                return ResourceManager.GetString("txtSWRegistrationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last selected Tax Authority cannot be deleted. You must have atleast one Tax Authority..
        /// </summary>
        public static string txtTaxAuthorityDeleteMessage {
            get {
                return ResourceManager.GetString("txtTaxAuthorityDeleteMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tax Value not defined at Tax Authority level.
        /// </summary>
        public static string txtTaxCodeArgumentException {
            get {
                return ResourceManager.GetString("txtTaxCodeArgumentException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You can not have same Tax Code at both levels you selected according to the preferences. Please change preferences or Tax Code..
        /// </summary>
        public static string txtTaxCodeCantBeSame {
            get {
                return ResourceManager.GetString("txtTaxCodeCantBeSame", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are multiple tax codes on the exchange, we cannot proceed until you change the tax codes on your line items..
        /// </summary>
        public static string txtTaxCodeValidation {
            get {
                return ResourceManager.GetString("txtTaxCodeValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Technician Information.
        /// </summary>
        public static string txtTechnicianInformation {
            get {
                return ResourceManager.GetString("txtTechnicianInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configure Tender Type:{0}.
        /// </summary>
        public static string txtTenderTypeConfigurationLabel {
            get {
                return ResourceManager.GetString("txtTenderTypeConfigurationLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No valid Payment Terms found. Please contact System Admin..
        /// </summary>
        public static string txtTermNotFoundException {
            get {
                return ResourceManager.GetString("txtTermNotFoundException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Following setups are not done properly, please contact your administrator to configure these items.
        ///
        ///Below System Classes Not setup properly.
        /// {1}
        ///.
        /// </summary>
        public static string txtTheFollowingSetupFor {
            get {
                return ResourceManager.GetString("txtTheFollowingSetupFor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The amount you entered exceeds the total outstanding amount for the document..
        /// </summary>
        public static string txtTheIncorrect {
            get {
                return ResourceManager.GetString("txtTheIncorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The last charactor of the following import line is incorrect..
        /// </summary>
        public static string txtTheLastCharOfThe {
            get {
                return ResourceManager.GetString("txtTheLastCharOfThe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to These document receipts are generated. You can print these from your Business Printer document store..
        /// </summary>
        public static string txtTheseDocumentReceiptsAreGenerated {
            get {
                return ResourceManager.GetString("txtTheseDocumentReceiptsAreGenerated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to default all item tax codes to this tax code?.
        /// </summary>
        public static string txtToDefalutTaxCode {
            get {
                return ResourceManager.GetString("txtToDefalutTaxCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Picked : {0}.
        /// </summary>
        public static string txtTotalPicked {
            get {
                return ResourceManager.GetString("txtTotalPicked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Transaction has been cancelled .
        /// </summary>
        public static string txtTransactionCancelled {
            get {
                return ResourceManager.GetString("txtTransactionCancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transaction cancelled..
        /// </summary>
        public static string txtTransactionCancelledForReceiptProcessing {
            get {
                return ResourceManager.GetString("txtTransactionCancelledForReceiptProcessing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transaction cancled.
        /// </summary>
        public static string txtTransactionCancledMessage {
            get {
                return ResourceManager.GetString("txtTransactionCancledMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Purchase Return is linked with a Credit Note and Customer Refund : {0} . 
        ///If you would like to cancel this {1} you have to Cancel or Reverse Customer Refund first .
        /// </summary>
        public static string txtTransactionContainPaymentDoc {
            get {
                return ResourceManager.GetString("txtTransactionContainPaymentDoc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Purchase Return is linked with a Credit Note and Customer Refund : {0} . 
        ///If you would like to cancel or saveas new this {1} you have to Cancel or Reverse Customer Refund first .
        /// </summary>
        public static string txtTransactionContainPaymentDocNew {
            get {
                return ResourceManager.GetString("txtTransactionContainPaymentDocNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Sales Return is linked with a Credit Note and Customer Refund : {0} . 
        ///If you would like to cancel or saveas new this {1} you have to Cancel or Reverse Customer Refund first .
        /// </summary>
        public static string txtTransactionContainPaymentDocNew1 {
            get {
                return ResourceManager.GetString("txtTransactionContainPaymentDocNew1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Purchase Return is linked with a Credit Note and Vendor Refund : {0} . 
        ///If you would like to cancel or saveas new this {1} you have to Cancel or Reverse Vendor Refund first .
        /// </summary>
        public static string txtTransactionContainPaymentDocNewVendor {
            get {
                return ResourceManager.GetString("txtTransactionContainPaymentDocNewVendor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Due to current transaction status this Transaction Cannot Be Credited..
        /// </summary>
        public static string txtTransactionNotCredited {
            get {
                return ResourceManager.GetString("txtTransactionNotCredited", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to open a transaction. {0} Transaction number {1} not found! Please try again, if the issue reappears please contact support..
        /// </summary>
        public static string txtTransCantOpen {
            get {
                return ResourceManager.GetString("txtTransCantOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transfer Order.
        /// </summary>
        public static string txtTransferOrder {
            get {
                return ResourceManager.GetString("txtTransferOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The system date {0} is out of range for the date range specified for the Tax Return..
        /// </summary>
        public static string txtTRDateOutOfRangeMessage {
            get {
                return ResourceManager.GetString("txtTRDateOutOfRangeMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invoice Processing. 
        ///
        ///Please Wait...!.
        /// </summary>
        public static string txttxtInvoiceProcessing {
            get {
                return ResourceManager.GetString("txttxtInvoiceProcessing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to retrieve info! Please check the address in Configuration Settings.
        /// </summary>
        public static string txtUnableToConnectRemoteServer {
            get {
                return ResourceManager.GetString("txtUnableToConnectRemoteServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System was unable to secure transaction ID for {0}. You are logged out to solve this issue please log in again..
        /// </summary>
        public static string txtUnableToSecureTransIDMessage {
            get {
                return ResourceManager.GetString("txtUnableToSecureTransIDMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unique Bag Size.
        /// </summary>
        public static string txtUniqueBagSize {
            get {
                return ResourceManager.GetString("txtUniqueBagSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unit of Selling.
        /// </summary>
        public static string txtUnitOfSelling {
            get {
                return ResourceManager.GetString("txtUnitOfSelling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unit of Stocking.
        /// </summary>
        public static string txtUnitOfStocking {
            get {
                return ResourceManager.GetString("txtUnitOfStocking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown Delivery Method {0}. Please contact your system administratopr. Transaction wont be part of the bank statement..
        /// </summary>
        public static string txtUnknownDeliveryMethod {
            get {
                return ResourceManager.GetString("txtUnknownDeliveryMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System could not identify the document type {0}. We cannot procced the document to the journal until this issue is resolved. 
        ///Please contact your administrator..
        /// </summary>
        public static string txtUnknownDocMessage {
            get {
                return ResourceManager.GetString("txtUnknownDocMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have some components unsaved.
        /// </summary>
        public static string txtUnsavedComponents {
            get {
                return ResourceManager.GetString("txtUnsavedComponents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uploading file..... .
        /// </summary>
        public static string txtUploadFileProgressStatus {
            get {
                return ResourceManager.GetString("txtUploadFileProgressStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to URI Format can not be determined.
        /// </summary>
        public static string txtURIFormatNotDetermined {
            get {
                return ResourceManager.GetString("txtURIFormatNotDetermined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you going to use LPP ?.
        /// </summary>
        public static string txtUseLPPOnPO {
            get {
                return ResourceManager.GetString("txtUseLPPOnPO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User name can not be changed.
        /// </summary>
        public static string txtUserNameCantChangedMessage {
            get {
                return ResourceManager.GetString("txtUserNameCantChangedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value of.
        /// </summary>
        public static string txtValueOf {
            get {
                return ResourceManager.GetString("txtValueOf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value To.
        /// </summary>
        public static string txtValueTo {
            get {
                return ResourceManager.GetString("txtValueTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vendor not Vat registered. VAT number left blank.
        /// </summary>
        public static string txtVATNumberLeftBlank {
            get {
                return ResourceManager.GetString("txtVATNumberLeftBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You cannot import new item/vendor item detail to this vendor.
        /// </summary>
        public static string txtVendorMessage {
            get {
                return ResourceManager.GetString("txtVendorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vendor {0} not setup for invoice payments. This Vendor invoice wont be considered for EFT..
        /// </summary>
        public static string txtVendorNotSetupForInvoice {
            get {
                return ResourceManager.GetString("txtVendorNotSetupForInvoice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Alternate Items.
        /// </summary>
        public static string txtViewAlternateItems {
            get {
                return ResourceManager.GetString("txtViewAlternateItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Voucher Code Already Exist.
        /// </summary>
        public static string txtVoucherCodeAlreadyExist {
            get {
                return ResourceManager.GetString("txtVoucherCodeAlreadyExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entered Voucher does not exist.
        /// </summary>
        public static string txtVoucherCodeDoesntExist {
            get {
                return ResourceManager.GetString("txtVoucherCodeDoesntExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warehouse.
        /// </summary>
        public static string txtWarehouse {
            get {
                return ResourceManager.GetString("txtWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Function you are trying to use is not activated!.
        /// </summary>
        public static string txtWHFunctionNotActivated {
            get {
                return ResourceManager.GetString("txtWHFunctionNotActivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Function you are trying to use is not activated to sell stock from this warehouse.
        /// </summary>
        public static string txtWHFunctionNotActivatedToSellStock {
            get {
                return ResourceManager.GetString("txtWHFunctionNotActivatedToSellStock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warehouse Security Enforced. Select branch and use Allowed Warehouse list as the Select Warehouse list..
        /// </summary>
        public static string txtWHSecurityEnforced {
            get {
                return ResourceManager.GetString("txtWHSecurityEnforced", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Width.
        /// </summary>
        public static string txtWidth {
            get {
                return ResourceManager.GetString("txtWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} (Width) cannot be zero on {1}.
        /// </summary>
        public static string txtWidthCannotBeZeroOnLine {
            get {
                return ResourceManager.GetString("txtWidthCannotBeZeroOnLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This will refresh prices and discounts based on new customer values.\r\n Do you want to proceed? Choose ‘No’ if prices and discounts are pre-approved..
        /// </summary>
        public static string txtwillrefreshPricesandDiscounts {
            get {
                return ResourceManager.GetString("txtwillrefreshPricesandDiscounts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to W-Inventory Requisition Number.
        /// </summary>
        public static string txtWInventoryRequisitionNumber {
            get {
                return ResourceManager.GetString("txtWInventoryRequisitionNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settled Amount cannot exceed To Be Settled amount.
        /// </summary>
        public static string txtWithholdTaxException {
            get {
                return ResourceManager.GetString("txtWithholdTaxException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Work in Progress Control not found. Make sure this control exists in the General Ledger Account Maintenance..
        /// </summary>
        public static string txtWorkshopLinkedAccountWIPNotFound {
            get {
                return ResourceManager.GetString("txtWorkshopLinkedAccountWIPNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked Workshop Warehouse Account.
        /// </summary>
        public static string txtWorkshopLinkedAccountWIPNotProvided {
            get {
                return ResourceManager.GetString("txtWorkshopLinkedAccountWIPNotProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delivery Day is different from the Duty Day for placed orders. Would you like to choose from a different warehouse?.
        /// </summary>
        public static string txtWrongDeliveryDayWarning {
            get {
                return ResourceManager.GetString("txtWrongDeliveryDayWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        public static string txtYes {
            get {
                return ResourceManager.GetString("txtYes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to yes or all the following setups are done properly?.
        /// </summary>
        public static string txtYesOrAllThe {
            get {
                return ResourceManager.GetString("txtYesOrAllThe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your admin has determined that you need to change your password.  Please enter your new password and repeat it to confirm:.
        /// </summary>
        public static string txtYourAdminHasDetermined {
            get {
                return ResourceManager.GetString("txtYourAdminHasDetermined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your user ID will be logged with this transaction. Do you wish to leave as is, or change your settings?.
        /// </summary>
        public static string txtYourUserIDWillBeLogged {
            get {
                return ResourceManager.GetString("txtYourUserIDWillBeLogged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Buy Out Items current cost is zero. You can proceed the action after available cost..
        /// </summary>
        public static string txtZeroCostBOItemsMessage {
            get {
                return ResourceManager.GetString("txtZeroCostBOItemsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selling price for the barcode is zero. Zero value replaces the last entered value..
        /// </summary>
        public static string txtZeroSellingPriceWarning {
            get {
                return ResourceManager.GetString("txtZeroSellingPriceWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Used Qty for the Serial Number is zero Please enter a valid Used Qty..
        /// </summary>
        public static string txtZeroUsedQtyWarning {
            get {
                return ResourceManager.GetString("txtZeroUsedQtyWarning", resourceCulture);
            }
        }
    }
}
