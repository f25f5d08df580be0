using Newtonsoft.Json;
using Palladium.Common.Properties.languages;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Palladium.Common.Shared
{
    public static partial class SystemVariables
    {
        #region initialize the system global string

        /*ALWAYS  - CALL A REINIT AFTER CHANGING LANGUAGE  */

        #region string format types & validation strings           
        #endregion

        #region message boxes
        public static void Reinitialize()
        {

            // Assigned first because many later lines append PL_MessageDisplay, and they read
            // whatever value it has at that moment. Moving this line down would make those
            // messages end with the previous language's prompt, or with nothing on the first call.
            PL_MessageDisplay = Palladium.Common.Properties.languages.Resources.msgPL_MessageDisplay;//"Choose An Option And Click OK To Proceed!";
            // Only the fields assigned below are refreshed. Each one takes its text from the
            // current resource culture, and from the label fields as they stand at the call, and
            // keeps that text until the next call.
            Deleteconfirmation = Palladium.Common.Properties.languages.Resources.lblDeleteconfirmation;//"Are you sure you want to delete this record?";   
            // {0} is the count and comes first. Example: with 3 this reads "3
            // <RecordsWereUpdated>".
            UpdateRecordsMessage = "{0}" + " " + Palladium.Common.Properties.languages.Resources.txtRecordsWereUpdated;
            CanNotDeleteServiceableItem = Palladium.Common.Properties.languages.Resources.msgCanNotDeleteServiceableItem;
            // This is the common confirm pattern: the localised text, one blank line, then the
            // shared prompt. The same shape appears wherever PL_MessageDisplay is appended below.
            ExclusiveModeWarning = Palladium.Common.Properties.languages.Resources.msgExclusiveModeWarning + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;
            ExclusiveModeFailedMessage = Palladium.Common.Properties.languages.Resources.msgExclusiveModeFailedMessage;
            ExclusiveModeReleaseWarning = Palladium.Common.Properties.languages.Resources.msgExclusiveModeReleaseWarning;
            CurrentYearEndChangeWarning = Palladium.Common.Properties.languages.Resources.msgCurrentYearEndChangeWarning + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;
            CompanySetupSaveWarning = Palladium.Common.Properties.languages.Resources.msgCompanySetupSaveWarning + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;
            LinkedAccountDataReplaceConrifmation = Palladium.Common.Properties.languages.Resources.txtLinkedAccountDataReplaceConrifmation;
            LinkedAccountErrorMessage = Palladium.Common.Properties.languages.Resources.txtInvalidUserOperationJounrelCodeException;
            FormSetupDocDeleteConfirmation = Palladium.Common.Properties.languages.Resources.msgFormSetupDocDeleteConfirmation;
            // This is an English literal, not a resource, so the confirmation stays in English
            // whatever language this method runs under. The same holds for every message below
            // that is built from quoted text.
            FormSetupClearAllLocalSet = "Clearing all local sets will revert all systems for this company back to the global cache." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;
            FormSetupClearAllSet = Palladium.Common.Properties.languages.Resources.msgFormSetupClearAllSet + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;
            FormSetupClearCurrentLocalSet = Palladium.Common.Properties.languages.Resources.msgFormSetupClearCurrentLocalSet + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;
            UniqueBagSize = Palladium.Common.Properties.languages.Resources.txtUniqueBagSize;
            DeleteSelectedBag = "Are You Sure You Want To Delete The Selected Bag Size?" + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;
            // This value is not localised. Anything that compares or queries with it depends on
            // this exact spelling.
            Table_Name = "Account_Info_File";
            SegmentNoNotMatchMessage = Palladium.Common.Properties.languages.Resources.lblSegmentNumberdoesnotmatch;
            SegmentLenNotMatchMessage = Palladium.Common.Properties.languages.Resources.lblSegmentLengthdoesnotmatch;
            SuccessMessage = Palladium.Common.Properties.languages.Resources.lblSuccess;
            AccTypeNotMatchMessage = Palladium.Common.Properties.languages.Resources.txtAccTypeNotMatchMessage;
            AccClassNotMatchMessage = Palladium.Common.Properties.languages.Resources.txtAccClassNotMatchMessage;
            ExcelSheetBlankMessage = Palladium.Common.Properties.languages.Resources.msgBlankExcelMessage;
            AccountNumberNotValid = Palladium.Common.Properties.languages.Resources.lblAccountNumberisnotvalid;
            // If a resource lookup returns null, string concatenation treats it as empty. The
            // message then loses that piece and nothing throws. In this method, only the
            // string.Format and Replace calls fail on a null resource.
            AccountNotFoundMessage = Palladium.Common.Properties.languages.Resources.lblAccountNumber + " ({0}) " + Palladium.Common.Properties.languages.Resources.msgNotFoundMessage;
            AccountTypeNotMatch = Palladium.Common.Properties.languages.Resources.txtAccountTypeNotMatch;
            AccountTypeGroupCodeNotMatch = Palladium.Common.Properties.languages.Resources.txtAccountTypeGroupCodeNotMatch;
            // PL_NameCustomer is read once, here, at call time. If the customer label changes,
            // call Reinitialize again, or this and every other message built from it keeps the old
            // label.
            SIECustNameNotFound = PL_NameCustomer + " " + Palladium.Common.Properties.languages.Resources.lblNumber + " ({0}) " + Palladium.Common.Properties.languages.Resources.lblnotFound;//;    
            // Once the resources are joined in, each message that carries a placeholder is a
            // format string. A brace inside any translated piece then makes the caller's
            // string.Format throw, not only a brace in the piece next to the placeholder.
            SIEItemNotFound = Palladium.Common.Properties.languages.Resources.msgItemNumber + " ({0}) " + Palladium.Common.Properties.languages.Resources.lblnotFound;
            SIEQuantityNegative = Palladium.Common.Properties.languages.Resources.msgItemNumber + " ({0}) " + Palladium.Common.Properties.languages.Resources.msghasanegativequantityvalueNegativevaluesarenotallowed;
            SIECostPriceNegative = Palladium.Common.Properties.languages.Resources.msgItemNumber + " ({0}) " + Palladium.Common.Properties.languages.Resources.msghasanegativesellingpricevalueNegativevaluesarenotallowed;
            SIETotalPriceNegative = Palladium.Common.Properties.languages.Resources.msgItemNumber + " ({0}) " + Palladium.Common.Properties.languages.Resources.msghasanegativetotalpricevalueNegativevaluesarenotallowed;
            // This takes three arguments. {0} follows the first resource text, and {1} and {2}
            // follow msgSystemPrice and msgImportPrice, each on its own line. string.Format throws
            // FormatException if a caller passes fewer than three values.
            SystemImportPrices = Palladium.Common.Properties.languages.Resources.msgSystemandimportpricesforitem + " ({0}) " + Palladium.Common.Properties.languages.Resources.msgaredifferent + Environment.NewLine
                + Palladium.Common.Properties.languages.Resources.msgSystemPrice + ": {1}" + Environment.NewLine
                + Palladium.Common.Properties.languages.Resources.msgImportPrice + ": {2}" + Environment.NewLine
                + Palladium.Common.Properties.languages.Resources.msgDoyouwanttousethesystemprice;
            NoMailSelectedError = Palladium.Common.Properties.languages.Resources.txtNoMailSelectedError;
            AttachmentFileError = Palladium.Common.Properties.languages.Resources.txtAttachmentFileError;
            AttachmentFileErrorForMailBox = Palladium.Common.Properties.languages.Resources.txtAttachmentFileErrorForMailBox;
            // The tender type names are localised text. Any code that matches a tender against
            // them sees a different value in each language.
            TenderTypeCash = Palladium.Common.Properties.languages.Resources.lblCash;//"Cash";
            TenderTypeSplitPayment = Palladium.Common.Properties.languages.Resources.txtSplitPayment;
            TenderTypeInstallmentSale = Palladium.Common.Properties.languages.Resources.lblInstallmentSale;
            GlobalWindowTitle = Palladium.Common.Properties.languages.Resources.titleGlobalWindowTitle;// "Palladium Cloud - Global";
            // Appends the machine name and a closing ")". Nothing in this line adds the opening
            // parenthesis.
            LocalWindowTitle = Palladium.Common.Properties.languages.Resources.titleLocalWindowTitle + " - " + System.Environment.MachineName + ")";
            CurrencyMessage = Palladium.Common.Properties.languages.Resources.txtCurrencyMessage;
            SetDefTaxCodeConfirmation = Palladium.Common.Properties.languages.Resources.txtDoYouWishToSetAll + " {0} " + Palladium.Common.Properties.languages.Resources.txtToDefalutTaxCode;
            SetDefSuccessMessage = "{0} {1} s" + Palladium.Common.Properties.languages.Resources.lblUpdated + ".";
            StatusPassed = Properties.languages.Resources.StatusPassed;
            StatusFailed = Properties.languages.Resources.StatusFailed;
            StatusMatched = Properties.languages.Resources.StatusMatched;
            // This is a fixed literal, unlike the localised statuses around it, so it reads "N/A"
            // in every language.
            StatusNA = "N/A";
            StatusMessageBalanced = Properties.languages.Resources.StatusMessageBalanced;
            StatusMessageUnbalanced = Properties.languages.Resources.StatusMessageUnbalanced;
            // The InvFixWarning resource is used as a format string. Its {0} gets a newline and
            // its {1} gets the shared prompt. Any other brace in the translated text makes
            // string.Format throw and stops the rest of this method.
            InvFixWarning = string.Format(Properties.languages.Resources.InvFixWarning, Environment.NewLine, PL_MessageDisplay);
            ExchangeRounding = Properties.languages.Resources.txtExchangeRounding;
            BankTransfer = Properties.languages.Resources.txtBankTransfer;
            InventoryFix = Properties.languages.Resources.lblInventoryItem;
            GroupCode = Properties.languages.Resources.txtGroupCode;
            // Example: with 150.00 and 149.50 this reads "<TotalDebits>: 150.00
            // <DoesNotMatchCredits>: 149.50".
            DebitsNotMatchedMessage = Properties.languages.Resources.lblTotalDebits + ": {0} " + Properties.languages.Resources.txtDoesNotMatchCredits + ": {1}";
            invBal = Properties.languages.Resources.invBal;
            invBalPeriodic = Properties.languages.Resources.invBalPeriodic;
            invBalOnHand = Properties.languages.Resources.invBalOnHand;
            invBalOnHandPeriodic = Properties.languages.Resources.invBalOnHandPeriodic;

            RunningScriptsMessage = Properties.languages.Resources.RunningScriptsMessage;
            RunningViewsMessage = Properties.languages.Resources.RunningViewsMessage;
            RunningSPMessage = Properties.languages.Resources.RunningSPMessage;
            RunningFunctionssMessage = Properties.languages.Resources.RunningFunctionssMessage;
            DBScriptExeSucessfulMessage = Properties.languages.Resources.DBScriptExeSucessfulMessage;
            RunningScriptTypesMessage = Properties.languages.Resources.RunningScriptTypesMessage;
            RunningScriptTriggersMessage = Properties.languages.Resources.RunningScriptTriggers;
            KillWarningMessage = "Warning: Killing a server process may result in your database becoming unstable or unusable." +
                                 "Please use this feature with extreme care. It is preferable for you to ask the user to logout of " +
                                 "the system themselves versus killing a user’s process." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;
            #region Masterfiles ==> Import

            //GenericImport 
            BrowsExcelHeading = Palladium.Common.Properties.languages.Resources.txtSelectExcelFileToImport;// = "Select Excel file to Import";
            // Example: with "Customer" this reads "<Opening> Customer <Balances>". The spaces come
            // from this line, not from the resources.
            OpeningBalance = Palladium.Common.Properties.languages.Resources.lblOpening + " {0} " + Palladium.Common.Properties.languages.Resources.lblBalances;

            HistoryTransaction = Palladium.Common.Properties.languages.Resources.lblHistoryTransaction;//" (History transaction as of 2013/01/30)";

            // Example: formatted with 3 and 10, this reads "<ImportingItems> (3) <of> (10)".
            ImportStatus = Palladium.Common.Properties.languages.Resources.lblImportingItems + " ({0}) " + Palladium.Common.Properties.languages.Resources.lblof + " ({1})";//ImportingItems(0) of (1)
            // Only this status puts an English fragment between the localised pieces, so in other
            // languages it mixes the two. The "{0} of {1}" order matches ImportStatus.
            ImportStatusZRA = Palladium.Common.Properties.languages.Resources.lblImportingItems + " To ZRA Smart Invoice ({0}) " + Palladium.Common.Properties.languages.Resources.lblof + " ({1})";//ImportingItems(0) of (1)
            // Example: with 12 this reads "<Importing> 12 Item(s)". The "Item(s)" part is not
            // localised.
            ImportStatusStatic = Palladium.Common.Properties.languages.Resources.lblImporting + " {0} Item(s)"; //"Importing {0} Item(s)";
            GetStatusStatic = Palladium.Common.Properties.languages.Resources.lblReadingItems + " ({0}) " + Palladium.Common.Properties.languages.Resources.lblof + " ({1})";//ReadingItems(0) of (1)
            GetStatusStaticReadPrice = Palladium.Common.Properties.languages.Resources.txtReadingPrices + " ({0}) " + Palladium.Common.Properties.languages.Resources.lblof + " ({1}).";
            ApplyingDiscountStatus = Palladium.Common.Properties.languages.Resources.lblApplyingDiscountsToItem + " ({0}) " + Palladium.Common.Properties.languages.Resources.lblof + " ({1})";
            // This is the same text as GetStatusStatic with a trailing period added. Code that
            // compares status strings must use the matching field.
            GetStatusStaticForAccounts = Palladium.Common.Properties.languages.Resources.lblReadingItems + " ({0}) " + Palladium.Common.Properties.languages.Resources.lblof + " ({1}).";//ReadingItems(0) of (1)

            BrowsExcelHeading2 = Palladium.Common.Properties.languages.Resources.txtSelectExcelFile; //"Select Excel file to Import";

            ImportConfirmationMessage = Palladium.Common.Properties.languages.Resources.msgImportConfirmationMessage; //"Importing from Excel will overwrite existing data." + Environment.NewLine + Environment.NewLine + "Do you wish to continue?";
            // {0} is the updated count and {1} is the added count, in that order.
            ImportCount = Palladium.Common.Properties.languages.Resources.lblUpdated + ": {0}  " + Palladium.Common.Properties.languages.Resources.lblAdded + ": {1}";//"Updated: {0}  Added: {1}";
            // ImportUpdateCount takes a position and a total, and ImportUpdateCount2 takes one
            // value. Example: (4, 9) gives "<Updated> (4) <of> (9) ", with a trailing space.
            ImportUpdateCount = Palladium.Common.Properties.languages.Resources.lblUpdated + " ({0}) " + Palladium.Common.Properties.languages.Resources.lblof + " ({1}) "; //"Updating ({0}) of ({1}) ";
            ImportUpdateCount2 = Palladium.Common.Properties.languages.Resources.lblUpdated + " {0} "; //"Updating {0} ";
            // The placeholders and their order match ImportCount, but there is one space between
            // the pairs instead of two, so the two strings are never equal. Example: (4, 2) gives
            // "<Updated>: 4 <Added>: 2".
            ImportAccountCount = Palladium.Common.Properties.languages.Resources.lblUpdated + ": {0} " + Palladium.Common.Properties.languages.Resources.lblAdded + ": {1}";//"Updated: {0} Added: {1}";
            ImportSuccessful = Palladium.Common.Properties.languages.Resources.txtImportCompleted;//"Import Completed!";

            //SIE Exceptions
            SalesInvoiceImportMessage = Palladium.Common.Properties.languages.Resources.txtSalesInvoiceImportMessage; //"Sales Invoice awaiting Shipment Created";

            //ExceptionMessages pass e.values
            ImportAccountError2627 = Palladium.Common.Properties.languages.Resources.lblImportAccountError2627 + ": {0}" + Environment.NewLine + Palladium.Common.Properties.languages.Resources.lblImportCancelled;//"The account number {0}" + Environment.NewLine + "Is Invalid Or Restricted" + Environment.NewLine + "Import Cancelled!";
            // Each of these error texts takes one value after ": " and ends with a cancellation
            // line taken from a resource.
            ImportVendError547 = Palladium.Common.Properties.languages.Resources.msgImportVendCustError547 + ": {0}" + Environment.NewLine + Palladium.Common.Properties.languages.Resources.lblImportCancelled; //"Supplier record not found. Supplier code does not exist:" + "{0}" + Environment.NewLine + "Import Cancelled!";
            // Unlike its neighbours, this message takes two arguments. {0} comes before the
            // resource text and {1} comes after the colon.
            ImportContactError547 = "{0} " + Palladium.Common.Properties.languages.Resources.msgnotfoundonrow + ": {1}" + Environment.NewLine + Palladium.Common.Properties.languages.Resources.lblImportCancelled; //"Contact does not exist:" + "{0}" + Environment.NewLine + "Import Cancelled!";
            // This ends with msgImportCancelled, not the lblImportCancelled used by several
            // neighbours. They are separate resources, so their wording can differ between
            // languages.
            ImportCustDelivery547 = PL_NameCustomer + " " + Palladium.Common.Properties.languages.Resources.msgnotfoundonrow + ": {0}" + Environment.NewLine + Palladium.Common.Properties.languages.Resources.msgImportCancelled; ///"Customer does not exist:" + "{0}" + Environment.NewLine + "Import Cancelled!";
            ImportInventoryError547 = Palladium.Common.Properties.languages.Resources.exImportInventoryError547 + ": {0}" + Environment.NewLine + Palladium.Common.Properties.languages.Resources.msgImportCancelled;// "Inventory Item not found. Item Code does not exist:" + "{0}" + Environment.NewLine + "Import Cancelled!";
            ImportInventoryLocError547 = Palladium.Common.Properties.languages.Resources.lblAccountSet + Palladium.Common.Properties.languages.Resources.msgnotfoundonrow + " : {0} " + Environment.NewLine + Palladium.Common.Properties.languages.Resources.msgImportCancelled;// "Account Set record not found. Account Set does not exist:" + "{0}" + Environment.NewLine + "Import Cancelled!";
            ImportInventoryContainerError547 = Palladium.Common.Properties.languages.Resources.ImportInventoryContainerError547 + ": {0}" + Environment.NewLine + Palladium.Common.Properties.languages.Resources.lblImportCancelled;//"Container code record not found. Container code does not exist:" + "{0}" + Environment.NewLine + "Import Cancelled!";
            ImportManufactureBOMError547 = Palladium.Common.Properties.languages.Resources.txtImportManufactureBOMError547 + " " + Palladium.Common.Properties.languages.Resources.msgnotfoundonrow + ": {0}" + Environment.NewLine + Palladium.Common.Properties.languages.Resources.lblImportCancelled; //;
            ImportSalesOrderStandard547 = PL_NameCustomer + " " + Palladium.Common.Properties.languages.Resources.msgImportSalesOrderStandard547 + " {0}" + Environment.NewLine + Palladium.Common.Properties.languages.Resources.lblImportCancelled;
            // No cancellation line follows here, unlike the import errors around it.
            ImportAssetsError547 = Palladium.Common.Properties.languages.Resources.lblAssetTypeCode + Palladium.Common.Properties.languages.Resources.msgnotfoundonrow + " : {0}";
            ImportError8152 = Palladium.Common.Properties.languages.Resources.ImportError8152 + ": {0}" + Environment.NewLine + Palladium.Common.Properties.languages.Resources.lblImportCancelled;//"Record could not be imported:" + "{0}" + Environment.NewLine + "The field value is larger than the allowed size." + Environment.NewLine + "Import Cancelled!";

            //Inventory Vendor Item Master Import - SIE
            ImportInvVendError547 = Palladium.Common.Properties.languages.Resources.lblPartNumber + " / " + Palladium.Common.Properties.languages.Resources.lblVendor + Palladium.Common.Properties.languages.Resources.msgnotfoundonrow + ": {0}" + Environment.NewLine + Palladium.Common.Properties.languages.Resources.lblImportCancelled;// "Part Number / Supplier not found. Supplier Part Number does not exist: " + "{0}" + Environment.NewLine + "Import Cancelled!";

            //Customer Item Master Import - SIE
            ImportInvCustError547 = Palladium.Common.Properties.languages.Resources.lblPartNumber + " / " + Palladium.Common.Properties.languages.Resources.lblCustomerName + " / " + Palladium.Common.Properties.languages.Resources.lblItemCode + " " + Palladium.Common.Properties.languages.Resources.msgnotfoundonrow + ": {0}" + Environment.NewLine + Palladium.Common.Properties.languages.Resources.lblImportCancelled;//"Part Number / " +  "Customer / " + "Item Code not found. Supplier Part Number does not exist: " + "{0}" + Environment.NewLine + "Import Cancelled!";

            ImportInventoryTitle = Palladium.Common.Properties.languages.Resources.lblImportAndExport + " {0}";//"Import&Export {0}"; //{0} can be "Inventory & Services", "Inventory", "Services" or "Buyout&Misc"... since "Invnetory" (import&export) and "Inventory & Services" view maintenance share the same Settings_Generic_Import
            IsSerialType = Palladium.Common.Properties.languages.Resources.lblSerialLotItemTypeFlag; //"Serial Item/Type/Flag";
            SerialType = Palladium.Common.Properties.languages.Resources.lblSerialLotItemType;// "Serial Item/Type";
            IsItemNumConvUsed = Palladium.Common.Properties.languages.Resources.lblItemNumberingConventionUsed; //"Item Numbering Convention Used/For";
            // This uses the same resource as IsItemNumConvUsed, so both fields hold identical text
            // despite their different names.
            ItemNumConv = Palladium.Common.Properties.languages.Resources.lblItemNumberingConventionUsed; //"Item Numbering Convention Used";
            UseLPPOnPO = Palladium.Common.Properties.languages.Resources.txtUseLPPOnPO;//"Use LPP On PO";
            CostOnPO = Palladium.Common.Properties.languages.Resources.txtCostOnPO; //"Cost On PO";
            InvForecasting = Palladium.Common.Properties.languages.Resources.txtInvForecasting;
            HSCode = Palladium.Common.Properties.languages.Resources.txtHSCode; //"HS Code";
            HSDesc = Palladium.Common.Properties.languages.Resources.txtHSDesc; //"HS Desc";
            MRAItemCode = Palladium.Common.Properties.languages.Resources.txtMRAItemCode;//"MRA Item Code";
            ItemNumConventionDisabled = Palladium.Common.Properties.languages.Resources.txtItemNumConventionDisabled;//"<Disabled>";

            ImportExportInvLoc = Palladium.Common.Properties.languages.Resources.ImportExportInvLoc;///"Import&Export Inventory Locations";
            ImportInvLocItem = Palladium.Common.Properties.languages.Resources.ImportInvLocItem;//"Import&Export Locations: Inventory Item";
            ImportInvLocService = Palladium.Common.Properties.languages.Resources.ImportInvLocService;//"Import&Export Locations: Service Item";
            ImportInvLocBuyout = Palladium.Common.Properties.languages.Resources.ImportInvLocBuyout;//"Import&Export Locations: Buyout Item";

            ImportSalesTitle = Palladium.Common.Properties.languages.Resources.msgImportSalesTitle + " {0}";//"Import&Export Sales {0}";
            ImportingStatementLine = Palladium.Common.Properties.languages.Resources.txtImportingStatementLine + " {0} " + Palladium.Common.Properties.languages.Resources.lblof + " {1} ";//"Importing Statement Line {0} of {1} ";

            #region SIMPLY

            ImportSimplyTitle = Palladium.Common.Properties.languages.Resources.txtImportSimplyTitle;// "Import from Simply";
            ImportSimplyAcct = Palladium.Common.Properties.languages.Resources.txtImportSimplyAcct;//"Importing Chart of Accounts from Simply";
            // Example: with 42 this reads "<Imported> 42 <Accounts>".
            ImportedSimplyAcct = Palladium.Common.Properties.languages.Resources.lblImported + " {0} " + Palladium.Common.Properties.languages.Resources.lblAccounts;//"Imported {0} Accounts";

            ImportSimplyTaxCodes = "Importing Tax Codes";//"Importing Tax Codes from Simply";

            ImportSimplyPricelist = Palladium.Common.Properties.languages.Resources.txtImportingPricelist;//"Importing Pricelist from Simply";
            ImportedSimplyPricelist = Palladium.Common.Properties.languages.Resources.lblImported + " {0} " + Palladium.Common.Properties.languages.Resources.lblPricelists;// "Imported {0} Pricelists";

            ImportSimplyCustomer = "Importing " + PL_NameCustomer;//"Importing Customer Details from Simply";
            // The plural is made by appending "s" to the customer label, and {0} is the imported
            // count. Example: with 7 and the label "Client", the last sentence ends "all
            // Clients.".
            ImportedSimplyCustomer = "Imported {0} " + PL_NameCustomer + "." + Environment.NewLine + Environment.NewLine + "Please make sure you enter VAT information for all " + PL_NameCustomer + "s."; //"Imported {0} Customers." + Environment.NewLine + Environment.NewLine + "Please make sure you enter VAT information for all Customers."; 

            ImportSimplyVendor = "Importing " + PL_NameVendors;// "Importing Supplier Details from Simply";
            ImportedSimplyVendor = "Imported {0} " + PL_NameVendors + "."
                + Environment.NewLine + Environment.NewLine + "Please make sure you enter VAT information and select inventory or expense type for all " + PL_NameVendors + "s.";//"Imported {0} Suppliers." + Environment.NewLine + Environment.NewLine + "Please make sure you enter VAT information and select inventory or expense type for all Suppliers.";

            ImportSimplyInventory = "Importing Inventory Items"; //"Importing Inventory Details from Simply";
            ImportedSimplyInventory = Palladium.Common.Properties.languages.Resources.lblImported + " {0} " + Palladium.Common.Properties.languages.Resources.lblInventoryItems + Environment.NewLine + Environment.NewLine + Palladium.Common.Properties.languages.Resources.txtImportedSimplyInventory;//"Imported {0} Inventory Items" + Environment.NewLine + Environment.NewLine + "Please make sure you select a valid item category for all Inventory Items.";
            #endregion

            #endregion

            #region Masterfiles ==> Customers
            Clearfirmation = Palladium.Common.Properties.languages.Resources.msgClearfirmation;// "Are you sure you want to clear this record?";
            SelectSMSForSearch = Palladium.Common.Properties.languages.Resources.msgSelectSMSForSearch;// "Please select atleast one option to be viewed in the search results";
            NoMatchFoundMessage = Palladium.Common.Properties.languages.Resources.msgNoMatchFoundMessage;// "No Match found."; 
            // {0} receives a single value after a blank line. A list of numbers has to be joined
            // into one string before formatting.
            MessageNotSent = Palladium.Common.Properties.languages.Resources.msgMessageNotSent + "(s):" + Environment.NewLine + Environment.NewLine + "{0}";//"SMS could not be sent to following number(s):" + Environment.NewLine + Environment.NewLine + "{0}";
            // Kept as a fixed literal and not localised, because it is compared against a name
            // rather than shown to the user.
            InfobipBulkError = "OneApi.Exceptions.RequestException";
            InfobipBulkSuccessResponse = Palladium.Common.Properties.languages.Resources.msgInfobipBulkSuccessResponse;//"Your request is being processed, more information is available on the 'bulkId' resource.";

            MessageSentSuccessMessage = Palladium.Common.Properties.languages.Resources.msgMessageSentSuccessMessage; //"SMS sent successfully.";
            PricelistDefault = Palladium.Common.Properties.languages.Resources.msgPricelistDefault;//"Pricelist Default";

            SMSMessageValidation = Palladium.Common.Properties.languages.Resources.msgSMSMessageValidation;// "Please enter a message text.";
            // The customer label appears twice: once with "s" appended and once bare.
            SMSCustomerValidation = Palladium.Common.Properties.languages.Resources.lblPleaseFind + " " + PL_NameCustomer + "s / " + Palladium.Common.Properties.languages.Resources.lblSelect + " " + PL_NameCustomer + Palladium.Common.Properties.languages.Resources.lbltoSendSMS; //"Please find a "Customer" / select a Customer in Customers view to send SMS."; 
            SMSMarketingDateValidation = Palladium.Common.Properties.languages.Resources.msgSMSMarketingDateValidation; //"There are no recipients, change the date range if you wish to continue."; 
            SMSOptFieldsValidation = Palladium.Common.Properties.languages.Resources.msgSMSOptFieldsValidation; //"Enter all Marketing Blast Communication fields.";

            SmsDebtMessageValidation = Palladium.Common.Properties.languages.Resources.msgSmsDebtMessageValidation;// "1. Please make sure that the message have the correct Contacts & Amount codes. ";
            // The resource is appended straight after the label, and this line adds no space
            // between them.
            SmsDebtCustomerSelectionValidation = Palladium.Common.Properties.languages.Resources.lblNo + " " + PL_NameCustomer + Palladium.Common.Properties.languages.Resources.lblCheckedToSend;//"No Customer checked to send";
            // This is a .NET numeric format pattern and is the same in every language. For
            // example, 1234.5 gives "1,234.50" under an English culture.
            CurrencyFormat = "#,##0.00";
            #endregion

            #region Sales        
            PasswordChangeProgressBar = Palladium.Common.Properties.languages.Resources.txtPasswordChange;
            DepreciationCalculationProgressBar = Palladium.Common.Properties.languages.Resources.txtCalculatingDepreciation;
            DepreciationCalculationProgressBarStatus = Palladium.Common.Properties.languages.Resources.txtCalculatingDepreciation + " ({0}) " + Palladium.Common.Properties.languages.Resources.lblof + " ({1})";
            FileExistsException = Palladium.Common.Properties.languages.Resources.msgFileExistsException;// "File Exists.File name: " + "{0}";
            FileSizeException = Palladium.Common.Properties.languages.Resources.msgFileSizeException;//"File size limit is 2GB.";
            FileOverwriteException = Palladium.Common.Properties.languages.Resources.msgFileOverwriteException;//"Overwrite Existing File?";
            EncryptionPasswordRequired = Palladium.Common.Properties.languages.Resources.msgEncryptionPasswordRequired;//"Encryption requires a password.";
            FolderDialogBoxDescryption = Palladium.Common.Properties.languages.Resources.msgFolderDialogBoxDescryption;//"Select folder to save the file.";
            // This and NoDocumentVendorMessage share msgNoDocumentCustomerMessage and differ only
            // in the trailing label. Editing that resource changes both messages.
            NoDocumentCustomerMessage = Palladium.Common.Properties.languages.Resources.msgNoDocumentCustomerMessage + " " + PL_NameCustomer + "."; //"No Documents assigned to this Customer.";
            NoDocumentMessage = Palladium.Common.Properties.languages.Resources.msgNoDocumentMessage;//"No Documents assigned.";
            NoDocumentVendorMessage = Palladium.Common.Properties.languages.Resources.msgNoDocumentCustomerMessage + " " + PL_NameVendors + "."; //"No Documents assigned to this Supplier.";
            RateBillingGridValidationMessage = Palladium.Common.Properties.languages.Resources.txtProvideCorrectValues;//"Prefix, Limit and Period cannot be blank.";
            CourierPrefixValidation = Palladium.Common.Properties.languages.Resources.txtCourierPrefixValidation;//"Prefix cannot be more than four characters.";
            CourierOptionValidation = Palladium.Common.Properties.languages.Resources.CourierOptionValidation;//"Please select an option.";
            CourierServiceTypeValidation = Palladium.Common.Properties.languages.Resources.CourierServiceTypeValidation;//"Service Type cannot be Blank.";
            CourierBlankValidation = Palladium.Common.Properties.languages.Resources.CourierBlankValidation;//"Cannot be Blank.";
            CourierCharacterLimitValidation = Palladium.Common.Properties.languages.Resources.CourierCharacterLimitValidation;//"Cannot be more than 35 characters.";
            // These put lblSender in front of the resources used by CourierBlankValidation and
            // CourierCharacterLimitValidation. Changing those resources changes these messages as
            // well.
            CourierSenderBlankValidation = Palladium.Common.Properties.languages.Resources.lblSender + " " + Palladium.Common.Properties.languages.Resources.CourierBlankValidation;// "Sender "+"Cannot be blank.";
            CourierSenderCharacterLimitValidation = Palladium.Common.Properties.languages.Resources.lblSender + " " + Palladium.Common.Properties.languages.Resources.CourierCharacterLimitValidation; //"Sender " +"Service Type cannot be more than 35 characters.";
            // The customer label appears on both sides of the resource, and no spaces are added
            // around it. The resource text's own leading and trailing spaces decide the spacing.
            CreditHoldMessage = PL_NameCustomer + Palladium.Common.Properties.languages.Resources.exmsgCreditHoldMessage + PL_NameCustomer + ".";
            SetDocumentPrintedConfirmation = Palladium.Common.Properties.languages.Resources.msgSetDocumentPrintedConfirmation;//"Are all selected documents printed / emailed?";
            InvoicePrefix = Palladium.Common.Properties.languages.Resources.txtInvoicePrefix;//"Invoice Prefix";
            InvoiceWaybill = Palladium.Common.Properties.languages.Resources.txtInvoiceWaybill;//"Invoice Waybill";
            OrderPrefix = Palladium.Common.Properties.languages.Resources.txtPrefixForOrder;//"Order Prefix";
            OrderWaybill = Palladium.Common.Properties.languages.Resources.txtOrderWaybill;//"Order Waybill";
            ConnectionSuccessful = Palladium.Common.Properties.languages.Resources.txtConnectionSuccessful;//"Connection Successful.";
            ConnectionUnsuccessful = Palladium.Common.Properties.languages.Resources.txtConnectionUnsuccessful;//"Connection failed. Contact your administrator for setup.";
            MarkShippedConfirmation = Palladium.Common.Properties.languages.Resources.msgMarkShippedConfirmation + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;//"Update the waybill data and mark the order confirmed shipped sales order?" + Environment.NewLine + Environment.NewLine + "To mark without updating waybill data, leave data empty.";
            MarkShippedShipmentConfirmation = Palladium.Common.Properties.languages.Resources.msgMarkShippedShipmentConfirmation + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;//"Update the waybill data and mark the order confirmed shipped sales order?" + Environment.NewLine + Environment.NewLine + "To mark without updating waybill data, leave data empty.";
            ReportIncludeConfirmation = Palladium.Common.Properties.languages.Resources.msgIncludeBatchListReport;// "Include the batched invoice list & document batch cheque report?";
            NoInvoicesAvailableToImportPODs = Palladium.Common.Properties.languages.Resources.txtNoInvoicesAvailableToImportPODs;//"No invoices available for import POD.";
            LoadingPODDocs = Palladium.Common.Properties.languages.Resources.txtLoadingPODDocs + " ({0}) " + Palladium.Common.Properties.languages.Resources.lblof + " ({1})";//Loading POD Documents(0) of (1)
            LoadingPOD = Palladium.Common.Properties.languages.Resources.txtLoadingPOD + " ({0}) " + Palladium.Common.Properties.languages.Resources.lblof + " ({1})";//Loading POD (0) of (1)
            DiscardTransactionConfirmation = Palladium.Common.Properties.languages.Resources.lblDiscardTransactionConfirmation; //"Are you sure you wish to discard all of the changes made to this transaction?";

            // WPF pack-style resource paths into the assets assembly. They are not localised and
            // must match the asset names exactly.
            GlyphPaperclip = "/Palladium.Assets;component/Warehouse/Paperclip.ico";
            GlyphPaperclipHot = "/Palladium.Assets;component/Warehouse/PaperclipHot.ico";
            AttachFiles = Palladium.Common.Properties.languages.Resources.txtAttachFiles;//"Attach Files";
            // Example: with 3 this reads "<AttachFiles> (3)".
            AttachFilesHot = Palladium.Common.Properties.languages.Resources.txtAttachFiles + " ({0})";//"Attach Files ({0})";
            PODAttachFiles = "PODs";
            // This is fixed English text, unlike AttachFilesHot. {0} takes the same kind of count.
            PODAttachFilesHot = "PODs ({0})";
            ShipmentCubeMismatchConfirmation = Palladium.Common.Properties.languages.Resources.msgShipmentCubeMismatchConfirmation;// "This shipment cube does not reconcile.Do you wish to record the shipment?";
            TransactionDateBeyondMessage = Palladium.Common.Properties.languages.Resources.exmsgTransactionDateBeyondMessage + Environment.NewLine + Environment.NewLine + PL_MessageDisplay; //"Please note that the session date must be within the current financial year.";
            TransactionDateBeforeMessage = Palladium.Common.Properties.languages.Resources.exmsgTransactionDateBeforeMessage + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;//"Please note that the session date must be within the current financial year.";
            RemoveShipmentConfirmation = Palladium.Common.Properties.languages.Resources.msgRemoveShipmentConfirmation + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;//"Are you sure to remove the order?";
            RecordConfirmation = Palladium.Common.Properties.languages.Resources.msgRecordConfirmation;// "Do you wish to record the transaction?";
            // This is a fixed marker, the same in every language. Code that matches it must use
            // this exact text.
            Multiple = "<MULTIPLE>";
            ContainerCubeMismatchConfirmation = Palladium.Common.Properties.languages.Resources.msgContainerCubeMismatchConfirmation;// "This container cube does not reconcile.Do you wish to record the container?";
            RemoveContainerConfirmation = Palladium.Common.Properties.languages.Resources.msgRemoveContainerConfirmation + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;//"Are you sure to remove the container?";
            IssuePickTicketConfirmation = Palladium.Common.Properties.languages.Resources.msgIssuePickTicketConfirmation;//"Issue pre-processed pick tickets?";
            PickRemainingConfirmation = Palladium.Common.Properties.languages.Resources.msgPickRemainingConfirmation;//"You have already processed part of the pick ticket. Do you wish to process the remaining quantities?";
            AutoPickTicket = Palladium.Common.Properties.languages.Resources.msgAutoPickTicket;// "Auto Pick Ticket";
            PickTicketSearch = Palladium.Common.Properties.languages.Resources.txtPickTicketSearch + " {0} ";// "Pick Ticket Search : {0} ";
            // Data field names, not captions, so these stay untranslated.
            QuantityField = "Quantity";//"Quantity";
            QuantiryPickedField = "QuantityPicked"; //"QuantityPicked";
            ClosedTransactionMessage = Palladium.Common.Properties.languages.Resources.exmsgThistransaction;//"This transaction has already been closed and therefore nothing may be changed.";
            ConvertedTransactionMessage = Palladium.Common.Properties.languages.Resources.exmsgConvertedTransactionMessage;//"This transaction has already been Converted and therefore nothing may be changed.";
            RemoveStockPick = Palladium.Common.Properties.languages.Resources.exmsgRemoveStockPick1 + Environment.NewLine + Palladium.Common.Properties.languages.Resources.exmsgRemoveStockPick2 + Environment.NewLine + Environment.NewLine + PL_MessageDisplay; //"This pick ticket will be closed as the quantity picked is less than what was ordered.Are you sure you wish to discard all picked quantities?";
            // Unlike the confirmation texts around them, these two end with
            // msgOriginalQtyDisplayed instead of the shared prompt.
            QuantityIncreasedMessage = Palladium.Common.Properties.languages.Resources.msgQuantityIncreasedMessage + Environment.NewLine + Environment.NewLine + Palladium.Common.Properties.languages.Resources.msgOriginalQtyDisplayed;//"Quantity has been changed.";
            QuantityDecreasedMessage = Palladium.Common.Properties.languages.Resources.msgQuantityDecreasedMessage + Environment.NewLine + Environment.NewLine + Palladium.Common.Properties.languages.Resources.msgOriginalQtyDisplayed;///"Quantity has been changed.";
                                                                                                                                                                                           //Pick Ticket - Picking status tooltip description
            PickStatusToolTipMessage = Palladium.Common.Properties.languages.Resources.txtPickStatusToolTipMessage; //"Pick Status = Picked : Back : Tot.Qty";
            AllLocations = Palladium.Common.Properties.languages.Resources.msgAllLocations; //"<< ALL >> ";
            AllDepartments = Palladium.Common.Properties.languages.Resources.msgAllDepartments; //"<< ALL >>";
            AllDelivertMethods = Palladium.Common.Properties.languages.Resources.msgAllDelivertMethods;//"<< ALL >>";
            AllCategories = Palladium.Common.Properties.languages.Resources.lblALLCategories; //"<< ALL Categories >>";
            AllSubCategories = Palladium.Common.Properties.languages.Resources.lblALLSubCategories;//"<< ALL SubCategories >>";
            AllSubCategoriesGroups = Palladium.Common.Properties.languages.Resources.lblALLSubCategoryGroups;//"<< ALL SubCategory Groups >>";
            // AllVendors keeps a space after ">>", while AllCustomers and AllEmployees do not.
            // Comparisons against these fields must use the values as assigned, not retyped text.
            AllVendors = "<<All " + PL_NameVendors + "s>> "; //"<<All Suppliers>> ";
            AllCustomers = "<<All " + PL_NameCustomer + "s>>"; //"<<All Customers>>";
            AllEmployees = "<<All " + PL_NameEmployee + "s>>"; //"<<All Employees>>";
            // In a verbatim string "\\" stays as two backslash characters, so the path gets a
            // doubled separator after PalladiumBasePath.
            InvPickerSettingPath = PalladiumBasePath + @"\\InventoryPickerSettings.xml";
            // {0} is left in the path for the caller to format, so one layout file is kept per
            // value.
            InvPickerLayoutPath = PalladiumBasePath + @"\\InventoryPickerLayout{0}.xml";
            // Unlike the inventory layout path, this path has no {0}, so a single customer layout
            // file is shared. PalladiumBasePath must be set before this method runs, and these
            // paths do not follow later changes to it.
            CustPickerLayoutPath = PalladiumBasePath + @"\\CustomerPickerLayout.xml";
            // These are untranslated literals. If saved settings are read back by these names,
            // renaming one stops existing files from matching.
            InvPickerSettingTagBase = @"InventorySettings";
            InvPickerSettingTagDecimals = @"DisplayDecimals";
            InvPickerSettingTagTypes = @"Types";
            InvPickerSettingTagLocation = @"Location"; //Location
            TagValue = @"Value";
            BrowsExcelHeading3 = Palladium.Common.Properties.languages.Resources.txtBrowsExcelHeading3;
            UploadFileProgressStatus = Palladium.Common.Properties.languages.Resources.txtUploadFileProgressStatus;//"Uploading File ({0}) of ({1})";
            EmailDocuments = Palladium.Common.Properties.languages.Resources.txtEmailDocuments + ": {0}";// "Email Documents : {0}";
            PriceCheckSacnBarcodeTitle = Palladium.Common.Properties.languages.Resources.lblPriceCheckSacnBarcodeTitle;//"Price Check/Scan Barcode";
            PriceCheckSacnBarcodePrompt = Palladium.Common.Properties.languages.Resources.lblPriceCheckSacnBarcodePrompt;//"Please scan now for price/product check...";
            RecordTag = "Record";
            SplitPayment = Palladium.Common.Properties.languages.Resources.txtSplitPayment;
            CustomerChangingPricesMessage = Palladium.Common.Properties.languages.Resources.txtChanging + " " + PL_NameCustomer + " " + Palladium.Common.Properties.languages.Resources.txtwillrefreshPricesandDiscounts + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;//"Changing Customer will refresh Prices and Discounts for all items on this transaction.";
            InstalmentSalesCompliant = Palladium.Common.Properties.languages.Resources.txtInstalmentSalesCompliant;
            // Arguments {1} to {6} use the N2 format, so 1234.5 shows as "1,234.50" under an
            // English culture.
            WarehouseInformation = Palladium.Common.Properties.languages.Resources.txtWarehouse + ": {0} - " + Palladium.Common.Properties.languages.Resources.txtAvailable + ": {1:N2}  " + Palladium.Common.Properties.languages.Resources.txtSalesOrder + ": {2:N2}  " + Palladium.Common.Properties.languages.Resources.txtOnHand + ": {3:N2}  " + Palladium.Common.Properties.languages.Resources.txtPurchaseOrder + ": {4:N2} " + Palladium.Common.Properties.languages.Resources.txtTransferOrder + ": {5:N2} " + Palladium.Common.Properties.languages.Resources.txtGoodsInTransit + ": {6:N2}";//"Warehouse: {0} - Available: {1} " Sales Order: {2}  OnHand: {3}  Purchase Order:{4}  Transfer Order:{5}";
            // Placeholder indexes are out of display order here. Manufacture is {5} and transfer
            // order is {6}, so callers must pass eight values in index order, not screen order.
            // WarehouseInformation above takes seven values, with transfer order at {5}.
            WarehouseInfo = Palladium.Common.Properties.languages.Resources.txtWarehouse + ": {0} - " + Palladium.Common.Properties.languages.Resources.txtAvailable + ": {1:N2}  " + Palladium.Common.Properties.languages.Resources.txtSalesOrder + ": {2:N2} " + Palladium.Common.Properties.languages.Resources.txtManufacture + ": {5:N2} " + Palladium.Common.Properties.languages.Resources.txtOnHand + ": {3:N2}  " + Palladium.Common.Properties.languages.Resources.txtPurchaseOrder + ": {4:N2} " + Palladium.Common.Properties.languages.Resources.txtTransferOrder + ": {6:N2} " + Palladium.Common.Properties.languages.Resources.txtGoodsInTransit + ": {7:N2}";//"Warehouse: {0} - Available: {1} " Sales Order: {2}  OnHand: {3}  Purchase Order:{4}  Transfer Order:{5}";
            DimensionProfileNotSet = Palladium.Common.Properties.languages.Resources.txtDimensionProfileNotSet;// "Dimension Profile Not Set";
            QuantityCannotZeroMessage = Palladium.Common.Properties.languages.Resources.txtQuantityCannotZeroMessage;// "Sell Quantity Cannot Be Zero";
            CreditNotesCapturedNegativeQuantities = Palladium.Common.Properties.languages.Resources.txtCreditNotesCapturedNegativeQuantities;// "Credit Notes Can Only Be Captures With Negatie Quantities";
            QuantityNotNegativeForInventoryItems = Palladium.Common.Properties.languages.Resources.txtQuantityNotNegativeForInventoryItems;// "Sell Quantity Cannot Be Negative For Invnetory Items";
            QuantityNotNegativeForBuyout = Palladium.Common.Properties.languages.Resources.txtQuantityNotNegativeForBuyout;//"Sell Quantity Cannot Be Negative For Buyout Items";
            SalesOrderLessQuantity = Palladium.Common.Properties.languages.Resources.txtSalesOrderLessQuantity; // "Sell Quantity Cannot Be Less Than Already Invoice Quantity";
            SellQuantityDecreased = Palladium.Common.Properties.languages.Resources.txtSellQuantityDecreasedPart1 + Environment.NewLine + Environment.NewLine + Palladium.Common.Properties.languages.Resources.txtSellQuantityIncreasedOrDecreasedPart2;//"Sell Quantity Was Decrease.Please Getfresh Pricing For This Item And Then Save The Transaction";
            SellQuantityIncreased = Palladium.Common.Properties.languages.Resources.txtSellQuantityIncreasedPart1 + Environment.NewLine + Environment.NewLine + Palladium.Common.Properties.languages.Resources.txtSellQuantityIncreasedOrDecreasedPart2;// "Sell Quantity Was Increased.Please Getfresh Pricing For This Item And Then Save The Transaction";
            // Three arguments follow a blank line, in the form "({0}) {1} - {2}". Example: (2,
            // "A100", "Bolt") gives "(2) A100 - Bolt".
            IncludeRelatedItem = Palladium.Common.Properties.languages.Resources.txtIncludeRelatedItem + Environment.NewLine + Environment.NewLine + "({0}) {1} - {2}";//"{0} has related items/parts: Do you wish to include these items as well?";
            BackOrderForShortDeliveryQuantity = Palladium.Common.Properties.languages.Resources.txtBackOrderForShortDeliveryQuantity;// "Back Orders Are Required For Short Delivery Quantity";
            PartialOrdersNotAllowed = Palladium.Common.Properties.languages.Resources.txtPartialOrdersNotAllowed; // "Partial Backorders Are Not Allowed"!;
            PasswordFailure = Palladium.Common.Properties.languages.Resources.txtPasswordFailure;// "Password failure";
            AddCustomerTPIN = "Enter Customer TPIN";
            ItemBelowMargin = Palladium.Common.Properties.languages.Resources.txtItemBelowMargin + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;//"One or more item's selling price is below minimum margin. Kindly adjust the price, remove the item or modify the minimum margin on item level.Continue?";
            StockQuantityForInventoryItems = Palladium.Common.Properties.languages.Resources.txtStockQuantityForInventoryItems;//"Stock Quantity Cannot Be Negative For Inventory Items";
            StockQuantityForBuyoutItems = Palladium.Common.Properties.languages.Resources.txtStockQuantityForBuyoutItems; //"Stock Quantity Cannot Be Negative For Buyout Items";
            // This uses the same resource as ReferenceUsedInDocumentWarning further down. Here {0}
            // sits on its own line and the shared prompt follows. The later field puts {0} inline
            // and ends with txtContinue.
            ReferenceUsedInDocumentsWarning = Palladium.Common.Properties.languages.Resources.txtReferenceUsedInDocumentWarning + Environment.NewLine
                                                                                       + "{0}." + Environment.NewLine
                                                                                                  + Environment.NewLine + PL_MessageDisplay;//"Reference Number Is Being Used In The Following Document(s): {0}.Do You Wish To Continue?";
            ReferenceUsedInDocumentsError = Palladium.Common.Properties.languages.Resources.txtReferenceUsedInDocumentsError;//"Reference Number Is Being Used In The Following Document(s): {0}.";
            ApplySalesPersonToAllLinesConfirmation = Palladium.Common.Properties.languages.Resources.txtApplySalesPersonToAllLinesConfirmation; // "Do You Wish To Change The Salesperson On All Lines?";
            // {0} is appended after a blank line, so the resource text always comes first.
            ProfitCenterAllocDisable = Palladium.Common.Properties.languages.Resources.txtProfitCenterAllocDisable + Environment.NewLine + Environment.NewLine + "{0}";
            DeserializationExceptionError = Palladium.Common.Properties.languages.Resources.lblCastInt32ToStringError;// "Error. Cannot cast 'int' (Int32) to 'string' (String)";
            ItemWeightInfoError = Palladium.Common.Properties.languages.Resources.txtItemWeightInfoError;// "Items Weights Required But Not All Stock Items Have A Weight Set. Please Adjust The Weights And Try Again.";
            SaleNotadjusted = Palladium.Common.Properties.languages.Resources.txtSaleNotadjusted; //"The transaction date cannot be less than 4th of month.";
            CreditTodaySessionDate = Palladium.Common.Properties.languages.Resources.txtCreditTodaySessionDate; //"Credit transaction date must be today's session date or greater.";
            ItemNotFound = Palladium.Common.Properties.languages.Resources.txtItemNotFound + ": {0}"; //"Item Not Found: {0}";

            ContainerNotExist = Palladium.Common.Properties.languages.Resources.txtContainerNotExist; //"Container Not Found (Capture New Container)";
            VATNumberLeftBlank = Palladium.Common.Properties.languages.Resources.txtVATNumberLeftBlank + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;//"VAT Code has been left blank for "Invoice" transaction.Do you wish to continue?"; 
            CancelOrderReminder = Palladium.Common.Properties.languages.Resources.txtCancelOrderReminderLine1 + Environment.NewLine + Palladium.Common.Properties.languages.Resources.txtYourUserIDWillBeLogged + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;//"Are you sure you wish to cancel this order?" + Environment.NewLine + "Your User ID Will Be Logged As Part Of This Transaction."+Environment.NewLine+Environment.NewLine +"Do you wish to continue?";
            RemoveDocumentMessage = Palladium.Common.Properties.languages.Resources.txtRemoveDocumentMessageLine1 + Environment.NewLine + Palladium.Common.Properties.languages.Resources.txtYourUserIDWillBeLogged + Environment.NewLine + Environment.NewLine + PL_MessageDisplay; //"Are you sure you wish to remove this document?" + Environment.NewLine + "Your User ID Will Be Logged As Part Of this Transaction." + Environment.NewLine + Environment.NewLine +"Do you wish to continue?";
            CanNotRemoveCreditRequest = Palladium.Common.Properties.languages.Resources.txtCanNotRemoveCreditRequest; //"Credit Request has an Associated Credit Request, Cannot this remove credit Request.Do you wish to continue?";
            CanNotRemoveSalesOrder = Palladium.Common.Properties.languages.Resources.txtCanNotRemoveSalesOrder; //"Sales Order has an Associated Invoice, Cannot this remove Sales Order.Do you wish to continue?";
            CanNotRemoveDocument = Palladium.Common.Properties.languages.Resources.txtCanNotRemoveDocument; //"Sales Order has an Associated Invoice, Cannot remove Sales Order.Do you wish to continue?";
            CanNotRemoveLayby = Palladium.Common.Properties.languages.Resources.txtCanNotRemoveLayby;
            UnknownDocMessage = Palladium.Common.Properties.languages.Resources.txtUnknownDocMessage; //"Unknown Document";
            AutoIssuePickTicketsConfirmation = Palladium.Common.Properties.languages.Resources.txtAutoIssuePickTicketsConfirmation; //"Issue preprocessed pick tickets to allow for Pick Wave?";
            // {0} appears twice, and both places receive the same argument.
            PrefixShouldNotBlank = Palladium.Common.Properties.languages.Resources.lblPrefixShouldNotBlank + " {0} " + Palladium.Common.Properties.languages.Resources.txtPleaseAddPrefix + " {0} " + Palladium.Common.Properties.languages.Resources.txtInDeliveryMethodsMasterfile; //"Prefix should not be blank for {0}. Please add prefix for {0} in Delivery Methods masterfile";
            SalesTransTypeNotDetermined = Palladium.Common.Properties.languages.Resources.txtSalesTransTypeNotDetermined; //"{0} Sales Type Could Not be Determined";
            PrefixShouldNotBlankForInvoice = Palladium.Common.Properties.languages.Resources.txtPrefixShouldNotBlankForInvoice;//"Prefix Should Not Be Blank For Invoice. Please Add Prefix For Invoice In Delivery Methods Masterfile.";
            // {0} is the document to convert to and {1} is the document being processed.
            ConvertToSalesQuotesConfirmation = PL_NameCustomer + " has Overdue Invoices." + Environment.NewLine + Environment.NewLine + "Would you like to Convert to a {0} Now (Yes) or Proceed with the {1} (No)?";
            OverdueInvoicesConfirmation = PL_NameCustomer + " has Overdue Invoices." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;
            // This takes only {0}, the document to convert to.
            OverdueInvoicesBlockedConfirmation = PL_NameCustomer + " Is Blocked Due To Overdue Invoices." + Environment.NewLine + Environment.NewLine + "Would you like to Convert to a {0} Now?";
            // {0} appears twice, and both places receive the same value.
            SalesOrderProcessing = "Processing this {0} will Exceed this " + PL_NameCustomer + "'s Credit Limit." + Environment.NewLine + Environment.NewLine + "Would you like to Proceed with the {0}?";
            // The indexes run the other way from ConvertToSalesQuotesConfirmation. Here {0} is the
            // document being processed and {1} is the conversion target. Passing arguments in the
            // same order to both messages swaps the words in one of them.
            SalesOrderProcessConversion = "Processing this {0} will Exceed this " + PL_NameCustomer + "'s Credit Limit." + Environment.NewLine + Environment.NewLine + "Would you like to Convert to a {1} Now (Yes) or Proceed with the {0} (No)?";
            SalesOrderConvertToSalesQuotes = "Processing this {0} will Exceed this " + PL_NameCustomer + "'s Credit Limit." + Environment.NewLine + Environment.NewLine + "Would you like to Convert to a {1} Now?";
            // This has the same opening as the three messages above but ends with the shared
            // prompt, and it takes only {0}.
            SalesOrderExceeds = "Processing this {0} will Exceed this " + PL_NameCustomer + "'s Credit Limit." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;







            // ============
            // Customer Credit Limit Exceeds Message
            // -----------* Sales Order Credit Limit Exceeds Message
            // "Processing this Sales Order will Exceed this Customer's Credit Limit.Would you like to Proceed with the Sales Order?"

            // -----------* Sales Order Credit Limit Exceeds Message - with conversion confirmation
            // "Processing this Sales Order will Exceed this Customer's Credit Limit.Would you like to Convert to a Sales Quotation Now (Yes) or Proceed with the Sales Order (No)?"

            // -----------* Sales Order Credit Limit Exceeds Message with Convert to SalesQuotes
            // "Processing this Sales Order will Exceed this Customer's Credit Limit.Would you like to Convert to a Sales Quotation Now?"


            // Normal save Processing this Sales Order will Exceed this Customer's Credit Limit.Would you like to Proceed with the Sales Order?

            // Conversion Sales Order Processing this Sales Order will Exceed this Customer's Credit Limit.Would you like to Convert to a Sales Quotation Now?
            // ============

            #endregion


            #region Sales ==> Va lidations

            DocumentTypeIncorrect = Palladium.Common.Properties.languages.Resources.txtDocumentTypeIncorrect;//"Document Type Incorrect";
            // The two resources sit on either side of a blank line. There is no placeholder here.
            JounalCodeNotSetUp = Palladium.Common.Properties.languages.Resources.msgJournalCodeforSalesDiscounts + Environment.NewLine + Environment.NewLine + Palladium.Common.Properties.languages.Resources.msgSetupJournalCodesnow;//"Journal Code for Sales Discounts Invoices is not set up." + Environment.NewLine + Environment.NewLine + "Set up journal codes now?";
            CreditNote = Palladium.Common.Properties.languages.Resources.lblCreditNote;// "Credit Note";
            CreditRequest = Palladium.Common.Properties.languages.Resources.lblCreditRequest;//"Credit Request";
            Comment = Palladium.Common.Properties.languages.Resources.txtComment + " {0}";//"Comment {0}";
            CommentReq = Palladium.Common.Properties.languages.Resources.txtCommentReq + " {0}"; //"Comment {0}*";
            LotNumberNotAvailable = Palladium.Common.Properties.languages.Resources.lblLotNumber + " {0} " + Palladium.Common.Properties.languages.Resources.txtIsNotAvailable;//"Lot Number {0} Is Not Available For This Item.";
            SerialLotNumberNotAvailable = Palladium.Common.Properties.languages.Resources.lblSerialNumber + " {0} " + Palladium.Common.Properties.languages.Resources.txtIsNotAvailable;//"Serial Number {0} Is Not Available For This Item.";
            // {0} follows " : " and sits before the blank line and the second resource.
            SalesQuoteGenerated = Palladium.Common.Properties.languages.Resources.txtSalesQuoteHasBeenGenrated + " : {0}" + Environment.NewLine + Environment.NewLine + Palladium.Common.Properties.languages.Resources.txtPrintSalesQuote;
            InformationPassedSuccessfully = Palladium.Common.Properties.languages.Resources.msgInformationPassedSuccessfully + Environment.NewLine + Palladium.Common.Properties.languages.Resources.msgWaybillNumber + ": {0}"; //"Information was passed successfully." + Environment.NewLine + "Your waybill number is: {0}";
            // Example: with 12.50 this reads "<Change>: 12.50".
            ChangeMessgae = Palladium.Common.Properties.languages.Resources.lblChange + ": {0}"; //"Change: {0}";

            CenterAllocationLost = Palladium.Common.Properties.languages.Resources.msgCenterAllocationLost + Environment.NewLine + Environment.NewLine + Palladium.Common.Properties.languages.Resources.msgReEnterNow;//"A Update on the Document has caused the Allocation Information to be lost.Please use the Allocation Options button on the invoice header to Re - Enter this information.";
            // {0} appears twice with the same value. Apart from the customer label and the shared
            // prompt, the text is English.
            MessageCannotbeBlank = "Your System Administrator has determined that " +
                                   "{0} " +
                                   "within the " + PL_NameCustomer + " Masterfile cannot be left Blank when the Courier Integration " +
                                   "has been Activated. Please add the appropriate {0} and try again." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;
            SalesPersonAuthTitle = Palladium.Common.Properties.languages.Resources.txtSalesPersonAuthTitle; //"Discount Authorization";
            PasswordFailureMessage = Palladium.Common.Properties.languages.Resources.txtPasswordFailure; //"Password Failure";
            // This takes four arguments, each after its own English label on a new line. Example:
            // ("SO", "000123", 5, 250.00) fills type, number, quantity and total, in that order.
            DataPassedMessage = "Sales Invoice data passed to Acumatica successfully." + Environment.NewLine + "Order Type: {0}" + Environment.NewLine + "Order Nbr:{1} " + Environment.NewLine + "Ordered Qty:{2} " + Environment.NewLine + "Order Total:{3} ";
            ClearingQuotationMessage = Palladium.Common.Properties.languages.Resources.txtClearingQuotationMessage + " {0}";// "Clearing Keyed Quotation Now ({0})";
            SalesOrderConvertedToInvoce = Palladium.Common.Properties.languages.Resources.msgSalesOrderConvertedToInvoce + "\r\n\r\n" + PL_MessageDisplay;
            AssigningCreditRequestToCreditNote = Palladium.Common.Properties.languages.Resources.txtAssigningCreditRequestToCreditNote; //"Assigning Credit Request Number To Credit Note";
            CreditedItemNotExist = Palladium.Common.Properties.languages.Resources.txtCreditedItemNotExist; //"Credited Item Not Exist On The Invoice";
            SelectCreditNote = Palladium.Common.Properties.languages.Resources.txtSelectCreditNote; // "Please Select Credit Note";
            Invoice = Palladium.Common.Properties.languages.Resources.lblInvoice; //"Invoice";
            Order = Palladium.Common.Properties.languages.Resources.lblOrder;//"Order";
            Layby = Palladium.Common.Properties.languages.Resources.lblLayBy;//"LayBy";
            Quote = Palladium.Common.Properties.languages.Resources.lblQuote;//"Quote";
            // This uses the same resource as CreditNote, so both fields hold identical text.
            CreditNoteForRivisionNumber = Palladium.Common.Properties.languages.Resources.lblCreditNote;// "Credit Note";
            FormNotCreatedMessage = Palladium.Common.Properties.languages.Resources.txtURIFormatNotDetermined; //"Sub-Form has not been created";
            // {0} is used twice, once before and once after the number in {1}.
            SerialNumberRevNotExist = "{0} " + Palladium.Common.Properties.languages.Resources.lblNumber + " ({1}) " + Palladium.Common.Properties.languages.Resources.txtSerialNumberRevNotExist + " {0} " + Palladium.Common.Properties.languages.Resources.lblNumbers;
            TransactionRecord = Palladium.Common.Properties.languages.Resources.msgTransactionRecord + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;//"Do you wish to record the transaction?";
            // Unlike TransactionRecord above, this has no shared prompt appended. It also reads a
            // different resource.
            TransactionRecordWithContinue = Palladium.Common.Properties.languages.Resources.msgTransactionRecordConfirmation; //"Do you wish to record the transaction and continue?";
            // DeliveryMethodPurchasesConfirmation uses the same two resources with the vendor
            // label in place of the customer label.
            DeliveryMethodSalesConfirmation = Palladium.Common.Properties.languages.Resources.lblDeliverymethodfor + " " + PL_NameCustomer + " " + Palladium.Common.Properties.languages.Resources.msgIsEmail + Environment.NewLine + Environment.NewLine + PL_MessageDisplay; //"Delivery method for the Customer is Email.Do you wish to continue?";
            DeliveryMethodPurchasesConfirmation = Palladium.Common.Properties.languages.Resources.lblDeliverymethodfor + " " + PL_NameVendors + " " + Palladium.Common.Properties.languages.Resources.msgIsEmail + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;// "Delivery method for the Supplier is Email.Do you wish to continue?";
            AttachFileForEmail = Palladium.Common.Properties.languages.Resources.msgAttachFileForEmail;
            OrderInfoMissing = Palladium.Common.Properties.languages.Resources.msgOrderInfoisMissing;// "Order information is missing, cannot proceed.";
            ESDBlockPrinting = Palladium.Common.Properties.languages.Resources.txtESDBlockPrinting;
            ESDSignedFailedMessage = Palladium.Common.Properties.languages.Resources.txtESDSignedFailedMessage;
            BinLocNotSetup = Palladium.Common.Properties.languages.Resources.msgBinLocNotSetup + " {0}";// "Bin Location not set up for {0}";
            CanNotChangeQtyPositiveToNagative = Palladium.Common.Properties.languages.Resources.msgCanNotChangeQtyPositiveToNagative;//"This line item quantity cannot be changed from positive to negative quantity";
            CanNotChangeQtyNagativeToPositive = Palladium.Common.Properties.languages.Resources.msgCanNotChangeQtyNagativeToPositive;//"This line item quantity cannot be changed from negative to positive quantity"; 
            // Example: with 3 the text ends " (3)?".
            ViewAlternateItems = Palladium.Common.Properties.languages.Resources.txtViewAlternateItems + " ({0})?";// "This item has 3 alternate part numbers. View alternate part numbers (3)?";
            ESDCreditNoteRequiredInvoiceNumber = Palladium.Common.Properties.languages.Resources.txtESDCreditNoteRequiredInvoiceNumber;//"ESD Fiscalization Device is Active.Credit Note Requires Invoice Number Reference.";
            DocumentDiscNotAllowedforZRA = Palladium.Common.Properties.languages.Resources.msgDocumentDiscNotAllowedForZRA;//"Document Discounts Are Not Allowed For ZRA Fiscalization.";
            #region ZRA

            ESDCreditNoteRequiredInvoiceNumberKenya = Palladium.Common.Properties.languages.Resources.txtESDCreditNoteRequiredInvoiceNumberKenya;//"ESD Fiscalization Device is Active.Credit Note Requires Invoice Number Reference.";
            ESDCreditNoteRequiredInvoiceNumberMauritius = Palladium.Common.Properties.languages.Resources.txtESDCreditNoteRequiredInvoiceNumberMauritius;//"ESD Fiscalization Device is Active.Credit Note Requires Invoice Number Reference.";
            ESDInclusiveExclusiveTaxKenya = Palladium.Common.Properties.languages.Resources.TXTESDInclusiveExclusiveTaxKenya;//"Tax Inclusive";
            ESDCreditRequestRequiredInvoiceNumber = "ZRA Fiscalization Device is Active. You can only Create Request from Existing Invoices. Please select Open and Select the invoice to Credit.";
            #endregion
            MakeSupplierAddressSameAsCustomerAddress = Palladium.Common.Properties.languages.Resources.msgMakeSupplierAddressSameAsCustomerAddress;//"Make supplier address same as customer address?";
            SalesREProcessInvMessage = Palladium.Common.Properties.languages.Resources.txtSalesREProcessInvMessage;//"This transaction has already been Converted and therefore nothing may be changed. Do you wish to re-process the forms?";
            // This uses the same resource as SalesREProcessInvMessage, so both fields hold
            // identical text.
            SalesREOldTransactionMessage = Palladium.Common.Properties.languages.Resources.txtSalesREProcessInvMessage;


            PaymentPrint = Palladium.Common.Properties.languages.Resources.lblPrint;
            RecallSavedEntry = Palladium.Common.Properties.languages.Resources.titleRecallSavedEntry;
            SaveEntry = Palladium.Common.Properties.languages.Resources.titleSaveEntry;
            OverwriteEntryMessage = Palladium.Common.Properties.languages.Resources.txtOverwriteEntryMessage;
            // Example: with "Rent" this reads "<Delete> Rent ?". The space before the question
            // mark comes from this line.
            DeleteRecurringMessage = Palladium.Common.Properties.languages.Resources.txtDelete + " {0} ?";

            #endregion

            UnmatchedSalesImport = "Unmatched Items Exist."+ Environment.NewLine + Environment.NewLine + PL_MessageDisplay;
            #region Sales ==> Window Titles
            BrowsExcelHeading4 = Palladium.Common.Properties.languages.Resources.txtBrowsExcelHeading4;//"Import ScanField 3000 .xslx file";
            SalesInvItemWindowTitle1 = Palladium.Common.Properties.languages.Resources.titleSalesInvoiceCourierDetails;//"Sales Invoice Courier Details";
            SalesInvItemWindowTitle2 = Palladium.Common.Properties.languages.Resources.titleSalesOrderCourierDetails;//"Sales Order Courier Details";
            SalesInvItemWindowTitle3 = Palladium.Common.Properties.languages.Resources.titleLayByCourierDetails;
            // This is a fixed marker, the same in every language. Any check against it must match
            // this exact text.
            NewParcelType = "<< NEW >>"; //"<< NEW >>";
            NotZeroMessage = "{0} " + Palladium.Common.Properties.languages.Resources.txtcannotbezero;//"{0} cannot be zero";
            // NotZeroMessage must be assigned before these lines, because string.Format uses its
            // {0} straight away. The results hold no placeholder. For example, "{0} cannot be
            // zero" with "Mass" gives "Mass cannot be zero".
            NoOfParcelNotZero = string.Format(NotZeroMessage, Palladium.Common.Properties.languages.Resources.txtNumberOfParcels);// "Number of parcels cannot be zero";
            TotalMassNotZero = string.Format(NotZeroMessage, Palladium.Common.Properties.languages.Resources.txtMass);//"Mass cannot be zero";
            TotalHeightNotZero = string.Format(NotZeroMessage, Palladium.Common.Properties.languages.Resources.txtHeight); //"Height cannot be zero";
            TotalLengthNotZero = string.Format(NotZeroMessage, Palladium.Common.Properties.languages.Resources.txtLength); //"Length cannot be zero";
            TotalWidthNotZero = string.Format(NotZeroMessage, Palladium.Common.Properties.languages.Resources.txtWidth);//"Width cannot be zero";
            // In each of these messages, {0} takes the line number and the full stop comes from
            // this line.
            ParcelTypeNotNull = Palladium.Common.Properties.languages.Resources.txtParcelTypeCannotBeBlankonLine + " {0}.";  //"Parcel Type cannot be blank on Line {0}.";
            MassNotZero = Palladium.Common.Properties.languages.Resources.txtMassCannotBeZeroOnLine + " {0}.";
            HeightNotZero = Palladium.Common.Properties.languages.Resources.txtHeightCannotBeZeroOnLine + " {0}.";    //"Height cannot be zero on Line {0}.";
            LengthNotZero = Palladium.Common.Properties.languages.Resources.txtLengthCannotBeZeroOnLine + " {0}.";  //"Length cannot be zero on Line {0}.";
            WidthNotZero = Palladium.Common.Properties.languages.Resources.txtWidthCannotBeZeroOnLine + " {0}."; //"Width cannot be zero on Line {0}.";
            // Example: with "City" this reads "City <CannotBeBlank>".
            CityOrPostRequired = "{0} " + Palladium.Common.Properties.languages.Resources.txtCannotBeBlank; //("{}" cannot be blank)
            InvLocationPickerTitle1 = Palladium.Common.Properties.languages.Resources.titleSelectInventoryLocation; //"Select Inventory Location";
            InvLocationPickerTitle2 = Palladium.Common.Properties.languages.Resources.txtInvLocationPickerTitle2; //"Item:({0} Part:{1}) - Select Inventory Location";
            AuthorizationBlockOverdueInvoiveTitle = Palladium.Common.Properties.languages.Resources.txtAuthorizationBlockOverdueInvoiveTitle + " {0}";
            AuthorizationOverallDiscTitle =Palladium.Common.Properties.languages.Resources.txtAuthorizationOverallDiscTitle + " {0}";
            // This title borrows lblCreditNote, so apart from the " {0}" suffix it shares text
            // with CreditNote.
            AuthorizationCreditNoteTitle = Palladium.Common.Properties.languages.Resources.lblCreditNote + " {0}";
            AuthorizationCreditLimitExceedTitle = Palladium.Common.Properties.languages.Resources.txtAuthorizationCreditLimitExceedTitle + " {0}";
            AuthorizationWarningMessage = Palladium.Common.Properties.languages.Resources.msgAuthorizationWarningMessage + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;
            AuthorizationErrorMessage = Palladium.Common.Properties.languages.Resources.msgAuthorizationErrorMessage;
            AuthorizationConfirmDeliveryTitle = Palladium.Common.Properties.languages.Resources.txtAuthorizationConfirmDeliveryTitle + " {0}";
            #endregion

            // This is an English literal, and {0} leads the text.
            ExpiryDateAuthWarningText = "{0} Number has Expired." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;
            // {0} is used twice, and both places take the same value.
            ExpiryDateAuthBlockText = Palladium.Common.Properties.languages.Resources.txtYourAdminHasDetermined + " {0} " + Palladium.Common.Properties.languages.Resources.NumbersWithExpiredDatesCantSelect + Palladium.Common.Properties.languages.Resources.txtPleaseSelectAppropriate + " {0} " + Palladium.Common.Properties.languages.Resources.txtNumber + Palladium.Common.Properties.languages.Resources.lblAnd + Palladium.Common.Properties.languages.Resources.lblTryAgain;// "Your Administrator Has Determined That {0} Numbers With Expired Dates Can’t Be Selected.Please Select Appropriate {0} Number And Try Again.";//{0} serial, lot, bogus
            AlphaBlankTextMessage = "{0} " + Palladium.Common.Properties.languages.Resources.txtNumberCanNotBeBlank; //{0} Number Cannot Be Blank
            RowQuantityBlankMessage = Palladium.Common.Properties.languages.Resources.txtRowQuantityBlankMessage;
            GenerateQuantityBlankMessage = Palladium.Common.Properties.languages.Resources.txtGenerateQuantityBlankMessage;//"Please Enter A Quantity Greater Than Zero To Generate New Numbers";
            GenerateQuantityNumericMessage = Palladium.Common.Properties.languages.Resources.txtGenerateQuantityNumericMessage; //"Please Enter A Quantity Greater Than Zero To Generate New Numbers";
            SerialNumberNotBlank = Palladium.Common.Properties.languages.Resources.txtSerialNumberNotBlank;
            // In each of these five messages, {0} appears twice and {1} once, so callers pass two
            // arguments. The final resource in each one names the expected format.
            ErrorMessageForAlpha = Palladium.Common.Properties.languages.Resources.txtTheIncorrect + " {0} " + Palladium.Common.Properties.languages.Resources.txtNumberFormatHasBeenCaptured + " ({1}). " + Palladium.Common.Properties.languages.Resources.txtTheFollowingSetupFor + " {0} " + Palladium.Common.Properties.languages.Resources.lblNumbers + ": (" + Palladium.Common.Properties.languages.Resources.lblAlpha + ")";//"The Incorrect {0} Number Format Has Been Captured({1}).The Following Setup For {0} Numbers : (Alpha) ";//{0} is serial, lot or bogus the barcode string
            ErrorMessageForAlphaNumeric = Palladium.Common.Properties.languages.Resources.txtTheIncorrect + " {0} " + Palladium.Common.Properties.languages.Resources.txtNumberFormatHasBeenCaptured + " ({1}). " + Palladium.Common.Properties.languages.Resources.txtTheFollowingSetupFor + " {0} " + Palladium.Common.Properties.languages.Resources.lblNumbers + ": (" + Palladium.Common.Properties.languages.Resources.lblAlphaNumeric + ")";//"The Incorrect {0} Number Format Has Been Captured({1}).The Following Setup For {0} Numbers : (TextNumeric) ";//{0} is serial, lot or bogus the barcode string
            ErrorMessageForNumeric = Palladium.Common.Properties.languages.Resources.txtTheIncorrect + " {0} " + Palladium.Common.Properties.languages.Resources.txtNumberFormatHasBeenCaptured + " ({1}) " + Palladium.Common.Properties.languages.Resources.txtTheFollowingSetupFor + " {0} " + Palladium.Common.Properties.languages.Resources.lblNumbers + ": (" + Palladium.Common.Properties.languages.Resources.lblNumeric + ")";//"The Incorrect {0} Number Format Has Been Captured({1}) The Following Setup For {0} Numbers : (Numeric)";//{0} is serial, lot or bogus the barcode string
            ErrorMessageForDateNumber = Palladium.Common.Properties.languages.Resources.txtTheIncorrect + " {0} " + Palladium.Common.Properties.languages.Resources.txtNumberFormatHasBeenCaptured + "({1})." + Palladium.Common.Properties.languages.Resources.txtTheFollowingSetupFor + " {0} " + Palladium.Common.Properties.languages.Resources.lblNumbers + ": (" + Palladium.Common.Properties.languages.Resources.lblDate + "-" + Palladium.Common.Properties.languages.Resources.lblNumber + ")";//"The Incorrect {0} Number Format Has Been Captured({1}).The Following Setup For {0} Numbers : (DateNumber) ";//{0} is serial, lot or bogus the barcode string
            ErrorMessageForNumberDate = Palladium.Common.Properties.languages.Resources.txtTheIncorrect + " {0} " + Palladium.Common.Properties.languages.Resources.txtNumberFormatHasBeenCaptured + " ({1}) " + Palladium.Common.Properties.languages.Resources.txtTheFollowingSetupFor + " {0} " + Palladium.Common.Properties.languages.Resources.lblNumbers + ": (" + Palladium.Common.Properties.languages.Resources.lblNumbers + "-" + Palladium.Common.Properties.languages.Resources.lblDate + ")";//"The Incorrect {0} Number Format Has Been Captured({1}). The Following Setup For {0} Numbers : (NumberDate) ";//{0} is serial, lot or bogus the barcode string
            LastCharacterNotNumericMessage = Palladium.Common.Properties.languages.Resources.txtTheLastCharOfThe + " {0} " + Palladium.Common.Properties.languages.Resources.txtLastCharacterNotNumericMessage + " ({1}) ";//"The last char of the {0} number: {1} should be numeric.";
            MessageForSerialNumbersNotExistsInBin = "{0} " + Palladium.Common.Properties.languages.Resources.txtNumber + " ({1}) " +Palladium.Common.Properties.languages.Resources.txtMessageForSerialNumbersNotExistsInBin + ": ({2})";
            MessageForSerialNumbersNotExists = "{0} " + Palladium.Common.Properties.languages.Resources.txtNumber + " ({1}) "+ Palladium.Common.Properties.languages.Resources.txtAlreadyExistsForDocument+   ": ({2})";
            SerialNumberDuplicationMessage = "{0} " + Palladium.Common.Properties.languages.Resources.txtNumber + " ({1}) " +Palladium.Common.Properties.languages.Resources.txtSerialNumberDuplicationMessage + ": ({2})";
            // This uses the same resource and shape as SerialNumberDuplicationMessage, so the two
            // messages read the same.
            SerialNumberTimeOfSaleMessage = "{0} " + Palladium.Common.Properties.languages.Resources.txtNumber + " ({1}) " +Palladium.Common.Properties.languages.Resources.txtSerialNumberDuplicationMessage + ": ({2})";
            SerialNumberNotAvailable = "{0} " + Palladium.Common.Properties.languages.Resources.txtNumber + " ({1}) " + Palladium.Common.Properties.languages.Resources.txtIsNotAvailable + ".";
            // Only indexes {0} and {2} appear, so callers must pass at least three arguments.
            // string.Format throws if the index-2 argument is missing.
            LotNumberNotBelongToPartNo = "{0} " + Palladium.Common.Properties.languages.Resources.txtDoesntBelongToPartNumber + " ({2}) ";
            // Example: (3, 2) gives "You Required 3 Lot Items And Have Selected 2", followed by
            // the shared prompt.
            MessageForRequiredLot = "You Required {0} Lot Items And Have Selected {1}" + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;
            IncorrectBarcodMessage = Palladium.Common.Properties.languages.Resources.txtIncorrectBarcodeScanned + " ({0}) - " + Palladium.Common.Properties.languages.Resources.txtBarcodeItemNumber + " ({1}).";//"Incorrect Barcode Scanned ({0}) - Barcode Item Number ({1}). ";
            InvalidQuantityMessage = Palladium.Common.Properties.languages.Resources.txtInvalidQuantityMessage + " ({0})";//"Invalid Quantity ({0})";
            InvalidExpiryDateMessage = Palladium.Common.Properties.languages.Resources.txtInvalidExpiryDateMessage + " ({0})";//"Invalid Expiry Date : ({0})";
            // Both of these take three arguments: {0} before the number label, {1} in brackets,
            // and {2} at the end.
            LessThanMinCharactersMessage = "{0} " + Palladium.Common.Properties.languages.Resources.txtNumber + " ({1}) " + Palladium.Common.Properties.languages.Resources.txtSerialNumerInvalidLengthMin + " ({2})";//"{0} Number ({1}) Of Invalid Length For This Part No:({2}) Length Less Than Minimum Setup";
            GreaterThanMaxCharactersMessage = "{0} " + Palladium.Common.Properties.languages.Resources.txtNumber + " ({1}) " + Palladium.Common.Properties.languages.Resources.txtSerialNumerInvalidLengthMax + " ({2})";//"{0} Number ({1}) Of Invalid Length For This Part No:({2}) Length Greater Than Maximum Setup";
            // {0} appears twice, and {1} follows its first use.
            LotNotBelongPartAndScreenClosed = "{0} " + Palladium.Common.Properties.languages.Resources.txtNumber + " ({1}) " + Palladium.Common.Properties.languages.Resources.txtDoesntBelongToPartNumber + Environment.NewLine + Environment.NewLine + Palladium.Common.Properties.languages.Resources.lblAssign + " {0} " + Palladium.Common.Properties.languages.Resources.txtLotNotBelongPartAndScreenClosed;//{0} Number ({1}) Doesn't Belong To Part Number. Assign {0} Is Not In The Same Order With Selection Screen So It Will Close Now

            #region PickTicket 
            #endregion

            #region Warehouse

            DuplicatesNotallowedMessage = Palladium.Common.Properties.languages.Resources.txtDuplicatesNotallowedMessage + " {0} " + Palladium.Common.Properties.languages.Resources.lblNumbers + ": ({1})";//{0} can be "Serial" or "Lot" or "Expiry", depend on which SN import /validation. {1} is the reference number
            DuplicatesNotallowedForNumberAndPartNo = Palladium.Common.Properties.languages.Resources.txtDuplicatesNotallowedMessage + " {0} " + Palladium.Common.Properties.languages.Resources.lblNumbers + ": ({1}) " + Palladium.Common.Properties.languages.Resources.lblPartNumber +": ({2})";//{0} Numbers: ({1}) PartNumber: ({2}) "--{0} can be "Serial" or "Lot" or "Expiry", depend on which SN import /validation. {1} & {2} is the reference number
            MessageForNagativeQuantity = Palladium.Common.Properties.languages.Resources.txtQntyCantBeNegative;// "Quantity cannot be negative";
            // This takes three arguments: {0} and {1} on the first line, and {2} after a blank
            // line.
            MessageForAvailableQuantity = Palladium.Common.Properties.languages.Resources.txtEnteredQnty + " ({0}) " + Palladium.Common.Properties.languages.Resources.txtCantExceedQntyAvailable + " ({1}) " + Environment.NewLine + Environment.NewLine + Palladium.Common.Properties.languages.Resources.txtMessageForAvailableQuantity + "  ({2})";
            #endregion

            DimensionProfileChangedMessage = Palladium.Common.Properties.languages.Resources.msgDimensionProfileChanged;// "Dimension profile changed by someone else.Screen will now be closed without customer credit limit check"; 
            BinLocationCannnotBeBlankMessage = Palladium.Common.Properties.languages.Resources.txtBinLocationCannnotBeBlankMessage + " ({0})";
            
            #region Transfers ==> Export Validations   
            
            #endregion

            #region Reports:Sales Reprint Tool 
            NoSalesDocToEmail = Palladium.Common.Properties.languages.Resources.txtNoSalesDocToEmail;//"No Sales Document To Email.";
            #endregion


            #region Touchscreen 
            // {1} appears in the text before {0}. Arguments still bind by index, so the value for
            // {0} comes first in the call even though it is shown last.
            SalesDocMultipleConvertMessage = Palladium.Common.Properties.languages.Resources.txtSalesDocMultipleConvertMessage + "'" + Palladium.Common.Properties.languages.Resources.txtAllowReceipt + " {1}' " + Palladium.Common.Properties.languages.Resources.lblOption + "." + Palladium.Common.Properties.languages.Resources.txtTheseDocumentReceiptsAreGenerated + ": {0}";


            #region Layby/Setup
            #endregion

            // Example: with "Box" this reads "<Total> Box <Qty>".
            TotalQuantityLabelText = Palladium.Common.Properties.languages.Resources.lblTotal + " {0} " + Palladium.Common.Properties.languages.Resources.lblQty;// "Total {0}(s): ";
            TenderTypeConfigurationLabel = Palladium.Common.Properties.languages.Resources.txtTenderTypeConfigurationLabel; //"INSTALLMENT SALE WITH UPFRONT DEPOSIT";
            #endregion
            SelectCancellationCodeMessage = Palladium.Common.Properties.languages.Resources.txtSelectCancelationMessage;///"Please click a cancelation reason to generate a credit request.";

            #region BookMarking config

            BookMarkAllTitle = Palladium.Common.Properties.languages.Resources.txtBookMarkAllTitle;//Save Layout For Merge All Modules
            BookMarkPurchaseTitle = Palladium.Common.Properties.languages.Resources.txtBookMarkPurchaseTitle;//Save Layout For Merge Purchases Modules
            BookMarkSalesTitle = Palladium.Common.Properties.languages.Resources.txtBookMarkSalesTitle;//Save Layout For Merge Sales Modules
            RefreshGridMessageOnDate = Palladium.Common.Properties.languages.Resources.txtRefreshGridMessageOnDate;
            #endregion


            #region Purchse Documents:Prefixes / Logos
                // These are pack-style asset paths. Each _32 entry is a separate asset and must
                // exist under that exact name.
                LookupPurchaseImagePath = "/Palladium.Assets;component/Common/UserBusinessFemaleFind.png";
                LookupPurchaseImagePath32 = "/Palladium.Assets;component/Common/UserBusinessFemaleFind_32.png";

                LookupSalesImagePath = "/Palladium.Assets;component/Common/UserHomeFemaleFind.png";
                LookupSalesImagePath32 = "/Palladium.Assets;component/Common/UserHomeFemaleFind_32.png"; 

            SelectAll = Palladium.Common.Properties.languages.Resources.lblSelectAll;
            RemoveAll = Palladium.Common.Properties.languages.Resources.lblRemoveAll;
            MandatoryFielsMessage = Palladium.Common.Properties.languages.Resources.txtMandatoryFielsMessage;
     
            RemoveAllcationConfirmation = "Entire Allocation will be Removed."  + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;
            GettingInventory = Palladium.Common.Properties.languages.Resources.lblGettingInventory;
            NoInventoryImages = Palladium.Common.Properties.languages.Resources.txtNoInventoryImages;
            InventoryImporting = Palladium.Common.Properties.languages.Resources.txtInventoryImagesImporting;
            GettingInventoryImages = Palladium.Common.Properties.languages.Resources.lblGettingInventoryImages;

            #endregion

            #region Component Imports
            DepreciationFromToolTip = Palladium.Common.Properties.languages.Resources.txtDepreciationFromToolTip;
            SalesDocsForSame = Palladium.Common.Properties.languages.Resources.txtSalesDocsForSame + " {0} " + Palladium.Common.Properties.languages.Resources.txtMayBeSelected;//"Sales Documents For Same " + "{0} " + "May Be Selected";//{0} is Customer
            IssuesForSame =  Palladium.Common.Properties.languages.Resources.txtIssuesForSame  + " {0} " + Palladium.Common.Properties.languages.Resources.txtMayBeSelected;//"Issues For Same " + "{0} " + "May Be Selected";//{0} is Warehouse
            DeliveryAdvicesForSame = Palladium.Common.Properties.languages.Resources.txtDeliveryAdvicesForSame  + " {0} " + Palladium.Common.Properties.languages.Resources.txtMayBeSelected;//"Delivery Advices For Same " + "{0} " + "May Be Selected";///{0} is Onbehalf Of
            // No space is added between lblSingle and {0}, and "s" is appended directly. With
            // "Customer" as the argument this gives "<lblSingle>Customers <lblOnly>".
            Single = Palladium.Common.Properties.languages.Resources.lblSingle + "{0}s " + Palladium.Common.Properties.languages.Resources.lblOnly;// "Single " + "{0}" + "s Only";
            Department = Palladium.Common.Properties.languages.Resources.msgDepartment;
            PaymentTerm = Palladium.Common.Properties.languages.Resources.msgPaymentTerm;
            SalesPerson = Palladium.Common.Properties.languages.Resources.msgSalesPerson;
            OverallDiscountPercentage = Palladium.Common.Properties.languages.Resources.msgOverallDiscountPercentage;
            DeliveryMethod = Palladium.Common.Properties.languages.Resources.msgDeliveryMethod;
            ConvertDocumentPerInvoice = Palladium.Common.Properties.languages.Resources.msgConvertDocumentPerInvoice;

            SalesPersonInfo = Palladium.Common.Properties.languages.Resources.txtSalesPersonInformation;
            WorkshopTechnicianInfo = Palladium.Common.Properties.languages.Resources.txtTechnicianInformation;
            BuyersInfo = Palladium.Common.Properties.languages.Resources.txtBuyersInfo;
            HistData = Palladium.Common.Properties.languages.Resources.txtHistoricalData;//History      
            // {0} is placed in brackets, followed by five dots that this line adds.
            HistoricalData = Palladium.Common.Properties.languages.Resources.txtHistoricalData + " ({0}).....";//History - Financial Year ({0}) 
            BankRecon = Palladium.Common.Properties.languages.Resources.txtBankReconciliation;
            InventoryTracking = Palladium.Common.Properties.languages.Resources.txtInventoryTrackingData;//Inventory Tracking
            VATDetail = Palladium.Common.Properties.languages.Resources.txtSalesTaxTrackingData;//VAT Detail
            PaidInvAndReceipts = Palladium.Common.Properties.languages.Resources.txtPaidInvAndReceipts;
            ClearedQUSORO = Palladium.Common.Properties.languages.Resources.txtClearedQUSORO;
            PaidInvAndPayments = Palladium.Common.Properties.languages.Resources.txtPaidInvAndPayments;
            ClearedPO = Palladium.Common.Properties.languages.Resources.txtClearedPO;
            CustWithoutSales = Palladium.Common.Properties.languages.Resources.txtCustWithoutSales;
            InvAsmDoc = Palladium.Common.Properties.languages.Resources.txtInvAsmDoc;
            InvAdjDoc = Palladium.Common.Properties.languages.Resources.txtInvAdjDoc;
            InvTrfDoc = Palladium.Common.Properties.languages.Resources.txtInvTrfDoc;
            ItemsWithoutSales = Palladium.Common.Properties.languages.Resources.txtItemsWithoutSales;
            DeptSlips = Palladium.Common.Properties.languages.Resources.txtDeptSlips;
            JournalEntDoc = Palladium.Common.Properties.languages.Resources.txtJournalEntDoc;
            #endregion
            PricelistDateSelectMessage = Palladium.Common.Properties.languages.Resources.txtPricelistDateSelectMessage;//Please select atleast one customer to proceed.";
            PricelistsCountForSend = Palladium.Common.Properties.languages.Resources.txtPricelistsCountForSend + " {0}";//Pricelists for send -
            IncludeBatchListReport = Palladium.Common.Properties.languages.Resources.msgIncludeBatchListReport;//"Include the batched invoice list & document batch cheque report?"; 
            BatchCheckLabel = "Group Documents By " + PL_NameCustomer;
            // The company name is captured when this runs, so after switching company this method
            // has to run again for the new name to show.
            PricelistFrom = "Pricelist from: " + PL_CurrentCompanyName;
            EmailFrom = "Invoices from: " + PL_CurrentCompanyName;
            OrderFrom = "Orders from: " + PL_CurrentCompanyName;
            EmailSelectedMessage = Palladium.Common.Properties.languages.Resources.msgDoyouwishtosetallselecteddocumentsasemailed;//"Do you wish to set all selected documents as emailed?";
            // "HP " is a fixed prefix in front of the customer label and is not localised.
            CustomerSelectionMessage = "HP " + PL_NameCustomer + " " + Palladium.Common.Properties.languages.Resources.msgCannotBeSelectedForConsolidatedReceipting; //"HP Customers Cannot Be Selected For Consolidated Receipting.";
            CustomerSearchEmptyMessage = Palladium.Common.Properties.languages.Resources.msgInvSearchValidation;// "This searching result is empty, plz reset the option and try it again";
            AccounthasbeenChangedGLEntrywillbeProcessedMessage = Palladium.Common.Properties.languages.Resources.msgAccounthasbeenChangedGLentrywillbeprocessed;//"The control account for the Supplier has been changed, the debit/credit lines will be processed with the new control account and a GL entry will be created to debit/credit old control account and credit/debit the new control account for the same amount.Do you confirm to proceed this action?";
            ContractBillingTypeNotRemoved = Palladium.Common.Properties.languages.Resources.txtContractBillingType + " ({0}) " + Palladium.Common.Properties.languages.Resources.txtContractBillingTypeNotRemoved;//"Contract Billing Type " + "({0}) " + "Not Removed";//{0} is the contract billing type.

            // Tab page control names used as keys. They must match the control names and are never
            // translated.
            ARTransactionTabPage = "tpgTransactions";
            ARItemSalesTabPage = "tpgItemSales";
            ARTrendsTabPage = "tpgTrends";
            ARHPEnquiryTabPage = "tpgHPEnquiry";
            ARAgeAnalysisTabPage = "tpgAgeAnalysis";
            ARQuotesTabPage = "tpgQuotes";
            AROpenOrdersTabPage = "tpgOpenOrders";
            ARNotesTabPage = "tpgNotes";
            ARTargetsTabPage = "tpgTargets";
            ARLinkedCustomerTabPage = "tpgLinkedCustomer";
            ARCustomerEnquiriesTabPage = "tpgCustomerEnquiries";
            ARCustomerInfoTabPage = "tpgCustomerInfo";
            ARCustomerContactsTabPage = "tpgCustomerContacts";
            ARCustomerItemsTabPage = "tpgCustomerItems";
            ARDelLocationTabPage = "tpgDelLocation";
            ARProfitabilityTabPage = "tpgProfitability";
            ARManJobsTabPage = "tpgManJobs";
            ARTradingTimes = "tpgTradingTimes";

            OpeningBalanceText = Palladium.Common.Properties.languages.Resources.lblOpeningBalance;
            ClosingBalanceText = Palladium.Common.Properties.languages.Resources.lblClosingBalance;
            // These headers are built from the customer label, and the plural is made by appending
            // "s".
            LinkedCustomerHeader = "Linked " + PL_NameCustomer + "s";
            CustomerItemsHeader = PL_NameCustomer + " Items";
            ExportAllOrCurrent = Palladium.Common.Properties.languages.Resources.lblExportPopupMsg;
            AccountTenderTypes = Palladium.Common.Properties.languages.Resources.txtAccountTenderTypes;//"Account Tender Types"

            #region   Messages related to Credit Limit 

     
            CreditLimitExpiryDate = Palladium.Common.Properties.languages.Resources.msgTheTemporaryCreditLimitExpiryDateCannotBeEarlierThanToday;//"The Temporary Credit Limit Expiry Date Cannot Be Earlier Than Today!";
            TemporaryLimit = Palladium.Common.Properties.languages.Resources.msgTheTemporaryLimitIsLessThanTheOriginalCreditLimit + "\r\n\r\n" + PL_MessageDisplay;//"The Temporary Limit Is Less Than The Original Credit Limit! You will not be able to process transactions unless the credit limit is exceeded. Do you wish to continue?"
            HistoryReceivableAmount = Palladium.Common.Properties.languages.Resources.msgHistoryReceivableAmount + "\r\n\r\n" + PL_MessageDisplay;//"History value is more than outstanding receivable amount - Do you wish to continue?",
            HistoryReceivableForeignAmount = Palladium.Common.Properties.languages.Resources.msgHistoryReceivableForeignAmount;//"History value is more than outstanding receivable foreign amount ",
            HistoryAmountNotZero = Palladium.Common.Properties.languages.Resources.msgHistoryAmountNotZero;//"History amount must be more than zero.",
            EnterInvoiceNumber = Palladium.Common.Properties.languages.Resources.msgEnterInvoiceNumber;//"Please select a invoice number.";
            #endregion



            #region Account Enquiries
            // As with the picker layouts, {0} is formatted by the caller to choose the layout
            // file.
            AccountEnquiriesLayoutPath = PalladiumBasePath + @"\\AccountEnquiriesLayout{0}.xml";
            #endregion

            SerialItemNotAdjust = Palladium.Common.Properties.languages.Resources.txtSerialItemNotAdjust + " {0}";







            #region Buyout Customer Billing Transactions
            CBCustomerName = PL_NameCustomer + " Name";
            CBTipCustomer = "Tip: " + PL_NameCustomer + " Tax Code Drives Final Price";
            #endregion

            #region SimpleCustomer Messages
            
            SCEnterName = Palladium.Common.Properties.languages.Resources.msgSCEnterName;//"Please enter name.";
            SCEnterInvoiceReference = Palladium.Common.Properties.languages.Resources.msgSCEnterInvoiceReference;//"Please enter invoice reference.";
            SCEnterBillingItem = Palladium.Common.Properties.languages.Resources.msgSCEnterBillingItem;//"Please enter billing item.";
            SCEnterCustomer = Palladium.Common.Properties.languages.Resources.msgSCEnterCustomer + " " + PL_NameCustomer + ".";//"Please enter customer.";
            SCItemExists = Palladium.Common.Properties.languages.Resources.msgSCItemExists + Environment.NewLine + Palladium.Common.Properties.languages.Resources.msgAddedItem; //"Item exists already."+Environment.NewLine+ "Added item qty.";
            // Example: with 4 and the label "Client" this reads "Remove 4 Inactive Clients.".
            SCRemoveInactive = "Remove {0} Inactive " + PL_NameCustomer + "s."; //"Remove {0} Inactive Customers.";
            SCRItemNotFound = Palladium.Common.Properties.languages.Resources.txtSCRItemNotFound; //"Item not Found";
            SCRInvoiceNotRead = "Invoice would not record. Please process this invoice manually."; //"Invoice would not record. Please process this invoice manually.";
            SCRComboDeliveryMethod = PL_NameCustomer + " Delivery Method"; //"Customer Delivery Method";
            SCRComboPrintBatches = "Print Batches"; //"Print Batches";
            SCRComboEmailBatches = "Email Batches"; //"Email Batches";
            SCRComboPrintEmailBoth = "Both Print & Email Batches"; //"Both Print & Email Batches";
            SCRInvoiceSettingError = PL_NameCustomer + " setting error.Please process this invoice manually."; //"Customer Setting Error. Please process this invoice manually.";
            SCRInvoiceNotesTitle = "Invoice Notes";//"Invoice Notes";
            SCRInvoiceNotesPrompt = "Please enter note to appear on all invoices";//"Please enter note to appear on all invoices";
            #endregion
            #region SOEDIGrid

            // Column captions
            SOEDILinkedCustomer = "Linked " + PL_NameCustomer; //"Linked Customer";
            // These are English literals, separate from the localised ConnectionSuccessful and
            // ConnectionUnsuccessful above.
            SOEDIConnectionSuccess = "Connection Successful"; //"Connection Successful";
            SOEDIConnectionFail = "Connection Failed"; //"Connection Failed";
            SOEDIFileNotFound = "File not found or access is denied."; //"File not found or access is denied.";
            // Example: with 5 this reads "File Size Maximum is 5MB", with no space before "MB".
            SOEDIFileSizeValidation = "File Size Maximum is {0}MB"; //"File Size Maximum is {0}MB";
            SOEDIOverWriteFile = "Overwrite Existing File?"; //"Overwrite Existing File?";
            SOEDIAlreadyExists = "The order has already been imported - Do you wish to re-import it?"; //"The order has already been imported - Do you wish to re-import it?";
            SelectOneItem = "Please select at least one item.";
            #endregion




            EmailAllOrCurrentTab = Palladium.Common.Properties.languages.Resources.lblEmailPopupMsg;




            #region Messages
            RemoveDoxumentConfirmation = "Are you sure you wish to remove this document?" + Environment.NewLine + "Your user ID will be logged as part of this transaction." + "Do you wish to continue?";
             ReferenceNumberBlankConfirmation = Palladium.Common.Properties.languages.Resources.msgReferenceNumberBlankConfirmation; //"Reference Number is blank, do you wish to continue?";

            BillingStartDateConfirmation = Palladium.Common.Properties.languages.Resources.msgBillingStartDateConfirmation; //"Do you wish to change the billing start date for this contract?";
            BillingNextDateConfirmation = Palladium.Common.Properties.languages.Resources.msgBillingNextDateConfirmation; //"Do you wish to change the next billing date for this contract?";

            BillingStartDateValidation = Palladium.Common.Properties.languages.Resources.msgBillingStartDateValidation; //"The billing start date cannot be changed once you have added contract billing lines";
            BillingNextDateValidation = Palladium.Common.Properties.languages.Resources.msgBillingNextDateValidation; //"The next billing date cannot be less than today.";
            // This uses the same resource as ReferenceUsedInDocumentsWarning, laid out inline: "
            // {0}.", then txtContinue and "?".
            ReferenceUsedInDocumentWarning = Palladium.Common.Properties.languages.Resources.txtReferenceUsedInDocumentWarning + " {0}." + Palladium.Common.Properties.languages.Resources.txtContinue + "?";// "Reference number is being used in the following document(s): {0}. Continue?";//{0} is the collection of document numbers
            SpecifyIncreaseAmount = Palladium.Common.Properties.languages.Resources.txtSpecifyIncreaseAmount;//"Please specify increase amount in addition to the increase percentage.";
            SpecifyIncreaseStartDate = Palladium.Common.Properties.languages.Resources.txtSpecifyIncreaseStartDate;
 
            CanNotRemoveExistingContract = Palladium.Common.Properties.languages.Resources.msgCanNotRemoveExistingContract;//"Cannot remove existing contract";
            TaxCodeUpdate = Palladium.Common.Properties.languages.Resources.msgTaxCodeUpdate + Environment.NewLine + Environment.NewLine + Palladium.Common.Properties.languages.Resources.lblDocumentneedsAdjustedbeforePrinting; //"Tax code update.  All selected rows will need to be adjusted.  Continue?";
          
            UnknownDeliveryMethod = Palladium.Common.Properties.languages.Resources.txtUnknownDeliveryMethod;// "Unknown Delivery Method";
            FinancialYearProcessing = Palladium.Common.Properties.languages.Resources.txtFinancialYearProcessing; // "Do you wish to finalize the financial year?";
            // {0} is followed by a full stop that this line adds.
            ContractBillingOccurrenceLimit = Palladium.Common.Properties.languages.Resources.txtContractBillingOccurrenceLimit + " {0}.";
            InvoiceProcessing = Palladium.Common.Properties.languages.Resources.txtInvoiceProcessing;

            RetrieveLocationCriteria = Palladium.Common.Properties.languages.Resources.txtRetrieveLocationCriteria;//"Cannot retrieve location criteria";
            DocumentRecord = Palladium.Common.Properties.languages.Resources.txtDocumentRecord;



            VendorOptional = PL_NameVendors + " " + Palladium.Common.Properties.languages.Resources.lblVendorOptional;
            VendorShowMessage = Palladium.Common.Properties.languages.Resources.lblVendorShowMessage + " " + PL_NameVendors;

            // The resource is appended straight after the customer label, and this line adds no
            // space.
            DifferentCurrencySelected = PL_NameCustomer + Palladium.Common.Properties.languages.Resources.lblDifferentCurrencySelected;
            // The escaped quotes put {0} inside double quotes. Example: with "A100" the first line
            // reads Inventory Item Number "A100" doesn't exist.
            InventoryNumberSelection = "Inventory Item Number \"{0}\" doesn't exist." + System.Environment.NewLine + System.Environment.NewLine + " Select \"Yes\" to Create an Item Number" + System.Environment.NewLine + " Select \"No\" to Use an Existing Item Number";
            // Fills the <<CUSTOMER>> token in the resource with the current customer label, not a
            // format placeholder. If a translation lacks the token, the text passes through
            // unchanged.
            DefaultTaxCodeNotFound = Palladium.Common.Properties.languages.Resources.msgDefaultTaxCodeNotFound.Replace("<<CUSTOMER>>", PL_NameCustomer);
            VendorSelectedForPurchaseOrder = "At least one " + PL_NameVendors + " must be selected in order to create Purchase Documents"; //"At least one supplier must be selected in order to create Purchase Documents";
            // These three transfer messages differ only in the target document name, so a wording
            // change has to be made in all three.
            TransferQuotationToSalesQuotes = "This function will transfer your quotation into a Sales Quote. Once the Sales Quote has been recorded, this document will no longer be available in the Brightline Quotes."
                + System.Environment.NewLine + System.Environment.NewLine + "Converting to a Purchase Document will not be possible once this Transfer is complete." + System.Environment.NewLine + System.Environment.NewLine + PL_MessageDisplay;
            TransferQuotationToSalesOrder = "This function will transfer your quotation into a Sales Order. Once the Sales Order has been recorded, this document will no longer be available in the Brightline Quotes."
                + System.Environment.NewLine + System.Environment.NewLine + "Converting to a Purchase Document will not be possible once this Transfer is complete." + System.Environment.NewLine + System.Environment.NewLine + PL_MessageDisplay;
            TransferQuotationToSalesInvoice = "This function will transfer your quotation into a Sales Invoice. Once the Sales Invoice has been recorded, this document will no longer be available in the Brightline Quotes."
                + System.Environment.NewLine + System.Environment.NewLine + "Converting to a Purchase Document will not be possible once this Transfer is complete." + System.Environment.NewLine + System.Environment.NewLine + PL_MessageDisplay;
            TransactionRecordConfirmation = Palladium.Common.Properties.languages.Resources.msgTransactionRecordConfirmation;//"Do you wish to record the transaction and continue?";
            // This takes three arguments, and {0}, {1} and {2} appear in that order in the text.
            CurrencyCodeMismatched = "The currency code of the {0}  is not the same as the currency code of the {1}. The default {2}  price will be used for the Purchase Order Creation and the Price on the Brightline Quote will be used for reference purposes only.";

            // {0} is the line separator and is used several times, so callers pass it as the first
            // argument: for example (Environment.NewLine, "10.00", "12.50").
            VendorUpdationConfirmation = "Would You Like To Update The " + PL_NameVendors + " Price For This Item?{0}{0}Old Price: {1}{0}New Price: {2} ";
            // Because of the trailing space, appending a name gives "<SalesPersonTitle> Name".
            SalesPersonTitle = Palladium.Common.Properties.languages.Resources.msgSalesPersonTitle + " ";

            #region SalesDocument
            // This ends with lblisemailyouwishtocontinue, not the shared prompt that
            // DeliveryMethodSalesConfirmation uses, so the two can read differently.
            DeliveryMethodConfirmation = Palladium.Common.Properties.languages.Resources.lblDeliverymethodfor + " " + PL_NameCustomer + " " + Palladium.Common.Properties.languages.Resources.lblisemailyouwishtocontinue;//"Delivery method for the Customer is email. Do you wish to continue?"; 
            RemoveItem = Palladium.Common.Properties.languages.Resources.txtRemoveItem + ": {0}"; //"Remove Item: {0}";
            SellQuantitycannotbenegative = Palladium.Common.Properties.languages.Resources.txtSellQuantitycannotbenegative; // "Sell quantity cannot be negative";
            // Example: with 4 the text ends " 4?".
            BackorderfortheShortDelivery = Palladium.Common.Properties.languages.Resources.txtBackOrderForShortDeliveryQuantity + " {0}?";  // "Backorders are required for the short delivery quantity ({0}), continue?";
            PartialBackordersarenotAllowed = Palladium.Common.Properties.languages.Resources.txtPartialBackordersarenotAllowed;//"Partial Backorders Are Not Allowed";
            StockQuantitycannotbezero = Palladium.Common.Properties.languages.Resources.txtStockQuantitycannotbezero;//"Stock quantity cannot be zero";
            // Uses "\r\n" literals where most lines use Environment.NewLine. On Windows the two
            // give the same text.
            AllItemOnDocRemoved = "All remaining items on this document that have not been invoiced will be reversed back into stock and this document removed.\r\nYour user ID will be logged as part of this transaction.\r\n\r\n" + PL_MessageDisplay;
             
            SalesOrderRemainingQuantities = Palladium.Common.Properties.languages.Resources.txtSalesOrderRemainingQuantities;
            // This is English text with the customer label and the shared prompt, and it has no
            // placeholder.
            DeliveryMethodDAConfirmation = "Delivery method for " + PL_NameCustomer + " is print." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;
            NotADeliveryDayForCustomer = "This is not a Delivery Day for this " + PL_NameCustomer + "." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;
            AddItemList = Palladium.Common.Properties.languages.Resources.msgAtleastOneItemRequired;//"At least one item is required.Please add one."; 
            #endregion
            #endregion


            #region Serviceable Item Types
            CodeRequired = Palladium.Common.Properties.languages.Resources.txtCodeRequired; // "Code is required.";
            CodeAlreadyExists = Palladium.Common.Properties.languages.Resources.txtBarCodeAlreadyExist; // "Bar Code Already Exists.";
            ServiceableItem = Palladium.Common.Properties.languages.Resources.txtServiceableItem; //"Serviceable Item";
            NoFieldsMessageForSIT = Palladium.Common.Properties.languages.Resources.txtNoFieldsMessageForSIT; // "On the serviceable item you will include all the fields which must be completed as mandatory fields to identify the asset to serviced. For each service type identify the fields which must be completed or which will be included in a job card";
            // Example: with "Serial" this reads "Serial <Required>".
            MandatoryFieldMessage = "{0} " + Palladium.Common.Properties.languages.Resources.txtRequired; // "{0} Required";
            AtleastOneItemRequired = Palladium.Common.Properties.languages.Resources.msgAtleastOneItemRequired; // "At least one item is required. Please add one.";
            #endregion


            #region Job File Maintenance
            QuotationTitle = Palladium.Common.Properties.languages.Resources.lblCreateQuotation;// "Create Quotation";
            ProcessJobTitle = Palladium.Common.Properties.languages.Resources.lblProcessJob; // "Process Job";
            InvoiceJobTitle = Palladium.Common.Properties.languages.Resources.lblInvoiceJob; // "Invoice Job";
            UnsavedComponents = Palladium.Common.Properties.languages.Resources.txtUnsavedComponents; // "Unsaved Components";
            CantDeleteServiceableItemType = Palladium.Common.Properties.languages.Resources.msgCantDeleteServiceableItemType; // "This job was not created from an asset - You cannot delete the serviceable item type";
            ProvideAssetNumber = Palladium.Common.Properties.languages.Resources.msgProvideAssetNumber; // "You will need to supply an asset number";
            ProvideAssetServiceCostAccount = Palladium.Common.Properties.languages.Resources.txtProvideAssetServiceCostAccount; // "Please Provide a Asset Service Cost Account";
            ServiceableItemTypeRequired = Palladium.Common.Properties.languages.Resources.msgServiceableItemTypeRequired; // "Serviceable Item Type needed for this item";
            LastNextServiceDateValidation = Palladium.Common.Properties.languages.Resources.msgLastNextServiceDateValidation; // "Last Service Date cannot be later than Next Service Date";
            CanNotRemoveProcessJob = Palladium.Common.Properties.languages.Resources.txtCanNotRemoveProcessJob; // "Job has been processed, cannot remove job now";
            CanNotRemoveInvoiceJobItem = Palladium.Common.Properties.languages.Resources.txtCanNotRemoveInvoiceJobItem; // "Cannot remove job, job has an invoice item";
            ChangeCustomerConfirmation = Palladium.Common.Properties.languages.Resources.txtChangeCustomerConfirmation; // "Changing Customer will refresh Prices and Discounts for all items on this transaction. Do you wish to continue?";
            // Only one newline separates the two resources here, not the blank line of the confirm
            // pattern.
            CreateQuotationConfirmation = Palladium.Common.Properties.languages.Resources.txtQuotationNotAvailable + Environment.NewLine + Palladium.Common.Properties.languages.Resources.txtCreateQuotationConfirmation; // "Quotation is not available. Do you wish to create the first quotation?";
            JobCostVarianceReport = Palladium.Common.Properties.languages.Resources.titleJobVariance; // "Job Variance";
            JobProfitability = Palladium.Common.Properties.languages.Resources.titleJobProfitability; // "Job Profitability";
            // WQuoteNumber repeats the Quote text, and the three DocNumberFor fields all hold
            // lblDocNumber. They differ only in which field callers read.
            WQuoteNumber = Palladium.Common.Properties.languages.Resources.lblQuote; // "Quote";
            DocNumberForQuote = Palladium.Common.Properties.languages.Resources.lblDocNumber; // "Doc No";
            DocNumberForProcess = Palladium.Common.Properties.languages.Resources.lblDocNumber; // "Doc No";
            DocNumberForInvoice = Palladium.Common.Properties.languages.Resources.lblDocNumber; // "Doc No";
            WProcessJobNumber = Palladium.Common.Properties.languages.Resources.lblProcessJob; // "Process Job";
            WInvoiceJobNumber = Palladium.Common.Properties.languages.Resources.lblInvoiceJob; // "Invoice Job";
            SelectServiceableItem = Palladium.Common.Properties.languages.Resources.exSelectServiceableItem; // "Please select a serviceable item";
            CustomerNameRequired = Palladium.Common.Properties.languages.Resources.exCustomerNameRequired;
            OwnerNameRequired = Palladium.Common.Properties.languages.Resources.exOwnerNameRequired;
            ValidLineRequired = Palladium.Common.Properties.languages.Resources.msgPleaseEnterAtLeastOneValidLineToContinue;
            TaxCodeRequired = Palladium.Common.Properties.languages.Resources.exTaxCodeRequired; // "Tax code is required";
            SelectDocumentLineMessage = Palladium.Common.Properties.languages.Resources.exSelectDocumentLineMessage; // "Please select atleast one line in the documents"; 

            UsedQtyTooltipMessage = Palladium.Common.Properties.languages.Resources.exUsedQtyTooltipMessage;
            // System.Environment.NewLine and Environment.NewLine are the same property, so this
            // still ends with a blank line and the prompt.
            UsedQtyChangedMessage = Palladium.Common.Properties.languages.Resources.exUsedQtyChangedMessage + System.Environment.NewLine + Environment.NewLine + PL_MessageDisplay;// "Used Quantity has been changed.Continue?";
            ProcessJobLessQuantity = Palladium.Common.Properties.languages.Resources.exProcessJobLessQuantity;
            NoJobTemplateCustomerMessage = Palladium.Common.Properties.languages.Resources.msgNoJobTemplateCustomerMessage + " " + PL_NameCustomer + ".";
            NoJobTemplateMessage = Palladium.Common.Properties.languages.Resources.msgNoJobTemplateMessage;
            JobTemplateDuplication = Palladium.Common.Properties.languages.Resources.msgJobTemplateDuplication; 
            JobTemplateInUsed = Palladium.Common.Properties.languages.Resources.msgJobTemplateInUsed;

            #endregion
            WInventoryRequisitionNumber = Palladium.Common.Properties.languages.Resources.txtWInventoryRequisitionNumber; // "Inventory Requisition #";

            #region TImeSheets

            JobNumberMandatory = Palladium.Common.Properties.languages.Resources.msgJobNumberMandatory; // "Job No Column Should Contain Value"; 
            #endregion

            #region ComponentImport - Stock Item Compoents


            // {0} is appended directly after the resource, with no space added here.
            CantChangeLotNumber = Palladium.Common.Properties.languages.Resources.txtCantChangeLotItem + "{0}";//"If you specified the existing lot, its serial/lot item, then you cant change this column value to N or R";
            AutoIssueNotAllow = Palladium.Common.Properties.languages.Resources.txtAutoIssueNotAllow;//"Auto Issue Does Not Apply To Serial/Lot/Expiry & Bogus";
            RemoveComponentItem = Palladium.Common.Properties.languages.Resources.msgRemoveComponentItem;//"Remove Component Item ({0})";

            ExportExcelConfirm =  Palladium.Common.Properties.languages.Resources.msgExportExcelConfirm;//"Do you wish to export to excel?";
            FromDateBigger = Palladium.Common.Properties.languages.Resources.msgStartTimeEndTime;//Start Time should be before End Time.";
            
            #endregion

            #region

            NoDocumentRepackingMessage = Palladium.Common.Properties.languages.Resources.txtNoDocumentRepackingMessage;// "No document repacking.";
            LocationNotChangeInvRepackMessage = Palladium.Common.Properties.languages.Resources.txtLocationNotChangeInvRepackMessage; // "Location Cannot Changed.";
            // "\r\n" gives one break between the two resource lines, and "\r\n\r\n" gives a blank
            // line before the prompt.
            LastRowDelRemoveMessage = Palladium.Common.Properties.languages.Resources.txtLastRowDelRemoveMessageLine1 + "\r\n"+Palladium.Common.Properties.languages.Resources.txtLastRowDelRemoveMessageLine2+"\r\n\r\n" + PL_MessageDisplay; ///Last row will be deleted when you saved transaction.
            NoDocumentInvMessage = Palladium.Common.Properties.languages.Resources.txtNoDocumentInvMessage;
            // This holds the same "tpgCustomerInfo" value as ARCustomerInfoTabPage. Changing one
            // without the other makes them differ.
            InvCustomerInfoTabPage = "tpgCustomerInfo";
            #endregion

            #region Pressure Cooker 
            ActionRecordMessage = Palladium.Common.Properties.languages.Resources.txtActionRecordMessage;//"You have a Action that has been performed in the past and is due today. You can pop up this action manually when you are ready by clicking your Action List Button on the Taskbar.";
            IsSalesPersonAvailable = Palladium.Common.Properties.languages.Resources.txtIsSalesPersonAvailable;// "SalesPerson is not available at admin level.";
            CubeAvailableToAllUsers = "Would You Like This Cube To Be Available To All Users?\r\n\r\nThis Can Be Changed In The User Maintenance By The Administrator.";
            ConfirmCubeDelete =  Palladium.Common.Properties.languages.Resources.txtConfirmCubeDelete;

            #endregion

            #region Exclusive Mode and Close Windows
 
            #endregion
            SessionDateChanged = Palladium.Common.Properties.languages.Resources.txtSessionDateChanged; // "Session date changed!";
            CloseWindows = Palladium.Common.Properties.languages.Resources.msgCloseWindows;

            #region Editions :: Trial, Basic, Standard, Premium 

            //Exclusive Mode
            ExclusiveMode = Palladium.Common.Properties.languages.Resources.txtExclusiveMode;
            ExclusiveModePreventOtherUsers = Palladium.Common.Properties.languages.Resources.txtExclusiveModePreventOtherUsers + "\r\n\r\n" + PL_MessageDisplay;//"Attempting To Log In In Exclusive Mode Will Prevent Other Users From Logging In Until You Change The Mode By Selecting The Alternate Option(Yes/No) In Your Company Button ---Company Setup.Do You Wish To Continue?";
            ReleaseExclusiveMode = Palladium.Common.Properties.languages.Resources.txtReleaseExclusiveMode;//"Releasing Exclusive Mode Will Allow Other Users To Log In.Do You Wish To Continue?";
            // This uses the same resource as ExclusiveModeFailedMessage, so both fields hold
            // identical text.
            UnableExclusiveMode = Palladium.Common.Properties.languages.Resources.msgExclusiveModeFailedMessage;//"The System Is In Exclusive Mode. No Other Users Could Enter To Palladium. Please Wait, Or Contact Your System Administrator.";
            PalladiumWindowsClosed = Palladium.Common.Properties.languages.Resources.txtPalladiumWindowsClosed;//"Palladium Windows are Closed.";
            #endregion

            #region CustomerOrder
            DeleteFile = Palladium.Common.Properties.languages.Resources.txtDeleteSelectedFiles; //"Delete Selected Files?";

            // Each of these fields holds resource text only. None of them holds a path, user name
            // or password value.
            COPromtekLocEnter = Palladium.Common.Properties.languages.Resources.txtCOPromtekLocEnter;//"Please enter the Promtek loc";
            COPromtekBinLocEnter = Palladium.Common.Properties.languages.Resources.txtCOPromtekBinLocEnter;//"Please enter the Promtek Bin loc";
            COComCodeEnter = Palladium.Common.Properties.languages.Resources.txtCOComCodeEnter;//"Please enter the company code";
            COPalladiumFTPPathEnter = Palladium.Common.Properties.languages.Resources.txtCOPalladiumFTPPathEnter;//"Please enter the Palladium FTP path";
            COPalladiumFTPUserIdEnter = Palladium.Common.Properties.languages.Resources.txtCOPalladiumFTPUserIdEnter;//"Please enter the Palladium FTP User Id";
            COPalladiumFTPPasswordEnter = Palladium.Common.Properties.languages.Resources.txtCOPalladiumFTPPasswordEnter;//"Please enter the Palladium FTP Password";

            COPromtekFTPPathEnter = Palladium.Common.Properties.languages.Resources.txtCOPromtekFTPPathEnter;//"Please enter the Promtek FTP path";
            COPromtekFTPUserIdEnter = Palladium.Common.Properties.languages.Resources.txtCOPromtekFTPUserIdEnter;//"Please enter the Promtek FTP User Id";
            COPromtekFTPPasswordEnter = Palladium.Common.Properties.languages.Resources.txtCOPromtekFTPPasswordEnter;//"Please enter the Promtek FTP Password";

            COVectaFTPPath = Palladium.Common.Properties.languages.Resources.txtCOVectaFTPPathEnter;//"Please enter the vecta FTP path";
            COVectaFTPUserID = Palladium.Common.Properties.languages.Resources.txtCOVectaFTPUserIDEnter;//"Please enter the vecta FTP User Id";
            COVectaFTPPassword = Palladium.Common.Properties.languages.Resources.txtCOVectaFTPPasswordEnter;//"Please enter the vecta FTP Password";

            OAuthAppPassword = Palladium.Common.Properties.languages.Resources.txtOAuthAppPasswordEnter;//"Please enter the apppassword";
            OAuthClientID = Palladium.Common.Properties.languages.Resources.txtOAuthClientIDEnter;//"Please enter the client id";
            OAuthClientSecret = Palladium.Common.Properties.languages.Resources.txtOAuthClientSecretEnter;//"Please enter the client secret";

            #endregion
            BlockOverReceiving = Palladium.Common.Properties.languages.Resources.txtBlockOverReceiving;//Block Over Receiving
            #region  SOEDI


            // {0} appears twice with the same value.
            PrintReconciled = Palladium.Common.Properties.languages.Resources.txtPrintReconciled + " {0} " + Palladium.Common.Properties.languages.Resources.txtYesOrAllThe + " {0} (" + Palladium.Common.Properties.languages.Resources.lblNo + ")";//"Print Reconciled ({0}), YES or ALL. Print Un-reconciled ({0}), NO.";
            // Reads the prompt straight from the resource instead of from PL_MessageDisplay. The
            // result is the same after line 29 has run.
            CancelBulkReqForQuot = Palladium.Common.Properties.languages.Resources.txtRemoveDocumentMessageLine1 + System.Environment.NewLine + Palladium.Common.Properties.languages.Resources.txtYourUserIDWillBeLogged + System.Environment.NewLine + System.Environment.NewLine + Palladium.Common.Properties.languages.Resources.msgPL_MessageDisplay;
            // This ends with lblActivateSettingNow instead of the shared prompt.
            IsInstallmentTermSelected = Palladium.Common.Properties.languages.Resources.msgIsInstallmentTermSelected + System.Environment.NewLine + Environment.NewLine  + Palladium.Common.Properties.languages.Resources.lblActivateSettingNow;//"This Payment Term has already been used on sales transactions.If you change this setting now, the results may be unpredictable when caclulating foreign amounts for customers with this payment terms, as the history data will be affected.Do you wish to continue?";
            DepartmentNotSelected = "Department Not Selected for Account." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;
            ToLocationNotActive = Palladium.Common.Properties.languages.Resources.msgToLocationNotActive + " ({0}).";//"To Location Not Active.";
            // Example: with "Invoice" this reads "<NoFurther> Invoice <DocumentsFound>.", with the
            // full stop from this line.
            NoFurtherDocumentMessage = Palladium.Common.Properties.languages.Resources.lblNoFurther + " {0} " + Palladium.Common.Properties.languages.Resources.lblDocumentsFound + ".";// "Could Not Find Further {0} Documents.";
            SelectRowWarning = Palladium.Common.Properties.languages.Resources.msgSelectRowWarning;//"Please select row to change the Inventory Quantity View.";
            TotalQtyMoreWarningMessage = Palladium.Common.Properties.languages.Resources.msgTotalQtyMoreWarningMessage; //"Total Quantity Allocated Is More Than The Stock Quantity.";
            BinNotSufficientQtyWarning = Palladium.Common.Properties.languages.Resources.msgBinNotSufficientQtyWarning;//"This Bin Location Has Insufficient Quantity Available To Move The Entered Quantity.";
            TotalQtyLessWarning = Palladium.Common.Properties.languages.Resources.msgTotalQtyLessWarning;//"Total Quantity Allocated Is Less Than The Stock Quantity.";
            ReceivingQtyGreaterWarning = Palladium.Common.Properties.languages.Resources.msgReceivingQtyGreaterWarning;//"Receiving Quantity Cannot Be Greater Than Available Quantity.";
            ReceivingQtyLessWarning = Palladium.Common.Properties.languages.Resources.msgReceivingQtyLessWarning;//"Receiving Quantity Cannot Be Less Than Available Quantity.";
            ReceivingQtyEqualWarning = Palladium.Common.Properties.languages.Resources.msgReceivingQtyEqualWarning;//"Receiving Quantity Must Be Equal Than Available Quantity.";
            IssueQtyLessWarning = Palladium.Common.Properties.languages.Resources.msgIssueQtyLessWarning;//"Issue Quantity Cannot Be Less Than Issued Quantity.";
            AllocateQtyGreaterWarning = Palladium.Common.Properties.languages.Resources.msgAllocateQtyGreaterWarning;//"Allocate Quantity Cannot Be Greater Than Available Quantity.";
            AllocateQtyLessWarning = Palladium.Common.Properties.languages.Resources.msgAllocateQtyLessWarning;//"Allocate Quantity Cannot Be Less Than Available Quantity.";
            AllocateQtyEqualWarning = Palladium.Common.Properties.languages.Resources.msgAllocateQtyEqualWarning;//"Allocate Quantity Must Be Equal Than Available Quantity.";
            OneDefaultBin = Palladium.Common.Properties.languages.Resources.msgOneDefaultBin;//"There should be atleast one default bin";
            MultipleBinInactive = Palladium.Common.Properties.languages.Resources.msgMultipleBinInactive;//"Multiple bin locations cannot be set to Inactive";
            MultipleBinInactiveConfirmation = Palladium.Common.Properties.languages.Resources.msgMultipleBinInactiveConfirmation;//"Making the bin location inactive will reallocate the inventory quantity to the Dumping Bin. Do you wish to continue?";

            #endregion

            #region Point of sale

            PendingInvoiceSyncConfirmation = Palladium.Common.Properties.languages.Resources.msgPendingInvoiceSyncConfirmation;//"There are pending invoices,Please connect to the internet to be able to close the shift.";
            TerminalDeleteconfirmation = Palladium.Common.Properties.languages.Resources.msgTerminalDeleteconfirmation; //"Are you sure you want to delete the external data terminal? Since this operation cannot undone, you have to add this again when you need to send the data again to the POS Terminal.";

            // {0} sits between the two resources, so callers pass one value.
            LaybyPriceListOverrideConfirmation = Palladium.Common.Properties.languages.Resources.txtLaybyPriceListOverrideConfirmation + " {0} " + Palladium.Common.Properties.languages.Resources.txtDoYouWantToContinue; //"This Layby Was Created With The {0} But The Price List This Customer Was Changed On The Masterfile (Future Dated). For The Outstanding Balance Of This Layby, Do You Wish To Use The Original {0} For Distribution?";

            #endregion

            SelectAvailableApprover = Palladium.Common.Properties.languages.Resources.msgPleaseSelectAnAvailableApprover;//"Please Select an Available Approver";
            // This has the same shape as DeliveryMethodDAConfirmation, but it uses the vendor
            // label and the English word "email".
            DeliveryMethodReceivingConfirmation = "Delivery method for " + PL_NameVendors + " is email." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;
            // Example: (2, 8) gives "Loading Image (2) of (8)". This one is English, unlike the
            // localised progress texts.
            LoadingImage = "Loading Image ({0}) of ({1})";

        }
        #endregion

        #endregion
    }
}
