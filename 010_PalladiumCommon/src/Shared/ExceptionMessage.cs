/*
 * Fills the static message fields of ExceptionMessage with user-facing texts read from the
 * Resources class, so every later reader of a field gets the wording that was current at the last
 * Reinitialize call. Most fields copy one resource string as is. Others are composite templates:
 * several resources joined with the configurable terms in SystemVariables, line breaks, and
 * positional placeholders such as {0} and {1} that are filled later by composite formatting. Each
 * value is computed once and stored. A change to the resource language, or to
 * SystemVariables.PL_NameCustomer, PL_NameVendors or PL_MessageDisplay, only shows up after
 * Reinitialize runs again, so those values must be in place before the call. A few fields hold
 * fixed English literals that no reinitialization changes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Palladium.Common.Properties.languages;

namespace Palladium.Common.Shared
{
    /// <summary>
    /// ExceptionMessage 
    /// </summary>
    public static partial class ExceptionMessage
    {
        /// <summary>
        /// Rebuilds every message field in one pass, with no guard and no early exit, and each
        /// assignment reads its resource property at that moment. Calling it after switching
        /// language therefore replaces the texts wholesale, and calling it twice in a row gives the
        /// same values. No field is built from another field of this class, so the order of the
        /// assignments does not change the results. An exception thrown by any lookup ends the
        /// method and leaves every later field holding its previous value.
        /// </summary>
        public static void Reinitialize()
        {
            // The SQL-numbered fields take single resource texts with nothing appended here, so
            // the number in each field name plays no part in the stored text. Callers look the
            // field up by name.
            _2SQLMessage = Resources.txt2SQLMessage;
            _233_2_40SQLMessage = Resources.txt233_2_40SQLMessage;
            _53SQLMessage = Resources.txt233_2_40SQLMessage;
            _208SQLMessage = Resources.txt208SQLMessage;
            _547SQLMessage = Resources.txt547SQLMessage;
            _2601SQLMessage = Resources.txt2601SQLMessage;
            _2627SQLMessage = Resources.msgAddedItem;
            _3101SQLMessage = Resources.txt3101SQLMessage;
            _3201SQLMessage = Resources.txt3201SQLMessage;
            _3702SQLMessage = Resources.txt3702SQLMessage;
            _4060SQLMessage = Resources.txt4060SQLMessage;
            _8003SQLMessage = Resources.txt8003SQLMessage;
            _8152SQLMessage = Resources.txt8152SQLMessage;
            _1205SQLMessage = Resources.txt1205SQLMessage;
            _121SQLMessage = Resources.txt121SQLMessage;
            EvaluationExpiredExceptionMessage = Resources.txtEvaluationExpiredExceptionMessage;
            MailOutlookExceptionMessage = Resources.txtMailOutlookExceptionMessage;
            UserNameCantChangedMessage = Resources.txtUserNameCantChangedMessage;
            StartDateEndDateValidation = Resources.msgStartDateEndDateValidation;
            LocationNotSetCorrectly = Resources.txtLocationNotSetCorrectly;
            // The customer term is frozen into the text at this point. For example, with
            // PL_NameCustomer set to Client, the result is lblPleaseSelecta, a space, Client, a
            // space and lblGetTheDetails. A null term becomes empty under + concatenation, which
            // leaves the two spaces side by side.
            CustomerSelectionValidation = Resources.lblPleaseSelecta + " " + SystemVariables.PL_NameCustomer + " " + Resources.lblGetTheDetails;
            Penaltybeforedownpayments = Resources.txtPenaltybeforedownpayments;
            CompanySetupSaveWarning2 = Resources.CompanySetupSaveWarning2;
            CompanySetupSaveWarning3 = Resources.CompanySetupSaveWarning3;
            CompanySetupSaveWarning4 = Resources.CompanySetupSaveWarning4;
            CompanySetupSaveWarning5 = Resources.CompanySetupSaveWarning5;
            CompanySetupSaveWarning6 = Resources.CompanySetupSaveWarning6;
            CompanySetupSaveWarning7 = Resources.CompanySetupSaveWarning7;
            // Appends a space, a {0} placeholder and a full stop, so the text must be formatted
            // with at least one argument. For example, formatting with 5 gives the resource text
            // followed by " 5.". Shown without formatting, the literal "{0}" stays visible.
            CompanySetupSaveWarning8 = Resources.CompanySetupSaveWarning8 + " {0}.";
            CompanySetupSaveWarning9 = Resources.CompanySetupSaveWarning8 + " {0}.";
            CompanySetupSaveWarning10 = Resources.CompanySetupSaveWarning8 + " {0}.";
            CashDeleteMessage = Resources.msgTheCashTenderTypeCannotBeDeleted;
            SplitPaymentDeleteMessage = Resources.msgTheSplitPaymentTenderTypeCannotBeDeleted;
            MaxTenderTypeMessage = Resources.txtMaxTenderTypeMessage;
            DisplayOrderInUse = Resources.msgTheDisplayOrderValueHasAlreadyBeenUsedPleaseChooseOneThatIsNotUsed;
            DisplayOrderInRange = Resources.msgTheDisplayOrderValueIsInvalid;
            POSDrawerAssignTenderTypeDeleteMessage = Resources.msgCannotRemoveTenderTypeAssignedToPOSDrawer;
            CurrencyExchangeRateNotSetup = Resources.txtCurrencyExchangeRateNotSetup;
            CurrencyDeleteMessage = Resources.txtCurrencyDeleteMessage;
            NameNotNullMessage = Resources.msgNameNotNullMessage;
            // Unlike NameNotNullMessage just above, this text ends in " {0}" and needs one
            // formatting argument. Composite formatting also treats any single brace inside the
            // resource text as a placeholder, so a literal brace there would make string.Format
            // throw FormatException.
            NameExistMessage = Resources.msgNameExistMessage + " {0}";
            TaxAuthorityDeleteMessage = Resources.txtTaxAuthorityDeleteMessage;
            TaxCodeCantBeSame = Resources.txtTaxCodeCantBeSame;
            ToTaxCodeContainInclusivePriceTaxCode = Resources.txtTaxCodeCantBeSame;
            FromTaxCodeContainInclusivePriceTaxCode = Resources.txtFromTaxCodeContainInclusivePriceTaxCode;
            // Each NotFound field from here down copies the resource named after the same account
            // code. The matching NotProvided group starts at LinkedAccountRENotProvided and covers
            // the same codes in the same order.
            LinkedAccountRENotFound = Resources.txtLinkedAccountRENotFound;
            LinkedAccountCENotFound = Resources.txtLinkedAccountCENotFound;
            LinkedAccountAPNotFound = Resources.txtLinkedAccountAPNotFound;
            LinkedAccountPDNotFound = Resources.txtLinkedAccountPDNotFound;
            LinkedAccountARNotFound = Resources.txtLinkedAccountARNotFound;
            LinkedAccountSDNotFound = Resources.txtLinkedAccountSDNotFound;
            LinkedAccountACNotFound = Resources.txtLinkedAccountACNotFound;
            LinkedAccountAWNotFound = Resources.txtLinkedAccountAWNotFound;
            LinkedAccountDBNotFound = Resources.txtLinkedAccountDBNotFound;
            LinkedAccountPPNotFound = Resources.txtLinkedAccountPPNotFound;
            LinkedAccountDPNotFound = Resources.txtLinkedAccountDPNotFound;
            LinkedAccountCEXNotFound = Resources.txtLinkedAccountCEXNotFound;
            LinkedAccountGRVNotFound = Resources.txtLinkedAccountGRVNotFound;
            LinkedAccountADDCNotFound = Resources.txtLinkedAccountADDCNotFound;
            LinkedAccountDANotFound = Resources.txtLinkedAccountDANotFound;
            LinkedAccountWIPNotFound = Resources.txtLinkedAccountWIPNotFound;
            LinkedAccountACVNotFound = Resources.txtLinkedAccountACVNotFound;
            LinkedAccountSCVNotFound = Resources.txtLinkedAccountSCVNotFound;
            // Reads the same resource as LinkedAccountWIPNotFound above, so these two fields
            // always hold identical text under any language.
            WorkshopLinkedAccountWIPNotFound = Resources.txtLinkedAccountWIPNotFound;
            LinkedAccountGITNotFound = Resources.txtLinkedAccountGITNotFound;
            LinkedAccountRENotProvided = Resources.txtLinkedAccountRENotProvided;
            LinkedAccountCENotProvided = Resources.txtLinkedAccountCENotProvided;
            LinkedAccountAPNotProvided = Resources.txtLinkedAccountAPNotFound;
            LinkedAccountPDNotProvided = Resources.txtLinkedAccountPDNotFound;
            LinkedAccountARNotProvided = Resources.txtLinkedAccountARNotProvided;
            LinkedAccountSDNotProvided = Resources.txtLinkedAccountSDNotProvided;
            LinkedAccountACNotProvided = Resources.txtLinkedAccountACNotProvided;
            LinkedAccountAWNotProvided = Resources.txtLinkedAccountAWNotProvided;
            LinkedAccountDBNotProvided = Resources.txtLinkedAccountDBNotProvided;
            LinkedAccountPPNotProvided = Resources.txtLinkedAccountPPNotProvided;
            LinkedAccountDPNotProvided = Resources.txtLinkedAccountDPNotProvided;
            LinkedAccountCEXNotProvided = Resources.txtLinkedAccountCEXNotProvided;
            LinkedAccountGRVNotProvided = Resources.txtLinkedAccountGRVNotProvided;
            LinkedAccountADDCNotProvided = Resources.txtLinkedAccountADDCNotProvided;
            LinkedAccountDANotProvided = Resources.txtLinkedAccountDANotProvided;
            LinkedAccountWIPNotProvided = Resources.txtWorkshopLinkedAccountWIPNotProvided;
            LinkedAccountACVNotProvided = Resources.txtLinkedAccountACVNotProvided;
            LinkedAccountSCVNotProvided = Resources.txtLinkedAccountSCVNotProvided;
            WorkshopLinkedAccountWIPNotProvided = Resources.txtWorkshopLinkedAccountWIPNotProvided;
            LinkedGoodInTransitNotProvided = Resources.txtLinkedGoodInTransitNotProvided;
            // From here to JournalNoUncommitedRead, each field copies one resource. The exceptions
            // are the currency-rate template and the three account templates, which add
            // placeholders.
            DateOutOfRangeExceptionException = Resources.txtDateOutOfRangeExceptionException;
            DateOutOfRangeExceptionExceptionWhileFetch = Resources.txtDateOutOfRangeExceptionExceptionWhileFetch;
            InvalidUserOperationJounrelCodeException = Resources.txtInvalidUserOperationJounrelCodeException;
            LinkedAccountDuplicateEarning = Resources.txtLinkedAccountDuplicateEarning;
            TRDateOutOfRangeMessage = Resources.txtTRDateOutOfRangeMessage;
            NegativeJEExchangeRateMessage = Resources.txtNegativeJEExchangeRateMessage;
            NullACNoMessage = Resources.txtNullACNoMessage;
            NegativeJEHomeCurAmountMessage = Resources.txtNegativeJEHomeCurAmountMessage;
            InvalidJEDepartmentMessage = Resources.txtInvalidJEDepartmentMessage;
            NegativeJEForeignCurMessage = Resources.txtNegativeJEForeignCurMessage;
            InvalidForeignAmountMessage = Resources.txtInvalidForeignAmountMessage;
            ForeignCurInHomeCurMessage = Resources.txtForeignCurInHomeCurMessage;
            JournalAlreadyCommitedMessage = Resources.txtJournalAlreadyCommitedMessage;
            SWRegistrationMessage = Resources.txtSWRegistrationMessage;
            BeyondTDateMessage = Resources.txtBeyondTDateMessage;
            EarlyTDateMessage = Resources.txtEarlyTDateMessage;
            SourceIDRequiredMessage = Resources.txtSourceIDRequiredMessage;
            LYNotExistMessage = Resources.txtLYNotExistMessage;
            // Puts both currencies in parentheses around the localized lblto word, so two
            // arguments are required. For example, formatting with USD and EUR gives the resource
            // text, then " (USD ", lblto, " EUR)". Formatting with only one argument throws
            // FormatException because {1} has nothing to bind to.
            InvalidCurrencyExcRateMessage = Resources.txtInvalidCurrencyExcRateMessage + " ({0} " + Resources.lblto + " {1})";
            DifferentCurrencyTypeMessage = Resources.txtDifferentCurrencyTypeMessage;
            // The account label comes first and the account number goes into {0}. For example,
            // 1000 gives txtAccount followed by ": 1000". AccountLYNotFoundMessage below uses the
            // same opening and adds its reason text after the number.
            AccountNotFoundMessage = Resources.txtAccount + ": {0}";
            AccountLYNotFoundMessage = Resources.txtAccount + ": {0} " + Resources.txtAccountLYNotFoundMessage;
            // Builds "reason: account label - {0}". The account identifier is the only argument,
            // and it appears last, after a spaced dash.
            GLSecurityEnforcedAcc = Resources.txtGLSecurityEnforcedAcc + ": " + Resources.txtAccount + " - {0}";
            InvalidConsolidationParamMessage = Resources.txtInvalidConsolidationParamMessage;
            GLEntriesCantPostMessage = Resources.txtGLEntriesCantPostMessage;
            ConsolidatedAccessDenied = Resources.txtConsolidatedAccessDenied;
            GLTransNotPostedMessage = Resources.txtGLTransNotPostedMessage;
            GLAccountNotFoundCurrentMessage = Resources.txtGLAccountNotFoundCurrentMessage;
            GLAccountUnbalancedCurrentMessage = Resources.txtGLAccountUnbalancedCurrentMessage;
            GLAccountNotFoundPreviousMessage = Resources.txtGLAccountNotFoundPreviousMessage;
            GLAccountUnbalancedPreviousMessage = Resources.txtGLAccountUnbalancedPreviousMessage;
            HistoricTransCantReversed = Resources.txtHistoricTransCantReversed;
            JournalNoUncommitedRead = Resources.txtJournalNoUncommitedRead;
            // Wraps one placeholder between two halves of a resource pair, so the inserted
            // document name sits in the middle of the sentence with a space on each side.
            FormSetupInvalidDeleteInvoiceDoc = Resources.msgFormSetupInvalidDeleteInvoiceDoc + " {0} " + Resources.msgFormSetupInvalidDeleteInvoiceDoc1;
            // "{0}s" makes a plural by appending a letter s straight after the inserted term.
            // "\r\n{1}" puts the second argument on its own line with a literal CR LF instead of
            // Environment.NewLine. For example, Customer and "A, B" give "... Customers ..." and
            // then "A, B" on the next line.
            FormSetupInvalidDeleteInvoiceDocForGlobalSet = Resources.msgFormSetupInvalidDeleteInvoiceDocForGlobalSet + " {0}s " + Resources.msgFormSetupInvalidDeleteInvoiceDocForGlobalSet1 + "\r\n{1}";
            // A fixed English literal, not a resource, so it stays in English whatever language
            // Reinitialize runs under. It takes the same two arguments as the invoice version
            // above: a term that is pluralised by "s", and a list shown on a new line.
            FormSetupInvalidDeleteReceiptDocForGlobalSet = "The Receipt Document Form will need to be changed for the following {0}s before removing this Item.\r\n{1}";
            FormSetupInvalidDocName = Resources.msgFormSetupInvalidDocName;
            FormSetupInvalidForm = Resources.msgFormSetupInvalidForm;
            FormSetupInvalidDocType = Resources.msgFormSetupInvalidDocType;
            FormSetupInvalidDocPrinter = Resources.msgFormSetupInvalidDocPrinter;
            FormSetupInvalidDocNameExist = Resources.msgFormSetupInvalidDocNameExist;
            // Uses the same two resource halves as FormSetupInvalidDeleteInvoiceDoc, but wraps the
            // placeholder in parentheses. Formatting with SO1 therefore shows "(SO1)" between
            // them.
            FormSetupInvalidDeleteSODoc = Resources.msgFormSetupInvalidDeleteInvoiceDoc + " ({0}) " + Resources.msgFormSetupInvalidDeleteInvoiceDoc1;
            // Shares the plural "{0}s" and the CR LF before "{1}" with the invoice global-set
            // text. Only the opening resource differs, and it takes the same two arguments.
            FormSetupInalidDeleteSODocForGlobalSet = Resources.msgFormSetupInalidDeleteSODocForGlobalSet + " {0}s " + Resources.msgFormSetupInvalidDeleteInvoiceDocForGlobalSet1 + "\r\n{1}";
            // From here to FormSetupManWipReqFileNotFound, each field copies one resource with
            // nothing appended. The only exception is the point-of-sale receipt copy text, which
            // is a fixed literal.
            FormSetupPOFileNotFound = Resources.msgFormSetupPOFileNotFound;
            FormSetupPIFileNotFound = Resources.msgFormSetupPIFileNotFound;
            FormSetupDNFileNotFound = Resources.msgFormSetupDNFileNotFound;
            FormSetupDAFileNotFound = Resources.msgFormSetupDAFileNotFound;
            FormSetupHPFileNotFound = Resources.msgFormSetupHPFileNotFound;
            FormSetupSTFileNotFound = Resources.msgFormSetupSTFileNotFound;
            FormSetupSTBBFFileNotFound = Resources.msgFormSetupSTBBFFileNotFound;
            FormSetupSTSLSFileNotFound = Resources.msgFormSetupSTSLSFileNotFound;
            FormSetupOSOSFileNotFound = Resources.msgFormSetupOSOSFileNotFound;
            FormSetupRCFileNotFound = Resources.msgFormSetupRCFileNotFound;
            FormSetupRMFileNotFound = Resources.msgFormSetupRMFileNotFound;
            FormSetupPOSFileNotFound = Resources.msgFormSetupPOSFileNotFound;
            FormSetupPOSSOFileNotFound = Resources.msgFormSetupPOSSOFileNotFound;
            FormSetupPOSSQFileNotFound = Resources.msgFormSetupPOSSQFileNotFound;
            FormSetupPOSLBFileNotFound = Resources.msgFormSetupPOSLBFileNotFound;
            FormSetupPOSVPFileNotFound = Resources.msgFormSetupPOSVPFileNotFound;
            FormSetupPOSRCFileNotFound = Resources.msgFormSetupPOSRCFileNotFound;
            // Literal English text. Unlike the neighbouring form-file messages, it does not follow
            // the resource language.
            FormSetupPOSRCCopyFileNotFound = "Point of Sale Receipt Copy Form does not exist.";
            FormSetupPOSDEFileNotFound = Resources.msgFormSetupPOSDEFileNotFound;
            FormSetupPOSCDFileNotFound = Resources.msgFormSetupPOSCDFileNotFound;
            FormSetupPOSMRFileNotFound = Resources.msgFormSetupPOSMRFileNotFound;
            FormSetupRQFileNotFound = Resources.msgFormSetupRQFileNotFound;
            FormSetupRFQFileNotFound = Resources.msgFormSetupRFQFileNotFound;
            FormSetupGRFileNotFound = Resources.msgFormSetupGRFileNotFound;
            FormSetupLBLFileNotFound =Resources.msgFormSetupLBLFileNotFound;
            FormSetupTKFileNotFound = Resources.msgFormSetupTKFileNotFound;
            FormSetupSPFileNotFound = Resources.msgFormSetupSPFileNotFound;
            FormSetupSHFileNotFound = Resources.msgFormSetupSHFileNotFound;
            FormSetupMSFileNotFound = Resources.msgFormSetupMSFileNotFound;
            FormSetupSHLBLFileNotFound = Resources.msgFormSetupSHLBLFileNotFound;
            FormSetupMSLBLFileNotFound = Resources.msgFormSetupMSLBLFileNotFound;
            FormSetupCol1FileNotFound = Resources.msgFormSetupCol1FileNotFound;
            FormSetupCol2FileNotFound = Resources.msgFormSetupCol2FileNotFound;
            FormSetupCol3FileNotFound = Resources.msgFormSetupCol3FileNotFound;
            FormSetupInvPLFileNotFound = Resources.msgFormSetupInvPLFileNotFound;
            FormSetupInvAdjFileNotFound = Resources.msgFormSetupInvAdjFileNotFound;
            FormSetupInvIntReqFileNotFound = Resources.msgFormSetupInvIntReqFileNotFound;
            FormSetupInvIssReqFileNotFound = Resources.msgFormSetupInvIssReqFileNotFound;
            FormSetupInvTRFReqFileNotFound = Resources.msgFormSetupInvTRFReqFileNotFound;
            FormSetupInvWOReqFileNotFound = Resources.msgFormSetupInvWOReqFileNotFound;
            FormSetupInvBTOReqFileNotFound = Resources.msgFormSetupInvBTOReqFileNotFound;
            FormSetupInvBTReqFileNotFound = Resources.msgFormSetupInvBTReqFileNotFound;
            FormSetupInvBRCReqFileNotFound = Resources.msgFormSetupInvBRCReqFileNotFound;
            FormSetupRMApprovedReqFileNotFound = Resources.msgFormSetupRMApprovedReqFileNotFound;
            FormSetupAirReqFileNotFound = Resources.msgFormSetupAirReqFileNotFound;
            FormSetupHPCSReqFileNotFound = Resources.msgFormSetupHPCSReqFileNotFound;
            FormSetupManJobReqFileNotFound = Resources.msgFormSetupManJobReqFileNotFound;
            FormSetupManWipReqFileNotFound = Resources.msgFormSetupManWipReqFileNotFound;
            // The placeholder comes first, so the inserted name opens the sentence. For example,
            // Vendor gives "Vendor " followed by txtNameMissingMessage.
            NameMissingMessage = "{0} " + Resources.txtNameMissingMessage;
            // Places the placeholder between the lblMissing label and the reason, with a space on
            // each side. For example, 42 gives lblMissing, " 42 " and then txtInvNoMissingMessage.
            InvNoMissingMessage = Resources.lblMissing +" {0} "+Resources.txtInvNoMissingMessage;
            // Needs two arguments, the subject first and the name after the reason. It also keeps
            // a trailing space after {1}, which any caller that compares or concatenates the
            // formatted text has to allow for.
            NameNotFoundMessage = "{0} " + Resources.txtNameNotFoundMessage +" {1} ";
            HomeAmountCantZeroMessage = Resources.txtHomeAmountCantZeroMessage;
            ForeignAmountCantZeroMessage = Resources.txtForeignAmountCantZeroMessage;
            // Takes two arguments. The first leads the sentence and the second follows the
            // lblInvoiceNumber label and " : ". For example, Customer and INV9 give "Customer ",
            // the label, " : INV9 " and then the duplicate reason.
            NameDuplicateMessage = "{0} " + Resources.lblInvoiceNumber + " : {1} " + Resources.txtNameDuplicateMessage;
            TermNotFoundException = Resources.txtTermNotFoundException;
            // This field and the next three share one shape: item-number label, placeholder,
            // reason. Each is formatted with the item number alone. For example, ABC-1 gives
            // msgItemNumber, " ABC-1 ", then the specific reason text.
            NegativeItemMessage = Resources.msgItemNumber + " {0} " + Resources.txtNegativeItemMessage;
            LocationMissingMessage = Resources.msgItemNumber + " {0} " + Resources.txtLocationMissingMessage;
            QtyMissingMessage = Resources.msgItemNumber + " {0} " + Resources.txtQtyMissingMessage;
            BinCodeMissingMessage = Resources.msgItemNumber + " {0} " + Resources.txtBincodeMissingMessage;
            HistoryMustOnForOpeningBal = Resources.txtHistoryMustOnForOpeningBal;
            // From here to OpeningBalNegQtyMessage, each opening-balance check takes one item
            // argument at the end. Only the separator in front of it differs: a space, ": ", or
            // nothing.
            InvCantNegativeMessage = Resources.txtInvCantNegativeMessage + " {0}";
            OpeningBalForNonStockNotAllowed = Resources.txtOpeningBalForNonStockNotAllowed +" {0}";
            OpeningBalNegInvMessage = Resources.txtOpeningBalNegInvMessage + ": {0}";
            // Places {0} directly after the resource text with no separator, so any spacing before
            // the item has to come from the resource text or from the argument.
            OpeningBalNegQtyMessage = Resources.txtOpeningBalNegQtyMessage + "{0}";
            // This field and the sub-category variant below put {0} between the lblInventoryItem
            // label and the reason. For example, P100 gives the label, ": P100 " and then the
            // not-found text.
            OpeningBalInvNotFound = Resources.lblInventoryItem + ": {0} " + Resources.txtOpeningBalInvNotFound;
            OpeningBalInvSubNotFound = Resources.lblInventoryItem + ": {0} " + Resources.txtOpeningBalInvSubNotFound;
            CurrDecimalsInvalidMessage = Resources.txtCurrDecimalsInvalidMessage;
            BlankExcelMessage = Resources.msgBlankExcelMessage;
            // Starts with the argument in parentheses and a colon. For example, Price gives
            // "(Price): " followed by msgMissingExcelColMessage.
            MissingExcelColMessage = "({0}): "+ Resources.msgMissingExcelColMessage;
            ImportConfirm = Resources.exImportConfirm;
            // Quotes the argument with single quotes between the conversion text and
            // lblIsNotValid. For example, abc gives the resource, " 'abc' ", then the invalid
            // label.
            ConversionMessage = Resources.txtConversionMessage +" '{0}' "+ Resources.lblIsNotValid;
            // Needs two arguments. The first appears bare and the second in parentheses, both
            // before msgdataset.
            ImproperInventoryMessage = Resources.msgImproperInventoryMessage + " {0} ({1}) " + Resources.msgdataset;
            // Uses {0} three times, so the one segment argument repeats. Four arguments are needed
            // in all, {0} to {3}. For example, 2, AB, CD and 15 name segment 2 three times, show
            // AB and CD beside it in parentheses, and end with row 15 after
            // txtPleaseChangeItInRow.
            InvNumConvMissmatchMesage = Resources.msgItemNumberingConventionSegment + " {0} " + Resources.msgDoesntMatchItemSegment + "{0} ({1}) - " + Resources.msgExtractedItemSegment + "{0} ({2})." + Resources.txtPleaseChangeItInRow + " : {3}";
            // This field and the three after it take a code as {0} and a row number as {1}, joined
            // by txtPleaseChangeItInRow. For example, V7 and 12 give the reason, " : V7. ", the
            // row text and ": 12".
            VoucherNotExistMessage = Resources.msgVoucherCodeDoesntExist + " : {0}. " + Resources.txtPleaseChangeItInRow +": {1}";
            VoucherAlreadyExistMessage = Resources.txtVoucherCodeAlreadyExist + ": {0}. "+ Resources.txtPleaseChangeItInRow + ": {1}";
            DimProNotExistMessage = Resources.msgDimensionProfileCodeDoesntExist +": {0}. "+ Resources.txtPleaseChangeItInRow +": {1}";
            BarcodeAlreadyExistMessage = Resources.txtBarCodeAlreadyExist +": {0}."+ Resources.txtPleaseChangeItInRow +": {1}";
            ItemNumConvNotExistMessage = Resources.msgItemNumberingConventionDoesntExist + ": {0}." + Resources.txtPleaseChangeItInRow + ": {1}";
            // Puts the row value after a colon, then a line break from Environment.NewLine (CR LF
            // on Windows, LF on Unix-like systems), then lblImportCancelled on its own line. The
            // two texts that follow use the same layout.
            SubCategoryNotFoundtMessage = Resources.msgSubCategorynotfoundonRow + ": {0}" + Environment.NewLine + Resources.lblImportCancelled;
            SubCategoryGroupNotFoundtMessage = Resources.msgSubCategorynotfoundonRow + ": {0}" + Environment.NewLine + Resources.lblImportCancelled;
            SerialLotTypeNotFoundtMessage = Resources.txtSerialLotNotFound + ": {0}" + Environment.NewLine + Resources.lblImportCancelled;
            // Needs three arguments: the part number and the expected format, each in parentheses,
            // then the row number after txtPleaseChangeItInRow.
            PartNumberNotMatchMessage = Resources.msgPartNumberDoesntMatchWithItemNumberingConventionFormatPartNumber + "({0})," + Resources.msgFormat + "({1})."+ Resources.txtPleaseChangeItInRow +": {2}";
            // Like the mismatch text above, this repeats {0} three times. It needs three
            // arguments: the segment as {0}, the lookup value as {1} in parentheses, and the row
            // as {2}.
            ItemNumConvNotExistWithLookupMessage = Resources.msgItemNumberingConventionSegment + " {0} " + Resources.txtDoesntMatchISegement +" {0} " +Resources.msgLookupTableItemSegment +" {0} ({1})."+Resources.txtPleaseChangeItInRow+ ": {2}";
            // Inventory Import
            ItemNumConvLessThenStartMessage = Resources.msgItemNumberingConventionSegment + " {0} " + Resources.msgValueIsLessThenTheStartAtValueItemSegment + " {0} ({1})." + Resources.txtPleaseChangeItInRow + ": {2}";

            //Customer Import
            CombinedPriceListNotExists = Resources.txtCombinedPriceListNotExists+"({0})";

            //Price List Detail Import
            PriceListSelectDate = Resources.txtPriceListSelectDate;
            // Joins the two resources with no separator, so any space between "child price list"
            // and the rest has to come from the resource text itself.
            ChildPricelistCanNotBeImported = Resources.txtChildPriceList + Resources.txtChildPricelistCanNotBeImported;
            // Uses the same pair as the line above, with the price-list name in spaced parentheses
            // between them. For example, PL2 gives the first resource, " (PL2) ", then the second.
            ChildPricelistCanNotBeImportedCombined = Resources.txtChildPriceList +" ({0}) "+ Resources.txtChildPricelistCanNotBeImported;

            //Contract Billing Import
            ContractBillUpdatedRecord = Resources.lblUpdated + ": {0} "+Resources.lblAdded+": {1}";
            // A single argument follows ": ". For example, SN-5 gives txtSerialNumberStockLess
            // followed by ": SN-5".
            SerialNumberStockLess = Resources.txtSerialNumberStockLess + ": {0}";
            // Needs four arguments. The wrong number kind is {0}, the value captured is {1} in
            // parentheses, the kind again is {2}, and the expected setup is {3} in parentheses
            // after lblNumbers.
            SerialNumerInvalid = Resources.txtTheIncorrect + " {0} "+Resources.txtNumberFormatHasBeenCaptured + " ({1})."+Resources.txtTheFollowingSetupFor+" {2} "+ Resources.lblNumbers + ": ({3})";
            // Needs three arguments. The kind leads, the value follows lblNumbers in parentheses,
            // and the maximum length closes the text in parentheses.
            SerialNumerInvalidLengthMax = "{0} " + Resources.lblNumbers + "({1}) "+Resources.txtSerialNumerInvalidLengthMax +" ({2})";
            // References {0} and {2} but not {1}. A caller must still pass at least three
            // arguments, because string.Format throws FormatException for {2} if fewer are given.
            SerialNumerInvalidLengthMin = "{0} " + Resources.lblNumbers + Resources.txtSerialNumerInvalidLengthMin + " ({2})";

            //SMSSENDMessage
            PasswordChangesSuccessMsg = Resources.txtPasswordChangesSuccessMsg;
            SMSNotSetupMessage = Resources.msgSMSNotSetupMessage;
            SMSDisabled = Resources.msgSMSDisabled;
            SMSGatewayCredentialFailure = Resources.msgSMSGatewayCredentialFailure;
            // The error detail goes into {0} after ": ", so the connection failure reason is shown
            // after the resource text.
            OutlookConnectionError = Resources.msgOutlookConnectionError+": {0}";
            OpenTextFileAlert = Resources.msgOpenTextFileAlert;
            // Literal English text, as is SelectNameForTextFile two lines below. Neither changes
            // with the resource language.
            TextFileOpen = "Please select text file to open";
            NoMessageAlert = Resources.msgNoMessageAlert;
            SelectNameForTextFile = "Select name to save text file";
            ExcelImportValidation = Resources.msgExcelImportValidation;
            InvalidNumber = Resources.msgInvalidNumber;
            EnterCellNoToSend = Resources.msgEnterCellNoToSend;
            EnterMsgNoToSend = Resources.msgEnterMsgNoToSend;
            InvalidCellFormat = Resources.msgInvalidCellFormat;
            SentSuccess = Resources.msgSentSuccess;
            // Fixed English literal among resource-based SMS texts, so it stays the same after
            // Reinitialize under any language.
            MessagesSent = "Messages Sent!";
            BaseUrlOrAPIKeyFailure = Resources.txtBaseUrlOrAPIKeyFailure;
            SMSGatewayInvalidCellNumber = Resources.msgSMSGatewayInvalidCellNumber;
            UnknownFieldNumber = Resources.msgUnknownFieldNumber;
            //Sales
            SelectCustExceptionMessage = Resources.lblPleaseSelecta + " {0} " + Resources.lbltocontine + ".";

            // Reads the same resource as DataNotFoundForReport in the report section below, so
            // both fields always hold equal text.
            NoDataExceptionMessage = Resources.msgDataNotFoundForReport;

            NoSalesRightMessage = Resources.msgNoSalesRightMessage;
            ContainersInfoMissing = Resources.msgContainerInfoMissing;
            NoPurchaseRightMessage = Resources.txtNoPurchaseRightMessage;
            MultiShippingAddressMessage = Resources.txtMultiShippingAddressMessage;
            NoInvHeaderDataMessage = Resources.txtNoInvHeaderDataMessage;
            NoInvLineDetailMessage = Resources.txtNoInvLineDetailMessage;
            DeliveryAddressMessage = Resources.msgDeliveryAddressMessage;
            ShipmentTypeMessage = Resources.msgShipmentTypeMessage;
            InvalidLineMessage = Resources.msgPleaseEnterAtLeastOneValidLineToContinue;
            ShipmentAdjustExceptionMessage = Resources.msgShipmentAdjustExceptionMessage;
            UserReadExceptionMessage = Resources.msgDocumentMustBeRecorded;
            UserNotFoundMessage = Resources.msgUserOrDocumentNotFound;
            AdministratorFullAllocationRequired = Resources.txtAdministratorFullAllocationRequired;
            CanNotAdjustShipmentMessage = Resources.msgCanNotAdjustShipmentMessage;
            InvalidRequiredLineMessage = Resources.msgPleaseEnterAtleastOneRequiredLine;
            InvalidVendorLineMessage = Resources.msgPleaseEnterAtleastOneVendorLine;
            NoShpHeaderDataMessage = Resources.txtNoShpHeaderDataMessage;
            ContainerTypeMessage = Resources.msgContainerTypeMessage;
            ContainerInfoMissing = Resources.msgContainerInfoMissing;
            // Freezes the customer term in twice, then leaves {0} at the end. For example, with
            // the term Client and argument C001, the text starts "Client ", has the resource in
            // the middle, and ends "Client: C001".
            CustomerOnHandMessage = SystemVariables.PL_NameCustomer+" " + Resources.exCustomerOnHandMessage + " " + SystemVariables.PL_NameCustomer + ": {0}";
            TransactionCancledMessage = Resources.txtTransactionCancledMessage;
            SelectFileForMailMessage = Resources.txtSelectFileForMailMessage;
            // {0} is followed directly by txtCanNotBeUploaded with no space. Any separator after
            // the file name has to come from that resource.
            FileSizeExceedSizeLimit = Resources.txtFileSizeExceedSizeLimit + " {0}"+Resources.txtCanNotBeUploaded;
            InvCatSecMessage = Resources.txtInventoryCategorySecurityEnforced;
            InvBarcodeNotExistMessage = Resources.txtBarcodedoesnotexistininventory;
            LocationTransferExist = Resources.exLocationTransferExist;
            DeleteDepreciationHistoryItems = Resources.txtDeleteDepreciationHistoryItems;
            // Reads the same lblDeleteconfirmation resource as DeleteDisposalReasonSingle further
            // down, so both confirmations always match.
            DeleteDepreciationHistoryDataSingle = Resources.lblDeleteconfirmation;
            DeleteDepreciationHistoryDataMultiple = Resources.txtDeleteDepreciationHistoryDataMultiple;
            DisabledTabMessage = Resources.exDisabledTabMessage;
            FileNotFoundAccessDenied = Resources.FileNotFoundAccessDenied;
            FileMaxSize = Resources.msgFileMaxSize;
            OverrideExistingFileMessage = Resources.msgOverwriteExistingFile;
            MaxStartDate = Resources.msgMaxStartDate;
            EnterCharacterToSearch = Resources.msgInvSearchValidation;

            //Fixed Asset
            SubAssetOwnAsset = Resources.txtSubAssetOwnAsset;
            AssetReverse = Resources.msgAssetReverse;
            EnterDisposalReason = Resources.txtEnterDisposalReason;
            EnterProceeds = Resources.txtEnterProceeds;
            DeclinedGLEntries = Resources.msgDeclinedGLEntries;
            // Needs three arguments, each on its own line: the row after txtDateFallsRow, then
            // "Start: {1}", then "Finish: {2}", separated by Environment.NewLine. For example, 3,
            // 01/01 and 31/01 produce three lines.
            StartDateValidation =Resources.lblStart+ Resources.txtDateFallsRow +" {0}"+ Environment.NewLine+Resources.lblStart+": {1}" + Environment.NewLine+Resources.lblFinish+": {2}";
            // Builds its first line from three resources with no separators, then follows the same
            // row, start and finish layout as StartDateValidation above.
            EndtDateValidation = Resources.lblFinish+ Resources.lblDate + Resources.txtOverlapsWithinRow + " {0}" + Environment.NewLine + Resources.lblStart+": {1}" + Environment.NewLine+Resources.lblFinish+ ": {2}";
            // Needs three arguments: the row, the From value in parentheses, and the overlapping
            // row in parentheses. OverlapsToValidation below builds exactly the same text.
            OverlapsFromValidation = Resources.txtMatrixFilledInrow + " {0} (" + Resources.lblValueFrom + ": {1})"+Resources.txtOverlapsWithinRow +"({2})";
            OverlapsToValidation =  Resources.txtMatrixFilledInrow + " {0} (" + Resources.lblValueFrom + ": {1})" + Resources.txtOverlapsWithinRow + "({2})";
            // Same row and From shape as the overlap texts, but it closes with
            // txtCantBeGreaterThan and the To value. The third argument is therefore the upper
            // bound.
            ValueFromToValidation = Resources.txtMatrixFilledInrow + " {0}( " + Resources.lblValueFrom + ": {1})"+ Resources.txtCantBeGreaterThan + "(" + Resources.txtValueTo + ": {2})";
            OpeningBalGreaterthenDepValue = Resources.exOpeningBalGreaterthenDepValue;
            ReverseDepreciation = Resources.txtReverseDepreciation;
            DepFromFirstSubtract = Resources.exDepFromFirstSubtract;
            DepPurchaseFromSubtract = Resources.exDepPurchaseFromSubtract;
            DespDateGTLastDate = Resources.msgDespDateGTLastDate;
            NoDepExistForSelDate = Resources.txtNoDepExistForSelDate;
            // Two line breaks leave a blank line before PL_MessageDisplay. Since that value is
            // frozen here, changing it later needs another Reinitialize call.
            ProcessDepReverseTrans = Resources.txtProcessDepReverseTrans + Environment.NewLine + Environment.NewLine + Resources.msgPL_MessageDisplay;
            AssetAlreayExists = Resources.exAssetAlreayExists;
            // The commission checks mirror the matrix texts above, with txtCommissionFailedInRow
            // in place of txtMatrixFilledInrow. They take the same three arguments in the same
            // order.
            SPCommissionOverlapsFromValidation = Resources.txtCommissionFailedInRow +" {0} ("+ Resources.lblValueFrom+": {1})" + Resources.txtOverlapsWithinRow + "({2})";
            SPCommissionOverlapsToValidation = Resources.txtCommissionFailedInRow +" {0} ("+ Resources.lblValueFrom + ": {1})" + Resources.txtOverlapsWithinRow + "({2})";
            SPCommissionValueFromToValidation = Resources.txtCommissionFailedInRow +" {0} ("+ Resources.lblValueFrom  + ": {1})" + Resources.txtCantBeGreaterThan + "(" + Resources.txtValueTo + ": {2})";
            PostJournal = Resources.txtPostJournal;
            DeleteDisposalReasonSingle = Resources.lblDeleteconfirmation;
            DisposalMethodAlreasyUse = Resources.txtDisposalMethodAlreasyUse;

            //Reports
            StartDateNotGreaterThenFinishDateReport = Resources.msgStartDateNotGreaterThenFinishDateReport;
            MaximumSelectionLimitReport = Resources.txtMaximumSelectionLimitReport;
            

            DisplayOverdueInvoiceConfirmation = Resources.msgDisplayOverdueInvoiceConfirmation;

            //INSTALLMENT_SALES in POS
            InstalmentSalesMessage = Resources.txtInstalmentSalesMessage;

            // Sales In AR

            CustomerCreditHoldMessage = Resources.lblThis + " {0} " + Resources.txtCustomerCreditHoldMessage + " {0} ";
            CustomerQuotationStatusMessage = Resources.lblThis + "{0} "+Resources.txtCustomerQuotationStatusMessage;
            CustomerOrderStatusMessage = Resources.lblThis + " {0} "+ Resources.txtCustomerOrderStatusMessage;
            AddCustomerMessage = Resources.txtAddCustomerMessage;
            NotFoundMessage = Resources.msgNotFoundMessage;
            HTTPstatusNotFoundMessage = Resources.msgHTTPstatusNotFoundMessage;
            SetCorrectURL = Resources.txtSetCorrectURL;
            RemoteNameNotResolved = Resources.txtRemoteNameNotResolved;
            InvalidCredentials = Resources.txtInvalidCredentials;
            InvalidUsernamePassword = Resources.txtInvalidUsernamePassword;
            StockNotAvailableMessage = Resources.txtStockNotAvailableMessage+" ( {0} )";
            // Needs two arguments. The item goes in parentheses on the first line and the
            // available stock on the second, followed by a blank line and PL_MessageDisplay.
            SOStockItemUnavailable=Resources.txtStockItemUnavailableWarning + "( {0} )."+Environment.NewLine + Resources.lblAvailableStock+": {1}" +Environment.NewLine+ Environment.NewLine + SystemVariables.PL_MessageDisplay;
            // Arguments appear out of order. {2} comes straight after the resource, then {0}, then
            // {1} inside parentheses after lblItem. For example, 4, P1 and 10 give the resource,
            // "10. 4 ", lblItem and " (P1)".
            StocksAvailableMessage=Resources.txtStocksAvailableMessage +"{2}. {0} " + Resources.lblItem +" ({1})";
            SerialItemNotChangedMesssage = Resources.msgSerialItemNotChangedMesssage;
            // Shows {1} before {0}. The item argument comes first in the call but last in the
            // text, on a new line after lblItem. SystemAdminTransactionCancelled below builds
            // identical text.
            SystemAdminDeterminedStockAvailable=Resources.txtStocksAvailableMessage +"{1} "+ Environment.NewLine + Resources.lblItem + " ({0})";
            SystemAdminTransactionCancelled=Resources.txtStocksAvailableMessage +"{1} "+Environment.NewLine + Resources.lblItem + " ({0})";
            UnknownAllocationDocType = Resources.msgUnknownAllocationDocType;
            HistoryTransactionInvoices = Resources.msgHistoryTransactionInvoices;
            SplitPaymentWithZeroTotal = Resources.txtSplitPaymentWithZeroTotal;
            // One argument, the document reference, sits between the two resources with a space on
            // each side.
            TransactionNotCredited = Resources.txtTransactionNotCredited +" {0} "+ Resources.txtLinkedAndCantCredit;
            ZeroCostBOItemsMessage = Resources.txtZeroCostBOItemsMessage;
            // The customer term is frozen in between lblPleaseSelecta and lbltocontine, and a full
            // stop is added at the end.
            SelectCustomerMessage = Resources.lblPleaseSelecta + " " + SystemVariables.PL_NameCustomer + " " + Resources.lbltocontine + ".";
            // Swaps the <<CUSTOMER>> token in the resource for the vendor term. If the resource
            // lacks the token, the text is unchanged. If PL_NameVendors is null, String.Replace
            // removes the token instead.
            SelectVendorMessage = Resources.msgSelectVendorMessage.Replace("<<CUSTOMER>>", SystemVariables.PL_NameVendors);
            // Places the customer term before and after the resource text and ends with a full
            // stop. For example, Client gives "Client ", the resource, " Client.".
            CustOnCreditHoldMessage = SystemVariables.PL_NameCustomer+" "+ Resources.txtCustOnCreditHoldMessage +" " + SystemVariables.PL_NameCustomer + ".";
            DocNumberRequired = Resources.lblCannotProcessWithoutDocNumber;
            NagativeSubtotalMessage = Resources.msgTaxCodeCheckOnTotalPositive;
            NagativeTotalMessage = Resources.msgTaxCodeCheckOnTotalNegative;
            PaymentMethodRequuired = Resources.msgPaymentMethodRequuired;
            GLAccountRequired = Resources.txtGLAccountRequired;
            DepartmentSelectionRequired = Resources.txtDepartmentSelectionRequired;
            DocumentTermRequired = Resources.msgDocumentTermRequired;
            CNMustHaveTotoalZero = Resources.txtCNMustHaveTotoalZero;
            CRMustHaveTotoalZero = Resources.txtCRMustHaveTotoalZero;
            DebitSalesTermNotAllowed = SystemVariables.PL_NameCustomer+" "+ Resources.txtDebitSalesTermNotAllowed;
            // This field and the next add a blank line and PL_MessageDisplay after the
            // session-date text. The display text is copied now, so later changes to it do not
            // reach these fields.
            TransactionDateBeyondSessionDate = Resources.msgTransactionDateBeyondSessionDate + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
            TransactionDateBeforeSessionDate = Resources.msgTransactionDateBeforeSessionDate + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
            ReferenceBlankWarning = Resources.txtReferenceBlankWarning;
            ReferenceBlankError = Resources.msgReferenceBlankError + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
            CNBlankWarning = Resources.txtCNBlankWarning;
            CNBlankError = Resources.txtCNBlankError;
            SalesPersonBlankWarning =Resources.msgSalesPersonBlankWarning + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
            SalesPersonBlankError = Resources.msgSalesPersonBlankError;            
            DepartmentBlankWarning = Resources.msgDepartmentBlankWarning + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
            WrongDeliveryDayWarning = Resources.txtWrongDeliveryDayWarning + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
            DepartmentBlankError = Resources.txtDepartmentBlankError;
            // Starts with the customer term and ends with a blank line and PL_MessageDisplay.
            // Nothing here takes a placeholder.
            OverDueInvoiceWarning= SystemVariables.PL_NameCustomer+" "+Resources.txtHasOverDueInvoices + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
            // The four credit-limit texts share txtOverCreditLimitInvWarning and the customer
            // term. They differ only in the closing resource, which is joined with no space, so
            // spacing after the term comes from that resource.
            OverCreditLimitInvWarning = Resources.txtOverCreditLimitInvWarning + " "+ SystemVariables.PL_NameCustomer + Resources.txtCreditLimitProceedTransaction;
            OverCreditLimitInvBlock = Resources.txtOverCreditLimitInvWarning +" "+ SystemVariables.PL_NameCustomer + Resources.txtsCreditLimit + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
            CreditLimitTransactionNotProcessed =Resources.txtOverCreditLimitInvWarning + " "+SystemVariables.PL_NameCustomer+ Resources.txtCreditLimitCanNotProceed;
            CreditLimitTransactioncancelled = Resources.txtOverCreditLimitInvWarning +" "+ SystemVariables.PL_NameCustomer + Resources.txtCreditLimitTransactioncancelled;
            // This field and the four after it produce "Line #n" followed straight by the reason,
            // with no space. For example, 3 gives lblLine, " #3" and then txtPartNumberBlank.
            PartNumberBlank = Resources.lblLine+" #{0}"+Resources.txtPartNumberBlank;
            SellUnitBlank =Resources.lblLine+" #{0}"+Resources.txtSellUnitBlank;
            StockUnitBlank = Resources.lblLine+" #{0}"+Resources.txtStockUnitBlank;
            SellQuantityBlank = Resources.lblLine+" #{0}"+Resources.txtSellQuantityBlank;
            StockQuantityBlank = Resources.lblLine+" #{0}"+Resources.txtStockQuantityBlank;
            // Has no line placeholder, unlike the blank-field texts just above, so it needs no
            // formatting argument.
            TaxCodeBlank = Resources.msgLineDoesNotHaveTaxCode;             
            AssignedSerialLotNumbersBlank = Resources.exmsgAssignedSerialLotNumbersBlank;
            BOMKitItemAssignedSerialLotNumbersBlank = Resources.exmsgBOMKitItemAssignedSerialLotNumbersBlank;
            BOMLoadKitItemBlank = Resources.exmsgBOMLoadKitItemBlank;
            SalesPersonLineLevelBlankWarning = Resources.txtSalesPersonLineLevelBlankWarning + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
            SalesPersonRequired = Resources.txtSalesPersonRequired;
            // Each warehouse check adds its one argument after a separator: a space here, " - "
            // for the bin version, a space for the two activation texts.
            WHSecurityEnforced = Resources.txtWHSecurityEnforced+" {0}";
            WHBinSecurityEnforced = Resources.msgWHBinSecurityEnforced+" - {0}";
            WHFunctionNotActivated = Resources.txtWHFunctionNotActivated+" {0}";
            WHFunctionNotActivatedToSellStock = Resources.txtWHFunctionNotActivatedToSellStock +" {0}";
            // Needs one argument, the item in parentheses. A blank line and PL_MessageDisplay
            // follow.
            StockItemUnavailableWarning =Resources.txtStockItemUnavailableWarning + "( {0} )." + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
            // Reverses the argument order in the output. {1} follows the reason on the first line,
            // and {0} goes in parentheses after lblItem on the second line.
            StockItemUnavailableError = Resources.txtStockItemUnavailableError + " {1}" + Environment.NewLine + Resources.lblItem + " ({0})";
            DocumentTotalNotBalanced = Resources.txtDocumentTotalNotBalanced;
            CreditNoteLimitMessage = Resources.txtCreditNoteLimitMessage;
            InstallmentSaleWithZeroTotal = Resources.txtInstallmentSaleWithZeroTotal;
            InstallmentSaleWithNegativeTotal = Resources.txtInstallmentSaleWithNegativeTotal;
            ZeroSellingPriceWarning = Resources.txtZeroSellingPriceWarning + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
            PickedTicketsStatusMessage = Resources.txtPickedTicketsStatusMessage;
            ZeroSellingPrice = Resources.txtZeroSellingPriceWarning;
            DimensionProfileNotSetUp = Resources.txtDimensionProfileNotSet;
            // Two line breaks, then " {0}" with a leading space, so the inserted detail appears on
            // its own paragraph, indented by one space.
            DimensionProfileChanged = Resources.msgDimensionProfileChanged + Environment.NewLine + Environment.NewLine + " {0}";
            TransactionContainPaymentDoc = Resources.txtTransactionContainPaymentDoc;
            TransactionContainPaymentDocNew = Resources.txtTransactionContainPaymentDocNew;
            TransactionContainPaymentDocNew1 = Resources.txtTransactionContainPaymentDocNew1;
            TransactionContainPaymentDocNewVendor = Resources.txtTransactionContainPaymentDocNewVendor;
            TransactionPaymentReverse = Resources.msgTransactionPaymentReverse;
            TransactionReRated = Resources.msgTransactionReRated;
            HistoricalAdjustError = Resources.txtHistoricalAdjustError;
            UnableToSecureTransIDMessage = Resources.txtUnableToSecureTransIDMessage;
            CanNotCreditDocumentGeneratedFromPOS = Resources.txtCanNotCreditDocumentGeneratedFromPOS;
            DocumentConvertedMessage = Resources.txtDocumentConvertedMessage;
            HistoricalPeriodMessage = Resources.txtHistoricalPeriodMessage;
            DuplicateLinkedAccount = Resources.txtDuplicateLinkedAccount;
            UnableToConnectRemoteServer = Resources.txtUnableToConnectRemoteServer;
            CheckInternetConnection = Resources.msgCheckInternetConnection;
            InvalidSetWBDURI = Resources.msgInvalidSetWBDURI;
            InvalidSetWBHURI = Resources.msgInvalidSetWBHURI;
            // Appends a fixed address literal directly to the resource text with no separator, and
            // that part does not change with the language.
            HTTPHeaderNotRecognized = Resources.txtHTTPHeaderNotRecognized + "http://tempuri.org/submitWBH";
            URIFormatNotDetermined = Resources.txtURIFormatNotDetermined;
            AuthorityNotParsed = Resources.txtAuthorityNotParsed;
            ConnectionFailedToDawnWing = Resources.msgConnectionFailedToDawnWing;
            LinkedItemCouldntResolved = Resources.txtLinkedItemCouldntResolved;
            CantChangeLotItem = Resources.txtCantChangeLotItem +" {0}";
            CODMustProcessedMessage = Resources.txtCODMustProcessedMessage;
            AlreadyConvertedLineMessage = Resources.txtAlreadyConvertedLineMessage;
            InvAmtLessThanSOReceiptAmt = Resources.txtInvAmtLessThanSOReceiptAmt;
            InvAmtLessThanLBReceiptAmt = Resources.txtInvAmtLessThanLBReceiptAmt;
            InvAmtLessThanCRReceiptAmt = Resources.txtInvAmtLessThanCRReceiptAmt;
            ServerNeedsToBoStarted = Resources.txtServerNeedsToBoStarted;
            QtyNotGreaterThanDAQty = Resources.txtQtyNotGreaterThanDAQty;
            VendorMessage = Resources.txtVendorMessage;
            JobTitleMessage = Resources.txtJobTitleMessage;
            CustomerNotFoundMessage = Resources.txtCustomerNotFoundMessage;
            InventoryIDNotFoundMessage = Resources.txtInventoryIDNotFoundMessage;
            LoggedoutMessage = Resources.txtLoggedoutMessage;
            InvalidUrlMessage = Resources.txtInvalidUrlMessage;
            InventoryIDNotInAcumaticaMessage = Resources.txtInventoryIDNotInAcumaticaMessage;
            ConnectionFailedMessage = Resources.txtConnectionFailedMessage;
            RecordCancelMessage = Resources.txtRecordCancelMessage;
            // This field and CantAdjustSerialItem below take one argument, placed after a single
            // space at the end.
            ClearingQuotationMessage = Resources.txtClearingQuotationMessage +" {0}";
            CantAdjustSerialItem = Resources.txtCantAdjustSerialItem+ " {0}";
            CreditNoteAmount = Resources.txtCreditNoteAmount;
            NODocumentFound = Resources.msgNODocumentFound;
            InvoiceQtyException = Resources.txtInvoiceQtyException;
            InvoiceQtyOpenQtyException = Resources.txtInvoiceQtyOpenQtyException;
            ActivateSettingConfirmation = Resources.lblActivateSettingNow + Environment.NewLine + Environment.NewLine + Resources.lblActivateSettingNow;
            TransactionCancelledForReceiptProcessing = Resources.txtTransactionCancelledForReceiptProcessing;
            JournalInformation = Resources.msgViewJournalEntry;
            ZeroCostWarning = Resources.msgZeroCostWarning;

            //VAT
            RecordBeforeSubmetting = Resources.msgRecordBeforeSubmetting;
            AdditionalCostsAllowedInCurrentFiscalPeriod = Resources.msgAdditionalCostsAllowedInCurrentFiscalPeriod;

            //Purchases In AP
            EnsureExchangeRateIsCorrect = Resources.msgEnsureExchangeRateIsCorrect;
            PQApprovalEnabledPONotAllowed = Resources.msgPQApprovalEnabledPONotAllowed;
            DocumentAlreadyApproved = Resources.msgDocumentAlreadyApproved;
            NotificationSentTo = Resources.msgNotificationSentTo;
            PurchaseReturnQtyCannotBeMoreThanZero = Resources.msgPurchaseReturnQtyCannotBeMoreThanZero;
            SelectDepartment = Resources.msgSelectDepartment;
            ChangeVendorWillRefreshPrices = Resources.msgChangeVendorWillRefreshPrices;
            VendInvCannotBeUsedTwiceWarning = Resources.msgVendInvCannotBeUsedTwiceWarning;
            PurchaseRequisitionExceedsBudgetLimit = Resources.msgPurchaseRequisitionExceedsBudgetLimit;
            DocumentApprovedBy = Resources.msgDocumentApprovedBy;
            IssueQtyNotEqualToPurchaseQty = Resources.msgIssueQtyNotEqualToPurchaseQty;
            DepositSlipAlreadyProcessed = Resources.msgDepositSlipAlreadyProcessed;
            TransactionCreatedInOldVersionWarning = Resources.msgTransactionCreatedInOldVersionWarning;
            AdditionalCostsNotAllowedWarning = Resources.msgAdditionalCostsNotAllowedWarning;
            DocumentMustBeAvailableForEditing = Resources.msgDocumentMustBeAvailableForEditing;
            CannotGenerateDocument = Resources.msgCannotGenerateDocument;
            ApproverDocumentLimitReached = Resources.msgApproverDocumentLimitReached;
            SelectVendInvExceptionMessage = Resources.msgSelectVendInvExceptionMessage;
            SelectSourceNumberExceptionMessage = Resources.msgSelectSourceNumberExceptionMessage;
            SelectDelLocExceptionMessage = Resources.msgSelectDelLocExceptionMessage;
            SelectGLAccountExceptionMessage = Resources.msgSelectGLAccountExceptionMessage;
            ReturnTotalMustLessThanZero = Resources.msgReturnTotalMustLessThanZero;
            BinCannotBeAllocatedDueToIncompatibility = Resources.msgBinCannotBeAllocatedDueToIncompatibility;

            //Purchase Receipt In AP
            PurchaseOrderWarning = Resources.msgPurchaseOrderWarning;
            PurchaseRefreshingClearQty = Resources.msgPurchaseRefreshingClearQty;
            EnterPasswordForEncription = Resources.msgEnterPassword;
            EmailCanNotOpen = Resources.msgEmailCanNotOpen;

            // Report in Filter UI
            DataNotFoundForReport = Resources.msgDataNotFoundForReport;
            // Places the criteria text and the no-data text on separate lines with a blank line
            // between them.
            BusinessCompanyDataNotFoundForReport = Resources.msgCriteriaNotFound + Environment.NewLine + Environment.NewLine + Resources.msgDataNotFoundForReport;

            //Cancelation
            SelectCancelationMessage = Resources.txtSelectCancelationMessage;
            ImportBlankFileMessage = Resources.txtImportBlankFileMessage;
            MissingQtyMessage = Resources.txtMissingQtyMessage;
            InvalidFileSelectedMessage = Resources.txtInvalidFileSelectedMessage;
            // These three fields are fragments, not placeholder templates. The open parenthesis
            // ending the first and the close parenthesis starting the second mean a value is
            // placed between them, and likewise between the second and the third.
            InvalidExcelOrderMessage1 = Resources.lblThe +" "+ SystemVariables.PL_NameCustomer + " "+Resources.lblSelected+"(";
            // Contains the customer term twice, once after txtDoesNotMatchThe and once before
            // txtOnTheExcelOrderFrom, and it ends with an open parenthesis.
            InvalidExcelOrderMessage2 = ")" + Resources.txtDoesNotMatchThe +" "+SystemVariables.PL_NameCustomer+" "+ Resources.txtOnTheExcelOrderFrom+"(";
            // Starts with the closing parenthesis for the value placed after
            // InvalidExcelOrderMessage2.
            InvalidExcelOrderMessage3 = ")" + Resources.txtAndCanNotBeImported;
            CastInt32ToStringError = Resources.lblCastInt32ToStringError;
            // One argument, the item, follows a single space at the end.
            ItemNotFoundError= Resources.txtItemNotFound+" {0}";

            //Point of Sale
            PasswordNotBeBlank = Resources.msgPasswordNotBeBlank;
            FileOverride = Resources.msgFileOverride;
            DeleteSelectedFiles = Resources.txtDeleteSelectedFiles;
            LocationExist = Resources.txtLocationExist;
            OpenEmailError = Resources.msgEmailCanNotOpen;
            WebsiteAddressError = Resources.msgWebsiteAddressError;
            PaymentTermsNotFound = Resources.msgPaymentTermsNotFound;
            HPCategoryException = Resources.txtHPCategoryException +" {0} "+ Resources.lblField;
            PaymentAmountException = Resources.msgPaymentAmountException;
            PaymentDoesNotMatch = Resources.msgPaymentDoesNotMatch;
            PaymentDocNumberException = Resources.msgPaymentDocNumberException;
            PaymentProcessException = Resources.msgPaymentProcessException;
            // {0} is joined to the resource with no space, while the "less than" text below also
            // adds a trailing space after its argument.
            PaymentTotalExceedOwingAmount = Resources.msgPaymentTotalExceedOwingAmount+"{0}";
            PaymentTotalLessthenOwingAmount = Resources.msgPaymentTotalLessthenOwingAmount+"{0} ";
            // Turns the <<{0}>> marker in the resource into a real {0} placeholder, so formatting
            // inserts the value without the angle brackets. For example, "<<{0}>> discount"
            // becomes "{0} discount", and 50 then gives "50 discount".
            DiscountWithoutPayments = Resources.msgDiscountWithoutPayments.Replace("<<{0}>>", "{0}") + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
            // Swaps <<VENDOR>> for the vendor term, then adds a blank line and PL_MessageDisplay.
            // The customer-side receipt text does not use this token.
            PaymentsTotalException = Resources.msgPaymentsTotalException.Replace("<<VENDOR>>", SystemVariables.PL_NameVendors) + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
            VendNotFound = SystemVariables.PL_NameVendors + " " +Resources.lblNotFoundMessage;
            // Reuses the customer tax-code resource but inserts the vendor term.
            // CustomerTaxCodeException below fills the same token with the customer term.
            VendorTaxCodeException = Resources.msgCustomerTaxCodeException.Replace("<<CUSTOMER>>", SystemVariables.PL_NameVendors);
            PaymentAmountAndTotalgreaterException = Resources.msgPaymentAmountAndTotalgreaterException;
            PaymentAmountAndPrepaymentgreaterException = Resources.msgPaymentAmountAndPrepaymentgreaterException;
            PaymentAmountAndTotallessException = Resources.msgPaymentAmountAndTotallessException;
            PaymentAmountAndPrepaymentlessException = Resources.msgPaymentAmountAndPrepaymentlessException;
            NoPrePaymentCreatedByThisTransaction = Resources.msgNoPrePaymentCreatedByThisTransaction + ": {0}";
            PaymentDidNotComeFromInvoices= Resources.msgPaymentDidNotComeFromInvoices;
            PaymentStartDateCannotBeAfterEndDate = Resources.msgPaymentStartDateCannotBeAfterEndDate;

            //Receipt
            SelectBankException=Resources.msgSelectVendorMessage.Replace("<<CUSTOMER>>", "Bank Account");
            ReceiptsAmountException=Resources.msgReceiptAmountDoesNotMatchTheTotalAmountUpdateReceiptAmount;
            BankAmountException = Resources.msgBankAmountException + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
            ReceiptDocNumberException = Resources.msgReceiptDocumentNumberIsMissing;
            ReceiptDoesNotMatch = Resources.msgReceiptDoesNotMatch;
            ReceiptProcessException = Resources.msgReceiptProcessException;
            TotalExceedDueAmount = Resources.msgTotalExceedDueAmount +" :{0}";
            TotalLessthenDueAmount = Resources.msgTotalLessthenDueAmount+" : {0}";
            DiscountWithoutReceipts = Resources.msgDiscountWithoutReceipts;
            // Builds the text around the customer term with single spaces, and nothing in it takes
            // a placeholder.
            ReceiptTotalException=Resources.msgReceiptTotalException+" "+SystemVariables.PL_NameCustomer+" "+Resources.txtInCash;
            CustomerTaxCodeException=Resources.msgCustomerTaxCodeException.Replace("<<CUSTOMER>>", SystemVariables.PL_NameCustomer);
            TaxCodeCheckOnTotalNegative = Resources.msgTaxCodeCheckOnTotalNegative;
            TaxCodeCheckOnTotalPositive = Resources.msgTaxCodeCheckOnTotalPositive;
            ReceiptAmountAndTotalgreaterException = Resources.msgForeignReceiptAmountIsGreaterThanTotalAmountsRemaining;
            ReceiptAmountAndDepositgreaterException=Resources.msgForeignReceiptAmountIsGreaterThanTotalDepositRemaining;
            ReceiptAmountAndTotallessException = Resources.msgForeignReceiptAmountIsLessThanTotalAmountsRemaining;
            ReceiptAmountAndDepositlessException = Resources.msgForeignReceiptAmountIsLessThanTotalDepositRemaining;
            WithholdTaxException = Resources.txtWithholdTaxException;
            // Starts with the English literal "HP " ahead of the customer term, so that prefix
            // does not follow the resource language.
            HPCantSelectAR= "HP " + SystemVariables.PL_NameCustomer + " " + Resources.msgCannotBeSelectedForConsolidatedReceipting;
            NoJERightMessage = Resources.txtNoJERightMessage;
            // The customer term leads, followed by a space and the not-found text.
            CustNotFound= SystemVariables.PL_NameCustomer + " "+ Resources.msgNotFoundMessage;
            // Puts the argument in spaced parentheses after the customer term. For example, Client
            // and C9 give "Client (C9) " and then the reason.
            CustomerNotSetupForInvoice = SystemVariables.PL_NameCustomer+" ({0}) "+ Resources.txtCustomerNotSetupForInvoice;
            NoadjustAllowed = Resources.txtNoadjustAllowed;
            CustomerOnCreditHold = SystemVariables.PL_NameCustomer + " " + Resources.txtCustomerOnCreditHold +" "+ SystemVariables.PL_NameCustomer;
            // One argument, the line number, sits between lblLine and the reason with a space on
            // each side.
            SLotAssignedToSI = Resources.lblLine +" {0} "+ Resources.txtSLotAssignedToSI;

            //Delivery Receipt
            LoadSOToContinue = Resources.txtLoadSOToContinue;
            DAamountcannotlessthanSO = Resources.txtDAamountcannotlessthanSO;
            DAamountcannotlessthanCR = Resources.txtDAamountcannotlessthanCR;
            DocDateChange = Resources.msgDocDateChange;
            BinLocationBlank = Resources.txtBinLocationBlank;
           
            TradeDiscountDefault = Resources.msgTradeDiscountDefault;
            TaxCodeArgumentException = Resources.txtTaxCodeArgumentException;

            //Purchases And Sales
            SelectAtleastOneMessage = Resources.txtSelectAtleastOneMessage;
            // From here to CopyINV, each field copies one resource of the titlePurchasesCopySO
            // family with nothing appended.
            PurchaseInvoice = Resources.titlePurchasesCopySOPurchaseInvoice;
            PurchaseOrder = Resources.titlePurchasesCopySOPurchaseOrder;
            PurchaseQuote = Resources.titlePurchasesCopySOPurchaseQuote;
            PurchaseBookmarks = Resources.titlePurchasesCopySOPurchaseBookmarks;
            SalesInvoice = Resources.titlePurchasesCopySOSalesInvoice;
            SalesOrder = Resources.titlePurchasesCopySOSalesOrder;
            SalesQuote = Resources.titlePurchasesCopySOSalesQuote;
            SalesBookmarks = Resources.titlePurchasesCopySOSalesBookmarks;
            CopySO = Resources.titlePurchasesCopySOCopySO;
            CopyINV = Resources.titlePurchasesCopySOCopyINV;

            //Freehand Quote
            FreehandQuote = Resources.titlePurchasesCopySOFreehandQuote;

            //Email Address Verification
            EmailAddrresVerification = Resources.txtEmailAddrresVerification;
            InvSearchValidation = Resources.msgInvSearchValidation;
            InvCategotyValidation = Resources.msgInvCategotyValidation;
            // Takes one argument after ": ". The import-side BarcodeAlreadyExistMessage above
            // needs two arguments, so the two fields cannot be swapped for each other.
            BarcodeAlreadyExist = Resources.msgBarcodealreadyexistsinItemNumber+": {0}";

            //Project Centers
            AllocationDocumentNotFound = Resources.txtAllocationDocumentNotFound;
            SelectProjectForAllocation = Resources.txtSelectProjectForAllocation;
            AllocateLineToProject = Resources.txtAllocateLineToProject;
            CenterAllocationDateRange = Resources.msgCenterAllocationDateRange;
            CenterAllocationNoJournalEntry = Resources.msgCenterAllocationNoJournalEntry;
            CenterAllocatableAnmountNotExist = Resources.msgCenterAllocatableAnmountNotExist;
            CenterAllocationWrongType = Resources.msgCenterAllocationWrongType;
            CenterAllocationTemplateNotFound = Resources.msgCenterAllocationTemplateNotFound;
            SelectAllocationOptions = Resources.msgSelectAllocationOptions;
            CenterAllocationAccountNotZero = Resources.msgCenterAllocationAccountNotZero;
            CenterAllocationEquityAcctType = Resources.msgCenterAllocationEquityAcctType;
            CenterRequiredAccountSecurity = Resources.msgCenterRequiredAccountSecurity;
            CompleteReminderAllocation = Resources.msgCompleteReminderAllocation;
            CentersInvalidAcctType = Resources.msgCentersInvalidAcctType;
            CentersPartialAllocation = Resources.msgCentersPartialAllocation;

            //Inventory Setup and Inventory Adjustments
            InvEntryInvNotFound = Resources.lblPart;
            InvEntryPrivideItemNumber = Resources.txtInvEntryPrivideItemNumber;
            InvEntryPrivideLocation = Resources.txtInvEntryPrivideLocation;
            InvEntryPrivideQty = Resources.txtInvEntryPrivideQty;
            InvEntryPositiveLineNumber = Resources.txtInvEntryPositiveLineNumber;
            InvEntrySalesSpecifyValue = Resources.txtInvEntrySalesSpecifyValue;
            InvEntryQtyWithNegativeVal = Resources.txtInvEntryQtyWithNegativeVal;
            InvEntryNegativeQtyPositiveVal = Resources.txtInvEntryNegativeQtyPositiveVal;
            InvEntryNegativeSellingPrice = Resources.txtInvEntryNegativeSellingPrice;
            InvEntryNegativeQtyPositiveSelling = Resources.txtInvEntryNegativeQtyPositiveSelling;
            InvEntrySellingPriceNonSaleTrans = Resources.txtInvEntrySellingPriceNonSaleTrans;
            InvEntryUnknownType = Resources.txtInvEntryUnknownEntry;
            InvEntryUnknownEntry = Resources.txtInvEntryUnknownEntry;
            InvEntryCommitedJournals = Resources.txtInvEntryCommitedJournals;
            InvEntryJournalCommitBeforeInv = Resources.txtInvEntryJournalCommitBeforeInv;
            InvEntryCommitedInvTrans = Resources.txtInvEntryCommitedInvTrans;
            InvEntryServiceNotAdjustable = Resources.txtInvEntryServiceNotAdjustable;
            InvEntryBuyoutInBOM = Resources.txtInvEntryBuyoutInBOM;
            InvEntryServiceInBOM = Resources.txtInvEntryServiceInBOM;
            InvEntryNegStockAdjust = Resources.txtInvEntryNegStockAdjust + " : {0}";
            // Needs two arguments. The item number follows the label and ": ", and the on-hand
            // figure comes after txtOnHandwithspace.
            InvEntryNoNegativeInv = Resources.msgItemNumber + " : {0}" +Resources.txtOnHandwithspace +" {1}";
            InvEntryBuyoutAdjustNotAllowed = Resources.txtInvEntryBuyoutAdjustNotAllowed;
            InvEntryServiceAdjustNotAllowed = Resources.txtInvEntryServiceAdjustNotAllowed;
            InvEntryJournalAdjustNotAllowed = Resources.txtInvEntryJournalAdjustNotAllowed;
            InvEntryExpenseAcctNotFound = Resources.txtInvEntryExpenseAcctNotFound + " : {0}";
            // Puts the argument on the line after the resource, so the inserted list starts at the
            // left margin.
            DefaultLocationNeedToBeChanged = Resources.msgDefaultLocationNeedToBeChanged+Environment.NewLine+"{0}";
            LocationHasInvPresentOrHistoryPresent = Resources.msgLocationHasInvPresentOrHistoryPresent;
            LocationUsedElsewhere = Resources.msgLocationUsedElsewhere;
            // ItemNumberExpected through ZeroLineNoCantProcess reuse the resources of
            // InvEntryPrivideItemNumber through InvEntryPositiveLineNumber, so each pair always
            // holds equal text.
            ItemNumberExpected = Resources.txtInvEntryPrivideItemNumber;
            LocationExpected = Resources.txtInvEntryPrivideLocation;
            ZeroQtyCantProcess = Resources.txtInvEntryPrivideQty;
            ZeroLineNoCantProcess = Resources.txtInvEntryPositiveLineNumber;
            // Adds ": {0}" to lblPart, so it needs one argument, unlike InvEntryInvNotFound, which
            // holds the bare label.
            InventoryNotFoundException  = Resources.lblPart +": {0}";
            UnknownItemTypeException = Resources.txtInvEntryUnknownType;
            PartNotFound = Resources.txtPartNotFound +" : {0}";
            // Literal English text with a hard CR LF before the item line. It takes one argument,
            // the item number.
            NoNegativeBinInventoryException = "Transaction would leave the Bin with a Negative Quantity. \r\nItem Number: {0}";
            // Joins the customer term straight to lblChecked with no space. The export variant on
            // the next line does the same with lblCheckedExport.
            NoCustomerChecked = Resources.lblNo +" "+ SystemVariables.PL_NameCustomer  +Resources.lblChecked;
            NoCustomerCheckedForExport = Resources.lblNo+" " + SystemVariables.PL_NameCustomer + Resources.lblCheckedExport;
            FunctionNotTerminated = Resources.msgFunctionNotTerminated + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
            DocumentNotFound = Resources.txtDocumentNotFound;
            TransCantOpen = Resources.txtTransCantOpen;
            DateValidation = Resources.txtDateValidation;
            ServiceItemValidation = Resources.txtServiceItemValidation;
            TaxCodeValidation = Resources.txtTaxCodeValidation;
            CustomerValidation = Resources.msgSCEnterCustomer +" "+ SystemVariables.PL_NameCustomer;
            // Makes the customer term plural by appending "s." and then starts a new line for
            // txtRecCountValidation. For example, Client becomes "Clients.".
            RecCountValidation = Resources.txtInterestHasBeenRun +" "+SystemVariables.PL_NameCustomer+"s." + Environment.NewLine + Resources.txtRecCountValidation;
            CustomerSelectionValidtaion = Resources.txtNo +" "+ SystemVariables.PL_NameCustomer +Resources.lblChecked;
            // The count goes first as {0}. The generated text, the termination warning and
            // PL_MessageDisplay then follow on successive lines.
            LettersGeneration = "{0} " + Resources.txtLettersGenerated +Environment.NewLine+Resources.msgFunctionNotTerminated + Environment.NewLine + SystemVariables.PL_MessageDisplay;
            CustomerIBValidation = SystemVariables.PL_NameCustomer+" "+Resources.txtCustomerIBValidation;
            InterestBillingInProgress = Resources.txtInterestBillingInProgress;
            
            //Payments
            NoDepositsCreatedByThisTransaction = Resources.txtNoDepositsCreatedByThisTransaction + ": {0}";
            ReceiptDidNotComeFromInvoices = Resources.msgThisTransactionOriginatedFromAnInvoiceReceiptAndThereforeCannotBeReversedUsingReceipts;
            //SO documents modifications
            DiscountRelatedMessage = Resources.msgDiscountsCanOnlyBeTakenUponFullSettlement;
            //Price List Import
            MinMaxValueValidation = Resources.txtValueOf+" '{0}' "+ Resources.txtMinMaxValueValidation;
           
            // System.Environment.NewLine and Environment.NewLine are the same property. The text
            // uses blank lines between the count line, the warning and PL_MessageDisplay.
            PriceListsGeneration = "{0} " + Resources.txtPricelistsWillBeGenerated +System.Environment.NewLine + Environment.NewLine + Resources.txtFunctionCannotBeTerminated + System.Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
            RebateStatementsGeneration = "{0} " + Resources.txtRebateStatementsWillBeGenerated + Environment.NewLine + Resources.msgFunctionNotTerminated + Environment.NewLine + SystemVariables.PL_MessageDisplay;
            ContractTypeSpecification = Resources.msgContractTypeSpecification;
            DeliveryMethodCreateError = Resources.msgDeliveryMethodCreateError;
            // Places two resources on separate paragraphs with a blank line between them, and
            // nothing is left to format.
            TaxCodeAmended = Resources.lblTaxCodeAmended + Environment.NewLine + Environment.NewLine + Resources.lblDocumentneedsAdjusted;
            CompanyInfoMissing = Resources.msgCompanyInfoMissing;
            // Fills the <<CUSTOMER>> token with the customer term. If the resource text has no
            // token, it stays unchanged.
            DefaultTaxCodeNotFound=Resources.lblDefaultTaxCodeNotFound.Replace("<<CUSTOMER>>", SystemVariables.PL_NameCustomer);
            //Purchases SO Part 1
            SalesPersonBlank = Resources.msgSalesPersonBlankWarning + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
            SystemAdminDeterminedSalesPersonCannotBeBlank =Resources.lblSystemAdminDeterminedSalesPersonCannotBeBlank;
            // Uses a single line break before PL_MessageDisplay, where SalesPersonBlank above uses
            // two, so no blank line separates them here.
            DepartmentBlank = Resources.lblDepartmentBlank + Environment.NewLine + SystemVariables.PL_MessageDisplay;
            SystemAdminDeterminedDepartmentCannotBeBlank =Resources.lblSystemAdminDeterminedDepartmentCannotBeBlank;
            // Reads the same resource as CompanySetupSaveWarning8 but without its " {0}." ending,
            // and joins the customer term to the next resource with no space.
            SelectCustomerAndShipMessage = Resources.CompanySetupSaveWarning8 +" "+ SystemVariables.PL_NameCustomer + Resources.lblSelectCustomerAndShipMessage;
            SelectCurrencyType= Resources.lblSelectCurrencyType;
            CannotProcessWithoutDocNumber = Resources.lblCannotProcessWithoutDocNumber;
            // Produces "Line #n " with a trailing space before the reason. For example, 7 gives
            // lblLine, " #7 " and then txtDoesNotHaveAQnty.
            GridQuantityBlank = Resources.lblLine +" #{0} "+Resources.txtDoesNotHaveAQnty;
            OrderInfoMissing = Resources.msgOrderInfoisMissing;
            ExportGrid = Resources.msgExportGrid;
            // ReorderPoint
            ReorderNegValue = Resources.txtReOrederCantNegative;
            DailySalesNegValue = Resources.txtDailySalesCantNegative;
            ReorderPointSave = Resources.txtReOrdeePointsSaved;

            // InventoryPriceList
            BlankPriceList = Resources.txtPriceListCanNotBlank;
            BlankPriceListDate = Resources.txtPriceDateCanNotBlank;

            //InvReclass & InvBuild
            BlankLocation = Resources.txtLocationCantBeBlank;
            ExpiryDatesCannotBeDeactivated = Resources.txtExpiryDatesCannotBeDeactivated;
            ExpiryDateCannotBeSelected = Resources.txtExpiryDateCannotBeSelected;
            ExceedMaximumLimit = Resources.txtExceedMaximumLimit;

            //InvRepack
            InvRepackOriginalQuantityValidation = Resources.msgInvRepackOriginalQuantityValidation;
            InvRepackOriginalSerialValidation = Resources.msgInvRepackOriginalSerialValidation;
            InvRepackRepackQuantityValidation = Resources.msgInvRepackRepackQuantityValidation;
            InvRepackRepackSerialValidation = Resources.msgInvRepackRepackSerialValidation;
            InvRepackNoValidItemsFound = Resources.msgInvRepackNoValidItemsFound;
            InvRepackOriginalWeightNotMatch = Resources.msgInvRepackOriginalWeightNotMatch;
            InvRepackOriginalCostNotMatch = Resources.msgInvRepackOriginalCostNotMatch;
            InvRepackRepackItemsQuantityValidation = Resources.msgInvRepackRepackItemsQuantityValidation;
            InvRepackRepackItemsLocationValidation = Resources.msgInvRepackRepackItemsLocationValidation;
            InvRepackRepackItemsSerialValidation = Resources.msgInvRepackRepackItemsSerialValidation;
            InvRepackOriginalItemsQuantityValidation = Resources.msgInvRepackOriginalItemsQuantityValidation;
            InvRepackOriginalItemsLocationValidation = Resources.msgInvRepackOriginalItemsLocationValidation;
            InvRepackOriginalItemsSerialValidation = Resources.msgInvRepackOriginalItemsSerialValidation;
            InvRepackSelectRepackItemWarning = Resources.msgInvRepackSelectRepackItemWarning;
            BomclickWarning = Resources.txtBomclickWarning;
            // Adds " - {0}" at the end, so the serial item is named after a dash.
            InvRepackSerialItemAdjustWarning = Resources.txtInvRepackSerialItemAdjustWarning + " - {0}";
            SelectExpenseAccountMessage = Resources.txtSelectExpenseAccountMessage;
            SelectLocationMessage = Resources.txtSelectLocationMessage;
            // This field and the serial one below put the line number between lblLine and the
            // reason with single spaces. For example, 2 gives lblLine, " 2 " and then the reason.
            InvAdjustmentsQuantityValidation = Resources.lblLine+" {0} "+Resources.txtHasNoQntyForAdjustment;
            InvAdjustmentsSerialValidation = Resources.lblLine+" {0} "+Resources.txtInvAdjustmentsSerialValidation;
            SelectInvItemMessage = Resources.txtSelectInvItemMessage;
            GridDataLostMessage = Resources.txtGridDataLostMessage;


            // SO in Workshop

            CustOnCreditHoldWorkshopMessage = SystemVariables.PL_NameCustomer + " " + Resources.txtCustOnCreditHoldWorkshopMessage + " " + SystemVariables.PL_NameCustomer + ".";


            // GL
            ViewJournalEntry = Resources.msgViewJournalEntry;
            JournalEntryPermission = Resources.txtJournalEntryPermission;
            HistoricalPeriodException = Resources.txtHistoricalPeriodException;
            JournalEntryNotFound = Resources.txtJournalEntryNotFound;
            AlreadyOpenJobMessage = Resources.txtAlreadyOpenJobMessage;
            QuotationAvailableMessage = Resources.txtQuotationAvailableMessage;

            // Stock Movement
            ZeroUsedQtyWarning = Resources.txtZeroUsedQtyWarning + Environment.NewLine + Environment.NewLine + SystemVariables.PL_MessageDisplay;
            EnterValueToIssue = Resources.txtEnterValueToIssue;
            // Uses the same "Line #n " shape as GridQuantityBlank, so the line number is the only
            // argument.
            NoBinAssign = Resources.lblLine +" #{0} "+ Resources.txtHasNoBinAssign;


            // Point of Sale Entry
            VerifyPOSDrawerException = Resources.exVerifyPOSDrawerException;
            NoEntryPOS = Resources.txtNoEntryPOS;
            DefaultAdminUserException = Resources.txtDefaultAdminUserException;
            InvalidSalesPersonMessage = Resources.exInvalidSalesPersonMessage;
            InvalidCreditReasonMessage = Resources.exInvalidCreditReasonMessage;
            BarcodeFormatMismatchForQuantityException = Resources.exBarcodeFormatMismatchForQuantityException;
            BarcodeFormatMismatchForPriceException = Resources.exBarcodeFormatMismatchForPriceException;
            CreditInvoiceException = Resources.exCreditInvoiceException;
            AccountSalesExceedTotalSalesException = Resources.exAccountSalesExceedTotalSalesException;
            AccountSalesLessThanTotalRefundException = Resources.exAccountSalesLessThanTotalRefundException;
            AccountSalesSpecifiedWhenAccountSaleDisabledException = Resources.exAccountSalesSpecifiedWhenAccountSaleDisabledException;
            PaymentAmountLessThanOrderException = Resources.exPaymentAmountLessThanOrderException;
            PaymentAmountMoreThanCreditException = Resources.exPaymentAmountMoreThanCreditException;
            // One argument, the document kind, is placed between lblThis and the
            // outstanding-balance text.
            OutStandingLaybyAndSOBalance = Resources.lblThis +" {0} " + Resources.exhasanoutstandingbalancePleasepaydueamountandtryagain;
            // The document kind goes into {0}, followed by " - " and the drawer tender-type
            // requirement.
            OnAccountEnableToConvertLaybyOrSO = Resources.exToconverta +" {0} - " + Resources.expleaseensurethattheDrawerhasanOnAccountTenderType;
            CannotContainserialLotBOM = Resources.exCannotContainserialLotBOM +" - {0}";
            // The placeholder leads, so the inserted name opens the overdue-invoice question.
            DisplayOverdueInvoiceConfirmationPOS = "{0} " + Resources.exhasOverdueInvoices;
            // Ends with a trailing space, which remains at the end of the text if it is shown
            // without anything added.
            EFTDeclined = Resources.exEFTDeclined +" ";
            // Places the connection text and the retry question on consecutive lines with no blank
            // line.
            EFTTimeout = Resources.lblSystemCannotConnect + Environment.NewLine + Resources.lblWouldyouliketotryagain;
            LPOBlankMessage = Resources.exLPOBlankMessage;
            // Splits the VAT prompt over two lines with one line break, and nothing in it takes a
            // placeholder.
            VATBlankMessage = Resources.exVATleftblank + Environment.NewLine+ Resources.exEnterVATnumbertocontinue;
            InsufficientDrawerBalanceForReversalMessage = Resources.exInsufficientDrawerBalanceForReversal;
            CantConvertLine = Resources.txtAlreadyConvertedLineMessage;

            // The three bin texts each take one argument but use different separators: ": ", a
            // space, and " : ".
            BinPartNotSetup =Resources.msgBinPartNotSetup+": {0}";
            BinSecurityEnforced=Resources.exmsgBinSecurityEnforced + " {0}";
            BinLocationNotSetUp =Resources.msgBinLocNotSetup+ " : {0}";
            // The vendor term is joined to "({0})" with no space, unlike the customer version of
            // this message.
            VendorNotSetupForInvoice = SystemVariables.PL_NameVendors+"({0}) "+ Resources.txtVendorNotSetupForInvoice;
            LoadPOToContinue =Resources.txtLoadPOToContinue;
            // Uses "Line # n " with a space after the hash. EmptyReceivedStockQty uses " : "
            // instead, so the two texts format the same line number differently.
            EmptyReceivedQty = Resources.lblLine + " # {0} " + Resources.txtDoesNotHaveReceivedQnty;
            EmptyReceivedStockQty = Resources.lblLine + " : {0} " + Resources.txtDoesNotHaveReceviedStockQnty;

            //AR, SO
            CreateNewDelAd = Resources.txtCreateNewDelAd;
            // This is the last assignment. Like every field above it, its text only changes when
            // Reinitialize is called again.
            CreateNewInvoice = Resources.txtCreateNewInvoice;
        
        }
    }
}
