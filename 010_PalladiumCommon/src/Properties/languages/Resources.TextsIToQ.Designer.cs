namespace Palladium.Common.Properties.languages {
    using System;
    
    
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide Quantity or Serial Numbers that needs to be adjusted in the following items..
        /// </summary>
        public static string txtInvEntryPrivideQty {
            get {
                return ResourceManager.GetString("txtInvEntryPrivideQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quantity must be &gt;= 0 for following non stock transaction..
        /// </summary>
        public static string txtInvEntryQtyWithNegativeVal {
            get {
                return ResourceManager.GetString("txtInvEntryQtyWithNegativeVal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please specify a value in the &quot;Sales A/C&quot; field for following non stock transaction..
        /// </summary>
        public static string txtInvEntrySalesSpecifyValue {
            get {
                return ResourceManager.GetString("txtInvEntrySalesSpecifyValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please change selling price for items indicated with a &apos;*&apos;.
        /// </summary>
        public static string txtInvEntrySellingPriceNonSaleTrans {
            get {
                return ResourceManager.GetString("txtInvEntrySellingPriceNonSaleTrans", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adjustment entries are not allowed for services..
        /// </summary>
        public static string txtInvEntryServiceAdjustNotAllowed {
            get {
                return ResourceManager.GetString("txtInvEntryServiceAdjustNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Services cannot be included in the Bill-Of-Material for following item..
        /// </summary>
        public static string txtInvEntryServiceInBOM {
            get {
                return ResourceManager.GetString("txtInvEntryServiceInBOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Services cannot be adjusted against following items..
        /// </summary>
        public static string txtInvEntryServiceNotAdjustable {
            get {
                return ResourceManager.GetString("txtInvEntryServiceNotAdjustable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Following transactions contain unspecified entry type..
        /// </summary>
        public static string txtInvEntryUnknownEntry {
            get {
                return ResourceManager.GetString("txtInvEntryUnknownEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Following transactions contain unspecified transaction type..
        /// </summary>
        public static string txtInvEntryUnknownType {
            get {
                return ResourceManager.GetString("txtInvEntryUnknownType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forecasting.
        /// </summary>
        public static string txtInvForecasting {
            get {
                return ResourceManager.GetString("txtInvForecasting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You are about to post a transfer document to / from Location.
        /// 
        ///Are you sure you want to post the transfer document?.
        /// </summary>
        public static string txtInvLocationPickerTitle2 {
            get {
                return ResourceManager.GetString("txtInvLocationPickerTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no items marked as missing. Proposed document(s) will be un-committed. Approve to continue..
        /// </summary>
        public static string txtInvNoMissingMessage {
            get {
                return ResourceManager.GetString("txtInvNoMissingMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invoice.
        /// </summary>
        public static string txtInvoicePrefix {
            get {
                return ResourceManager.GetString("txtInvoicePrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing Invoice.
        /// </summary>
        public static string txtInvoiceProcessing {
            get {
                return ResourceManager.GetString("txtInvoiceProcessing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Qty Execption Reason can not be blank. Please indicate the reason..
        /// </summary>
        public static string txtInvoiceQtyException {
            get {
                return ResourceManager.GetString("txtInvoiceQtyException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This index has encountered a critical error .
        ///If this issue persists, Please create the index manually
        ///(Please refer Knowledgebase documentation : item BT-2493,BT-7149) &lt;&lt;.
        /// </summary>
        public static string txtInvoiceQtyOpenQtyException {
            get {
                return ResourceManager.GetString("txtInvoiceQtyOpenQtyException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invoice &amp; Waybill.
        /// </summary>
        public static string txtInvoiceWaybill {
            get {
                return ResourceManager.GetString("txtInvoiceWaybill", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to QTY must be : -1 if serialized parts for following item codes..
        /// </summary>
        public static string txtInvRepackSerialItemAdjustWarning {
            get {
                return ResourceManager.GetString("txtInvRepackSerialItemAdjustWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference is a mandatory field..
        /// </summary>
        public static string txtInvTrfDoc {
            get {
                return ResourceManager.GetString("txtInvTrfDoc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no Item Numbering Convention setup for this company. Please check Item Master/Configuration/Inventory/Item Numbering Master.
        /// </summary>
        public static string txtIremNumberingConventionDoesntExist {
            get {
                return ResourceManager.GetString("txtIremNumberingConventionDoesntExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Has not been updated as the value is not available..
        /// </summary>
        public static string txtIsNotAvailable {
            get {
                return ResourceManager.GetString("txtIsNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Salesperson is not available..
        /// </summary>
        public static string txtIsSalesPersonAvailable {
            get {
                return ResourceManager.GetString("txtIsSalesPersonAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Issue - same as shareholder.
        /// </summary>
        public static string txtIssuesForSame {
            get {
                return ResourceManager.GetString("txtIssuesForSame", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Following items are below margin..
        /// </summary>
        public static string txtItemBelowMargin {
            get {
                return ResourceManager.GetString("txtItemBelowMargin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item code not found..
        /// </summary>
        public static string txtItemNotFound {
            get {
                return ResourceManager.GetString("txtItemNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item Number.
        /// </summary>
        public static string txtItemNumber {
            get {
                return ResourceManager.GetString("txtItemNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item Numbering Segment.
        /// </summary>
        public static string txtItemNumberingSegment {
            get {
                return ResourceManager.GetString("txtItemNumberingSegment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item numbering convension not enabled. Please check Item Master/Configuration/Inventory/Item Numbering Master.
        /// </summary>
        public static string txtItemNumConventionDisabled {
            get {
                return ResourceManager.GetString("txtItemNumConventionDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Items.
        /// </summary>
        public static string txtItems {
            get {
                return ResourceManager.GetString("txtItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Items without sales information.
        /// </summary>
        public static string txtItemsWithoutSales {
            get {
                return ResourceManager.GetString("txtItemsWithoutSales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The weight info(weight unit and weight) is not provided for one or more of the item(s) in the order.
        ///The order can be saved but will not be able to import in SAP.Do you want to proceed with save?.
        /// </summary>
        public static string txtItemWeightInfoError {
            get {
                return ResourceManager.GetString("txtItemWeightInfoError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task &apos;{0}&apos; will kill.
        /// </summary>
        public static string txtJobTitleMessage {
            get {
                return ResourceManager.GetString("txtJobTitleMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal entry is already committed..
        /// </summary>
        public static string txtJournalAlreadyCommitedMessage {
            get {
                return ResourceManager.GetString("txtJournalAlreadyCommitedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Journal Entry.
        /// </summary>
        public static string txtJournalEntDoc {
            get {
                return ResourceManager.GetString("txtJournalEntDoc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No record found in database....
        /// </summary>
        public static string txtJournalEntryNotFound {
            get {
                return ResourceManager.GetString("txtJournalEntryNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;&lt;다음의 페이지에 대한 편집 권한 A1351h을 가지고 있지 않습니다.
        ///현재 유저가 편집권한을 가지고 있습니다.
        ///편집 권한을 요청하고 이후에 다시 실행해 보시기 바랍니다..
        /// </summary>
        public static string txtJournalEntryPermission {
            get {
                return ResourceManager.GetString("txtJournalEntryPermission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Uncommited Journal Entries.
        /// </summary>
        public static string txtJournalNoUncommitedRead {
            get {
                return ResourceManager.GetString("txtJournalNoUncommitedRead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Running Logistics operation process will be killed. Do you want to continue?.
        /// </summary>
        public static string txtKillWarningMessage {
            get {
                return ResourceManager.GetString("txtKillWarningMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last character can not be non numeric!.
        /// </summary>
        public static string txtLastCharacterNotNumericMessage {
            get {
                return ResourceManager.GetString("txtLastCharacterNotNumericMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please see error messages and remove received items from the {0}..
        /// </summary>
        public static string txtLastRowDelRemoveMessageLine1 {
            get {
                return ResourceManager.GetString("txtLastRowDelRemoveMessageLine1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please see error messages and remove received items from the {0}. The remaining items with errors should be removed from the Invoice..
        /// </summary>
        public static string txtLastRowDelRemoveMessageLine2 {
            get {
                return ResourceManager.GetString("txtLastRowDelRemoveMessageLine2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pricing list for one or more items in the document in following Line number(s) {0}, has pricing amount 0 on the selected date (Today&apos;s date or Over-writing price date). Please select a different date for the Pricing list..
        /// </summary>
        public static string txtLaybyPriceListOverrideConfirmation {
            get {
                return ResourceManager.GetString("txtLaybyPriceListOverrideConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Length.
        /// </summary>
        public static string txtLength {
            get {
                return ResourceManager.GetString("txtLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Length of the goods within this line.Cannot be zero..
        /// </summary>
        public static string txtLengthCannotBeZeroOnLine {
            get {
                return ResourceManager.GetString("txtLengthCannotBeZeroOnLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected document(s) letter have been generated!.
        /// </summary>
        public static string txtLettersGenerated {
            get {
                return ResourceManager.GetString("txtLettersGenerated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accounting Account not found..
        /// </summary>
        public static string txtLinkedAccountACNotFound {
            get {
                return ResourceManager.GetString("txtLinkedAccountACNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accounting Account not provided..
        /// </summary>
        public static string txtLinkedAccountACNotProvided {
            get {
                return ResourceManager.GetString("txtLinkedAccountACNotProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accumulated customer VAT  account not found..
        /// </summary>
        public static string txtLinkedAccountACVNotFound {
            get {
                return ResourceManager.GetString("txtLinkedAccountACVNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accumulated customer VAT  account not provided..
        /// </summary>
        public static string txtLinkedAccountACVNotProvided {
            get {
                return ResourceManager.GetString("txtLinkedAccountACVNotProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Additional duty charges account not found..
        /// </summary>
        public static string txtLinkedAccountADDCNotFound {
            get {
                return ResourceManager.GetString("txtLinkedAccountADDCNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Additional duty charges  account not provided..
        /// </summary>
        public static string txtLinkedAccountADDCNotProvided {
            get {
                return ResourceManager.GetString("txtLinkedAccountADDCNotProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accounts payable account not found..
        /// </summary>
        public static string txtLinkedAccountAPNotFound {
            get {
                return ResourceManager.GetString("txtLinkedAccountAPNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accounts payable account not provided..
        /// </summary>
        public static string txtLinkedAccountAPNotProvided {
            get {
                return ResourceManager.GetString("txtLinkedAccountAPNotProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accounts receivable  account not found..
        /// </summary>
        public static string txtLinkedAccountARNotFound {
            get {
                return ResourceManager.GetString("txtLinkedAccountARNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accounts receivable  account not provided..
        /// </summary>
        public static string txtLinkedAccountARNotProvided {
            get {
                return ResourceManager.GetString("txtLinkedAccountARNotProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account - write offs account not found..
        /// </summary>
        public static string txtLinkedAccountAWNotFound {
            get {
                return ResourceManager.GetString("txtLinkedAccountAWNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account - write offs account not provided..
        /// </summary>
        public static string txtLinkedAccountAWNotProvided {
            get {
                return ResourceManager.GetString("txtLinkedAccountAWNotProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credit to account not found..
        /// </summary>
        public static string txtLinkedAccountCENotFound {
            get {
                return ResourceManager.GetString("txtLinkedAccountCENotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credit to account not provided..
        /// </summary>
        public static string txtLinkedAccountCENotProvided {
            get {
                return ResourceManager.GetString("txtLinkedAccountCENotProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credit to account - export not found..
        /// </summary>
        public static string txtLinkedAccountCEXNotFound {
            get {
                return ResourceManager.GetString("txtLinkedAccountCEXNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credit to account - export not provided..
        /// </summary>
        public static string txtLinkedAccountCEXNotProvided {
            get {
                return ResourceManager.GetString("txtLinkedAccountCEXNotProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deposit account not found..
        /// </summary>
        public static string txtLinkedAccountDANotFound {
            get {
                return ResourceManager.GetString("txtLinkedAccountDANotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deposit account not provided..
        /// </summary>
        public static string txtLinkedAccountDANotProvided {
            get {
                return ResourceManager.GetString("txtLinkedAccountDANotProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data already exist, Do you want to overwrite..
        /// </summary>
        public static string txtLinkedAccountDataReplaceConrifmation {
            get {
                return ResourceManager.GetString("txtLinkedAccountDataReplaceConrifmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deferred balance account not found..
        /// </summary>
        public static string txtLinkedAccountDBNotFound {
            get {
                return ResourceManager.GetString("txtLinkedAccountDBNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deferred balance account not provided..
        /// </summary>
        public static string txtLinkedAccountDBNotProvided {
            get {
                return ResourceManager.GetString("txtLinkedAccountDBNotProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discount/price difference account not found..
        /// </summary>
        public static string txtLinkedAccountDPNotFound {
            get {
                return ResourceManager.GetString("txtLinkedAccountDPNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discount/price difference account not provided..
        /// </summary>
        public static string txtLinkedAccountDPNotProvided {
            get {
                return ResourceManager.GetString("txtLinkedAccountDPNotProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No further accounts definition for &apos;Earning&apos; possible, please change the formula to avoid earning duplicates..
        /// </summary>
        public static string txtLinkedAccountDuplicateEarning {
            get {
                return ResourceManager.GetString("txtLinkedAccountDuplicateEarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Goods in transit account not found..
        /// </summary>
        public static string txtLinkedAccountGITNotFound {
            get {
                return ResourceManager.GetString("txtLinkedAccountGITNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Goods received not invoiced account not found..
        /// </summary>
        public static string txtLinkedAccountGRVNotFound {
            get {
                return ResourceManager.GetString("txtLinkedAccountGRVNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Goods received not invoiced account not provided..
        /// </summary>
        public static string txtLinkedAccountGRVNotProvided {
            get {
                return ResourceManager.GetString("txtLinkedAccountGRVNotProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Price difference account not found..
        /// </summary>
        public static string txtLinkedAccountPDNotFound {
            get {
                return ResourceManager.GetString("txtLinkedAccountPDNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Price difference account not provided..
        /// </summary>
        public static string txtLinkedAccountPDNotProvided {
            get {
                return ResourceManager.GetString("txtLinkedAccountPDNotProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project profit account not found..
        /// </summary>
        public static string txtLinkedAccountPPNotFound {
            get {
                return ResourceManager.GetString("txtLinkedAccountPPNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project profit account not provided..
        /// </summary>
        public static string txtLinkedAccountPPNotProvided {
            get {
                return ResourceManager.GetString("txtLinkedAccountPPNotProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retained earnings not found..
        /// </summary>
        public static string txtLinkedAccountRENotFound {
            get {
                return ResourceManager.GetString("txtLinkedAccountRENotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retained earnings not provided..
        /// </summary>
        public static string txtLinkedAccountRENotProvided {
            get {
                return ResourceManager.GetString("txtLinkedAccountRENotProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Supplier VAT account not found..
        /// </summary>
        public static string txtLinkedAccountSCVNotFound {
            get {
                return ResourceManager.GetString("txtLinkedAccountSCVNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Supplier VAT account not provided..
        /// </summary>
        public static string txtLinkedAccountSCVNotProvided {
            get {
                return ResourceManager.GetString("txtLinkedAccountSCVNotProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service and delivery charges account not found..
        /// </summary>
        public static string txtLinkedAccountSDNotFound {
            get {
                return ResourceManager.GetString("txtLinkedAccountSDNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service and delivery charges account not provided..
        /// </summary>
        public static string txtLinkedAccountSDNotProvided {
            get {
                return ResourceManager.GetString("txtLinkedAccountSDNotProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Work in progress account not found..
        /// </summary>
        public static string txtLinkedAccountWIPNotFound {
            get {
                return ResourceManager.GetString("txtLinkedAccountWIPNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Work in progress account not provided..
        /// </summary>
        public static string txtLinkedAccountWIPNotProvided {
            get {
                return ResourceManager.GetString("txtLinkedAccountWIPNotProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Both linked account and Can&apos;t credit account cannot be same.
        /// </summary>
        public static string txtLinkedAndCantCredit {
            get {
                return ResourceManager.GetString("txtLinkedAndCantCredit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Goods in transit account not provided.
        /// </summary>
        public static string txtLinkedGoodInTransitNotProvided {
            get {
                return ResourceManager.GetString("txtLinkedGoodInTransitNotProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked Item Number couldn&apos;t resolved for following items..
        /// </summary>
        public static string txtLinkedItemCouldntResolved {
            get {
                return ResourceManager.GetString("txtLinkedItemCouldntResolved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading...POD(s) specified in the invoice.
        /// </summary>
        public static string txtLoadingPOD {
            get {
                return ResourceManager.GetString("txtLoadingPOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading...POD Document(s) against the PO number..
        /// </summary>
        public static string txtLoadingPODDocs {
            get {
                return ResourceManager.GetString("txtLoadingPODDocs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please load PO to continue..
        /// </summary>
        public static string txtLoadPOToContinue {
            get {
                return ResourceManager.GetString("txtLoadPOToContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please load SO to continue..
        /// </summary>
        public static string txtLoadSOToContinue {
            get {
                return ResourceManager.GetString("txtLoadSOToContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose location correctly..
        /// </summary>
        public static string txtLocationCantBeBlank {
            get {
                return ResourceManager.GetString("txtLocationCantBeBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location &apos;{0}&apos; already exists.
        ///Please enter a new location name..
        /// </summary>
        public static string txtLocationExist {
            get {
                return ResourceManager.GetString("txtLocationExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To Location is empty. Please fill the location and save the document..
        /// </summary>
        public static string txtLocationMissingMessage {
            get {
                return ResourceManager.GetString("txtLocationMissingMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location can not be changed once the document is commited..
        /// </summary>
        public static string txtLocationNotChangeInvRepackMessage {
            get {
                return ResourceManager.GetString("txtLocationNotChangeInvRepackMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location not set correctly..
        /// </summary>
        public static string txtLocationNotSetCorrectly {
            get {
                return ResourceManager.GetString("txtLocationNotSetCorrectly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have Been successfully logged-Out.
        /// </summary>
        public static string txtLoggedoutMessage {
            get {
                return ResourceManager.GetString("txtLoggedoutMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial Number below availability for at least one of the items in the document(s). &lt;&lt;Please ensure that serial number exist in the specified bin.
        ///&lt;&lt;Also, please ensure that serial number is committed in proposed status.
        ///&lt;&lt;If problem persists, please reconcile inventory..
        /// </summary>
        public static string txtLotNotBelongPartAndScreenClosed {
            get {
                return ResourceManager.GetString("txtLotNotBelongPartAndScreenClosed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available quantity is lesser than required quantity..
        /// </summary>
        public static string txtLotQuantityNotMatchwithBin {
            get {
                return ResourceManager.GetString("txtLotQuantityNotMatchwithBin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last year end close has not been done..
        /// </summary>
        public static string txtLYNotExistMessage {
            get {
                return ResourceManager.GetString("txtLYNotExistMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot create your Outlook draft, because you don&apos;t have one installed..
        /// </summary>
        public static string txtMailOutlookExceptionMessage {
            get {
                return ResourceManager.GetString("txtMailOutlookExceptionMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Following fields are mandatory:.
        /// </summary>
        public static string txtMandatoryFielsMessage {
            get {
                return ResourceManager.GetString("txtMandatoryFielsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manufacture.
        /// </summary>
        public static string txtManufacture {
            get {
                return ResourceManager.GetString("txtManufacture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mass.
        /// </summary>
        public static string txtMass {
            get {
                return ResourceManager.GetString("txtMass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mass of the goods within this line.Cannot be zero..
        /// </summary>
        public static string txtMassCannotBeZeroOnLine {
            get {
                return ResourceManager.GetString("txtMassCannotBeZeroOnLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Matrix Species already filled in row : {0}.
        /// </summary>
        public static string txtMatrixFilledInrow {
            get {
                return ResourceManager.GetString("txtMatrixFilledInrow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You are about to select more than 500 SO/PO&apos;s(at a time) for the report.
        ///Proceed with report generation?.
        /// </summary>
        public static string txtMaximumSelectionLimitReport {
            get {
                return ResourceManager.GetString("txtMaximumSelectionLimitReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You can not add more than 3 payment types per location..
        /// </summary>
        public static string txtMaxTenderTypeMessage {
            get {
                return ResourceManager.GetString("txtMaxTenderTypeMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to May be selected..
        /// </summary>
        public static string txtMayBeSelected {
            get {
                return ResourceManager.GetString("txtMayBeSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The quantity does not tally with the Available quantity of the item in the chosen outbound bin. Please correct the issue before saving the document..
        /// </summary>
        public static string txtMessageForAvailableQuantity {
            get {
                return ResourceManager.GetString("txtMessageForAvailableQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial Numbers not legal in chosen outbound bin!. Please correct the serial numbers before save.
        /// </summary>
        public static string txtMessageForSerialNumbersNotExistsInBin {
            get {
                return ResourceManager.GetString("txtMessageForSerialNumbersNotExistsInBin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decimal number should be between 0.0000 to 99.9999..
        /// </summary>
        public static string txtMinMaxValueValidation {
            get {
                return ResourceManager.GetString("txtMinMaxValueValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Below Item Qty should not be blank..
        /// </summary>
        public static string txtMissingQtyMessage {
            get {
                return ResourceManager.GetString("txtMissingQtyMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Below items contain item code &apos;Repairs and Replacements (MRA)&apos;. This item code is meant for invoicing purposes only. Please remove these items and add individual items to Invoice..
        /// </summary>
        public static string txtMRAItemCode {
            get {
                return ResourceManager.GetString("txtMRAItemCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invoice-Waybill will merge based on their shipping address.Do you want to proceed?.
        /// </summary>
        public static string txtMultiShippingAddressMessage {
            get {
                return ResourceManager.GetString("txtMultiShippingAddressMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate name for Sub Place..
        /// </summary>
        public static string txtNameDuplicateMessage {
            get {
                return ResourceManager.GetString("txtNameDuplicateMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide Sub Place Name.
        /// </summary>
        public static string txtNameMissingMessage {
            get {
                return ResourceManager.GetString("txtNameMissingMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SubPlace Name Not Found. 
        /// </summary>
        public static string txtNameNotFoundMessage {
            get {
                return ResourceManager.GetString("txtNameNotFoundMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Following items have quantity less than 1..
        /// </summary>
        public static string txtNegativeItemMessage {
            get {
                return ResourceManager.GetString("txtNegativeItemMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Negative amount is not supported for Exchange Rate .
        /// </summary>
        public static string txtNegativeJEExchangeRateMessage {
            get {
                return ResourceManager.GetString("txtNegativeJEExchangeRateMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Negative amount is not supported for Foreign Currency..
        /// </summary>
        public static string txtNegativeJEForeignCurMessage {
            get {
                return ResourceManager.GetString("txtNegativeJEForeignCurMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Negative amount is not supported for Home Currency Amount..
        /// </summary>
        public static string txtNegativeJEHomeCurAmountMessage {
            get {
                return ResourceManager.GetString("txtNegativeJEHomeCurAmountMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        public static string txtNo {
            get {
                return ResourceManager.GetString("txtNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No adjust is allowed for this transaction..
        /// </summary>
        public static string txtNoadjustAllowed {
            get {
                return ResourceManager.GetString("txtNoadjustAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no deposits for the provided date..
        /// </summary>
        public static string txtNoDepExistForSelDate {
            get {
                return ResourceManager.GetString("txtNoDepExistForSelDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No deposits created by this transaction..
        /// </summary>
        public static string txtNoDepositsCreatedByThisTransaction {
            get {
                return ResourceManager.GetString("txtNoDepositsCreatedByThisTransaction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select a document first for inventory adjustments..
        /// </summary>
        public static string txtNoDocumentInvMessage {
            get {
                return ResourceManager.GetString("txtNoDocumentInvMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Select a document to proceed..
        /// </summary>
        public static string txtNoDocumentRepackingMessage {
            get {
                return ResourceManager.GetString("txtNoDocumentRepackingMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose entry type..
        /// </summary>
        public static string txtNoEntryPOS {
            get {
                return ResourceManager.GetString("txtNoEntryPOS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Fields marked for synchronisation in Synchronization form.
        /// </summary>
        public static string txtNoFieldsMessageForSIT {
            get {
                return ResourceManager.GetString("txtNoFieldsMessageForSIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No images found..
        /// </summary>
        public static string txtNoInventoryImages {
            get {
                return ResourceManager.GetString("txtNoInventoryImages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Inventory Transactions Found..
        /// </summary>
        public static string txtNoInvHeaderDataMessage {
            get {
                return ResourceManager.GetString("txtNoInvHeaderDataMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select an Item to view Inventory Entry Transaction History..
        /// </summary>
        public static string txtNoInvLineDetailMessage {
            get {
                return ResourceManager.GetString("txtNoInvLineDetailMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no Invoices available to import PODs..
        /// </summary>
        public static string txtNoInvoicesAvailableToImportPODs {
            get {
                return ResourceManager.GetString("txtNoInvoicesAvailableToImportPODs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You don&apos;t have rights to view Journal Entries .
        /// </summary>
        public static string txtNoJERightMessage {
            get {
                return ResourceManager.GetString("txtNoJERightMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select un-cancelled sales document to send acknowledgement by email..
        /// </summary>
        public static string txtNoMailSelectedError {
            get {
                return ResourceManager.GetString("txtNoMailSelectedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You do not have rights to view Purchase order.
        /// </summary>
        public static string txtNoPurchaseRightMessage {
            get {
                return ResourceManager.GetString("txtNoPurchaseRightMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no sales orders with casco number and valuation number created..
        /// </summary>
        public static string txtNoSalesDocToEmail {
            get {
                return ResourceManager.GetString("txtNoSalesDocToEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No shipping Header Data Found..
        /// </summary>
        public static string txtNoShpHeaderDataMessage {
            get {
                return ResourceManager.GetString("txtNoShpHeaderDataMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SAP doesn&apos;t support date restriction, please add date manually in the format of YYYYMMDD..
        /// </summary>
        public static string txtNotSupported {
            get {
                return ResourceManager.GetString("txtNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accounting account not provided..
        /// </summary>
        public static string txtNullACNoMessage {
            get {
                return ResourceManager.GetString("txtNullACNoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number.
        /// </summary>
        public static string txtNumber {
            get {
                return ResourceManager.GetString("txtNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number can not be blank!.
        /// </summary>
        public static string txtNumberCanNotBeBlank {
            get {
                return ResourceManager.GetString("txtNumberCanNotBeBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Numbering format has been captured on the system. It&apos;s not possible to amend the same..
        /// </summary>
        public static string txtNumberFormatHasBeenCaptured {
            get {
                return ResourceManager.GetString("txtNumberFormatHasBeenCaptured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of Parcels.
        /// </summary>
        public static string txtNumberOfParcels {
            get {
                return ResourceManager.GetString("txtNumberOfParcels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter microsoft application password..
        /// </summary>
        public static string txtOAuthAppPasswordEnter {
            get {
                return ResourceManager.GetString("txtOAuthAppPasswordEnter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter OAuth client ID..
        /// </summary>
        public static string txtOAuthClientIDEnter {
            get {
                return ResourceManager.GetString("txtOAuthClientIDEnter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter OAuth client secret..
        /// </summary>
        public static string txtOAuthClientSecretEnter {
            get {
                return ResourceManager.GetString("txtOAuthClientSecretEnter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On Hand.
        /// </summary>
        public static string txtOnHand {
            get {
                return ResourceManager.GetString("txtOnHand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On Hand.
        /// </summary>
        public static string txtOnHandwithspace {
            get {
                return ResourceManager.GetString("txtOnHandwithspace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On the excel , order from row value must have the highest value..
        /// </summary>
        public static string txtOnTheExcelOrderFrom {
            get {
                return ResourceManager.GetString("txtOnTheExcelOrderFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opening Balance not allowed for non-stock items..
        /// </summary>
        public static string txtOpeningBalForNonStockNotAllowed {
            get {
                return ResourceManager.GetString("txtOpeningBalForNonStockNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item master not found for item code &apos;{0}&apos; at row number(s) {1}. Please review the error and try again!.
        /// </summary>
        public static string txtOpeningBalInvNotFound {
            get {
                return ResourceManager.GetString("txtOpeningBalInvNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item master not found for item code &apos;{0}&apos; and sub place &apos;{1}&apos; at row number(s) {2}. Please review the error and try again!.
        /// </summary>
        public static string txtOpeningBalInvSubNotFound {
            get {
                return ResourceManager.GetString("txtOpeningBalInvSubNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opening Balance cannot be done With -Ve Qty for require Serial No details part(s) at row number(s) {0}. Please review and try again!.
        /// </summary>
        public static string txtOpeningBalNegInvMessage {
            get {
                return ResourceManager.GetString("txtOpeningBalNegInvMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Negative Quantity not allowed at row number(s) {0}. Please review the error and try again!.
        /// </summary>
        public static string txtOpeningBalNegQtyMessage {
            get {
                return ResourceManager.GetString("txtOpeningBalNegQtyMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sales Order.
        /// </summary>
        public static string txtOrderWaybill {
            get {
                return ResourceManager.GetString("txtOrderWaybill", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to following item(s) do not have enough available stock: &lt;br /&gt;item nr({0}):&lt;br /&gt;  &lt;{1}&gt;.
        ///Quantity will be set equal to available stock..
        /// </summary>
        public static string txtOverCreditLimitInvWarning {
            get {
                return ResourceManager.GetString("txtOverCreditLimitInvWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Details Error .
        ///Same period declaration has been added..
        /// </summary>
        public static string txtOverlapsWithinRow {
            get {
                return ResourceManager.GetString("txtOverlapsWithinRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Would you like to overwrite current inventory entry? .
        /// </summary>
        public static string txtOverwriteEntryMessage {
            get {
                return ResourceManager.GetString("txtOverwriteEntryMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paid invoices &amp; payments.
        /// </summary>
        public static string txtPaidInvAndPayments {
            get {
                return ResourceManager.GetString("txtPaidInvAndPayments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paid invoices &amp; receipts.
        /// </summary>
        public static string txtPaidInvAndReceipts {
            get {
                return ResourceManager.GetString("txtPaidInvAndReceipts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Palladium Windows Client is not installed on this computer. Do you wish to install the client now?.
        /// </summary>
        public static string txtPalladiumWindowsClosed {
            get {
                return ResourceManager.GetString("txtPalladiumWindowsClosed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type of Parcel.
        /// </summary>
        public static string txtParcelTypeCannotBeBlankonLine {
            get {
                return ResourceManager.GetString("txtParcelTypeCannotBeBlankonLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partial Backorders are not allowed,Please receive all the items to continue in the following row(s): {0}.
        /// </summary>
        public static string txtPartialBackordersarenotAllowed {
            get {
                return ResourceManager.GetString("txtPartialBackordersarenotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partial Orders are not allowed,All the items are required to save the document..
        /// </summary>
        public static string txtPartialOrdersNotAllowed {
            get {
                return ResourceManager.GetString("txtPartialOrdersNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Part not found..
        /// </summary>
        public static string txtPartNotFound {
            get {
                return ResourceManager.GetString("txtPartNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Part Number cannot be blank. Please enter a valid part number..
        /// </summary>
        public static string txtPartNumberBlank {
            get {
                return ResourceManager.GetString("txtPartNumberBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password change.
        /// </summary>
        public static string txtPasswordChange {
            get {
                return ResourceManager.GetString("txtPasswordChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password changed successfully.
        /// </summary>
        public static string txtPasswordChangesSuccessMsg {
            get {
                return ResourceManager.GetString("txtPasswordChangesSuccessMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password must contain at least two &quot;target&quot; letters, two &apos;digits&apos; and the length of password should be at least 8..
        /// </summary>
        public static string txtPasswordFailure {
            get {
                return ResourceManager.GetString("txtPasswordFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your new Password failed to meet password complexity rules.Please enter different password..
        /// </summary>
        public static string txtPasswordFaliure {
            get {
                return ResourceManager.GetString("txtPasswordFaliure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Penalty before down payments.
        /// </summary>
        public static string txtPenaltybeforedownpayments {
            get {
                return ResourceManager.GetString("txtPenaltybeforedownpayments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pick sheet can taken for only WIP/approved SO..
        /// </summary>
        public static string txtPickedTicketsStatusMessage {
            get {
                return ResourceManager.GetString("txtPickedTicketsStatusMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please process the pick sheet and set the status to ready for delivery, to continue..
        /// </summary>
        public static string txtPickStatusToolTipMessage {
            get {
                return ResourceManager.GetString("txtPickStatusToolTipMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pick Ticket Search Results.
        /// </summary>
        public static string txtPickTicketSearch {
            get {
                return ResourceManager.GetString("txtPickTicketSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please add prefix for ticket number properly (Blanks are not allowed)..
        /// </summary>
        public static string txtPleaseAddPrefix {
            get {
                return ResourceManager.GetString("txtPleaseAddPrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please change it in row.
        /// </summary>
        public static string txtPleaseChangeItInRow {
            get {
                return ResourceManager.GetString("txtPleaseChangeItInRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Please select appropriate row from the list..
        /// </summary>
        public static string txtPleaseSelectAppropriate {
            get {
                return ResourceManager.GetString("txtPleaseSelectAppropriate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Post Journal.
        /// </summary>
        public static string txtPostJournal {
            get {
                return ResourceManager.GetString("txtPostJournal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prefix for Order.
        /// </summary>
        public static string txtPrefixForOrder {
            get {
                return ResourceManager.GetString("txtPrefixForOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prefix for Order should not be blank. . Please add prefix..
        /// </summary>
        public static string txtPrefixShouldNotBlank {
            get {
                return ResourceManager.GetString("txtPrefixShouldNotBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prefix for Invoice and Waybill should not be blank. Please add prefix..
        /// </summary>
        public static string txtPrefixShouldNotBlankForInvoice {
            get {
                return ResourceManager.GetString("txtPrefixShouldNotBlankForInvoice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Price date cannot be blank..
        /// </summary>
        public static string txtPriceDateCanNotBlank {
            get {
                return ResourceManager.GetString("txtPriceDateCanNotBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pricelist cannot be blank.
        /// </summary>
        public static string txtPriceListCanNotBlank {
            get {
                return ResourceManager.GetString("txtPriceListCanNotBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter pricelist date to continue..
        /// </summary>
        public static string txtPricelistDateSelectMessage {
            get {
                return ResourceManager.GetString("txtPricelistDateSelectMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} number of Price lists found for Send operation..
        /// </summary>
        public static string txtPricelistsCountForSend {
            get {
                return ResourceManager.GetString("txtPricelistsCountForSend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Price list date cannot be blank..
        /// </summary>
        public static string txtPriceListSelectDate {
            get {
                return ResourceManager.GetString("txtPriceListSelectDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Price lists will be generated for three integration..
        /// </summary>
        public static string txtPricelistsWillBeGenerated {
            get {
                return ResourceManager.GetString("txtPricelistsWillBeGenerated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print Batches.
        /// </summary>
        public static string txtPrintBatches {
            get {
                return ResourceManager.GetString("txtPrintBatches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print Reconciled.
        /// </summary>
        public static string txtPrintReconciled {
            get {
                return ResourceManager.GetString("txtPrintReconciled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print Sales Quote.
        /// </summary>
        public static string txtPrintSalesQuote {
            get {
                return ResourceManager.GetString("txtPrintSalesQuote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Process Deposit reverse transaction.
        /// </summary>
        public static string txtProcessDepReverseTrans {
            get {
                return ResourceManager.GetString("txtProcessDepReverseTrans", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enable profit center allocation and notifications.
        ///Job costing &amp; notification parameter , must be set to &apos;Yes&apos; in parameters master..
        /// </summary>
        public static string txtProfitCenterAllocDisable {
            get {
                return ResourceManager.GetString("txtProfitCenterAllocDisable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide assets service cost account in the parameters..
        /// </summary>
        public static string txtProvideAssetServiceCostAccount {
            get {
                return ResourceManager.GetString("txtProvideAssetServiceCostAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide correct values..
        /// </summary>
        public static string txtProvideCorrectValues {
            get {
                return ResourceManager.GetString("txtProvideCorrectValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Purchase order.
        /// </summary>
        public static string txtPurchaseOrder {
            get {
                return ResourceManager.GetString("txtPurchaseOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quantity cannot be negative. Please specify a positive value. .
        /// </summary>
        public static string txtQntyCantBeNegative {
            get {
                return ResourceManager.GetString("txtQntyCantBeNegative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to below items Qty should not be blank. Please add the quantities.
        /// </summary>
        public static string txtQtyMissingMessage {
            get {
                return ResourceManager.GetString("txtQtyMissingMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quantity cannot be greater than quantity on delivery orders..
        /// </summary>
        public static string txtQtyNotGreaterThanDAQty {
            get {
                return ResourceManager.GetString("txtQtyNotGreaterThanDAQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quantity cannot be ZERO for following item(s) {0}..
        /// </summary>
        public static string txtQuantityCannotZeroMessage {
            get {
                return ResourceManager.GetString("txtQuantityCannotZeroMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quantity cannot be negative for Buyout. Please review and correct the following item(s) before proceeding: {0}.
        /// </summary>
        public static string txtQuantityNotNegativeForBuyout {
            get {
                return ResourceManager.GetString("txtQuantityNotNegativeForBuyout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quantity cannot be negative for inventory item(s): {0}.
        /// </summary>
        public static string txtQuantityNotNegativeForInventoryItems {
            get {
                return ResourceManager.GetString("txtQuantityNotNegativeForInventoryItems", resourceCulture);
            }
        }
    }
}
