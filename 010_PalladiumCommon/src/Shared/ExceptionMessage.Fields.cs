using System;
using System.Collections.Generic;
using System.Linq;

using Palladium.Common.Properties.languages;

namespace Palladium.Common.Shared
{
    /// <summary>
    /// This will hold the exception message strings
    /// </summary>
    public static partial class ExceptionMessage
    {
        #region Constant sql excpetion message
        //used to notify if specified primary key , foreign key or unique key value is not available in db.
        public static string _2SQLMessage = Properties.languages.Resources.txt2SQLMessage;
        /// <summary>
        /// Shares its resource text with _233_2_40SQLMessage. Editing that resource changes both
        /// messages.
        /// </summary>
        public static string _53SQLMessage = Properties.languages.Resources.txt233_2_40SQLMessage;

        public static string _233_2_40SQLMessage = Properties.languages.Resources.txt233_2_40SQLMessage;
        // used to handle the problem caused by data mis match during table updation.
        public static string _208SQLMessage = Properties.languages.Resources.txt208SQLMessage;
        //used to notify when we got problem with deleting relationship
        public static string _547SQLMessage = Properties.languages.Resources.txt547SQLMessage;
        //used to notify when we got problem with inserting duplicate key or unique key
        public static string _2601SQLMessage = Properties.languages.Resources.txt2601SQLMessage;
        //used to notify when we got problem with inserting duplicate key or unique key
        public static string _2627SQLMessage = Properties.languages.Resources.msgAddedItem;

        //used to notify when we got problem with inserting duplicate key or unique key
        public static string _3101SQLMessage = Properties.languages.Resources.txt3101SQLMessage;

        //R2.9 - avoid session id duplicate value remove dbtable new rowguid
        //used to notify when we got problem with inserting duplicate key or unique key
        public static string _3201SQLMessage = Properties.languages.Resources.txt3201SQLMessage;

        //used to notify when we got problem with deleting relationship
        public static string _3702SQLMessage = Properties.languages.Resources.txt3702SQLMessage;

        //used to notify when we got problem due to the possible reason caused by session id
        public static string _4060SQLMessage = Properties.languages.Resources.txt4060SQLMessage;
        //used to notify when we got problem while updating sql server
        public static string _8003SQLMessage = Properties.languages.Resources.txt8003SQLMessage;
        public static string _8152SQLMessage = Properties.languages.Resources.txt8152SQLMessage;
        #endregion;

        #region Static Messages
        public static string _1205SQLMessage = Properties.languages.Resources.txt1205SQLMessage;
        public static string _121SQLMessage = Properties.languages.Resources.txt121SQLMessage;
        /// <summary>
        /// This will hold the exception message if evaluation period is expired.
        /// </summary>
        public static string EvaluationExpiredExceptionMessage = Properties.languages.Resources.txtEvaluationExpiredExceptionMessage;
        //used to specify Mail Outlook Exception Message
        public static string MailOutlookExceptionMessage = Properties.languages.Resources.txtMailOutlookExceptionMessage;
        //USER NAME CAN'T CHANGED.
        public static string UserNameCantChangedMessage = Properties.languages.Resources.txtUserNameCantChangedMessage;

        //Start Date has to be less than End Date.
        public static string StartDateEndDateValidation = Properties.languages.Resources.msgStartDateEndDateValidation;

        //Location is not setup correctly. Correct the error to load information
         public static string LocationNotSetCorrectly = Properties.languages.Resources.txtLocationNotSetCorrectly;

         //Please select a customer and get the details.
         public static string CustomerSelectionValidation = Properties.languages.Resources.lblPleaseSelecta + " " + SystemVariables.PL_NameCustomer + " " + Properties.languages.Resources.lblGetTheDetails;

         //Message when Penalty before down payments < 0 or not checked. 
         public static string Penaltybeforedownpayments = Properties.languages.Resources.txtPenaltybeforedownpayments;

         //This is displayed when the system has been setup with security for global authoriser on one of the sides and the other is not selected.
         public static string CompanySetupSaveWarning2 = Properties.languages.Resources.CompanySetupSaveWarning2;
         public static string CompanySetupSaveWarning3 = Properties.languages.Resources.CompanySetupSaveWarning3;
         public static string CompanySetupSaveWarning4 = Properties.languages.Resources.CompanySetupSaveWarning4;


         //This is displayed when the authority to maintain security printing matrix is enabled but no security printers are set up.
         public static string CompanySetupSaveWarning5 = Properties.languages.Resources.CompanySetupSaveWarning5;

         //This is displayed when the Active Loyalty Card checkbox is ticked Yes but the Loyalty group is not selected.
         public static string CompanySetupSaveWarning6 = Properties.languages.Resources.CompanySetupSaveWarning6;

         //This is displayed when the cost % is updated and saved to inventory table, but the Wip Account is not assigned in GL Settings.
         public static string CompanySetupSaveWarning7 = Properties.languages.Resources.CompanySetupSaveWarning7;

         //This is displayed when any account has not been selected against each Linked Account defined.
         public static string CompanySetupSaveWarning8 = Properties.languages.Resources.CompanySetupSaveWarning8 + " {0}.";

         //This is displayed when Warranty Inventory is not Assigned.
         public static string CompanySetupSaveWarning9 = Properties.languages.Resources.CompanySetupSaveWarning8 + " {0}.";

         //This is displayed negative cost% is entered
         public static string CompanySetupSaveWarning10 = Properties.languages.Resources.CompanySetupSaveWarning8 + " {0}.";

         //The Cash Tender Type cannot be deleted
         public static string CashDeleteMessage = Properties.languages.Resources.msgTheCashTenderTypeCannotBeDeleted;

         //Split Payment Tender Type cannot be deleted
         public static string SplitPaymentDeleteMessage = Properties.languages.Resources.msgTheSplitPaymentTenderTypeCannotBeDeleted;

         //When try to save a tender type if it is  more than 20
         public static string MaxTenderTypeMessage = Properties.languages.Resources.txtMaxTenderTypeMessage;

         //Message when Display Order value is already used
         public static string DisplayOrderInUse = Properties.languages.Resources.msgTheDisplayOrderValueHasAlreadyBeenUsedPleaseChooseOneThatIsNotUsed;

         //Message when Display Order value is not in range
         public static string DisplayOrderInRange = Properties.languages.Resources.msgTheDisplayOrderValueIsInvalid;

         //Message when tender type already assigned to pos drawer
         public static string POSDrawerAssignTenderTypeDeleteMessage = Properties.languages.Resources.msgCannotRemoveTenderTypeAssignedToPOSDrawer;

         public static string DefaultAdminUserException = Properties.languages.Resources.txtDefaultAdminUserException;
         //Message for no records in exchange rate table
         public static string CurrencyExchangeRateNotSetup = Properties.languages.Resources.txtCurrencyExchangeRateNotSetup;

         //Message while attempting to delete a currency
         public static string CurrencyDeleteMessage = Properties.languages.Resources.txtCurrencyDeleteMessage;

         //// <summary>
         //// This is to show that the name cannot be empty / 192-2-0131
         //// </summary>
         public static string NameNotNullMessage = Properties.languages.Resources.msgNameNotNullMessage;

         /// <summary>
         /// Callers supply one argument, which is appended after a space.
         /// </summary>
         public static string NameExistMessage = Properties.languages.Resources.msgNameExistMessage + " {0}";

         //This Message is to specify that the Tax Authority cannot be deleted
         public static string TaxAuthorityDeleteMessage = Properties.languages.Resources.txtTaxAuthorityDeleteMessage;

         //This Message is to specify that the Tax Code cannot be same
         public static string TaxCodeCantBeSame = Properties.languages.Resources.txtTaxCodeCantBeSame;

         /// <summary>
         /// Reads the same resource as TaxCodeCantBeSame.
         /// </summary>
         public static string ToTaxCodeContainInclusivePriceTaxCode = Properties.languages.Resources.txtTaxCodeCantBeSame;

         public static string FromTaxCodeContainInclusivePriceTaxCode = Properties.languages.Resources.txtFromTaxCodeContainInclusivePriceTaxCode;

         //To Show the accounst not selected while creating and editing linked account code
         public static string LinkedAccountRENotFound = Properties.languages.Resources.txtLinkedAccountRENotFound;
         public static string LinkedAccountCENotFound = Properties.languages.Resources.txtLinkedAccountCENotFound;
         public static string LinkedAccountAPNotFound = Properties.languages.Resources.txtLinkedAccountAPNotFound;
         public static string LinkedAccountPDNotFound = Properties.languages.Resources.txtLinkedAccountPDNotFound;
         public static string LinkedAccountARNotFound = Properties.languages.Resources.txtLinkedAccountARNotFound;
         public static string LinkedAccountSDNotFound = Properties.languages.Resources.txtLinkedAccountSDNotFound;
         public static string LinkedAccountACNotFound = Properties.languages.Resources.txtLinkedAccountACNotFound;
         public static string LinkedAccountAWNotFound = Properties.languages.Resources.txtLinkedAccountAWNotFound;
         public static string LinkedAccountDBNotFound = Properties.languages.Resources.txtLinkedAccountDBNotFound;
         public static string LinkedAccountPPNotFound = Properties.languages.Resources.txtLinkedAccountPPNotFound;
         public static string LinkedAccountDPNotFound = Properties.languages.Resources.txtLinkedAccountDPNotFound;
         public static string LinkedAccountCEXNotFound = Properties.languages.Resources.txtLinkedAccountCEXNotFound;
         public static string LinkedAccountGRVNotFound = Properties.languages.Resources.txtLinkedAccountGRVNotFound;
         public static string LinkedAccountADDCNotFound = Properties.languages.Resources.txtLinkedAccountADDCNotFound;
         public static string LinkedAccountDANotFound = Properties.languages.Resources.txtLinkedAccountDANotFound;
         public static string LinkedAccountWIPNotFound = Properties.languages.Resources.txtLinkedAccountWIPNotFound;
         public static string LinkedAccountACVNotFound = Properties.languages.Resources.txtLinkedAccountACVNotFound;
         public static string LinkedAccountSCVNotFound = Properties.languages.Resources.txtLinkedAccountSCVNotFound;
         /// <summary>
         /// Reads the same resource as LinkedAccountWIPNotFound.
         /// </summary>
         public static string WorkshopLinkedAccountWIPNotFound = Properties.languages.Resources.txtLinkedAccountWIPNotFound;
         public static string LinkedAccountGITNotFound = Properties.languages.Resources.txtLinkedAccountGITNotFound;

         public static string LinkedAccountRENotProvided = Properties.languages.Resources.txtLinkedAccountRENotProvided;
         public static string LinkedAccountCENotProvided = Properties.languages.Resources.txtLinkedAccountCENotProvided;
         /// <summary>
         /// Reads the "NotFound" resource instead of a "NotProvided" one, so its text matches
         /// LinkedAccountAPNotFound.
         /// </summary>
         public static string LinkedAccountAPNotProvided = Properties.languages.Resources.txtLinkedAccountAPNotFound;
         /// <summary>
         /// Reads the "NotFound" resource, so its text matches LinkedAccountPDNotFound.
         /// </summary>
         public static string LinkedAccountPDNotProvided = Properties.languages.Resources.txtLinkedAccountPDNotFound;
         public static string LinkedAccountARNotProvided = Properties.languages.Resources.txtLinkedAccountARNotProvided;
         public static string LinkedAccountSDNotProvided = Properties.languages.Resources.txtLinkedAccountSDNotProvided;
         public static string LinkedAccountACNotProvided = Properties.languages.Resources.txtLinkedAccountACNotProvided;
         public static string LinkedAccountAWNotProvided = Properties.languages.Resources.txtLinkedAccountAWNotProvided;
         public static string LinkedAccountDBNotProvided = Properties.languages.Resources.txtLinkedAccountDBNotProvided;
         public static string LinkedAccountPPNotProvided = Properties.languages.Resources.txtLinkedAccountPPNotProvided;
         public static string LinkedAccountDPNotProvided = Properties.languages.Resources.txtLinkedAccountDPNotProvided;
         public static string LinkedAccountCEXNotProvided = Properties.languages.Resources.txtLinkedAccountCEXNotProvided;
         public static string LinkedAccountGRVNotProvided = Properties.languages.Resources.txtLinkedAccountGRVNotProvided;
         public static string LinkedAccountADDCNotProvided = Properties.languages.Resources.txtLinkedAccountADDCNotProvided;
         public static string LinkedAccountDANotProvided = Properties.languages.Resources.txtLinkedAccountDANotProvided;
         /// <summary>
         /// Reads the workshop resource, the same one WorkshopLinkedAccountWIPNotProvided reads.
         /// </summary>
         public static string LinkedAccountWIPNotProvided = Properties.languages.Resources.txtWorkshopLinkedAccountWIPNotProvided;
         public static string LinkedAccountACVNotProvided = Properties.languages.Resources.txtLinkedAccountACVNotProvided;
         public static string LinkedAccountSCVNotProvided = Properties.languages.Resources.txtLinkedAccountSCVNotProvided;
         public static string WorkshopLinkedAccountWIPNotProvided = Properties.languages.Resources.txtWorkshopLinkedAccountWIPNotProvided;
         public static string LinkedGoodInTransitNotProvided = Properties.languages.Resources.txtLinkedGoodInTransitNotProvided;

         //To Handle the fiscal year not assigned properly to the provided date
         public static string DateOutOfRangeExceptionException = Properties.languages.Resources.txtDateOutOfRangeExceptionException;

         //To Handle the fiscal year not assigned properly to the provided date
         public static string DateOutOfRangeExceptionExceptionWhileFetch = Properties.languages.Resources.txtDateOutOfRangeExceptionExceptionWhileFetch;

         //To Handle the problems caused by invalid CN/DN/CR journals
         public static string InvalidUserOperationJounrelCodeException = Properties.languages.Resources.txtInvalidUserOperationJounrelCodeException;
         //To Handle the earning account selection duplicate
         public static string LinkedAccountDuplicateEarning = Properties.languages.Resources.txtLinkedAccountDuplicateEarning;

         public static string TRDateOutOfRangeMessage = Properties.languages.Resources.txtTRDateOutOfRangeMessage;
         //// <summary>
         //// This is to show that the Journal Entry Exchange Rate is negative number
         //// </summary>
         public static string NegativeJEExchangeRateMessage = Properties.languages.Resources.txtNegativeJEExchangeRateMessage;

         //// <summary>
         //// This is to show that the account no is not filled
         //// </summary>
         public static string NullACNoMessage = Properties.languages.Resources.txtNullACNoMessage;
         //// <summary>
         //// This is to show that the Journal Entry Amount is negative number
         //// </summary>
         public static string NegativeJEHomeCurAmountMessage = Properties.languages.Resources.txtNegativeJEHomeCurAmountMessage;
         //// <summary>
         //// This is to show that the Journal Entry Department is not filled
         //// </summary>
         public static string InvalidJEDepartmentMessage = Properties.languages.Resources.txtInvalidJEDepartmentMessage;
         //// <summary>
         //// This is to show that the Journal Entry Amount Forgien is negative number
         //// </summary>
         public static string NegativeJEForeignCurMessage = Properties.languages.Resources.txtNegativeJEForeignCurMessage;
         //// <summary>
         ////This is to show that the  Journal Entry Amount Forgien 0 or negative  or Journal Entry Amount Home 0 or negative
         //// </summary>
         public static string InvalidForeignAmountMessage = Properties.languages.Resources.txtInvalidForeignAmountMessage;
         //// <summary>
         //// This is to show that the Invalid Foreign Currency in home Currency
         //// </summary>
         public static string ForeignCurInHomeCurMessage = Properties.languages.Resources.txtForeignCurInHomeCurMessage;
         //// <summary>
         //// This is to show that the Journal Alread Commited message
         //// </summary>
         public static string JournalAlreadyCommitedMessage = Properties.languages.Resources.txtJournalAlreadyCommitedMessage;
         //// <summary>
         ////This is to show that no registration for Journal
         //// </summary>
         public static string SWRegistrationMessage = Properties.languages.Resources.txtSWRegistrationMessage;

         //// <summary>
         //// This is to show that the transaction is the beyond of the end date
         //// </summary>
         public static string BeyondTDateMessage = Properties.languages.Resources.txtBeyondTDateMessage;


         //// <summary>
         //// This is to show that the transaction is the early of the start date
         //// </summary>
         public static string EarlyTDateMessage = Properties.languages.Resources.txtEarlyTDateMessage;
         //// <summary>
         //// This is to show that need Source ID
         //// </summary>
         public static string SourceIDRequiredMessage = Properties.languages.Resources.txtSourceIDRequiredMessage;

         //// <summary>
         //// This is to show that FiscalYear is Not in Fiscal Year table.
         //// </summary>
         public static string LYNotExistMessage = Properties.languages.Resources.txtLYNotExistMessage;

         //// <summary>
         //// This is to show that not existing exchange rate in the Exchange Rate Table
         //// </summary>
         public static string InvalidCurrencyExcRateMessage = Properties.languages.Resources.txtInvalidCurrencyExcRateMessage + " ({0} " + Properties.languages.Resources.lblto + " {1})";

         //// <summary>
         //// This is to show that Journal Entry Currency Date Type is different from Check Box Currency Date Type
         //// </summary>
         public static string DifferentCurrencyTypeMessage = Properties.languages.Resources.txtDifferentCurrencyTypeMessage;

         //// <summary>
         //// This is to show that the account selected in the grid is not found in the account table
         //// </summary>
         public static string AccountNotFoundMessage = Properties.languages.Resources.txtAccount + ": {0}";

         //// <summary>
         //// This is to show that the account selected in the grid doesnt exists in the LY table
         //// in case of general closing and opening
         //// </summary>
         public static string AccountLYNotFoundMessage = Properties.languages.Resources.txtAccount + ": {0} " + Properties.languages.Resources.txtAccountLYNotFoundMessage;

         /// <summary>
         /// {0} is the account, after " - ".
         /// </summary>
         public static string GLSecurityEnforcedAcc = Properties.languages.Resources.txtGLSecurityEnforcedAcc + ": " + Properties.languages.Resources.txtAccount + " - {0}";
         //   // <summary>
         //   // This is to show that the type is other then general and consolidated
         //   // </summary>
         public static string InvalidConsolidationParamMessage = Properties.languages.Resources.txtInvalidConsolidationParamMessage;

         public static string GLEntriesCantPostMessage = Properties.languages.Resources.txtGLEntriesCantPostMessage;

         //   // <summary>
         //   // This is to show that the tranaction is a consoidated transaction
         //   // </summary>
         public static string ConsolidatedAccessDenied = Properties.languages.Resources.txtConsolidatedAccessDenied;

         //// <summary>
         //// This is to show that the transaction is not available
         //// </summary>
         public static string GLTransNotPostedMessage = Properties.languages.Resources.txtGLTransNotPostedMessage;

         //// <summary>
         //// while processing the closing transaction if couldnt find some account in the current GLA Table then this message should be shown
         //// </summary>
         public static string GLAccountNotFoundCurrentMessage = Properties.languages.Resources.txtGLAccountNotFoundCurrentMessage;

         //// <summary>
         //// while processing the closing transaction if found unbalanced entries then this message should be shown
         //// </summary>
         public static string GLAccountUnbalancedCurrentMessage = Properties.languages.Resources.txtGLAccountUnbalancedCurrentMessage;

         //// <summary>
         //// while processing the closing transaction if couldnt find some account in the previous GLA Table then this message should be shown
         //// </summary>
         public static string GLAccountNotFoundPreviousMessage = Properties.languages.Resources.txtGLAccountNotFoundPreviousMessage;

         //// <summary>
         //// while processing the closing transaction if found unbalanced entries in the GLA Table then this message should be shown
         //// </summary>
         public static string GLAccountUnbalancedPreviousMessage = Properties.languages.Resources.txtGLAccountUnbalancedPreviousMessage;

         //   // <summary>
         //   // while processing the Reverse transaction if transaction details donot include the transaction which is performed in another question/answer date
         //   // </summary>
         public static string HistoricTransCantReversed = Properties.languages.Resources.txtHistoricTransCantReversed;
         //   // <summary>
         //   // while processing the general login , if there is a transaction found with status of Uncommitted transaction, does not find if it found then only message should be shown
         //   // </summary>
         public static string JournalNoUncommitedRead = Properties.languages.Resources.txtJournalNoUncommitedRead;

         //// <summary>
         //// This is to show that Document cannot be invalid
         //// </summary>
         public static string FormSetupInvalidDeleteInvoiceDoc = Properties.languages.Resources.msgFormSetupInvalidDeleteInvoiceDoc + " {0} " + Properties.languages.Resources.msgFormSetupInvalidDeleteInvoiceDoc1;
         /// <summary>
         /// "{0}s" makes the plural by adding "s" to the label passed in, for example "Customer"
         /// becomes "Customers". {1} is the list that follows the CRLF line break.
         /// </summary>
         public static string FormSetupInvalidDeleteInvoiceDocForGlobalSet = Properties.languages.Resources.msgFormSetupInvalidDeleteInvoiceDocForGlobalSet + " {0}s " + Properties.languages.Resources.msgFormSetupInvalidDeleteInvoiceDocForGlobalSet1 + "\r\n" + "{1}";

         /// <summary>
         /// This is a fixed English literal, not a resource, so it does not follow the UI language.
         /// It uses the same {0}s and {1} layout as the invoice variant.
         /// </summary>
         public static string FormSetupInvalidDeleteReceiptDocForGlobalSet = "The Receipt Document Form will need to be changed for the following {0}s before removing this Item.\r\n" + "{1}";
         
        //// <summary>
        //// This is to show that Document Name cannot be null
        //// </summary>
         public static string FormSetupInvalidDocName = Properties.languages.Resources.msgFormSetupInvalidDocName;

         public static string FormSetupInvalidForm = Properties.languages.Resources.msgFormSetupInvalidForm;
       
         public static string FormSetupInvalidDocType = Properties.languages.Resources.msgFormSetupInvalidDocType;
       
         public static string FormSetupInvalidDocPrinter = Properties.languages.Resources.msgFormSetupInvalidDocPrinter;
       
         public static string FormSetupInvalidDocNameExist = Properties.languages.Resources.msgFormSetupInvalidDocNameExist;

          
        //// <summary>
        //// This is to show that Document cannot be deleted
        //// </summary>
         public static string FormSetupInvalidDeleteSODoc = Properties.languages.Resources.msgFormSetupInvalidDeleteInvoiceDoc + " ({0}) " + Properties.languages.Resources.msgFormSetupInvalidDeleteInvoiceDoc1;
       
        //// <summary>
        //// This is to show that Document cannot be deleted
        //// </summary>
         public static string FormSetupInalidDeleteSODocForGlobalSet = Properties.languages.Resources.msgFormSetupInalidDeleteSODocForGlobalSet + " {0}s " + Properties.languages.Resources.msgFormSetupInvalidDeleteInvoiceDocForGlobalSet1 + "\r\n" + "{1}";

       
        //// <summary>
        //// This is to show that PO file is not found
        //// </summary>
         public static string FormSetupPOFileNotFound = Properties.languages.Resources.msgFormSetupPOFileNotFound;

        //// <summary>
        //// This is to show that Invoice file is not found
        //// </summary>
         public static string FormSetupPIFileNotFound = Properties.languages.Resources.msgFormSetupPIFileNotFound;

        //// <summary>
        //// This is to show that Debit Note file is not found
        //// </summary>
         public static string FormSetupDNFileNotFound = Properties.languages.Resources.msgFormSetupDNFileNotFound;

        //// <summary>
        //// This is to show that Sales Advice file is not found
        //// </summary>
         public static string FormSetupDAFileNotFound = Properties.languages.Resources.msgFormSetupDAFileNotFound;

        //// <summary>
        //// This is to show that Hold file is not found
        //// </summary>
         public static string FormSetupHPFileNotFound = Properties.languages.Resources.msgFormSetupHPFileNotFound;

        //// <summary>
        //// This is to show that Stat input file is not found
        //// </summary>
         public static string FormSetupSTFileNotFound = Properties.languages.Resources.msgFormSetupSTFileNotFound;

        //// <summary>
        //// This is to show that Stat Buying File is not found
        //// </summary>
         public static string FormSetupSTBBFFileNotFound = Properties.languages.Resources.msgFormSetupSTBBFFileNotFound;

        //// <summary>
        //// This is to show that Stat Selling file is not found
        //// </summary>
         public static string FormSetupSTSLSFileNotFound = Properties.languages.Resources.msgFormSetupSTSLSFileNotFound;

        //// <summary>
        //// This is to show that OSOS file is not found
        //// </summary>
         public static string FormSetupOSOSFileNotFound = Properties.languages.Resources.msgFormSetupOSOSFileNotFound;

        //// <summary>
        //// This is to show that CR input file is not found
        //// </summary>
         public static string FormSetupRCFileNotFound = Properties.languages.Resources.msgFormSetupRCFileNotFound;

        //// <summary>
        //// This is to show that Cr input file is not found
        //// </summary>
         public static string FormSetupRMFileNotFound = Properties.languages.Resources.msgFormSetupRMFileNotFound;

        //// <summary>
        //// This is to show that POS File File is not found
        //// </summary>
         public static string FormSetupPOSFileNotFound = Properties.languages.Resources.msgFormSetupPOSFileNotFound;

        //// <summary>
        //// This is to show that Point of Sale output is not found
        //// </summary>
         public static string FormSetupPOSSOFileNotFound = Properties.languages.Resources.msgFormSetupPOSSOFileNotFound;

        //// <summary>
        //// This is to show that Point of Sale Sale Quote is not found
        //// </summary>
         public static string FormSetupPOSSQFileNotFound = Properties.languages.Resources.msgFormSetupPOSSQFileNotFound;

        //// <summary>
        //// This is to show that Point of Sale laybye file is not found
        //// </summary>
         public static string FormSetupPOSLBFileNotFound = Properties.languages.Resources.msgFormSetupPOSLBFileNotFound;

        //// <summary>
        //// This is to show that Point of Sale Voucher File is not found
        //// </summary>
         public static string FormSetupPOSVPFileNotFound = Properties.languages.Resources.msgFormSetupPOSVPFileNotFound;

        //// <summary>
        //// This is to show that Point of Sale receip file is not found
        //// </summary>
         public static string FormSetupPOSRCFileNotFound = Properties.languages.Resources.msgFormSetupPOSRCFileNotFound;
         /// <summary>
         /// Fixed English text with no resource lookup, so it is not translated.
         /// </summary>
         public static string FormSetupPOSRCCopyFileNotFound = "Point of Sale Receipt Copy Form does not exist.";

        //// <summary>
        //// This is to show that Point of Sale End of Day File is not found
        //// </summary>
         public static string FormSetupPOSDEFileNotFound = Properties.languages.Resources.msgFormSetupPOSDEFileNotFound;

        //// <summary>
        //// This is to show that Point of Sale Cashier Details Printer is not found
        //// </summary>
         public static string FormSetupPOSCDFileNotFound = Properties.languages.Resources.msgFormSetupPOSCDFileNotFound;

        //// <summary>
        //// This is to show that Point of Sale Money Receipt File is not found
        //// </summary>
         public static string FormSetupPOSMRFileNotFound = Properties.languages.Resources.msgFormSetupPOSMRFileNotFound;

        //// <summary>
        //// This is to show that RQ File is not found
        //// </summary>
         public static string FormSetupRQFileNotFound = Properties.languages.Resources.msgFormSetupRQFileNotFound;

        //// <summary>
        //// This is to show that RFQ File is not found
        //// </summary>
         public static string FormSetupRFQFileNotFound = Properties.languages.Resources.msgFormSetupRFQFileNotFound;

        //// <summary>
        //// This is to show that GR File is not found
        //// </summary>
         public static string FormSetupGRFileNotFound = Properties.languages.Resources.msgFormSetupGRFileNotFound;

        //// <summary>
        //// This is to show that LBL File is not found
        //// </summary>
         public static string FormSetupLBLFileNotFound = Properties.languages.Resources.msgFormSetupLBLFileNotFound;

        //// <summary>
        //// This is to show that TK File is not found
        //// </summary>
        public static string FormSetupTKFileNotFound = Properties.languages.Resources.msgFormSetupTKFileNotFound;

        //// <summary>
        //// This is to show that Stock Adjust File is not found
        //// </summary>
        public static string FormSetupSPFileNotFound = Properties.languages.Resources.msgFormSetupSPFileNotFound;

        //// <summary>
        //// This is to show that Stock Transfer File is not found
        //// </summary>
        public static string FormSetupSHFileNotFound = Properties.languages.Resources.msgFormSetupSHFileNotFound;

        //// <summary>
        //// This is to show that Manufacturing File is not found
        //// </summary>
        public static string FormSetupMSFileNotFound = Properties.languages.Resources.msgFormSetupMSFileNotFound;

        //// <summary>
        //// This is to show that Stock Transfer LBL File is not found
        //// </summary>
        public static string FormSetupSHLBLFileNotFound = Properties.languages.Resources.msgFormSetupSHLBLFileNotFound;

        //// <summary>
        //// This is to show that Manufacturing LBL File is not found
        //// </summary>
        public static string FormSetupMSLBLFileNotFound = Properties.languages.Resources.msgFormSetupMSLBLFileNotFound;

        //// <summary>
        //// This is to show that Customer Statement File is not found
        //// </summary>
         public static string FormSetupCol1FileNotFound = Properties.languages.Resources.msgFormSetupCol1FileNotFound;

        //// <summary>
        //// This is to show that Customer Invoice File is not found
        //// </summary>
         public static string FormSetupCol2FileNotFound = Properties.languages.Resources.msgFormSetupCol2FileNotFound;

        //// <summary>
        //// This is to show that Cash Receipt File is not found
        //// </summary>
         public static string FormSetupCol3FileNotFound = Properties.languages.Resources.msgFormSetupCol3FileNotFound;

        //// <summary>
        //// This is to show that Inv PL File is not found
        //// </summary>
         public static string FormSetupInvPLFileNotFound = Properties.languages.Resources.msgFormSetupInvPLFileNotFound;

        //// <summary>
        //// display invalid inv adjustment document
        //// </summary>
         public static string FormSetupInvAdjFileNotFound = Properties.languages.Resources.msgFormSetupInvAdjFileNotFound;

        //// <summary>
        //// display invalid inv internal requisition document
        //// </summary>
         public static string FormSetupInvIntReqFileNotFound = Properties.languages.Resources.msgFormSetupInvIntReqFileNotFound;

        //// <summary>
        //// display invalid inv issue requisition document
        //// </summary>
         public static string FormSetupInvIssReqFileNotFound = Properties.languages.Resources.msgFormSetupInvIssReqFileNotFound;

        //// <summary>
        //// display invalid inv transfer requisition document
        //// </summary>
         public static string FormSetupInvTRFReqFileNotFound = Properties.languages.Resources.msgFormSetupInvTRFReqFileNotFound;
         public static string FormSetupInvWOReqFileNotFound = Properties.languages.Resources.msgFormSetupInvWOReqFileNotFound;

        //// <summary>
        //// display inv BTO document
        //// </summary>
         public static string FormSetupInvBTOReqFileNotFound = Properties.languages.Resources.msgFormSetupInvBTOReqFileNotFound;
        //// <summary>
        //// display inv BT document
        //// </summary>
         public static string FormSetupInvBTReqFileNotFound = Properties.languages.Resources.msgFormSetupInvBTReqFileNotFound;

        //// <summary>
        //// display inv BRC document
        //// </summary>
         public static string FormSetupInvBRCReqFileNotFound = Properties.languages.Resources.msgFormSetupInvBRCReqFileNotFound;

         public static string FormSetupRMApprovedReqFileNotFound = Properties.languages.Resources.msgFormSetupRMApprovedReqFileNotFound;

        //// <summary>
        //// display invalid inv Air Quality Test Report document
        //// </summary>
         public static string FormSetupAirReqFileNotFound = Properties.languages.Resources.msgFormSetupAirReqFileNotFound;

        //// <summary>
        //// display invalid inv Harbour Crane Service Report document
        //// </summary>
         public static string FormSetupHPCSReqFileNotFound = Properties.languages.Resources.msgFormSetupHPCSReqFileNotFound;

        //// <summary>
        //// This is to show that Job File is not found       
        //// </summary>
         public static string FormSetupManJobReqFileNotFound = Properties.languages.Resources.msgFormSetupManJobReqFileNotFound;
        //// <summary>
        //// This is to show that WIP report File is not found
        //// </summary>
         public static string FormSetupManWipReqFileNotFound = Properties.languages.Resources.msgFormSetupManWipReqFileNotFound;



        //// <summary>
        //// This is to show that name is missing
        //// </summary>
         public static string NameMissingMessage = "{0} " + Properties.languages.Resources.txtNameMissingMessage;

        //// <summary>
        //// This is to show that Invoice Number is missing
        //// </summary>
         public static string InvNoMissingMessage = Properties.languages.Resources.lblMissing + " {0} " + Properties.languages.Resources.txtInvNoMissingMessage;

        //// <summary>
        //// This is to show that not existing account
        //// </summary>
         public static string NameNotFoundMessage = "{0} " + Properties.languages.Resources.txtNameNotFoundMessage + " {1} ";

        //// <summary>
        //// This is to show that the amount is 0
        //// </summary>
         public static string HomeAmountCantZeroMessage = Properties.languages.Resources.txtHomeAmountCantZeroMessage;
        
        //// <summary>
        //// This is to show that the amount is 0
        //// </summary>
         public static string ForeignAmountCantZeroMessage = Properties.languages.Resources.txtForeignAmountCantZeroMessage;
        
         //// <summary>
        //// This is to show that duplicate entry occurs
        //// </summary>
         public static string NameDuplicateMessage = "{0} " + Properties.languages.Resources.lblInvoiceNumber + " : {1} " + Properties.languages.Resources.txtNameDuplicateMessage;


        //// <summary>
        //// This is to show that term not found
        //// </summary>
         public static string TermNotFoundException = Properties.languages.Resources.txtTermNotFoundException;

        //// <summary>
        //// This is to show that negative number is not acceptable for item
        //// </summary>
         public static string NegativeItemMessage = Properties.languages.Resources.msgItemNumber + " {0} " + Properties.languages.Resources.txtNegativeItemMessage;

        //// <summary>
        //// This is to show that negative number is not acceptable for location
        //// </summary>
         public static string LocationMissingMessage = Properties.languages.Resources.msgItemNumber + " {0} " + Properties.languages.Resources.txtLocationMissingMessage;

        //// <summary>
        //// This is to show that negative number is not acceptable for quantity
        //// </summary>
         public static string QtyMissingMessage = Properties.languages.Resources.msgItemNumber + " {0} " + Properties.languages.Resources.txtQtyMissingMessage;

        //// <summary>
        //// This is to show that negative number is not acceptable for Bincode
        //// </summary>
         public static string BinCodeMissingMessage = Properties.languages.Resources.msgItemNumber + " {0} " + Properties.languages.Resources.txtBincodeMissingMessage;

        //// <summary>
        //// This is to show Inventory Opening Balance History must be set to On
        //// </summary>
         public static string HistoryMustOnForOpeningBal = Properties.languages.Resources.txtHistoryMustOnForOpeningBal;

        //// <summary>
        //// This is to show that input for Selling Price cannot be Zero and cannot be left blank
        //// </summary>
         public static string InvCantNegativeMessage = Properties.languages.Resources.txtInvCantNegativeMessage + " {0}";

        //// <summary>
        //// This is to show that you cant specify opening balance for non stock items currently negative
        //// </summary>
         public static string OpeningBalForNonStockNotAllowed = Properties.languages.Resources.txtOpeningBalForNonStockNotAllowed + " {0}";

        //// <summary>
        //// This is to show that you are trying to specify opening balance for items currently negative
        //// </summary>
         public static string OpeningBalNegInvMessage = Properties.languages.Resources.txtOpeningBalNegInvMessage + ": {0}";

        //// <summary>
        //// This is to show that you are trying to specify opening balance for items currently negative quantity
        //// </summary>
         public static string OpeningBalNegQtyMessage = Properties.languages.Resources.txtOpeningBalNegQtyMessage + "{0}";

        //// <summary>
        //// THis is to show that the inventory item not found message
        //// </summary>
         public static string OpeningBalInvNotFound = Properties.languages.Resources.lblInventoryItem + ": {0} " + Properties.languages.Resources.txtOpeningBalInvNotFound;

        //// <summary>
        //// THis is to show that the inventory with sub not found message
        //// </summary>
         public static string OpeningBalInvSubNotFound = Properties.languages.Resources.lblInventoryItem + ": {0} " + Properties.languages.Resources.txtOpeningBalInvSubNotFound;

        //// <summary>
        //// THis is to show that currrency decimals are not valid
        //// </summary>
         public static string CurrDecimalsInvalidMessage = Properties.languages.Resources.txtCurrDecimalsInvalidMessage;
         /// <summary>
         /// THis is to show that blank cells exist in the excel
         /// </summary>
         public static string BlankExcelMessage = Properties.languages.Resources.msgBlankExcelMessage;

        /// <summary>
        /// THis is to show that mising column in the excel
        /// </summary>
        public static string MissingExcelColMessage = "({0}): " + Properties.languages.Resources.msgMissingExcelColMessage;

        /// <summary>
        /// Used as plain text, with no placeholders.
        /// </summary>
        public static string ImportConfirm = Properties.languages.Resources.exImportConfirm;
      
        /// <summary>
        /// / while importing the master, user can give some inappropriate data so the system should let the user know that there were an conversion error
        /// </summary>
        public static string ConversionMessage = Properties.languages.Resources.txtConversionMessage + " '{0}' " + Properties.languages.Resources.lblIsNotValid;

        /// <summary>
        /// {0} is the item and {1} goes in brackets after it, before the data-set text.
        /// </summary>
        public static string ImproperInventoryMessage = Properties.languages.Resources.msgImproperInventoryMessage + " {0} ({1}) " + Properties.languages.Resources.msgdataset;

        /// <summary>
        /// / this is to show that while importing the item master if we bring item with different numbering convention using import item pricing list menu then the system should let the user know that there were missmatch with the item numbering convention
        /// </summary>
        public static string InvNumConvMissmatchMesage = Properties.languages.Resources.msgItemNumberingConventionSegment + " {0} " + Properties.languages.Resources.msgDoesntMatchItemSegment + 
                                                                  "{0} ({1}) - " + Properties.languages.Resources.msgExtractedItemSegment + "{0} ({2})." +
                                                                  Properties.languages.Resources.txtPleaseChangeItInRow + " : {3}";

        /// <summary>
        /// {0} is the voucher code and {1} is the row to change. For example, ("V01", 7) gives
        /// "...: V01. ...: 7".
        /// </summary>
        public static string VoucherNotExistMessage = Properties.languages.Resources.msgVoucherCodeDoesntExist + 
                                                               " : {0}. " + Properties.languages.Resources.txtPleaseChangeItInRow + ": {1}";


        /// <summary>
        /// Same argument order as VoucherNotExistMessage: {0} is the code and {1} the row.
        /// </summary>
        public static string VoucherAlreadyExistMessage = Properties.languages.Resources.txtVoucherCodeAlreadyExist +
                                                                    ": {0}. " + Properties.languages.Resources.txtPleaseChangeItInRow + ": {1}";

        /// <summary>
        /// {0} is the dimension profile code and {1} is the row number.
        /// </summary>
        public static string DimProNotExistMessage = Properties.languages.Resources.msgDimensionProfileCodeDoesntExist + 
                                                              ": {0}. " + Properties.languages.Resources.txtPleaseChangeItInRow + ": {1}";

        /// <summary>
        /// / this is to show that while importing the item master if we bring item with barcode that already exist in some other item number
        /// </summary>
        public static string BarcodeAlreadyExistMessage =  Properties.languages.Resources.txtBarCodeAlreadyExist +
                                                               ": {0}." + Properties.languages.Resources.txtPleaseChangeItInRow + ": {1}";

        /// <summary>
        /// / this is to show that while importing the item master if we bring item with numbering convention does not exist in the system
        /// </summary>
        public static string ItemNumConvNotExistMessage = Properties.languages.Resources.msgItemNumberingConventionDoesntExist + 
                                                                  ": {0}." + Properties.languages.Resources.txtPleaseChangeItInRow + ": {1}";

        /// <summary>
        /// {0} is the row. The cancellation notice goes on its own line through
        /// Environment.NewLine, which is CRLF on .NET Framework for Windows.
        /// </summary>
        public static string SubCategoryNotFoundtMessage = Properties.languages.Resources.msgSubCategorynotfoundonRow + ": {0}" + 
                                                                    Environment.NewLine + Properties.languages.Resources.lblImportCancelled;

        /// <summary>
        /// Built from the same resources and layout as SubCategoryNotFoundtMessage, with {0} as the
        /// row.
        /// </summary>
        public static string SubCategoryGroupNotFoundtMessage = Properties.languages.Resources.msgSubCategorynotfoundonRow + ": {0}" +
                                                                    Environment.NewLine + Properties.languages.Resources.lblImportCancelled;
        /// <summary>
        /// {0} is the row, followed by the cancellation line.
        /// </summary>
        public static string SerialLotTypeNotFoundtMessage = Properties.languages.Resources.txtSerialLotNotFound + ": {0}" +
                                                                     Environment.NewLine + Properties.languages.Resources.lblImportCancelled;

        /// <summary>
        /// / this is to show that while importiing the item master the Item Number was succesfully broken without ninformation loss
        /// / but there is mismatch in between the wole item number looked up and the item number formatting.
        /// </summary>
        public static string PartNumberNotMatchMessage = Properties.languages.Resources.msgPartNumberDoesntMatchWithItemNumberingConventionFormatPartNumber + 
                                                                  "({0}),"+Properties.languages.Resources.msgFormat +
                                                                  "({1})." + Properties.languages.Resources.txtPleaseChangeItInRow+": {2}";

        /// <summary>
        /// / this is to show that while importiing the item master the system could'nt look up the specified codes like unit of measures, tax code and the item category
        /// </summary>
        public static string ItemNumConvNotExistWithLookupMessage = Properties.languages.Resources.msgItemNumberingConventionSegment + " {0} " +
                                                                             Properties.languages.Resources.txtDoesntMatchISegement+" {0} "+
                                                                             Properties.languages.Resources.msgLookupTableItemSegment + " {0} ({1})." +
                                                                             Properties.languages.Resources.txtPleaseChangeItInRow + ": {2}";

        /// <summary>
        /// / this is to show that while importiing the item master the system could'nt look up the start at value
        /// </summary>
        public static string ItemNumConvLessThenStartMessage = Properties.languages.Resources.msgItemNumberingConventionSegment + " {0} " +
                                                                        Properties.languages.Resources.msgValueIsLessThenTheStartAtValueItemSegment+" {0} ({1})." +
                                                                        Properties.languages.Resources.txtPleaseChangeItInRow + ": {2}";

        /// <summary>
        /// / this is to show that when user try to import a combined to the pricing list which doesnt exixts in the pricing list table
        /// </summary>
        public static string CombinedPriceListNotExists = Properties.languages.Resources.txtCombinedPriceListNotExists + "({0})";

        /// <summary>
        /// / this is to show that when user try to import a pricing list which doesnt in yeild the price.either date should be selected or price list fall in the range is expected
        /// </summary>
        public static string PriceListSelectDate = Properties.languages.Resources.txtPriceListSelectDate;

        /// <summary>
        /// / this is to show that user is trying to add the child pricelist to pos price list grid
        /// </summary>
        public static string ChildPricelistCanNotBeImported = Properties.languages.Resources.txtChildPriceList + Properties.languages.Resources.txtChildPricelistCanNotBeImported;

        /// <summary>
        /// / this is to show that user is trying to add the child pricelist to Combined pos price list grid
        /// </summary>
        public static string ChildPricelistCanNotBeImportedCombined = Properties.languages.Resources.txtChildPriceList + " ({0}) " + Properties.languages.Resources.txtChildPricelistCanNotBeImported;
      
        /// <summary>
        /// / this is to show that the info that record modified using storeuploadwithovride procedure
        /// </summary>
        public static string ContractBillUpdatedRecord = Properties.languages.Resources.lblUpdated + ": {0} " + Properties.languages.Resources.lblAdded + ": {1}";

        /// <summary>
        /// / this is to show that the serial number not exists
        /// </summary>
        public static string SerialNumberStockLess = Properties.languages.Resources.txtSerialNumberStockLess + ": {0}";


        /// <summary>
        /// / this is to show that the serial number is invalid when it is created or changed 
        /// </summary>
        public static string SerialNumerInvalid = Properties.languages.Resources.txtTheIncorrect + " {0} " +
                                                            Properties.languages.Resources.txtNumberFormatHasBeenCaptured + " ({1})." +
                                                            Properties.languages.Resources.txtTheFollowingSetupFor + " {2} " + Properties.languages.Resources.lblNumbers + ": ({3})";

        /// <summary>
        /// / this is to show the details of serial number lengths
        /// </summary>
        public static string SerialNumerInvalidLengthMax = "{0} " + Properties.languages.Resources.lblNumbers +
                                                            "({1}) " + Properties.languages.Resources.txtSerialNumerInvalidLengthMax + " ({2})";

        /// <summary>
        /// / this is to show the details of serial number lengths
        /// </summary>
        public static string SerialNumerInvalidLengthMin = "{0} " + Properties.languages.Resources.lblNumbers +
                                                           Properties.languages.Resources.txtSerialNumerInvalidLengthMin + " ({2})";
        //To notify the user that the password changes successfully
        public static string PasswordChangesSuccessMsg = Properties.languages.Resources.txtPasswordChangesSuccessMsg;

        // Message when sms set up has not been done
        public static string SMSNotSetupMessage = Properties.languages.Resources.msgSMSNotSetupMessage;

        // Message when sms service is not enabled
        public static string SMSDisabled = Properties.languages.Resources.msgSMSDisabled;

        // Message when server name ,password etc. is wrong
        public static string SMSGatewayCredentialFailure = Properties.languages.Resources.msgSMSGatewayCredentialFailure;

        // Message when server is not able to connect to outlook.
        public static string OutlookConnectionError = Properties.languages.Resources.msgOutlookConnectionError + ": {0}";

        //Message when no text has been selected to open
        public static string OpenTextFileAlert = Properties.languages.Resources.msgOpenTextFileAlert;
        /// <summary>
        /// Fixed English text, with no resource lookup.
        /// </summary>
        public static string TextFileOpen = "Please select text file to open";

        //Message when notes in Text File tab is blank
        public static string NoMessageAlert = Properties.languages.Resources.msgNoMessageAlert;

        //Message when user tries to save a text file without entering any name
        public static string SelectNameForTextFile = "Select name to save text file";

        // Excel import validation
        public static string ExcelImportValidation = Properties.languages.Resources.msgExcelImportValidation;
        // Excel import validation
        public static string InvalidNumber = Properties.languages.Resources.msgInvalidNumber;
        public static string EnterCellNoToSend = Properties.languages.Resources.msgEnterCellNoToSend;
        public static string EnterMsgNoToSend = Properties.languages.Resources.msgEnterMsgNoToSend;
        // Message when invalid cell format given
        public static string InvalidCellFormat = Properties.languages.Resources.msgInvalidCellFormat;
        public static string SentSuccess = Properties.languages.Resources.msgSentSuccess;
        /// <summary>
        /// Fixed English text, with no resource lookup.
        /// </summary>
        public static string MessagesSent = "Messages Sent!";
        //Message when baseurl or apikey is not provided or is wrong. 
        public static string BaseUrlOrAPIKeyFailure = Properties.languages.Resources.txtBaseUrlOrAPIKeyFailure;

        //When cell number is wrong
        public static string SMSGatewayInvalidCellNumber = Properties.languages.Resources.msgSMSGatewayInvalidCellNumber;
        // Message when client gives unknown field number
        public static string UnknownFieldNumber = Properties.languages.Resources.msgUnknownFieldNumber;

        #endregion

        #region Constant exception message - TRADE

        /// <summary>
        /// The label goes in as {0} when the message is formatted, so any party name can be
        /// supplied by the caller.
        /// </summary>
        public static string SelectCustExceptionMessage = Properties.languages.Resources.lblPleaseSelecta + " {0} " +
                                                                   Properties.languages.Resources.lbltocontine + ".";

        public static string NoDataExceptionMessage = Properties.languages.Resources.msgDataNotFoundForReport;

        //// <summary>
        //// This is to show that the customer dont have any sales rights
        //// 172-2-0017
        //// </summary>
        public static string NoSalesRightMessage = Properties.languages.Resources.msgNoSalesRightMessage;

        //// <summary>
        //// This is to show that the container information is not provided
        //// 172-2-0017
        //// </summary>
        public static string ContainersInfoMissing = Properties.languages.Resources.msgContainerInfoMissing;

        //// <summary>
        //// This is to show that the customer dont have any purchase rights
        //// 193-2-0051
        //// </summary>
        public static string NoPurchaseRightMessage = Properties.languages.Resources.txtNoPurchaseRightMessage;

        //// <summary>
        //// This is to show that the customer have different shipping address in the details tab
        //// 193-2-0011
        //// </summary>
        public static string MultiShippingAddressMessage = Properties.languages.Resources.txtMultiShippingAddressMessage;
      
        //// <summary>
        //// 172-2-0012, This is to show that the there is no header data
        //// </summary>
        public static string NoInvHeaderDataMessage = Properties.languages.Resources.txtNoInvHeaderDataMessage;

        //// <summary>
        //// 193-2-0051, This is to show that the there is no detail data
        //// </summary>
        public static string NoInvLineDetailMessage = Properties.languages.Resources.txtNoInvLineDetailMessage;
      
        //// <summary>
        //// 217-2-0045 , This is to show that the there is multi address
        //// </summary>
        public static string DeliveryAddressMessage = Properties.languages.Resources.msgDeliveryAddressMessage;

        //// <summary>
        //// 217-2-0045 , This is to show that the there is multi Shipemtn Type
        //// </summary>
        public static string ShipmentTypeMessage = Properties.languages.Resources.msgShipmentTypeMessage;

        //// <summary>
        //// 217-2-0045 , This is to show that the user couldnt find out any valid lines in the grid.
        //// </summary>
        public static string InvalidLineMessage = Properties.languages.Resources.msgPleaseEnterAtLeastOneValidLineToContinue;
        #endregion

        #region Constant exception message - SHIPMENT

        //// <summary>
        //// To hold the Adjust Shipment Exception
        //// </summary>
        public static string ShipmentAdjustExceptionMessage = Properties.languages.Resources.msgShipmentAdjustExceptionMessage;
      
        //// <summary>
        //// To hold the Record cannot be edited as it has not been recorded
        //// </summary>
        public static string UserReadExceptionMessage = Properties.languages.Resources.msgDocumentMustBeRecorded;

        //// <summary>
        ////  To hold the Document Unavailble exception
        //// </summary>
        public static string UserNotFoundMessage = Properties.languages.Resources.msgUserOrDocumentNotFound;

        //// <summary>
        //// To hold the Administrator full fiilment requried exception
        //// </summary>
        public static string AdministratorFullAllocationRequired = Properties.languages.Resources.txtAdministratorFullAllocationRequired;

        //// <summary>
        //// To hold the Shipment cannot be adjusted exception
        //// </summary>
        public static string CanNotAdjustShipmentMessage = Properties.languages.Resources.msgCanNotAdjustShipmentMessage;

        //// <summary>
        //// To hold the required line cant be null
        //// </summary>
        public static string InvalidRequiredLineMessage = Properties.languages.Resources.msgPleaseEnterAtleastOneRequiredLine;

        //// <summary>
        //// To hold the Vendor line cant be null
        //// </summary>
        public static string InvalidVendorLineMessage = Properties.languages.Resources.msgPleaseEnterAtleastOneVendorLine;

        //// <summary>
        //// To hold the container information cant be null
        //// </summary>
        public static string NoShpHeaderDataMessage = Properties.languages.Resources.txtNoShpHeaderDataMessage;

        //// <summary>
        //// To hold the Many Containers Set Up for the selected Method
        //// </summary>
        public static string ContainerTypeMessage = Properties.languages.Resources.msgContainerTypeMessage;

        //// <summary>
        //// To hold the container Number required field
        //// </summary>
        public static string ContainerInfoMissing = Properties.languages.Resources.msgContainerInfoMissing;
        #endregion

        #region Constant exception message - POS

        /// <summary>
        /// The customer label is read once, when this static class is first initialised. A label
        /// changed later in the session will not show here. The same holds for every field built
        /// from SystemVariables or from Resources.
        /// </summary>
        public static string CustomerOnHandMessage = SystemVariables.PL_NameCustomer + " " +Properties.languages.Resources.exCustomerOnHandMessage+" "+SystemVariables.PL_NameCustomer+": {0}";

        public static string TransactionCancledMessage = Properties.languages.Resources.txtTransactionCancledMessage;

        #endregion

        //to hold the excpetion message to specify file is not selected for mail
        public static string SelectFileForMailMessage = Properties.languages.Resources.txtSelectFileForMailMessage;

        #region Constant exceptio message - EMAIL CLIENT

        /// <summary>
        /// {0} is the file name. The closing resource follows {0} with no space.
        /// </summary>
        public static string FileSizeExceedSizeLimit = Properties.languages.Resources.txtFileSizeExceedSizeLimit + " {0}" +
                                                                Properties.languages.Resources.txtCanNotBeUploaded;

        #endregion

        public static string InvCatSecMessage = Properties.languages.Resources.txtInventoryCategorySecurityEnforced;
        public static string InvBarcodeNotExistMessage = Properties.languages.Resources.txtBarcodedoesnotexistininventory;

        public static string LocationTransferExist = Properties.languages.Resources.exLocationTransferExist;

        public static string DeleteDepreciationHistoryItems = Properties.languages.Resources.txtDeleteDepreciationHistoryItems;

        /// <summary>
        /// Reads the same delete-confirmation resource as DeleteDisposalReasonSingle.
        /// </summary>
        public static string DeleteDepreciationHistoryDataSingle = Properties.languages.Resources.lblDeleteconfirmation;

        public static string DeleteDepreciationHistoryDataMultiple = Properties.languages.Resources.txtDeleteDepreciationHistoryDataMultiple;

        public static string DisabledTabMessage = Properties.languages.Resources.exDisabledTabMessage;
        public static string FileNotFoundAccessDenied = Properties.languages.Resources.FileNotFoundAccessDenied;

        public static string FileMaxSize = Properties.languages.Resources.msgFileMaxSize;

        public static string OverrideExistingFileMessage = Properties.languages.Resources.msgOverwriteExistingFile;

        public static string MaxStartDate = Properties.languages.Resources.msgMaxStartDate;
        public static string EnterCharacterToSearch = Properties.languages.Resources.msgInvSearchValidation;

        public static string SubAssetOwnAsset = Properties.languages.Resources.txtSubAssetOwnAsset;
        public static string AssetReverse = Properties.languages.Resources.msgAssetReverse;

        public static string EnterDisposalReason = Properties.languages.Resources.txtEnterDisposalReason;
        public static string EnterProceeds = Properties.languages.Resources.txtEnterProceeds;

        public static string DeclinedGLEntries = Properties.languages.Resources.msgDeclinedGLEntries;
        #region Constant exception message - Asset Management
        /// <summary>
        /// {0} is the row, {1} the start value and {2} the finish value, each shown on its own
        /// line.
        /// </summary>
        public static string StartDateValidation = Properties.languages.Resources.lblStart + Properties.languages.Resources.txtDateFallsRow + " {0}" + Environment.NewLine + 
                                                            Properties.languages.Resources.lblStart + ": {1}" + Environment.NewLine + Properties.languages.Resources.lblFinish + ": {2}";

        /// <summary>
        /// Same three arguments as StartDateValidation: row, start, finish.
        /// </summary>
        public static string EndtDateValidation = Properties.languages.Resources.lblFinish + Properties.languages.Resources.lblDate + Properties.languages.Resources.txtOverlapsWithinRow + " {0}" + Environment.NewLine + 
                                                            Properties.languages.Resources.lblStart + ": {1}" + Environment.NewLine + Properties.languages.Resources.lblFinish + ": {2}";

        /// <summary>
        /// {0} is the row, {1} the "from" value and {2} the value it overlaps with, in brackets.
        /// </summary>
        public static string OverlapsFromValidation = Properties.languages.Resources.txtMatrixFilledInrow + " {0} (" + Properties.languages.Resources.lblValueFrom + ": {1})" + 
                                                                Properties.languages.Resources.txtOverlapsWithinRow + "({2})";

        /// <summary>
        /// Same text and argument order as OverlapsFromValidation.
        /// </summary>
        public static string OverlapsToValidation = Properties.languages.Resources.txtMatrixFilledInrow + " {0} (" + Properties.languages.Resources.lblValueFrom + ": {1})" +
                                                                Properties.languages.Resources.txtOverlapsWithinRow + "({2})";

        /// <summary>
        /// {0} is the row, {1} the "from" value and {2} the "to" value it must not exceed.
        /// </summary>
        public static string ValueFromToValidation = Properties.languages.Resources.txtMatrixFilledInrow + " {0}( " + Properties.languages.Resources.lblValueFrom + ": {1})" +
                                                                Properties.languages.Resources.txtCantBeGreaterThan + "(" + Properties.languages.Resources.txtValueTo + ": {2})";
        public static string OpeningBalGreaterthenDepValue = Properties.languages.Resources.exOpeningBalGreaterthenDepValue;

        public static string ReverseDepreciation = Properties.languages.Resources.txtReverseDepreciation;

        public static string DepFromFirstSubtract = Properties.languages.Resources.exDepFromFirstSubtract;

        public static string DepPurchaseFromSubtract = Properties.languages.Resources.exDepPurchaseFromSubtract;

        public static string DespDateGTLastDate = Properties.languages.Resources.msgDespDateGTLastDate;

        public static string NoDepExistForSelDate = Properties.languages.Resources.txtNoDepExistForSelDate;

        /// <summary>
        /// A blank line separates the reversal notice from the display text appended after it.
        /// </summary>
        public static string ProcessDepReverseTrans = Properties.languages.Resources.txtProcessDepReverseTrans + Environment.NewLine + Environment.NewLine + Properties.languages.Resources.msgPL_MessageDisplay;

        public static string AssetAlreayExists = Properties.languages.Resources.exAssetAlreayExists;

        /// <summary>
        /// Commission version of the overlap message: {0} row, {1} from, {2} overlapped value.
        /// </summary>
        public static string SPCommissionOverlapsFromValidation = Properties.languages.Resources.txtCommissionFailedInRow + " {0} (" + Properties.languages.Resources.lblValueFrom + ": {1})" +
                                                                Properties.languages.Resources.txtOverlapsWithinRow + "({2})";

        /// <summary>
        /// Same text and arguments as SPCommissionOverlapsFromValidation.
        /// </summary>
        public static string SPCommissionOverlapsToValidation = Properties.languages.Resources.txtCommissionFailedInRow + " {0} (" + Properties.languages.Resources.lblValueFrom + ": {1})" +
                                                                Properties.languages.Resources.txtOverlapsWithinRow + "({2})";

        /// <summary>
        /// {0} is the row, {1} is "from" and {2} is "to".
        /// </summary>
        public static string SPCommissionValueFromToValidation = Properties.languages.Resources.txtCommissionFailedInRow + " {0} (" + Properties.languages.Resources.lblValueFrom + ": {1})" +
                                                                Properties.languages.Resources.txtCantBeGreaterThan + "(" + Properties.languages.Resources.txtValueTo + ": {2})";

        public static string PostJournal = Properties.languages.Resources.txtPostJournal;

        /// <summary>
        /// Reads the same delete-confirmation resource as DeleteDepreciationHistoryDataSingle.
        /// </summary>
        public static string DeleteDisposalReasonSingle = Properties.languages.Resources.lblDeleteconfirmation;

        public static string DisposalMethodAlreasyUse = Properties.languages.Resources.txtDisposalMethodAlreasyUse;
        #endregion

        #region Constant exception message - Reports

        public static string StartDateNotGreaterThenFinishDateReport = Properties.languages.Resources.msgStartDateNotGreaterThenFinishDateReport;

        public static string MaximumSelectionLimitReport = Properties.languages.Resources.txtMaximumSelectionLimitReport;

        public static string DisplayOverdueInvoiceConfirmation = Properties.languages.Resources.msgDisplayOverdueInvoiceConfirmation;
        #endregion

        #region Constant exception message - DesktopV5
        public static string InstalmentSalesMessage = Properties.languages.Resources.txtInstalmentSalesMessage;

        /// <summary>
        /// {0} appears twice, so one argument fills both spots. For example, "Customer" gives "This
        /// Customer ... Customer ".
        /// </summary>
        public static string CustomerCreditHoldMessage = Properties.languages.Resources.lblThis + " {0} " + Properties.languages.Resources.txtCustomerCreditHoldMessage + " {0} ";

        public static string CustomerQuotationStatusMessage = Properties.languages.Resources.lblThis + "{0} " + Properties.languages.Resources.txtCustomerQuotationStatusMessage;

        public static string CustomerOrderStatusMessage = Properties.languages.Resources.lblThis + " {0} " + Properties.languages.Resources.txtCustomerOrderStatusMessage;

        public static string AddCustomerMessage = Properties.languages.Resources.txtAddCustomerMessage;

        public static string NotFoundMessage = Properties.languages.Resources.msgNotFoundMessage;

        public static string HTTPstatusNotFoundMessage = Properties.languages.Resources.msgHTTPstatusNotFoundMessage;

        public static string SetCorrectURL = Properties.languages.Resources.txtSetCorrectURL;
        public static string RemoteNameNotResolved = Properties.languages.Resources.txtRemoteNameNotResolved;
        public static string InvalidCredentials = Properties.languages.Resources.txtInvalidCredentials;

        public static string InvalidUsernamePassword = Properties.languages.Resources.txtInvalidUsernamePassword;

        /// <summary>
        /// {0} is the item, shown in brackets with spaces inside them, for example "( ABC-1 )".
        /// </summary>
        public static string StockNotAvailableMessage = Properties.languages.Resources.txtStockNotAvailableMessage + " ( {0} )";

        /// <summary>
        /// {0} is the item in brackets and {1} is the available stock on the next line. The display
        /// text follows after a blank line.
        /// </summary>
        public static string SOStockItemUnavailable = Properties.languages.Resources.txtStockItemUnavailableWarning + "( {0} )." + Environment.NewLine +
                                                               Properties.languages.Resources.lblAvailableStock + ": {1}" + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;

        /// <summary>
        /// Placeholders appear out of order: {2} follows the resource text, then {0}, then {1} in
        /// brackets. Three arguments are always needed, or string.Format throws FormatException.
        /// For example, Format(msg, "5", "ABC-1", "Main") gives text + "Main. 5 " + item label + "
        /// (ABC-1)".
        /// </summary>
        public static string StocksAvailableMessage = Properties.languages.Resources.txtStocksAvailableMessage + "{2}. {0} " +
                                                               Properties.languages.Resources.lblItem + " ({1})";

        public static string SerialItemNotChangedMesssage = Properties.languages.Resources.msgSerialItemNotChangedMesssage;

        /// <summary>
        /// {1} comes before {0}, so the first argument is the item and the second is the stock
        /// text. Swapping them puts the stock value inside the item brackets.
        /// </summary>
        public static string SystemAdminDeterminedStockAvailable = Properties.languages.Resources.txtStocksAvailableMessage + "{1} " + Environment.NewLine +
                                                                            Properties.languages.Resources.lblItem + " ({0})";

        /// <summary>
        /// Same layout and argument order as SystemAdminDeterminedStockAvailable: {0} is the item
        /// and {1} is the text that follows the resource.
        /// </summary>
        public static string SystemAdminTransactionCancelled = Properties.languages.Resources.txtStocksAvailableMessage + "{1} " + Environment.NewLine +
                                                                        Properties.languages.Resources.lblItem + " ({0})";
       
      public static string UnknownAllocationDocType = Properties.languages.Resources.msgUnknownAllocationDocType;
      public static string HistoryTransactionInvoices = Properties.languages.Resources.msgHistoryTransactionInvoices;
      public static string SplitPaymentWithZeroTotal = Properties.languages.Resources.txtSplitPaymentWithZeroTotal;
      public static string TransactionNotCredited = Properties.languages.Resources.txtTransactionNotCredited + " {0} " + Properties.languages.Resources.txtLinkedAndCantCredit;
      public static string ZeroCostBOItemsMessage = Properties.languages.Resources.txtZeroCostBOItemsMessage;
      /// <summary>
      /// The customer label is fixed into the text when the class is initialised.
      /// SelectCustExceptionMessage instead takes the label as {0} at format time.
      /// </summary>
      public static string SelectCustomerMessage = Properties.languages.Resources.lblPleaseSelecta + " " + SystemVariables.PL_NameCustomer + " " + Properties.languages.Resources.lbltocontine + ".";
      /// <summary>
      /// Replace swaps the resource token for the vendor label. If the localized text lacks the
      /// exact "&lt;&lt;CUSTOMER&gt;&gt;" token, the message comes out unchanged.
      /// </summary>
      public static string SelectVendorMessage = Properties.languages.Resources.msgSelectVendorMessage.Replace("<<CUSTOMER>>", SystemVariables.PL_NameVendors);
      /// <summary>
      /// The customer label appears twice and is fixed at initialisation.
      /// </summary>
      public static string CustOnCreditHoldMessage = SystemVariables.PL_NameCustomer + " " + Properties.languages.Resources.txtCustOnCreditHoldMessage + " " + SystemVariables.PL_NameCustomer + ".";
      public static string DocNumberRequired = Properties.languages.Resources.lblCannotProcessWithoutDocNumber;

      /// <summary>
      /// This name refers to the subtotal but reads the "positive" tax-code resource, which
      /// TaxCodeCheckOnTotalPositive also reads.
      /// </summary>
      public static string NagativeSubtotalMessage = Properties.languages.Resources.msgTaxCodeCheckOnTotalPositive;
      /// <summary>
      /// Reads the same resource as TaxCodeCheckOnTotalNegative.
      /// </summary>
      public static string NagativeTotalMessage = Properties.languages.Resources.msgTaxCodeCheckOnTotalNegative;
      public static string PaymentMethodRequuired = Properties.languages.Resources.msgPaymentMethodRequuired;

      public static string GLAccountRequired = Properties.languages.Resources.txtGLAccountRequired;
      public static string DepartmentSelectionRequired = Properties.languages.Resources.txtDepartmentSelectionRequired;

      public static string DocumentTermRequired = Properties.languages.Resources.msgDocumentTermRequired;

      public static string CNMustHaveTotoalZero = Properties.languages.Resources.txtCNMustHaveTotoalZero;

      public static string CRMustHaveTotoalZero = Properties.languages.Resources.txtCRMustHaveTotoalZero;

      /// <summary>
      /// The customer label comes first, before the resource text.
      /// </summary>
      public static string DebitSalesTermNotAllowed = SystemVariables.PL_NameCustomer + " " + Properties.languages.Resources.txtDebitSalesTermNotAllowed;

      /// <summary>
      /// Two line breaks put the appended display text in its own paragraph.
      /// </summary>
      public static string TransactionDateBeyondSessionDate = Properties.languages.Resources.msgTransactionDateBeyondSessionDate + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;

      /// <summary>
      /// Same layout as TransactionDateBeyondSessionDate.
      /// </summary>
      public static string TransactionDateBeforeSessionDate = Properties.languages.Resources.msgTransactionDateBeforeSessionDate + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;

      public static string ReferenceBlankWarning = Properties.languages.Resources.txtReferenceBlankWarning;

      public static string ReferenceBlankError = Properties.languages.Resources.msgReferenceBlankError + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;

      public static string CNBlankWarning = Properties.languages.Resources.txtCNBlankWarning;

      public static string CNBlankError = Properties.languages.Resources.txtCNBlankError;
      /// <summary>
      /// The display text is appended after a blank line.
      /// </summary>
      public static string SalesPersonBlankWarning = Properties.languages.Resources.msgSalesPersonBlankWarning + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
      public static string SalesPersonBlankError = Properties.languages.Resources.msgSalesPersonBlankError;
      /// <summary>
      /// The display text is appended after a blank line.
      /// </summary>
      public static string DepartmentBlankWarning = Properties.languages.Resources.msgDepartmentBlankWarning + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
      /// <summary>
      /// The display text is appended after a blank line.
      /// </summary>
      public static string WrongDeliveryDayWarning = Properties.languages.Resources.txtWrongDeliveryDayWarning + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
      public static string DepartmentBlankError = Properties.languages.Resources.txtDepartmentBlankError;
      /// <summary>
      /// The label comes first, and the display text follows after a blank line.
      /// </summary>
      public static string OverDueInvoiceWarning = SystemVariables.PL_NameCustomer + " " + Properties.languages.Resources.txtHasOverDueInvoices + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;

      /// <summary>
      /// The customer label is joined to the following resource without a space, so that resource
      /// supplies any gap itself.
      /// </summary>
      public static string OverCreditLimitInvWarning = Properties.languages.Resources.txtOverCreditLimitInvWarning + " " + SystemVariables.PL_NameCustomer + Properties.languages.Resources.txtCreditLimitProceedTransaction;

      /// <summary>
      /// Same opening as OverCreditLimitInvWarning, followed by a blank line and the display text.
      /// </summary>
      public static string OverCreditLimitInvBlock = Properties.languages.Resources.txtOverCreditLimitInvWarning + " " + SystemVariables.PL_NameCustomer + Properties.languages.Resources.txtsCreditLimit + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
      /// <summary>
      /// Shares its opening with the other credit-limit messages. Only the closing resource
      /// differs.
      /// </summary>
      public static string CreditLimitTransactionNotProcessed = Properties.languages.Resources.txtOverCreditLimitInvWarning + " " + SystemVariables.PL_NameCustomer + Properties.languages.Resources.txtCreditLimitCanNotProceed;
      /// <summary>
      /// Shares its opening with the other credit-limit messages. Only the closing resource
      /// differs.
      /// </summary>
      public static string CreditLimitTransactioncancelled = Properties.languages.Resources.txtOverCreditLimitInvWarning + " " + SystemVariables.PL_NameCustomer + Properties.languages.Resources.txtCreditLimitTransactioncancelled;
      /// <summary>
      /// {0} is the line number, placed after "#". For example, 3 gives the line label + " #3" +
      /// text.
      /// </summary>
      public static string PartNumberBlank = Properties.languages.Resources.lblLine + " #{0}" + Properties.languages.Resources.txtPartNumberBlank;
      /// <summary>
      /// {0} is the line number.
      /// </summary>
      public static string SellUnitBlank = Properties.languages.Resources.lblLine + " #{0}" + Properties.languages.Resources.txtSellUnitBlank;
      /// <summary>
      /// {0} is the line number.
      /// </summary>
      public static string StockUnitBlank = Properties.languages.Resources.lblLine + " #{0}" + Properties.languages.Resources.txtStockUnitBlank;
      /// <summary>
      /// {0} is the line number.
      /// </summary>
      public static string SellQuantityBlank = Properties.languages.Resources.lblLine + " #{0}" + Properties.languages.Resources.txtSellQuantityBlank;
      /// <summary>
      /// {0} is the line number.
      /// </summary>
      public static string StockQuantityBlank = Properties.languages.Resources.lblLine + " #{0}" + Properties.languages.Resources.txtStockQuantityBlank;
      public static string TaxCodeBlank = Properties.languages.Resources.msgLineDoesNotHaveTaxCode;
      public static string AssignedSerialLotNumbersBlank = Properties.languages.Resources.exmsgAssignedSerialLotNumbersBlank;
      public static string BOMKitItemAssignedSerialLotNumbersBlank = Properties.languages.Resources.exmsgBOMKitItemAssignedSerialLotNumbersBlank;
      public static string BOMLoadKitItemBlank = Properties.languages.Resources.exmsgBOMLoadKitItemBlank;
      /// <summary>
      /// The display text is appended after a blank line.
      /// </summary>
      public static string SalesPersonLineLevelBlankWarning = Properties.languages.Resources.txtSalesPersonLineLevelBlankWarning + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;

      public static string SalesPersonRequired = Properties.languages.Resources.txtSalesPersonRequired;

      /// <summary>
      /// {0} is appended after a space.
      /// </summary>
      public static string WHSecurityEnforced = Properties.languages.Resources.txtWHSecurityEnforced + " {0}";
      /// <summary>
      /// {0} follows " - ".
      /// </summary>
      public static string WHBinSecurityEnforced = Properties.languages.Resources.msgWHBinSecurityEnforced + " - {0}";

      /// <summary>
      /// {0} is appended after a space.
      /// </summary>
      public static string WHFunctionNotActivated = Properties.languages.Resources.txtWHFunctionNotActivated + " {0}";

      /// <summary>
      /// {0} is appended after a space.
      /// </summary>
      public static string WHFunctionNotActivatedToSellStock = Properties.languages.Resources.txtWHFunctionNotActivatedToSellStock + " {0}";

      public static string StockItemUnavailableWarning = Properties.languages.Resources.txtStockItemUnavailableWarning + "( {0} )." + Environment.NewLine + Environment.NewLine +
                                                                  SystemVariables.PL_MessageDisplay;

      /// <summary>
      /// {1} is printed before {0}. The first format argument ends up in the bracketed item
      /// position on the second line.
      /// </summary>
      public static string StockItemUnavailableError = Properties.languages.Resources.txtStockItemUnavailableError + " {1}" + Environment.NewLine +
                                                                Properties.languages.Resources.lblItem + " ({0})";

      public static string DocumentTotalNotBalanced = Properties.languages.Resources.txtDocumentTotalNotBalanced;
      public static string CreditNoteLimitMessage = Properties.languages.Resources.txtCreditNoteLimitMessage;
      
      public static string InstallmentSaleWithZeroTotal = Properties.languages.Resources.txtInstallmentSaleWithZeroTotal;
      public static string InstallmentSaleWithNegativeTotal = Properties.languages.Resources.txtInstallmentSaleWithNegativeTotal;
      /// <summary>
      /// Same as ZeroSellingPrice, with a blank line and the display text added.
      /// </summary>
      public static string ZeroSellingPriceWarning = Properties.languages.Resources.txtZeroSellingPriceWarning + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
      public static string PickedTicketsStatusMessage = Properties.languages.Resources.txtPickedTicketsStatusMessage;
      /// <summary>
      /// Plain resource text, without the appended display text.
      /// </summary>
      public static string ZeroSellingPrice = Properties.languages.Resources.txtZeroSellingPriceWarning;
      public static string DimensionProfileNotSetUp = Properties.languages.Resources.txtDimensionProfileNotSet;
      /// <summary>
      /// {0} follows a blank line and a leading space.
      /// </summary>
      public static string DimensionProfileChanged = Properties.languages.Resources.msgDimensionProfileChanged + Environment.NewLine + Environment.NewLine + " {0}";
      public static string TransactionContainPaymentDoc = Properties.languages.Resources.txtTransactionContainPaymentDoc;
      public static string TransactionContainPaymentDocNew = Properties.languages.Resources.txtTransactionContainPaymentDocNew;
      public static string TransactionContainPaymentDocNew1 = Properties.languages.Resources.txtTransactionContainPaymentDocNew1;

      public static string TransactionContainPaymentDocNewVendor = Properties.languages.Resources.txtTransactionContainPaymentDocNewVendor;
      public static string TransactionPaymentReverse = Properties.languages.Resources.msgTransactionPaymentReverse;
      public static string TransactionReRated = Properties.languages.Resources.msgTransactionReRated;

      public static string HistoricalAdjustError = Properties.languages.Resources.txtHistoricalAdjustError;
      public static string UnableToSecureTransIDMessage = Properties.languages.Resources.txtUnableToSecureTransIDMessage;

      public static string CanNotCreditDocumentGeneratedFromPOS = Properties.languages.Resources.txtCanNotCreditDocumentGeneratedFromPOS;
      public static string DocumentConvertedMessage = Properties.languages.Resources.txtDocumentConvertedMessage;
      public static string HistoricalPeriodMessage = Properties.languages.Resources.txtHistoricalPeriodMessage;
      public static string DuplicateLinkedAccount = Properties.languages.Resources.txtDuplicateLinkedAccount;

      public static string UnableToConnectRemoteServer = Properties.languages.Resources.txtUnableToConnectRemoteServer;
      public static string CheckInternetConnection = Properties.languages.Resources.msgCheckInternetConnection;

      public static string InvalidSetWBDURI = Properties.languages.Resources.msgInvalidSetWBDURI;
      public static string InvalidSetWBHURI = Properties.languages.Resources.msgInvalidSetWBHURI;
      /// <summary>
      /// A literal URI is appended directly after the resource text, with no separator.
      /// </summary>
      public static string HTTPHeaderNotRecognized = Properties.languages.Resources.txtHTTPHeaderNotRecognized + "http://tempuri.org/submitWBH";
      public static string URIFormatNotDetermined = Properties.languages.Resources.txtURIFormatNotDetermined;
      public static string AuthorityNotParsed = Properties.languages.Resources.txtAuthorityNotParsed;
      public static string ConnectionFailedToDawnWing = Properties.languages.Resources.msgConnectionFailedToDawnWing;
      public static string LinkedItemCouldntResolved = Properties.languages.Resources.txtLinkedItemCouldntResolved;

      /// <summary>
      /// {0} is the lot item.
      /// </summary>
      public static string CantChangeLotItem = Properties.languages.Resources.txtCantChangeLotItem + " {0}";
      public static string CODMustProcessedMessage = Properties.languages.Resources.txtCODMustProcessedMessage;
      public static string AlreadyConvertedLineMessage = Properties.languages.Resources.txtAlreadyConvertedLineMessage;
      public static string InvAmtLessThanSOReceiptAmt = Properties.languages.Resources.txtInvAmtLessThanSOReceiptAmt;
      public static string InvAmtLessThanLBReceiptAmt = Properties.languages.Resources.txtInvAmtLessThanLBReceiptAmt;
      public static string InvAmtLessThanCRReceiptAmt = Properties.languages.Resources.txtInvAmtLessThanCRReceiptAmt;

      public static string ServerNeedsToBoStarted = Properties.languages.Resources.txtServerNeedsToBoStarted;

      public static string QtyNotGreaterThanDAQty = Properties.languages.Resources.txtQtyNotGreaterThanDAQty;
      //R2.2
      public static string VendorMessage = Properties.languages.Resources.txtVendorMessage;
      public static string JobTitleMessage = Properties.languages.Resources.txtJobTitleMessage;
      public static string CustomerNotFoundMessage = Properties.languages.Resources.txtCustomerNotFoundMessage;
      public static string InventoryIDNotFoundMessage = Properties.languages.Resources.txtInventoryIDNotFoundMessage;
      public static string LoggedoutMessage = Properties.languages.Resources.txtLoggedoutMessage;
      public static string InvalidUrlMessage = Properties.languages.Resources.txtInvalidUrlMessage;
      public static string InventoryIDNotInAcumaticaMessage = Properties.languages.Resources.txtInventoryIDNotInAcumaticaMessage;
      public static string ConnectionFailedMessage = Properties.languages.Resources.txtConnectionFailedMessage;
      public static string RecordCancelMessage = Properties.languages.Resources.txtRecordCancelMessage;
      /// <summary>
      /// {0} is appended after a space.
      /// </summary>
      public static string ClearingQuotationMessage = Properties.languages.Resources.txtClearingQuotationMessage + " {0}";

      /// <summary>
      /// {0} is the serial item.
      /// </summary>
      public static string CantAdjustSerialItem = Properties.languages.Resources.txtCantAdjustSerialItem + " {0}";
      public static string CreditNoteAmount = Properties.languages.Resources.txtCreditNoteAmount;
      #region CreditCardConnection
      public static string NODocumentFound = Properties.languages.Resources.msgNODocumentFound;
      public static string InvoiceQtyException = Properties.languages.Resources.txtInvoiceQtyException;
      public static string InvoiceQtyOpenQtyException = Properties.languages.Resources.txtInvoiceQtyOpenQtyException;

     #endregion
      /// <summary>
      /// The same resource appears twice, with a blank line between.
      /// </summary>
      public static string ActivateSettingConfirmation = Properties.languages.Resources.lblActivateSettingNow + Environment.NewLine +
                                                                 Environment.NewLine + Properties.languages.Resources.lblActivateSettingNow;

      public static string TransactionCancelledForReceiptProcessing = Properties.languages.Resources.txtTransactionCancelledForReceiptProcessing;
      public static string JournalInformation = Properties.languages.Resources.msgViewJournalEntry;
      public static string ZeroCostWarning = Properties.languages.Resources.msgZeroCostWarning;
      #endregion
        #region PurchaseExceptionMessage

      public static string RecordBeforeSubmetting = Properties.languages.Resources.msgRecordBeforeSubmetting;
      public static string AdditionalCostsAllowedInCurrentFiscalPeriod = Properties.languages.Resources.msgAdditionalCostsAllowedInCurrentFiscalPeriod;
      public static string EnsureExchangeRateIsCorrect = Properties.languages.Resources.msgEnsureExchangeRateIsCorrect;
      public static string PQApprovalEnabledPONotAllowed = Properties.languages.Resources.msgPQApprovalEnabledPONotAllowed;
      public static string DocumentAlreadyApproved = Properties.languages.Resources.msgDocumentAlreadyApproved;
      public static string NotificationSentTo = Properties.languages.Resources.msgNotificationSentTo;
      public static string PurchaseReturnQtyCannotBeMoreThanZero = Properties.languages.Resources.msgPurchaseReturnQtyCannotBeMoreThanZero;
      public static string SelectDepartment = Properties.languages.Resources.msgSelectDepartment;
      public static string ChangeVendorWillRefreshPrices = Properties.languages.Resources.msgChangeVendorWillRefreshPrices;
      public static string VendInvCannotBeUsedTwiceWarning = Properties.languages.Resources.msgVendInvCannotBeUsedTwiceWarning;
      public static string PurchaseRequisitionExceedsBudgetLimit = Properties.languages.Resources.msgPurchaseRequisitionExceedsBudgetLimit;
      public static string DocumentApprovedBy = Properties.languages.Resources.msgDocumentApprovedBy;
      public static string IssueQtyNotEqualToPurchaseQty = Properties.languages.Resources.msgIssueQtyNotEqualToPurchaseQty;
      public static string DepositSlipAlreadyProcessed = Properties.languages.Resources.msgDepositSlipAlreadyProcessed;
      public static string TransactionCreatedInOldVersionWarning = Properties.languages.Resources.msgTransactionCreatedInOldVersionWarning;
      public static string AdditionalCostsNotAllowedWarning = Properties.languages.Resources.msgAdditionalCostsNotAllowedWarning;
      public static string DocumentMustBeAvailableForEditing = Properties.languages.Resources.msgDocumentMustBeAvailableForEditing;
      public static string CannotGenerateDocument = Properties.languages.Resources.msgCannotGenerateDocument;
      public static string ApproverDocumentLimitReached = Properties.languages.Resources.msgApproverDocumentLimitReached;
      public static string SelectVendInvExceptionMessage = Properties.languages.Resources.msgSelectVendInvExceptionMessage;
      public static string SelectSourceNumberExceptionMessage = Properties.languages.Resources.msgSelectSourceNumberExceptionMessage;
      public static string SelectDelLocExceptionMessage = Properties.languages.Resources.msgSelectDelLocExceptionMessage;
      public static string SelectGLAccountExceptionMessage = Properties.languages.Resources.msgSelectGLAccountExceptionMessage;
      public static string ReturnTotalMustLessThanZero = Properties.languages.Resources.msgReturnTotalMustLessThanZero;
      public static string BinCannotBeAllocatedDueToIncompatibility = Properties.languages.Resources.msgBinCannotBeAllocatedDueToIncompatibility;
      public static string PurchaseOrderWarning = Properties.languages.Resources.msgPurchaseOrderWarning;
      public static string PurchaseRefreshingClearQty = Properties.languages.Resources.msgPurchaseRefreshingClearQty;

        #endregion

      public static string EnterPasswordForEncription = Properties.languages.Resources.msgEnterPassword;

      public static string EmailCanNotOpen = Properties.languages.Resources.msgEmailCanNotOpen;

      #region Exception Message - il Common
      /// <summary>
      /// Reads the same resource as NoDataExceptionMessage.
      /// </summary>
      public static string DataNotFoundForReport = Properties.languages.Resources.msgDataNotFoundForReport;
      /// <summary>
      /// A blank line separates the criteria notice from the no-data text.
      /// </summary>
      public static string BusinessCompanyDataNotFoundForReport = Properties.languages.Resources.msgCriteriaNotFound + Environment.NewLine + Environment.NewLine
                                                                         + Properties.languages.Resources.msgDataNotFoundForReport;

      public static string SelectCancelationMessage = Properties.languages.Resources.txtSelectCancelationMessage;

      public static string ImportBlankFileMessage = Properties.languages.Resources.txtImportBlankFileMessage;
      public static string MissingQtyMessage = Properties.languages.Resources.txtMissingQtyMessage;
      public static string InvalidFileSelectedMessage = Properties.languages.Resources.txtInvalidFileSelectedMessage;
      /// <summary>
      /// This is the first of three pieces. The caller puts the values between them: Message1 +
      /// selected customer + Message2 + customer from the Excel order + Message3. Together they
      /// read "...(A) does not match ... (B) and can not be imported".
      /// </summary>
      public static string InvalidExcelOrderMessage1 = Properties.languages.Resources.lblThe + " " + SystemVariables.PL_NameCustomer + " "+
                                                                Properties.languages.Resources.lblSelected + "(";
      /// <summary>
      /// The opening ")" closes the bracket left open by InvalidExcelOrderMessage1, and the
      /// trailing "(" is closed by InvalidExcelOrderMessage3.
      /// </summary>
      public static string InvalidExcelOrderMessage2 = ")" + Properties.languages.Resources.txtDoesNotMatchThe + " " + SystemVariables.PL_NameCustomer + " " + 
                                                                Properties.languages.Resources.txtOnTheExcelOrderFrom + "(";
      /// <summary>
      /// The leading ")" closes the bracket opened at the end of InvalidExcelOrderMessage2.
      /// </summary>
      public static string InvalidExcelOrderMessage3 = ")" + Properties.languages.Resources.txtAndCanNotBeImported;

      // ConvertInt32 To String
      public static string CastInt32ToStringError = Properties.languages.Resources.lblCastInt32ToStringError;
      /// <summary>
      /// {0} is the item that was not found.
      /// </summary>
      public static string ItemNotFoundError = Properties.languages.Resources.txtItemNotFound + " {0}";
      #endregion

      #region Exception Message - POP RHF
      public static string PasswordNotBeBlank = Properties.languages.Resources.msgPasswordNotBeBlank;

      public static string FileOverride = Properties.languages.Resources.msgFileOverride;

      //Message when multiple items were selected for deletion
      public static string DeleteSelectedFiles = Properties.languages.Resources.txtDeleteSelectedFiles;

      public static string LocationExist = Properties.languages.Resources.txtLocationExist;
      #endregion

      /// <summary>
      /// Reads the same resource as EmailCanNotOpen.
      /// </summary>
      public static string OpenEmailError = Properties.languages.Resources.msgEmailCanNotOpen;

      public static string WebsiteAddressError = Properties.languages.Resources.msgWebsiteAddressError;

      public static string PaymentTermsNotFound = Properties.languages.Resources.msgPaymentTermsNotFound;

      #region Exception Message - BANKING
      /// <summary>
      /// {0} goes between the category text and the field label.
      /// </summary>
      public static string HPCategoryException = Properties.languages.Resources.txtHPCategoryException + " {0} " + Properties.languages.Resources.lblField;
      
      public static string PaymentAmountException = Properties.languages.Resources.msgPaymentAmountException;

      public static string PaymentDoesNotMatch = Properties.languages.Resources.msgPaymentDoesNotMatch;

      public static string PaymentDocNumberException = Properties.languages.Resources.msgPaymentDocNumberException;

      public static string PaymentProcessException = Properties.languages.Resources.msgPaymentProcessException;

      /// <summary>
      /// No space is inserted before {0}, so the value follows the resource text directly.
      /// </summary>
      public static string PaymentTotalExceedOwingAmount = Properties.languages.Resources.msgPaymentTotalExceedOwingAmount + "{0}";

      /// <summary>
      /// No space before {0}, and one trailing space after it.
      /// </summary>
      public static string PaymentTotalLessthenOwingAmount = Properties.languages.Resources.msgPaymentTotalLessthenOwingAmount + "{0} ";
      /// <summary>
      /// The Replace turns the resource token "&lt;&lt;{0}&gt;&gt;" into a real "{0}" placeholder,
      /// so this message must go through string.Format. Everything appended after it is then read
      /// by Format too, and any brace in that text would be taken as a placeholder.
      /// </summary>
      public static string DiscountWithoutPayments = Properties.languages.Resources.msgDiscountWithoutPayments.Replace("<<{0}>>", "{0}") + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
      /// <summary>
      /// "&lt;&lt;VENDOR&gt;&gt;" is replaced with the vendor label, then the display text is
      /// appended.
      /// </summary>
      public static string PaymentsTotalException = Properties.languages.Resources.msgPaymentsTotalException.Replace("<<VENDOR>>", SystemVariables.PL_NameVendors) + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
      
      /// <summary>
      /// The vendor label comes first, then a space and the not-found text.
      /// </summary>
      public static string VendNotFound = SystemVariables.PL_NameVendors + " " + Properties.languages.Resources.lblNotFoundMessage;

      /// <summary>
      /// Uses the customer tax-code resource with the token replaced by the vendor label.
      /// CustomerTaxCodeException fills the same resource with the customer label.
      /// </summary>
      public static string VendorTaxCodeException = Properties.languages.Resources.msgCustomerTaxCodeException.Replace("<<CUSTOMER>>", SystemVariables.PL_NameVendors);

      public static string PaymentAmountAndTotalgreaterException = Properties.languages.Resources.msgPaymentAmountAndTotalgreaterException;

      public static string PaymentAmountAndPrepaymentgreaterException = Properties.languages.Resources.msgPaymentAmountAndPrepaymentgreaterException;

      public static string PaymentAmountAndTotallessException = Properties.languages.Resources.msgPaymentAmountAndTotallessException;

      public static string PaymentAmountAndPrepaymentlessException = Properties.languages.Resources.msgPaymentAmountAndPrepaymentlessException;

      /// <summary>
      /// {0} is the transaction reference.
      /// </summary>
      public static string NoPrePaymentCreatedByThisTransaction = Properties.languages.Resources.msgNoPrePaymentCreatedByThisTransaction + ": {0}";

      public static string PaymentDidNotComeFromInvoices = Properties.languages.Resources.msgPaymentDidNotComeFromInvoices;

      public static string PaymentStartDateCannotBeAfterEndDate = Properties.languages.Resources.msgPaymentStartDateCannotBeAfterEndDate;

      /// <summary>
      /// Reuses the vendor-selection resource but puts in a fixed English phrase. This part is not
      /// localized.
      /// </summary>
      public static string SelectBankException = Properties.languages.Resources.msgSelectVendorMessage.Replace("<<CUSTOMER>>", "Bank Account");

      public static string ReceiptsAmountException = Properties.languages.Resources.msgReceiptAmountDoesNotMatchTheTotalAmountUpdateReceiptAmount;
      /// <summary>
      /// The display text is appended after a blank line.
      /// </summary>
      public static string BankAmountException = Properties.languages.Resources.msgBankAmountException + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
      public static string ReceiptDocNumberException = Properties.languages.Resources.msgReceiptDocumentNumberIsMissing;

      public static string ReceiptDoesNotMatch = Properties.languages.Resources.msgReceiptDoesNotMatch;

      public static string ReceiptProcessException = Properties.languages.Resources.msgReceiptProcessException;

      /// <summary>
      /// {0} follows " :" with no space after the colon.
      /// </summary>
      public static string TotalExceedDueAmount = Properties.languages.Resources.msgTotalExceedDueAmount + " :{0}";

      /// <summary>
      /// {0} follows " : ".
      /// </summary>
      public static string TotalLessthenDueAmount = Properties.languages.Resources.msgTotalLessthenDueAmount + " : {0}";

      public static string DiscountWithoutReceipts = Properties.languages.Resources.msgDiscountWithoutReceipts;

      /// <summary>
      /// The label goes between the two resources, with spaces on each side.
      /// </summary>
      public static string ReceiptTotalException = Properties.languages.Resources.msgReceiptTotalException + " " + SystemVariables.PL_NameCustomer + " " + Properties.languages.Resources.txtInCash;

      /// <summary>
      /// "&lt;&lt;CUSTOMER&gt;&gt;" is replaced with the customer label at initialisation.
      /// </summary>
      public static string CustomerTaxCodeException = Properties.languages.Resources.msgCustomerTaxCodeException.Replace("<<CUSTOMER>>", SystemVariables.PL_NameCustomer);

      public static string TaxCodeCheckOnTotalNegative = Properties.languages.Resources.msgTaxCodeCheckOnTotalNegative;
      public static string TaxCodeCheckOnTotalPositive = Properties.languages.Resources.msgTaxCodeCheckOnTotalPositive;

      public static string ReceiptAmountAndTotalgreaterException = Properties.languages.Resources.msgForeignReceiptAmountIsGreaterThanTotalAmountsRemaining;

      public static string ReceiptAmountAndDepositgreaterException = Properties.languages.Resources.msgForeignReceiptAmountIsGreaterThanTotalDepositRemaining;

      public static string ReceiptAmountAndTotallessException = Properties.languages.Resources.msgForeignReceiptAmountIsLessThanTotalAmountsRemaining;

      public static string ReceiptAmountAndDepositlessException = Properties.languages.Resources.msgForeignReceiptAmountIsLessThanTotalDepositRemaining;
      public static string WithholdTaxException = Properties.languages.Resources.txtWithholdTaxException;
      /// <summary>
      /// The "HP " prefix is a fixed literal placed before the customer label.
      /// </summary>
      public static string HPCantSelectAR = "HP " + SystemVariables.PL_NameCustomer + " " + Properties.languages.Resources.msgCannotBeSelectedForConsolidatedReceipting;

      public static string NoJERightMessage = Properties.languages.Resources.txtNoJERightMessage;

      /// <summary>
      /// The customer label comes first, then the not-found text.
      /// </summary>
      public static string CustNotFound = SystemVariables.PL_NameCustomer + " " + Properties.languages.Resources.msgNotFoundMessage;
 
      /// <summary>
      /// {0} is the code shown in brackets after the label.
      /// </summary>
      public static string CustomerNotSetupForInvoice = SystemVariables.PL_NameCustomer + " ({0}) " + Properties.languages.Resources.txtCustomerNotSetupForInvoice;
      
      public static string NoadjustAllowed = Properties.languages.Resources.txtNoadjustAllowed;
      
      /// <summary>
      /// The customer label appears at both ends of the message.
      /// </summary>
      public static string CustomerOnCreditHold = SystemVariables.PL_NameCustomer + " " + Properties.languages.Resources.txtCustomerOnCreditHold + " " + SystemVariables.PL_NameCustomer;

      #endregion
      
      /// <summary>
      /// {0} is the line number.
      /// </summary>
      public static string SLotAssignedToSI = Properties.languages.Resources.lblLine + " {0} " + Properties.languages.Resources.txtSLotAssignedToSI;


      public static string LoadSOToContinue = Properties.languages.Resources.txtLoadSOToContinue;

      public static string DAamountcannotlessthanSO = Properties.languages.Resources.txtDAamountcannotlessthanSO;
      public static string DAamountcannotlessthanCR = Properties.languages.Resources.txtDAamountcannotlessthanCR;
      

      public static string DocDateChange = Properties.languages.Resources.msgDocDateChange;
      public static string BinLocationBlank = Properties.languages.Resources.txtBinLocationBlank;

      public static string TradeDiscountDefault = Properties.languages.Resources.msgTradeDiscountDefault;
      public static string TaxCodeArgumentException = Properties.languages.Resources.txtTaxCodeArgumentException;
      //IL.Common
      public static string SelectAtleastOneMessage = Properties.languages.Resources.txtSelectAtleastOneMessage;

      #region COPY_SALES/PURCHASES_ORDER
      public static string PurchaseInvoice = Properties.languages.Resources.titlePurchasesCopySOPurchaseInvoice;
      public static string PurchaseOrder = Properties.languages.Resources.titlePurchasesCopySOPurchaseOrder;
      public static string PurchaseQuote = Properties.languages.Resources.titlePurchasesCopySOPurchaseQuote;
      public static string PurchaseBookmarks = Properties.languages.Resources.titlePurchasesCopySOPurchaseBookmarks;
      public static string SalesInvoice = Properties.languages.Resources.titlePurchasesCopySOSalesInvoice;
      public static string SalesOrder = Properties.languages.Resources.titlePurchasesCopySOSalesOrder;
      public static string SalesQuote = Properties.languages.Resources.titlePurchasesCopySOSalesQuote;
      public static string SalesBookmarks = Properties.languages.Resources.titlePurchasesCopySOSalesBookmarks;
      public static string CopySO = Properties.languages.Resources.titlePurchasesCopySOCopySO;
      public static string CopyINV = Properties.languages.Resources.titlePurchasesCopySOCopyINV;
      public static string FreehandQuote = Properties.languages.Resources.titlePurchasesCopySOFreehandQuote;
      
       #endregion
      public static string EmailAddrresVerification = Properties.languages.Resources.txtEmailAddrresVerification;
      public static string InvSearchValidation = Properties.languages.Resources.msgInvSearchValidation;
      public static string InvCategotyValidation = Properties.languages.Resources.msgInvCategotyValidation;
      /// <summary>
      /// {0} is the item number that already holds the barcode.
      /// </summary>
      public static string BarcodeAlreadyExist = Properties.languages.Resources.msgBarcodealreadyexistsinItemNumber + ": {0}";

      #region Post to Product
      public static string AllocationDocumentNotFound = Properties.languages.Resources.txtAllocationDocumentNotFound;
      public static string SelectProjectForAllocation = Properties.languages.Resources.txtSelectProjectForAllocation;
      public static string AllocateLineToProject = Properties.languages.Resources.txtAllocateLineToProject;

      #endregion

      #region Centre Allocation
      public static string CenterAllocationDateRange = Properties.languages.Resources.msgCenterAllocationDateRange;
      public static string CenterAllocationNoJournalEntry = Properties.languages.Resources.msgCenterAllocationNoJournalEntry;
      public static string CenterAllocatableAnmountNotExist = Properties.languages.Resources.msgCenterAllocatableAnmountNotExist;
      public static string CenterAllocationWrongType = Properties.languages.Resources.msgCenterAllocationWrongType;
      public static string CenterAllocationTemplateNotFound = Properties.languages.Resources.msgCenterAllocationTemplateNotFound;
      public static string SelectAllocationOptions = Properties.languages.Resources.msgSelectAllocationOptions;
      public static string CenterAllocationAccountNotZero = Properties.languages.Resources.msgCenterAllocationAccountNotZero;
      public static string CenterAllocationEquityAcctType = Properties.languages.Resources.msgCenterAllocationEquityAcctType;
      public static string CenterRequiredAccountSecurity = Properties.languages.Resources.msgCenterRequiredAccountSecurity;
      public static string CompleteReminderAllocation = Properties.languages.Resources.msgCompleteReminderAllocation;
      public static string CentersInvalidAcctType = Properties.languages.Resources.msgCentersInvalidAcctType;
      public static string CentersPartialAllocation = Properties.languages.Resources.msgCentersPartialAllocation;
      #endregion


      #region Constant InvEntryAdj exception message - source MFG_DaWnWinDX

      /// <summary>
      /// Holds only the part label, with no placeholder.
      /// </summary>
      public static string InvEntryInvNotFound = Properties.languages.Resources.lblPart;
      public static string InvEntryPrivideItemNumber = Properties.languages.Resources.txtInvEntryPrivideItemNumber;
      public static string InvEntryPrivideLocation = Properties.languages.Resources.txtInvEntryPrivideLocation;
      public static string InvEntryPrivideQty = Properties.languages.Resources.txtInvEntryPrivideQty;
      public static string InvEntryPositiveLineNumber = Properties.languages.Resources.txtInvEntryPositiveLineNumber;
      public static string InvEntrySalesSpecifyValue = Properties.languages.Resources.txtInvEntrySalesSpecifyValue;
      public static string InvEntryQtyWithNegativeVal = Properties.languages.Resources.txtInvEntryQtyWithNegativeVal;
      public static string InvEntryNegativeQtyPositiveVal = Properties.languages.Resources.txtInvEntryNegativeQtyPositiveVal;
      public static string InvEntryNegativeSellingPrice = Properties.languages.Resources.txtInvEntryNegativeSellingPrice;
      public static string InvEntryNegativeQtyPositiveSelling = Properties.languages.Resources.txtInvEntryNegativeQtyPositiveSelling;
      public static string InvEntrySellingPriceNonSaleTrans = Properties.languages.Resources.txtInvEntrySellingPriceNonSaleTrans;
      public static string InvEntryUnknownType = Properties.languages.Resources.txtInvEntryUnknownEntry;
      /// <summary>
      /// Reads the same resource as InvEntryUnknownType.
      /// </summary>
      public static string InvEntryUnknownEntry = Properties.languages.Resources.txtInvEntryUnknownEntry;
      public static string InvEntryCommitedJournals =Properties.languages.Resources.txtInvEntryCommitedJournals;
      public static string InvEntryJournalCommitBeforeInv = Properties.languages.Resources.txtInvEntryJournalCommitBeforeInv;
      public static string InvEntryCommitedInvTrans = Properties.languages.Resources.txtInvEntryCommitedInvTrans;
      public static string InvEntryServiceNotAdjustable = Properties.languages.Resources.txtInvEntryServiceNotAdjustable;
      public static string InvEntryBuyoutInBOM = Properties.languages.Resources.txtInvEntryBuyoutInBOM;
      public static string InvEntryServiceInBOM=Properties.languages.Resources.txtInvEntryServiceInBOM;
      /// <summary>
      /// {0} follows " : ".
      /// </summary>
      public static string InvEntryNegStockAdjust = Properties.languages.Resources.txtInvEntryNegStockAdjust + " : {0}";
      /// <summary>
      /// {0} is the item number and {1} the quantity on hand, which follows the on-hand resource
      /// text.
      /// </summary>
      public static string InvEntryNoNegativeInv = Properties.languages.Resources.msgItemNumber + " : {0}"+Properties.languages.Resources.txtOnHandwithspace+ " {1}";
      public static string InvEntryBuyoutAdjustNotAllowed = Properties.languages.Resources.txtInvEntryBuyoutAdjustNotAllowed;
      public static string InvEntryServiceAdjustNotAllowed = Properties.languages.Resources.txtInvEntryServiceAdjustNotAllowed;
      public static string InvEntryJournalAdjustNotAllowed = Properties.languages.Resources.txtInvEntryJournalAdjustNotAllowed;   
      /// <summary>
      /// {0} is the item whose expense account is missing.
      /// </summary>
      public static string InvEntryExpenseAcctNotFound = Properties.languages.Resources.txtInvEntryExpenseAcctNotFound + " : {0}";   
      /// <summary>
      /// {0} is the list shown on the line after the resource text.
      /// </summary>
      public static string DefaultLocationNeedToBeChanged = Properties.languages.Resources.msgDefaultLocationNeedToBeChanged+Environment.NewLine+"{0}";
      
      public static string LocationHasInvPresentOrHistoryPresent = Properties.languages.Resources.msgLocationHasInvPresentOrHistoryPresent;
      public static string LocationUsedElsewhere = Properties.languages.Resources.msgLocationUsedElsewhere;
      //R9.283
      public static string ItemNumberExpected = Properties.languages.Resources.txtInvEntryPrivideItemNumber;
      /// <summary>
      /// Reads the same resource as InvEntryPrivideLocation.
      /// </summary>
      public static string LocationExpected = Properties.languages.Resources.txtInvEntryPrivideLocation;
      /// <summary>
      /// Reads the same resource as InvEntryPrivideQty.
      /// </summary>
      public static string ZeroQtyCantProcess = Properties.languages.Resources.txtInvEntryPrivideQty;
      /// <summary>
      /// Reads the same resource as InvEntryPositiveLineNumber.
      /// </summary>
      public static string ZeroLineNoCantProcess = Properties.languages.Resources.txtInvEntryPositiveLineNumber;
      /// <summary>
      /// Uses the same resource as InvEntryInvNotFound, plus ": {0}" for the part.
      /// </summary>
      public static string InventoryNotFoundException=Properties.languages.Resources.lblPart+": {0}";
      /// <summary>
      /// Reads the resource for unknown type. InvEntryUnknownType reads the unknown-entry resource.
      /// </summary>
      public static string UnknownItemTypeException = Properties.languages.Resources.txtInvEntryUnknownType;
      /// <summary>
      /// {0} is the part, after " : ".
      /// </summary>
      public static string PartNotFound = Properties.languages.Resources.txtPartNotFound+" : {0}";   
      //R9.283 ends

      public static string NoNegativeBinInventoryException = "Transaction would leave the Bin with a Negative Quantity. \r\n" +
                                                                       "Item Number: {0}";
      
      #endregion

      #region Customer Statement
      /// <summary>
      /// The customer label is joined directly to the "checked" resource, with no space added.
      /// </summary>
      public static string NoCustomerChecked = Properties.languages.Resources.lblNo+" "+ SystemVariables.PL_NameCustomer+ Properties.languages.Resources.lblChecked;
      /// <summary>
      /// Same as NoCustomerChecked, using the export wording.
      /// </summary>
      public static string NoCustomerCheckedForExport = Properties.languages.Resources.lblNo+" "+ SystemVariables.PL_NameCustomer+ Properties.languages.Resources.lblCheckedExport;
      public static string FunctionNotTerminated = Properties.languages.Resources.msgFunctionNotTerminated + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
      public static string DocumentNotFound = Properties.languages.Resources.txtDocumentNotFound;
      public static string TransCantOpen = Properties.languages.Resources.txtTransCantOpen;
      public static string DateValidation = Properties.languages.Resources.txtDateValidation;
      #endregion

      #region Interest Billing
      public static string ServiceItemValidation = Properties.languages.Resources.txtServiceItemValidation;

      public static string TaxCodeValidation = Properties.languages.Resources.txtTaxCodeValidation;
      
      //Please enter the Customer
      public static string CustomerValidation = Properties.languages.Resources.msgSCEnterCustomer + " " + SystemVariables.PL_NameCustomer;

      //Record count can't given very high value
      public static string RecCountValidation = Properties.languages.Resources.txtInterestHasBeenRun + " " + SystemVariables.PL_NameCustomer + "s." + Environment.NewLine +
                                                         Properties.languages.Resources.txtRecCountValidation;

      //No Customer Checked
      public static string CustomerSelectionValidtaion = Properties.languages.Resources.txtNo + " " + SystemVariables.PL_NameCustomer + Properties.languages.Resources.lblChecked;

      /// <summary>
      /// {0} is the number of letters, placed before the generated-letters text.
      /// </summary>
      public static string LettersGeneration = "{0} " + Properties.languages.Resources.txtLettersGenerated + Environment.NewLine +
                                                        Properties.languages.Resources.msgFunctionNotTerminated + Environment.NewLine + SystemVariables.PL_MessageDisplay;
      //Interest Billing is not set in Company Time
      public static string CustomerIBValidation = SystemVariables.PL_NameCustomer + " " + Properties.languages.Resources.txtCustomerIBValidation;

      public static string InterestBillingInProgress = Properties.languages.Resources.txtInterestBillingInProgress;
      #endregion

      #region Receipts
      /// <summary>
      /// {0} is the transaction reference.
      /// </summary>
      public static string NoDepositsCreatedByThisTransaction = Properties.languages.Resources.txtNoDepositsCreatedByThisTransaction + ": {0}";
      public static string ReceiptDidNotComeFromInvoices = Properties.languages.Resources.msgThisTransactionOriginatedFromAnInvoiceReceiptAndThereforeCannotBeReversedUsingReceipts;
      public static string DiscountRelatedMessage = Properties.languages.Resources.msgDiscountsCanOnlyBeTakenUponFullSettlement;
      #endregion
      #region Common

      /// <summary>
      /// {0} is the field name, shown in single quotes.
      /// </summary>
      public static string MinMaxValueValidation = Properties.languages.Resources.txtValueOf + " '{0}' " + Properties.languages.Resources.txtMinMaxValueValidation;
      #endregion

      #region Price List
      /// <summary>
      /// {0} is the count of price lists, at the start of the text.
      /// </summary>
      public static string PriceListsGeneration = "{0} " + Properties.languages.Resources.txtPricelistsWillBeGenerated + Environment.NewLine + Environment.NewLine + Properties.languages.Resources.txtFunctionCannotBeTerminated + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
      #endregion

      #region Rebate Statement
      /// <summary>
      /// {0} is the number of statements.
      /// </summary>
      public static string RebateStatementsGeneration = "{0} " + Properties.languages.Resources.txtRebateStatementsWillBeGenerated + Environment.NewLine +
                                                                 Properties.languages.Resources.msgFunctionNotTerminated + Environment.NewLine + SystemVariables.PL_MessageDisplay;
      #endregion


      #region Customer Maintenance
      //Please specify the type of Contract, the branch you are working on does not handle Trades
      /// <summary>
      /// To handle the situation when the user is using the branch for setup trade purpose
      /// </summary>
      public static string ContractTypeSpecification = Properties.languages.Resources.msgContractTypeSpecification;

      //The database is unable to perform the delete, please delete the related records before attempting delete
      public static string DeliveryMethodCreateError = Properties.languages.Resources.msgDeliveryMethodCreateError;

      //When we change EnableMultipleTaxCodes in CompanySetupWizard then Tax Code is amended for the Customer, Vendor or Inventory Item. Please check which one of these were changed.
      public static string TaxCodeAmended = Properties.languages.Resources.lblTaxCodeAmended + Environment.NewLine + Environment.NewLine +
                                                     Properties.languages.Resources.lblDocumentneedsAdjusted;
      #endregion



      #region R2.2
      public static string CompanyInfoMissing = Properties.languages.Resources.msgCompanyInfoMissing;
      /// <summary>
      /// The "&lt;&lt;CUSTOMER&gt;&gt;" token is replaced once, at type initialisation, with the
      /// label current at that moment.
      /// </summary>
      public static string DefaultTaxCodeNotFound=Properties.languages.Resources.lblDefaultTaxCodeNotFound.Replace("<<CUSTOMER>>",SystemVariables.PL_NameCustomer);
      /// <summary>
      /// Built from the same resource and layout as SalesPersonBlankWarning.
      /// </summary>
      public static string SalesPersonBlank=Properties.languages.Resources.msgSalesPersonBlankWarning + Environment.NewLine +
                                                      Environment.NewLine + SystemVariables.PL_MessageDisplay;
      public static string SystemAdminDeterminedSalesPersonCannotBeBlank = Properties.languages.Resources.lblSystemAdminDeterminedSalesPersonCannotBeBlank;
      /// <summary>
      /// Only a single line break goes before the display text here.
      /// </summary>
      public static string DepartmentBlank = Properties.languages.Resources.lblDepartmentBlank + Environment.NewLine + SystemVariables.PL_MessageDisplay;
      public static string SystemAdminDeterminedDepartmentCannotBeBlank = Properties.languages.Resources.lblSystemAdminDeterminedDepartmentCannotBeBlank;
      /// <summary>
      /// The label goes between two resources, and the closing one follows it with no space.
      /// </summary>
      public static string SelectCustomerAndShipMessage=Properties.languages.Resources.CompanySetupSaveWarning8 + " " + SystemVariables.PL_NameCustomer + Properties.languages.Resources.lblSelectCustomerAndShipMessage;
      public static string SelectCurrencyType = Properties.languages.Resources.lblSelectCurrencyType;
      public static string CannotProcessWithoutDocNumber=Properties.languages.Resources.lblCannotProcessWithoutDocNumber;
      /// <summary>
      /// {0} is the line number, with a space on each side.
      /// </summary>
      public static string GridQuantityBlank=Properties.languages.Resources.lblLine + " #{0} " + Properties.languages.Resources.txtDoesNotHaveAQnty;
      public static string OrderInfoMissing=Properties.languages.Resources.msgOrderInfoisMissing;

      public static string ExportGrid=Properties.languages.Resources.msgExportGrid;
      public static string ReorderNegValue=Properties.languages.Resources.txtReOrederCantNegative;
      public static string DailySalesNegValue=Properties.languages.Resources.txtDailySalesCantNegative;
      public static string ReorderPointSave=Properties.languages.Resources.txtReOrdeePointsSaved;

      public static string BlankPriceList=Properties.languages.Resources.txtPriceListCanNotBlank;
      public static string BlankPriceListDate = Properties.languages.Resources.txtPriceDateCanNotBlank;
      public static string BlankLocation = Properties.languages.Resources.txtLocationCantBeBlank;
      public static string ExpiryDatesCannotBeDeactivated = Properties.languages.Resources.txtExpiryDatesCannotBeDeactivated;
      public static string ExpiryDateCannotBeSelected = Properties.languages.Resources.txtExpiryDateCannotBeSelected;
      public static string ExceedMaximumLimit = Properties.languages.Resources.txtExceedMaximumLimit;
      #endregion

      #region Repack
      public static string InvRepackOriginalQuantityValidation = Properties.languages.Resources.msgInvRepackOriginalQuantityValidation;
      public static string InvRepackOriginalSerialValidation = Properties.languages.Resources.msgInvRepackOriginalSerialValidation;
      public static string InvRepackRepackQuantityValidation = Properties.languages.Resources.msgInvRepackRepackQuantityValidation;
      public static string InvRepackRepackSerialValidation = Properties.languages.Resources.msgInvRepackRepackSerialValidation;
      public static string InvRepackNoValidItemsFound = Properties.languages.Resources.msgInvRepackNoValidItemsFound;
      public static string InvRepackOriginalWeightNotMatch = Properties.languages.Resources.msgInvRepackOriginalWeightNotMatch;
      public static string InvRepackOriginalCostNotMatch = Properties.languages.Resources.msgInvRepackOriginalCostNotMatch;
      public static string InvRepackRepackItemsQuantityValidation = Properties.languages.Resources.msgInvRepackRepackItemsQuantityValidation;
      public static string InvRepackRepackItemsLocationValidation = Properties.languages.Resources.msgInvRepackRepackItemsLocationValidation;
      public static string InvRepackRepackItemsSerialValidation = Properties.languages.Resources.msgInvRepackRepackItemsSerialValidation;
      public static string InvRepackOriginalItemsQuantityValidation = Properties.languages.Resources.msgInvRepackOriginalItemsQuantityValidation;
      public static string InvRepackOriginalItemsLocationValidation = Properties.languages.Resources.msgInvRepackOriginalItemsLocationValidation;
      public static string InvRepackOriginalItemsSerialValidation = Properties.languages.Resources.msgInvRepackOriginalItemsSerialValidation;
      public static string InvRepackSelectRepackItemWarning = Properties.languages.Resources.msgInvRepackSelectRepackItemWarning;
      public static string BomclickWarning = Properties.languages.Resources.txtBomclickWarning;
      /// <summary>
      /// {0} follows " - ".
      /// </summary>
      public static string InvRepackSerialItemAdjustWarning = Properties.languages.Resources.txtInvRepackSerialItemAdjustWarning + " - {0}";
      #endregion

      #region Inventory Adjustments
      public static string SelectExpenseAccountMessage = Properties.languages.Resources.txtSelectExpenseAccountMessage;
      public static string SelectLocationMessage = Properties.languages.Resources.txtSelectLocationMessage;
      /// <summary>
      /// {0} is the line number, with no "#" prefix.
      /// </summary>
      public static string InvAdjustmentsQuantityValidation = Properties.languages.Resources.lblLine + " {0} " + Properties.languages.Resources.txtHasNoQntyForAdjustment;
      /// <summary>
      /// {0} is the line number.
      /// </summary>
      public static string InvAdjustmentsSerialValidation = Properties.languages.Resources.lblLine + " {0} " + Properties.languages.Resources.txtInvAdjustmentsSerialValidation;
      #endregion

      public static string SelectInvItemMessage = Properties.languages.Resources.txtSelectInvItemMessage;
      public static string GridDataLostMessage=Properties.languages.Resources.txtGridDataLostMessage;

      #region Workshop
      /// <summary>
      /// The customer label appears twice, ending with a full stop.
      /// </summary>
      public static string CustOnCreditHoldWorkshopMessage = SystemVariables.PL_NameCustomer + " " + Properties.languages.Resources.txtCustOnCreditHoldWorkshopMessage + " " + SystemVariables.PL_NameCustomer + ".";
      #endregion

      /// <summary>
      /// Reads the same resource as JournalInformation.
      /// </summary>
      public static string ViewJournalEntry = Properties.languages.Resources.msgViewJournalEntry;
      public static string JournalEntryPermission = Properties.languages.Resources.txtJournalEntryPermission;
      
      public static string HistoricalPeriodException = Properties.languages.Resources.txtHistoricalPeriodException;
      public static string JournalEntryNotFound = Properties.languages.Resources.txtJournalEntryNotFound;
      
      //R2.2
      public static string AlreadyOpenJobMessage = Properties.languages.Resources.txtAlreadyOpenJobMessage;
      public static string QuotationAvailableMessage = Properties.languages.Resources.txtQuotationAvailableMessage;

      /// <summary>
      /// The display text is appended after a blank line.
      /// </summary>
      public static string ZeroUsedQtyWarning = Properties.languages.Resources.txtZeroUsedQtyWarning + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
      public static string EnterValueToIssue = Properties.languages.Resources.txtEnterValueToIssue;
      /// <summary>
      /// {0} is the line number, after "#".
      /// </summary>
      public static string NoBinAssign = Properties.languages.Resources.lblLine + " #{0} " + Properties.languages.Resources.txtHasNoBinAssign;

      #region POS
      public static string NoEntryPOS = Properties.languages.Resources.txtNoEntryPOS;
      public static string InvalidSalesPersonMessage = Properties.languages.Resources.exInvalidSalesPersonMessage;
      public static string InvalidCreditReasonMessage = Properties.languages.Resources.exInvalidCreditReasonMessage;
      public static string VerifyPOSDrawerException = Properties.languages.Resources.exVerifyPOSDrawerException;

      public static string BarcodeFormatMismatchForQuantityException = Properties.languages.Resources.exBarcodeFormatMismatchForQuantityException;

      public static string BarcodeFormatMismatchForPriceException = Properties.languages.Resources.exBarcodeFormatMismatchForPriceException;
      public static string CreditInvoiceException = Properties.languages.Resources.exCreditInvoiceException;
      public static string AccountSalesExceedTotalSalesException = Properties.languages.Resources.exAccountSalesExceedTotalSalesException;
      public static string AccountSalesLessThanTotalRefundException = Properties.languages.Resources.exAccountSalesLessThanTotalRefundException;
      public static string AccountSalesSpecifiedWhenAccountSaleDisabledException = Properties.languages.Resources.exAccountSalesSpecifiedWhenAccountSaleDisabledException;
      //// <summary>
      //// to hold the excpetion message to specify the amount
      //// </summary>
      public static string PaymentAmountLessThanOrderException = Properties.languages.Resources.exPaymentAmountLessThanOrderException;
      //// <summary>
      //// to hold the excpetion message to specify the amount
      //// </summary>
      public static string PaymentAmountMoreThanCreditException = Properties.languages.Resources.exPaymentAmountMoreThanCreditException;
      /// <summary>
      /// {0} goes between "This" and the balance text, for example a document type.
      /// </summary>
      public static string OutStandingLaybyAndSOBalance = Properties.languages.Resources.lblThis + " {0} " + Properties.languages.Resources.exhasanoutstandingbalancePleasepaydueamountandtryagain;

      /// <summary>
      /// {0} is the document being converted, followed by " - ".
      /// </summary>
      public static string OnAccountEnableToConvertLaybyOrSO = Properties.languages.Resources.exToconverta +" {0} - "+ Properties.languages.Resources.expleaseensurethattheDrawerhasanOnAccountTenderType;

      /// <summary>
      /// {0} follows " - ".
      /// </summary>
      public static string CannotContainserialLotBOM = Properties.languages.Resources.exCannotContainserialLotBOM+" - {0}";

      /// <summary>
      /// {0} is the party name at the start of the text.
      /// </summary>
      public static string DisplayOverdueInvoiceConfirmationPOS = "{0} "+Properties.languages.Resources.exhasOverdueInvoices;

      /// <summary>
      /// The trailing space lets the caller append a reason directly.
      /// </summary>
      public static string EFTDeclined = Properties.languages.Resources.exEFTDeclined+" ";

      /// <summary>
      /// The second resource starts a new line, after the connection text.
      /// </summary>
      public static string EFTTimeout = Properties.languages.Resources.lblSystemCannotConnect + Environment.NewLine + Properties.languages.Resources.lblWouldyouliketotryagain;

      public static string LPOBlankMessage = Properties.languages.Resources.exLPOBlankMessage;

      /// <summary>
      /// The instruction goes on a new line under the blank-VAT notice.
      /// </summary>
      public static string VATBlankMessage = Properties.languages.Resources.exVATleftblank + Environment.NewLine + Properties.languages.Resources.exEnterVATnumbertocontinue;

      public static string InsufficientDrawerBalanceForReversalMessage = Properties.languages.Resources.exInsufficientDrawerBalanceForReversal;

      //R2.9 - Common error activation in invoice and order line for POS
      public static string CantConvertLine = Properties.languages.Resources.txtAlreadyConvertedLineMessage;

      /// <summary>
      /// {0} follows ": ".
      /// </summary>
      public static string BinPartNotSetup = Properties.languages.Resources.msgBinPartNotSetup+": {0}";
      /// <summary>
      /// {0} is appended after a space.
      /// </summary>
      public static string BinSecurityEnforced = Properties.languages.Resources.exmsgBinSecurityEnforced+" {0}";
      /// <summary>
      /// {0} follows " : ".
      /// </summary>
      public static string BinLocationNotSetUp = Properties.languages.Resources.msgBinLocNotSetup+" : {0}";
     #endregion

      /// <summary>
      /// {0} is the code shown in brackets.
      /// </summary>
      public static string VendorNotSetupForInvoice = SystemVariables.PL_NameVendors + "({0}) " + Properties.languages.Resources.txtVendorNotSetupForInvoice;
      public static string LoadPOToContinue = Properties.languages.Resources.txtLoadPOToContinue;

      /// <summary>
      /// {0} is the line number, written as "# 3" with a space after the hash.
      /// </summary>
      public static string EmptyReceivedQty = Properties.languages.Resources.lblLine + " # {0} " + Properties.languages.Resources.txtDoesNotHaveReceivedQnty;
      /// <summary>
      /// {0} is the line number, after a colon.
      /// </summary>
      public static string EmptyReceivedStockQty = Properties.languages.Resources.lblLine + " : {0} " + Properties.languages.Resources.txtDoesNotHaveReceviedStockQnty;
      public static string CreateNewDelAd = Properties.languages.Resources.txtCreateNewDelAd;
      public static string CreateNewInvoice = Properties.languages.Resources.txtCreateNewInvoice;
    }
}
