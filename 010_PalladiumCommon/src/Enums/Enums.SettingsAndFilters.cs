/*
 * Declares only enumerations: named integer constants with no methods or logic of their own.
 * Values are either implicit, counting up from zero in declaration order, or set explicitly;
 * several enums start at 1, which leaves the default value 0 unnamed, and a few skip numbers. Many
 * members carry a Description attribute whose text can differ from the member name, and one enum
 * passes a resource key and the Resources type to LocalizedDescription instead. Some enums add
 * aliases that share a value with another member, so those names compare equal and ToString on the
 * shared value may return any of them.
 */
using System;
using System.ComponentModel;
using Palladium.Common.Helpers;
using Palladium.Common.Properties.languages;

namespace Palladium.Common.Enums
{
    /// <summary>
    /// Members take char literals, so each value is that character's code:
    /// (int)SearchMode.Attention is 65, and casting it back with (char) gives 'A'. Upgrade uses
    /// lower-case 'u', 117, so it is a different value from an upper-case 'U'. InspireStatus is
    /// 0xFF, 255, which lies above every letter used here.
    /// </summary>
    public enum SearchMode
    {
        [Description("Attention")]
        Attention = 'A',
        [Description("SetJsonCommand")]
        SetJsonCommand = 'F',
        [Description("FetchSign")]
        FetchSign = 'G',
        [Description("Sign")]
        Sign = 'I',
        [Description("VerifyPin")]
        VerifyPin = 'P',
        [Description("Status")]
        Status = 'S',
        [Description("Upgrade")]
        Upgrade = 'u',
        InspireStatus = 0xFF
    }

    /// <summary>
    /// EnglishUK is declared first and so is 0, which makes it default(SpellMode) and matches its
    /// Default description; moving another member above it changes both numbers and the default.
    /// </summary>
    public enum SpellMode
    {
        [Description("English - United Kingdom (Default)")]
        EnglishUK,
        [Description("Disabled (No Spell Check)")]
        Disabled,
        [Description("English - Australia")]
        EnglishAus,
        [Description("English - Canada")]
        EnglishCan,
        [Description("English - United States")]
        EnglishUS
    }

    public enum TabSelectionEnums
    {
        [Description("AllActivtiy")]
        AllActivtiy,
        [Description("AllAction")]
        AllAction,
        [Description("MyActivity")]
        MyActivity,
        [Description("MyAction")]
        MyAction,
        [Description("Report")]
        Report,
    }

    public enum Top20Enums
    {
        [Description("Vendors")]
        Vendors,
        [Description("Customers")]
        Customers,
        [Description("Inventory")]
        Inventory,
    }

    /// <summary>
    /// Today is 0 and so the default; Custom is last at 5.
    /// </summary>
    public enum TimeFrameEnum
    {
        [Description("Today")]
        Today,
        [Description("Current Week")]
        CurrentWeek,
        [Description("Current Month")]
        CurrentMonth,
        [Description("Current Year")]
        CurrentYear,
        [Description("Previous Year")]
        PreviousYear,
        [Description("Custom")]
        Custom
    }

    /// <summary>
    /// Numbering starts at 1, so OpenTask is 1, AssignedTask 2, InProgressTask 3 and OverdueTask 4;
    /// 0, the value of a new field, has no name here.
    /// </summary>
    public enum TaskStatusEnums
    {
        [Description("OpenTask")]
        OpenTask = 1,
        [Description("AssignedTask")]
        AssignedTask,
        [Description("InProgressTask")]
        InProgressTask,
        [Description("OverdueTask")]
        OverdueTask,
    }

    /// <summary>
    /// MainMenu is set to 0 explicitly and the rest follow as 1 to 3.
    /// </summary>
    public enum TabTypeEnum
    {
        [Description("MainMenu")]
        MainMenu = 0,
        [Description("Reports")]
        Reports,
        [Description("Transactions")]
        Transactions,
        [Description("Dashboard")]
        Dashboard
    }

    public enum SaleType
    {
        CashSale, CreditSale
    }

    /// <summary>
    /// PriceLevel is 1 and MarkupPrice follows as 2, so 0 is unnamed.
    /// </summary>
    public enum ValidatoionType
    {
        PriceLevel = 1, MarkupPrice
    }

    /// <summary>
    /// Both members pass a resource key and the Resources type to LocalizedDescription in place of
    /// the fixed text that other enums here give to Description.
    /// </summary>
    public enum SelectAllPriceList
    {
        [LocalizedDescription("txtSelectedPricelistOnly", typeof(Resources))]
        PricelistOnly = 0,
        [LocalizedDescription("txtAllPriceliststhatcontainDatePeriodSelected", typeof(Resources))]
        AllPricelists = 1
    }

    /// <summary>
    /// SerialNumber is 0 and LotControl 1, the same numbers SerialLotTypeEnum gives them, so a cast
    /// between the two types keeps the kind.
    /// </summary>
    public enum SerialLotType
    {
        SerialNumber, LotControl
    }

    public enum ReversalType
    {
        [System.ComponentModel.Description("Receipts")]
        Receipts,
        [System.ComponentModel.Description("Payment")]
        Payment
    }

    /// <summary>
    /// Values are fixed at 1 to 3, so 0 is not a status.
    /// </summary>
    public enum SerialNumberStatusEnum
    {
        StatusIn = 1,
        StatusOut = 2,
        New = 3
    }

    /// <summary>
    /// Holds the same numbers as TaxType further down, Sales 1 and Purchases 2, but as separate
    /// types a value passes between them only through a cast, which keeps the meaning because the
    /// numbers match.
    /// </summary>
    public enum TaxTypeEnum
    {
        Sales = 1,
        Purchases = 2
    }

    /// <summary>
    /// All is 0, SerialNumber 1 and LotControl 2, then InInventory and OutofInventory are 3 and 4,
    /// so every value from 0 to 4 has a name. Because Both is also 0, ToString on 0 may return All
    /// or Both.
    /// </summary>
    public enum SerialNumberType
    {
        [System.ComponentModel.Description("All")]
        All,
        [System.ComponentModel.Description("Serial")]
        SerialNumber,
        [System.ComponentModel.Description("Lot")]
        LotControl,
        // The stock states the serial number export filters on; Both is All.
        [System.ComponentModel.Description("All")]
        Both = All,
        /// <summary>
        /// Without the explicit 3, this member would follow Both, which is 0, and take 1, the same
        /// value as SerialNumber.
        /// </summary>
        InInventory = 3,
        OutofInventory = 4
    }

    /// <summary>
    /// SerialNumber and Serial are both 0, LotControl and Lot both 1, so either name compares equal
    /// and ToString on such a value may give either.
    /// </summary>
    public enum SerialLotTypeEnum
    {
        SerialNumber, LotControl,
        // The short names the adjustment, purchases and receiving services use.
        Serial = SerialNumber, Lot = LotControl
    }

    public enum StatusBatchEmailEnum
    {
        [System.ComponentModel.Description("Not Emailed")]
        NotEmailed,
        [System.ComponentModel.Description("All Documents")]
        AllDocuments
    }

    /// <summary>
    /// AllDocuments is 1 here as in StatusBatchEmailEnum; Unprinted takes the 0 that NotEmailed has
    /// there.
    /// </summary>
    public enum StatusEnum
    {
        [System.ComponentModel.Description("Unprinted")]
        Unprinted,
        [System.ComponentModel.Description("All Documents")]
        AllDocuments
    }

    /// <summary>
    /// Numbered 1 to 4 explicitly, so 0 is not a transfer type and the numbers stay fixed if
    /// members are reordered.
    /// </summary>
    public enum TransferTransType
    {
        [Description("WarehouseTransfer")]
        WarehouseTransfer = 1,
        [Description("BinTransfer")]
        BinTransfer = 2,
        [Description("BranchTransfer")]
        BranchTransfer = 3,
        [Description("BranchTransferReceipt")]
        BranchTransferReceipt = 4
    }

    /// <summary>
    /// No values are given, so GRV is 0 and each member is one more than the one before, up to
    /// InvManufactureAssembled at 12; inserting a member shifts every value after it.
    /// </summary>
    public enum SerialNumberTypesEnum
    {
        GRV,
        Purchases,
        Sales,
        TakeOn,
        InvAdjustment,
        InvAssemblyComponents,
        InvAssembledItems,
        StockCount,
        InvTransferIn,
        InvTransferOut,
        DeliveryAdvice,
        InvManufactureComponents,
        InvManufactureAssembled,
    }

    public enum TypeToFind
    {
        [Description("Work Centre")]
        WorkCentre,
        [Description("Labour")]
        Labour,
        [Description("Machinery")]
        Machinery
    }

    /// <summary>
    /// Numbered by declaration order from PurchaseInvoice 0 to FreehandQuote 10.
    /// </summary>
    public enum TranType
    {
        PurchaseInvoice,
        PurchaseOrder,
        PurchaseQuote,
        PurchaseBookmarks,
        SalesInvoice,
        SalesOrder,
        SalesQuote,
        SalesBookmarks,
        CopySO,
        CopyINV,
        FreehandQuote,
    }

    public enum ValueBasedEnum
    {
        Pricing,
        Inclusions,
        Exclusions
    }

    public enum ValueBased
    {
        ValueBasedNew,
        ValueBasedEdit,
        ValueBasedCopy
    }

    /// <summary>
    /// Implicit numbering runs from PurchaseInvoice 0 to WSInventoryRequisionComponents 17. Kinds
    /// that also appear in SerialNumberTypesEnum carry other numbers here, for example GRV is 2
    /// here and 0 there, so casting the number from one type to the other changes the meaning.
    /// </summary>
    public enum TranTypeSerialNumbers
    {
        PurchaseInvoice,
        SalesInvoice,
        GRV,
        InventoryAdjIn,
        InventoryAdjOut,
        InvAssemblyComponents,
        InvAssembledItems,
        InventoryStockIn,
        InventoryStockOut,
        InvTransferIn,
        InvTransferOut,
        InvManufactureComponents,
        InvManufactureAssembly,
        InvRepackOriginal,
        InvRepackagedItems,
        DA,
        WSInventoryRequisionAssembly,
        WSInventoryRequisionComponents
    }

    /// <summary>
    /// Members count from strOrdPGDocID 0 to EAN13BarCodeBCBreakdown 28 in declaration order, so
    /// (int)SerialLotTableEnum.strSerialNumber is 3, and nameof gives the exact member text
    /// including its str, int, dec, lng, bit and dte prefixes.
    /// </summary>
    public enum SerialLotTableEnum
    {
        strOrdPGDocID,
        strPartNumber,
        intLineNo,
        strSerialNumber,
        decQty,
        strUnit,
        lngID,
        bitExpiryDate,
        dteExpiryDate,
        strBCBreakdown,
        bitDimensionExist,
        strDimension,
        QrCode,
        QrCode2,
        QrCode3,
        QrCodeBCBreakdown,
        strBinCode,
        BarCode,
        BarCode2,
        BarCode3,
        BarCodeBCBreakdown,
        EAN13BarCodeWithText,
        EAN13BarCode2WithText,
        EAN13BarCode3WithText,
        EAN13BarcodeBCBreakdownWithText,
        /// <summary>
        /// Spelled with a lower-case c in Barcode, unlike the members around it; a case-sensitive
        /// lookup by name matches only this exact spelling.
        /// </summary>
        EAN13BarCode,
        EAN13BarCode2,
        EAN13BarCode3,
        EAN13BarCodeBCBreakdown,
    }

    public enum ShipmentType
    {
        [Description("Container")]
        Container,
        [Description("Box")]
        Box,
        [Description("Pallet")]
        Pallet,
        [Description("Loose")]
        Loose,
        [Description("Crate")]
        Crate,
        [Description("Bundle")]
        Bundle
    }

    public enum ShipmentTransportType
    {
        [Description("Shipment Tracking")]
        ShipmentTracking,
        [Description("Own Transport")]
        OwnTransport
    }

    /// <summary>
    /// Col0 takes 0, so PartNumber is 1, Actual 7 and IsNewColumn 17. Variance1 is its own member
    /// with value 10, not a second name for Variance at 6.
    /// </summary>
    public enum StockCountGrid
    {
        Col0,
        PartNumber,
        Description,
        BinLocation,
        Unit,
        CurrOnHand,
        Variance,
        Actual,
        SerialLot,
        InvSerialNo,
        Variance1,
        UnitCost,
        ActualCost,
        VarianceValue,
        SerialLotType,
        DimentionFlag,
        BinId,
        IsNewColumn
    }

    /// <summary>
    /// Explicit values 1 and 2 leave 0 unnamed.
    /// </summary>
    public enum UgandaEFRISInvoiceKind
    {
        [Description("VAT Registered")]
        VATRegistered = 1,
        [Description("VAT Not Registered")]
        VATNotRegistered = 2
    }

    /// <summary>
    /// Invoice is 0 and so the default; the other kinds run 1 to 4 explicitly.
    /// </summary>
    public enum UgandaEFRISTransactionType
    {
        [Description("Invoice")]
        Invoice = 0,
        [Description("Creditnote")]
        Creditnote = 1,
        [Description("CreditRequest")]
        CreditRequest = 2,
        [Description("CreditInquiry")]
        CreditInquiry = 3,
        [Description("ApprovedCN")]
        ApprovedCN = 4
    }

    /// <summary>
    /// Allow, Warning and ErrorOut are 0, 1 and 2. RefReqEnum and SOUnavailableEnum repeat this
    /// order, while RefCheckEnum, POUnavailableEnum, Journals and InStockBinWarning put Disabled at
    /// 0 with Warning at 1 and ErrorOut at 2.
    /// </summary>
    public enum SalesPersonReqEnum
    {
        Allow, Warning, ErrorOut
    }

    /// <summary>
    /// Every value is explicit, so reordering lines keeps the numbers; All is 5, between
    /// WithOpenOrders at 4 and LinkedToSalesPerson at 6, not at either end.
    /// </summary>
    public enum RptListFilterItemsEnum
    {
        [Description("WithSalesThisYear")]
        WithSalesThisYear = 0,
        [Description("OnCreditHold")]
        OnCreditHold = 1,
        [Description("WithBalancesDue")]
        WithBalancesDue = 2,
        [Description("WithoutSalesThisYear")]
        WithoutSalesThisYear = 3,
        [Description("WithOpenOrders")]
        WithOpenOrders = 4,
        [Description("All")]
        All = 5,
        [Description("LinkedToSalesPerson")]
        LinkedToSalesPerson = 6,
    }

    /// <summary>
    /// All comes last at 3, as it does in RptInvProductionScheduleItemEnum below.
    /// </summary>
    public enum RptInvPricingItemEnum
    {
        [Description("Category")]
        Category = 0,
        [Description("Services")]
        Services = 1,
        [Description("Items")]
        Items = 2,
        [Description("All")]
        All = 3,
    }

    public enum RptInvProductionScheduleItemEnum
    {
        [Description("Pending")]
        Pending = 0,
        [Description("BehindSchedule")]
        BehindSchedule = 1,
        [Description("Completed")]
        Completed = 2,
        [Description("All")]
        All = 3,
    }

    public enum RefReqEnum
    {
        Allow, Warning, ErrorOut
    }

    public enum RefCheckEnum
    {
        Disabled, Warning, ErrorOut
    }

    public enum SOUnavailableEnum
    {
        Allow, Warning, ErrorOut
    }

    /// <summary>
    /// Implicit numbering gives ServiceableItem 0 up to QuotationAndProcessJob 7, so SalesDocument
    /// = 8 is the value it would get anyway; the explicit 8 keeps it fixed if members are added
    /// above it.
    /// </summary>
    public enum WSTransactionType
    {
        ServiceableItem,
        Quotation,
        ProcessJob,
        InvoiceJob,
        JobTemplate,
        Requisition,
        WSWorkInProgress,
        QuotationAndProcessJob,
        SalesDocument = 8
    }

    /// <summary>
    /// All is 0 and so the default status.
    /// </summary>
    public enum WSJobStatus
    {
        [Description("All")]
        All,
        [Description("Quoted")]
        Quoted,
        [Description("Open")]
        Open,
        [Description("Closed")]
        Closed,
        [Description("Work In Progress")]
        WorkInProgress,
    }

    /// <summary>
    /// Descriptions hold display words that differ from most member names: ProcessDocID reads
    /// Document, DocumentDate Date, ReferenceNumber Reference and Total Amount.
    /// </summary>
    public enum WorkShopDocPickerSortFields
    {
        [Description("Document")]
        ProcessDocID,
        [Description("Serviceable Item Code")]
        ServiceableItemCode,
        [Description("Owner Code")]
        OwnerCode,
        [Description("Customer Code")]
        CustomerCode,
        [Description("Date")]
        DocumentDate,
        [Description("Reference")]
        ReferenceNumber,
        [Description("Amount")]
        Total
    }

    /// <summary>
    /// BankAccount is 0, Customer 1 and Supplier 2.
    /// </summary>
    public enum CustSupplierTypeEnum
    {
        BankAccount, Customer, Supplier
    }

    /// <summary>
    /// NONE is 0, so an unset field reads as NONE, in line with its description of a missing
    /// status. Names are upper case with underscores, and Enum.Parse or TryParse matches text to
    /// them case-sensitively unless told to ignore case.
    /// </summary>
    public enum YodleeProviderAccountStatuses
    {
        [Description("Initial Status OR No status from API.")]
        NONE,
        [Description("Log in to the provider site is in progress.")]
        LOGIN_IN_PROGRESS,
        [Description("Additional authentication information is needed from the user.")]
        USER_INPUT_REQUIRED,
        [Description("Login is successful and data aggregation is in progress.")]
        IN_PROGRESS,
        [Description("Data is partially retrieved.")]
        PARTIAL_SUCCESS,
        [Description("Data is retrieved successfully.")]
        SUCCESS,
        [Description("Data retrieval has failed.")]
        FAILED
    };

    /// <summary>
    /// Thirty members numbered 0 to 29. NONE 0 and LOGIN_IN_PROGRESS 1 match the account status
    /// enum above, but later numbers do not: 3 is IN_PROGRESS there and ACCT_SUMMARY_RECEIVED here,
    /// so a cast between the two is not a status mapping.
    /// </summary>
    public enum YodleeDatasetAdditionalStatuses
    {
        [Description("Initial Status OR No status from API.")]
        NONE,
        [Description("Login to provider site is in progress")]
        LOGIN_IN_PROGRESS,
        [Description("Data aggregation is in progress.")]
        DATA_RETRIEVAL_IN_PROGRESS,
        [Description("Basic account data is retrieved.")]
        ACCT_SUMMARY_RECEIVED,
        [Description("All the data available at the provider site is retrieved for the provided dataset.")]
        AVAILABLE_DATA_RETRIEVED,
        [Description("Partial data is retrieved for the dataset.")]
        PARTIAL_DATA_RETRIEVED,
        [Description("Failed to retrieve the data due to unexpected issues.")]
        DATA_RETRIEVAL_FAILED,
        [Description("The requested data or document is not available at the provider site.")]
        DATA_NOT_AVAILABLE,
        [Description("The account is locked at the provider site. The user has exceeded the maximum number of incorrect login attempts resulting in the account getting locked.")]
        ACCOUNT_LOCKED,
        [Description("Additional MFA information is needed at the provider site or to download document additional verification is required.")]
        ADDL_AUTHENTICATION_REQUIRED,
        [Description("The site for which the data is requested is in the development or beta stage.")]
        BETA_SITE_DEV_IN_PROGRESS,
        [Description("Unable to log in to the provider site due to outdated credentials. The site may be prompting the user to change or verify the credentials.")]
        CREDENTIALS_UPDATE_NEEDED,
        [Description("Unable to log in to the provider site due to incorrect credentials. The credentials that the user has provided are incorrect.")]
        INCORRECT_CREDENTIALS,
        [Description("The property value is not available.")]
        PROPERTY_VALUE_NOT_AVAILABLE,
        [Description("The user has provided incorrect MFA information or the MFA information provided has expired.")]
        INVALID_ADDL_INFO_PROVIDED,
        [Description("The request has timed-out due to technical reasons.")]
        REQUEST_TIME_OUT,
        [Description("The Yodlee IP is blocked by the provider site.")]
        SITE_BLOCKING_ERROR,
        [Description("All error indicating issues at the provider site, such as the site is down for maintenance.")]
        UNEXPECTED_SITE_ERROR,
        [Description("Indicates that the site does not support the requested data or support is not available to complete the requested action. For example, site not available, document download not supported at the site, etc.")]
        SITE_NOT_SUPPORTED,
        [Description("The provider site is unavailable due to issues such as the site is down for maintenance.")]
        SITE_UNAVAILABLE,
        [Description("Indicates there is a technical error.")]
        TECH_ERROR,
        [Description("The errors that require users to take action at the provider site, for example, accept T&C, etc.")]
        USER_ACTION_NEEDED_AT_SITE,
        [Description("Indicates if multiple sessions or a session is terminated by the provider site.")]
        SITE_SESSION_INVALIDATED,
        [Description("The site has requested for OAuth authentication.")]
        NEW_AUTHENTICATION_REQUIREDSITE_SESSION_INVALIDATED,
        [Description("The requested datasets are not supported.")]
        DATASET_NOT_SUPPORTED,
        [Description("The dataset cannot be retrieved as the user has not enrolled for it.")]
        ENROLLMENT_REQUIRED_FOR_DATASET,
        [Description("The consent provided by the user to access the account information through Open Banking has expired.")]
        CONSENT_EXPIRED,
        [Description("The user has revoked the consent to access the account information through Open Banking.")]
        CONSENT_REVOKED,
        [Description("Failed to log in to the Open Banking provider site due to incorrect token.")]
        INCORRECT_OAUTH_TOKEN,
        [Description("The account information is being migrated from the screen-scraping provider to the Open Banking provider site.")]
        MIGRATION_IN_PROGRESS
    };

    /// <summary>
    /// SingleSelect is 0 and so the default.
    /// </summary>
    public enum SelectionType
    {
        [Description("Single Select")]
        SingleSelect,
        [Description("Multiple Select")]
        MultipleSelect
    }

    /// <summary>
    /// CustName is set to 0 and the rest follow up to ReceiptAmount at 12; DiscAvailF at 10 is the
    /// only member whose description, DiscAvail, is not its own name.
    /// </summary>
    public enum ReceiptFieldName
    {
        [Description("CustName")]
        CustName = 0,
        [Description("Reference")]
        Reference,
        [Description("DocumentNumber")]
        DocumentNumber,
        [Description("JournalDate")]
        JournalDate,
        [Description("OrderNumber")]
        OrderNumber,
        [Description("OrigAmountExcl")]
        OrigAmountExcl,
        [Description("OrigAmountIncl")]
        OrigAmountIncl,
        [Description("DueAmountExcl")]
        DueAmountExcl,
        [Description("DueAmountIncl")]
        DueAmountIncl,
        [Description("WHTax")]
        WHTax,
        [Description("DiscAvail")]
        DiscAvailF,
        [Description("DiscTaken")]
        DiscTaken,
        [Description("ReceiptAmount")]
        ReceiptAmount
    };

    /// <summary>
    /// Receipt is 0 and Payment 1, the same order ReversalType gives Receipts and Payment.
    /// </summary>
    public enum ReceiptPaymentTypeEnum
    {
        Receipt,
        Payment
    }

    public enum WorkOrderTypeToFind
    {
        WorkOrder,
        ProductionJob
    }

    /// <summary>
    /// Each value is explicit, 0 to 2, so DisplayNone is the default.
    /// </summary>
    public enum CalendarMode
    {
        DisplayNone = 0,
        Month = 1,
        WorkWeek = 2
    }

    #region ** Task Enums **

    //**Central Background Task Schedule (Task)**//
    public enum ExecutionMode
    {
        /// <summary>
        /// Enable is 0 and so the default; MarkToDelete is 1 and Disable 2.
        /// </summary>
        Enable, MarkToDelete, Disable
    }

    /// <summary>
    /// Each NumberN equals N, from 1 to 28, so (int)NoEnums.Number12 is 12 and casting an int in
    /// that range back gives the matching member; 0 and values above 28 have no name.
    /// </summary>
    public enum NoEnums
    {
        Number1 = 1,
        Number2 = 2,
        Number3 = 3,
        Number4 = 4,
        Number5 = 5,
        Number6 = 6,
        Number7 = 7,
        Number8 = 8,
        Number9 = 9,
        Number10 = 10,
        Number11 = 11,
        Number12 = 12,
        Number13 = 13,
        Number14 = 14,
        Number15 = 15,
        Number16 = 16,
        Number17 = 17,
        Number18 = 18,
        Number19 = 19,
        Number20 = 20,
        Number21 = 21,
        Number22 = 22,
        Number23 = 23,
        Number24 = 24,
        Number25 = 25,
        Number26 = 26,
        Number27 = 27,
        Number28 = 28
    }

    /// <summary>
    /// secs is 0, mins 1, hours 2, days 3, weeks 4 and months 5.
    /// </summary>
    public enum FrequencyBy
    {
        secs,
        mins,
        hours,
        days,
        weeks,
        months
    }

    /// <summary>
    /// Starts at mins rather than secs, so shared names carry other numbers than in FrequencyBy:
    /// mins is 0 here and 1 there, months 4 here and 5 there, and a cast between the two shifts the
    /// unit by one step.
    /// </summary>
    public enum OverdueTimeBy
    {
        mins,
        hours,
        days,
        weeks,
        months,
        years
    }

    /// <summary>
    /// NoEndDate is 0 and so the default.
    /// </summary>
    public enum EndWhen
    {
        NoEndDate,
        Never,
        Specific
    }

    public enum MobileAppointmentPopupType
    {
        txtToday,
        txtResCalendar,
    }
    //**Central Background Task Schedule (Task)**//

    #endregion

    #region ** CRM Enums **
    public enum EmailStatus
    {
        /// <summary>
        /// Pending is 0 and so the default status.
        /// </summary>
        Pending, OpenLetter, OpenOverflow, Overflow, Outbox, Locked
    }

    public enum EmailPriority
    {
        /// <summary>
        /// High is 0, Normal 1 and Low 2; PriorityType below numbers the same names Normal 1, High
        /// 2 and Low 3, so the two do not convert by cast.
        /// </summary>
        High, Normal, Low
    }

    public enum EmailDirection
    {
        Incoming, Outgoing, Forward
    }

    public enum PeopleMassEmailType
    {
        Title,
        EMail
    }

    public enum SMSMessagesType
    {
        [System.ComponentModel.Description("Waiting to be Sent")]
        WaitingToSent,
        [System.ComponentModel.Description("Replies to Messages")]
        RepliesToMessages,
        [System.ComponentModel.Description("Sent Messages")]
        SentMessages
    }

    #endregion **CRM Enums**

    #region ** WDM Enums **
    /// <summary>
    /// None is 0 and so the default grouping.
    /// </summary>
    public enum SchedulerGroupType
    {
        None, Date, Resource
    }

    public enum CalendarType
    {
        Eighttt, Eighty, HalfYear, Hour, Month, WorkWeek, Year10
    }

    /// <summary>
    /// NewEvent is 0 and the rest follow up to Free at 6.
    /// </summary>
    public enum AvailStatus
    {
        NewEvent, NewAppointment, MeetingRequest, Busy, OutofOffice, Tentative, Free
    }

    /// <summary>
    /// Values are powers of two, so several can be combined with |: First | Third is 5. Without a
    /// Flags attribute, ToString of such a combination prints the number, here 5, rather than the
    /// names.
    /// </summary>
    public enum MonthStatus
    {
        First = 1, Second = 2, Third = 4, Fourth = 8, Last = 16
    }

    /// <summary>
    /// Same bit values as MonthStatus, so a cast between the two keeps positions:
    /// (OccurrenceStatus)MonthStatus.Last is Last, 16.
    /// </summary>
    public enum OccurrenceStatus
    {
        First = 1, Second = 2, Third = 4, Fourth = 8, Last = 16,
    }

    public enum SegmentType
    {
        Manual = 1, System = 2
    }

    /// <summary>
    /// Numbers do not follow declaration order: Normal is 1, High 2 and Low 3, so sorting by value
    /// gives Normal, High, Low, and the default 0 is unnamed.
    /// </summary>
    public enum PriorityType
    {
        High = 2, Normal = 1, Low = 3
    }
    #endregion **WDM Enums**

    /// <summary>
    /// Previous is 0, Next 1 and Random 2.
    /// </summary>
    public enum DirectionControl
    {
        Previous, Next, Random
    }

    public enum AdjustmentType
    {
        Quantity = 0, Value = 1
    }

    /// <summary>
    /// Taxable is 0, NonTaxable 1 and Exempt 2. The aliases reuse 0 and 1, so TaxStatusEnum.Active
    /// == TaxStatusEnum.Vatable is true and ToString on 0 may return any of the three names; the
    /// aliases carry no Description attribute of their own.
    /// </summary>
    public enum TaxStatusEnum
    {
        [System.ComponentModel.Description("Taxable")]
        Taxable,
        [System.ComponentModel.Description("Non-Taxable")]
        NonTaxable,
        [System.ComponentModel.Description("Exempt")]
        Exempt,
        // Names other callers use for the same statuses.
        Vatable = Taxable,
        Active = Taxable,
        NotApplicable = NonTaxable
    }

    /// <summary>
    /// Values 1 to 7 are explicit, so 0 names no module.
    /// </summary>
    public enum TaxModuleEnum
    {
        Purchases = 1,
        Sales = 2,
        Payments = 3,
        DirectPayments = 4,
        Receipts = 5,
        General = 6,
        BankRecon = 7
    }

    /// <summary>
    /// InvoiceDate is 0 and StatementDate 1, as in TermsNetCalculatedFromEnum; TermCalcBy also puts
    /// Invoice at 0 and Statement at 1.
    /// </summary>
    public enum TermsSettleCalculatedFromEnum
    {
        InvoiceDate,
        StatementDate
    }

    public enum TermsNetCalculatedFromEnum
    {
        InvoiceDate,
        StatementDate
    }

    public enum TermAllowedIn
    {
        [System.ComponentModel.Description("Accounts Receivable")]
        AccountsReceivable,
        [System.ComponentModel.Description("Accounts Payable")]
        AccountsPayable,
        [System.ComponentModel.Description("Both Receivables & Payables")]
        BothReceivablesPayables
    }

    /// <summary>
    /// AllJournals is 0, SalesJournals 1 and PurchasesJournals 2; each alias repeats the
    /// Description text of the member it equals.
    /// </summary>
    public enum TaxCodeJournalAllowedInEnum
    {
        [System.ComponentModel.Description("All Journals")]
        AllJournals,
        [System.ComponentModel.Description("Sales Journals")]
        SalesJournals,
        [System.ComponentModel.Description("Purchases Journals")]
        PurchasesJournals,
        // The names the Simply Accounting import uses.
        [System.ComponentModel.Description("All Journals")]
        BothUsed = AllJournals,
        [System.ComponentModel.Description("Sales Journals")]
        JustSalesUsed = SalesJournals,
        [System.ComponentModel.Description("Purchases Journals")]
        JustPurchaseUsed = PurchasesJournals
    }

    /// <summary>
    /// One is implicitly 0 and each later member is set one below its ordinal, so the value is the
    /// day minus one: Fifteen is 14 with description 15th. LastDay takes 28, the slot after
    /// TwentyEight at 27.
    /// </summary>
    public enum StatCalculated
    {
        [System.ComponentModel.Description("1st")]
        One,
        [System.ComponentModel.Description("2nd")]
        Two = 1,
        [System.ComponentModel.Description("3rd")]
        Three = 2,
        [System.ComponentModel.Description("4th")]
        Four = 3,
        [System.ComponentModel.Description("5th")]
        Five = 4,
        [System.ComponentModel.Description("6th")]
        Six = 5,
        [System.ComponentModel.Description("7th")]
        Seven = 6,
        [System.ComponentModel.Description("8th")]
        Eight = 7,
        [System.ComponentModel.Description("9th")]
        Nine = 8,
        [System.ComponentModel.Description("10th")]
        Ten = 9,
        [System.ComponentModel.Description("11th")]
        Eleven = 10,
        [System.ComponentModel.Description("12th")]
        Twelve = 11,
        [System.ComponentModel.Description("13th")]
        Thirteen = 12,
        [System.ComponentModel.Description("14th")]
        Fourteen = 13,
        [System.ComponentModel.Description("15th")]
        Fifteen = 14,
        [System.ComponentModel.Description("16th")]
        Sixteen = 15,
        [System.ComponentModel.Description("17th")]
        Seventeen = 16,
        [System.ComponentModel.Description("18th")]
        Eighteen = 17,
        [System.ComponentModel.Description("19th")]
        Nineteen = 18,
        [System.ComponentModel.Description("20th")]
        Twenty = 19,
        [System.ComponentModel.Description("21st")]
        TwentyOne = 20,
        [System.ComponentModel.Description("22nd")]
        TwentyTwo = 21,
        [System.ComponentModel.Description("23rd")]
        TwentyThree = 22,
        [System.ComponentModel.Description("24th")]
        TwentyFour = 23,
        [System.ComponentModel.Description("25th")]
        TwentyFive = 24,
        [System.ComponentModel.Description("26th")]
        TwentySix = 25,
        [System.ComponentModel.Description("27th")]
        TwentySeven = 26,
        [System.ComponentModel.Description("28th")]
        TwentyEight = 27,
        [System.ComponentModel.Description("Last Day")]
        LastDay = 28
    }

    public enum TermCalcBy
    {
        [System.ComponentModel.Description("from Invoice")]
        Invoice,
        [System.ComponentModel.Description("from Statement")]
        Statement
    }

    public enum TermTypeEnum
    {
        Standard,
        Calendar,
        InstallmentSale
    }

    /// <summary>
    /// Implicit numbering puts a1stDay at 0 and a28thDay at 27, with LastDay at 28, the same
    /// numbers StatCalculated uses, so a cast between them keeps the day:
    /// (StatCalculated)TermsStatementDateIsEnum.a15thDay is Fifteen.
    /// </summary>
    public enum TermsStatementDateIsEnum
    {
        a1stDay,
        a2ndDay,
        a3rdDay,
        a4thDay,
        a5thDay,
        a6thDay,
        a7thDay,
        a8thDay,
        a9thDay,
        a10thDay,
        a11thDay,
        a12thDay,
        a13thDay,
        a14thDay,
        a15thDay,
        a16thDay,
        a17thDay,
        a18thDay,
        a19thDay,
        a20thDay,
        a21stDay,
        a22ndDay,
        a23rdDay,
        a24thDay,
        a25thDay,
        a26thDay,
        a27thDay,
        a28thDay,
        LastDay
    }

    /// <summary>
    /// Only the first three members define values, 0, 1 and 2, and every later name is an alias of
    /// one of them: Next2MonthEnd, Month2FollowingInvoice and FollowingMonthDay all equal
    /// NextFollowingMonth, 2. Enum.GetNames lists 15 names for these three values, and ToString on
    /// 2 may give any of its names.
    /// </summary>
    public enum TermsCalNetCalculatedByEnum
    {
        SameMonth,
        NextMonth,
        NextFollowingMonth,
        // The names the sales, purchases and POS due-date rules give the same three month ends.
        CurrentMonth = SameMonth, MonthNextMonth = NextMonth, NextMonthNextMonth = NextFollowingMonth,
        CurrentMonthEnd = SameMonth, NextMonthEnd = NextMonth, Next2MonthEnd = NextFollowingMonth,
        InvoiceMonth = SameMonth, MonthFollowingInvoice = NextMonth, Month2FollowingInvoice = NextFollowingMonth,
        DayDue = SameMonth, NextMonthDay = NextMonth, FollowingMonthDay = NextFollowingMonth
    }

    /// <summary>
    /// Explicit values run 1 to 17, so 0 selects no document kind.
    /// </summary>
    public enum SalesDocPickerTypeToFind
    {
        Quotes = 1,
        SalesOrders = 2,
        Invoices = 3,
        QuotesAndSalesOrders = 4,
        QuoteSystem = 5,
        PickTicketsNew = 6,
        PickTicketsPicked = 7,
        Shipments = 8,
        Containers = 9,
        CreditRequests = 10,
        CreditNotes = 11,
        CreditRequestsConvert = 12,
        DeliveryAdvice = 13,
        ContractBillInvoice = 14,
        ApplyToCreditNote = 15,
        Layby = 16,
        InternalIssues = 17
    }

    public enum TypeToFinds
    {
        AccountsPayable = 1,
        AccountsReceivable = 2
    }

    /// <summary>
    /// Invoice is set to 1, so Deposit is 2 and Journal 3.
    /// </summary>
    public enum VendTransTypeEnum
    {
        Invoice = 1,
        Deposit,
        Journal
    }

    /// <summary>
    /// 4 is skipped, so Journal is 5 here but 3 in VendTransTypeEnum, and (VendTransDTTypeEnum)4
    /// yields an unnamed value.
    /// </summary>
    public enum VendTransDTTypeEnum
    {
        Invoice = 1,
        Payment = 2,
        Discount = 3,
        Journal = 5
    }

    public enum TaxType
    {
        Sales = 1, Purchases = 2
    }

    /// <summary>
    /// FourDecimals is 0 and so the default.
    /// </summary>
    public enum SalesDecimalQuantity
    {
        [System.ComponentModel.Description("4 Decimals")]
        FourDecimals,
        [System.ComponentModel.Description("Item Default")]
        ItemDefault,
        [System.ComponentModel.Description("Suppress Decimals")]
        SuppressDecimals
    }

    public enum SalesPurchaseDocEnums
    {
        [System.ComponentModel.Description("MySalesInvoice")]
        MySalesInvoice,
        [System.ComponentModel.Description("MySalesOrder")]
        MySalesOrder,
        [System.ComponentModel.Description("MySalesQuote")]
        MySalesQuote,
        [System.ComponentModel.Description("MyPurchaseInvoice")]
        MyPurchaseInvoice,
        [System.ComponentModel.Description("MyPurchaseOrder")]
        MyPurchaseOrder,
        [System.ComponentModel.Description("MyPurchaseQuotes")]
        MyPurchaseQuotes,
    }

    /// <summary>
    /// Each value is explicit, Company 0 to Customer 5.
    /// </summary>
    public enum CompRegFilterCombo
    {
        Company = 0, Country = 1, Currency = 2, TaxClass = 3, Vendor = 4, Customer = 5
    }

    public enum ExRateOver
    {
        [System.ComponentModel.Description("Division (/)")]
        Div,
        [System.ComponentModel.Description("Multiplication (x)")]
        Mul
    }

    /// <summary>
    /// ShowAll is 0 and so the default; most later options come as consecutive opposites, such as
    /// NotOnCreditHold 5 and OnCreditHold 6, up to NonVatRegistered at 15.
    /// </summary>
    public enum CompRegFilterOption
    {
        [System.ComponentModel.Description("Show All")]
        ShowAll,
        [System.ComponentModel.Description("With Purchase History")]
        WithPurchaseHistory,
        [System.ComponentModel.Description("With No Purchase History")]
        WithNoPurchaseHistory,
        [System.ComponentModel.Description("With Sales History")]
        WithSalesHistory,
        [System.ComponentModel.Description("With No Sales History")]
        WithNoSalesHistory,
        [System.ComponentModel.Description("Not on Credit Hold")]
        NotOnCreditHold,
        [System.ComponentModel.Description("On Credit Hold")]
        OnCreditHold,
        [System.ComponentModel.Description("With Balance Due")]
        WithBalanceDue,
        [System.ComponentModel.Description("With No Balance Due")]
        WithNoBalanceDue,
        [System.ComponentModel.Description("Active")]
        Active,
        [System.ComponentModel.Description("Inactive")]
        InActive,
        [System.ComponentModel.Description("VAT Registered")]
        VatRegistered,
        [System.ComponentModel.Description("VAT Not Registered")]
        VatNotRegisterd,
        [System.ComponentModel.Description("Export VAT Registered")]
        ExportVatRegistered,
        [System.ComponentModel.Description("Export VAT Not Registered")]
        ExportVatNotRegisterd,
        [System.ComponentModel.Description("Non VAT Registered")]
        NonVatRegistered
    }

    /// <summary>
    /// Custom is 0, DayBook 2 and Standard 3, leaving 1 unnamed; Productivity has no value of its
    /// own and follows Standard as 4.
    /// </summary>
    public enum JournalDocFormat
    {
        [System.ComponentModel.Description("Custom")]
        Custom = 0,
        [System.ComponentModel.Description("DayBook")]
        DayBook = 2,
        [System.ComponentModel.Description("Standard")]
        Standard = 3,
        [System.ComponentModel.Description("Productivity")]
        Productivity
    }

    public enum SalesDocPickerQuotes
    {
        [System.ComponentModel.Description("Open Quotes Only")]
        OpenQuotesOnly,
        [System.ComponentModel.Description("All Quotes")]
        AllQuotes
    }

    public enum SalesDocPickerOrders
    {
        [System.ComponentModel.Description("Open Orders Only")]
        OpenOrdersOnly,
        [System.ComponentModel.Description("All Orders")]
        AllOrders
    }

    public enum SalesDocPickerDeliveryAdvice
    {
        [System.ComponentModel.Description("Open Delivery Advice Only")]
        OpenDeliveryAdviceOnly,
        [System.ComponentModel.Description("All Delivery Advice")]
        AllDeliveryAdvice
    }

    /// <summary>
    /// Open credit requests only is 0, as the open-only option is in each picker filter here, so
    /// the default is the open-only filter; this enum adds ClosedCreditRequestsOnly at 1 and moves
    /// AllCreditRequests to 2, where the other picker filters have their all option at 1.
    /// </summary>
    public enum SalesDocPickerCR
    {
        [System.ComponentModel.Description("Open Credit Requests Only")]
        OpenCreditRequestsOnly,
        [System.ComponentModel.Description("Closed Credit Requests Only")]
        ClosedCreditRequestsOnly,
        [System.ComponentModel.Description("All Credit Requests")]
        AllCreditRequests
    }

    public enum SalesDocPickerLaybys
    {
        [System.ComponentModel.Description("Open Lay-By's Only")]
        OpenLaybyOnly,
        [System.ComponentModel.Description("All Lay-By's")]
        AllLaybys
    }

    /// <summary>
    /// Number is 0 and so the default sort field.
    /// </summary>
    public enum SalesDocPickerSortFields
    {
        [System.ComponentModel.Description("Number")]
        Number,
        [System.ComponentModel.Description("Name")]
        Name,
        [System.ComponentModel.Description("Date")]
        Date,
        [System.ComponentModel.Description("Document")]
        Document,
        [System.ComponentModel.Description("Reference")]
        Reference,
        [System.ComponentModel.Description("Amount")]
        Amount
    }

    public enum POUnavailableEnum
    {
        [System.ComponentModel.Description("Disabled")]
        Disabled,
        [System.ComponentModel.Description("Warning")]
        Warning,
        [System.ComponentModel.Description("Error Out")]
        ErrorOut
    }

    /// <summary>
    /// Shares PartNumber, Description, QtyInStock and Unit at 0 to 3 with PriceListSortFields, but
    /// 4 is SelectedCost here and ProductType there, and SelectedSales is 5 here and 6 there.
    /// </summary>
    public enum ItemSortFields
    {
        [System.ComponentModel.Description("Code")]
        PartNumber,
        [System.ComponentModel.Description("Description")]
        Description,
        [System.ComponentModel.Description("Quantity")]
        QtyInStock,
        [System.ComponentModel.Description("Unit")]
        Unit,
        [System.ComponentModel.Description("Cost")]
        SelectedCost,
        [System.ComponentModel.Description("Sales Price")]
        SelectedSales
    }

    public enum PriceListSortFields
    {
        [System.ComponentModel.Description("Code")]
        PartNumber,
        [System.ComponentModel.Description("Description")]
        Description,
        [System.ComponentModel.Description("Quantity")]
        QtyInStock,
        [System.ComponentModel.Description("Unit")]
        Unit,
        [System.ComponentModel.Description("Product Type")]
        ProductType,
        [System.ComponentModel.Description("Stock Object")]
        StockObject,
        [System.ComponentModel.Description("Sales Price")]
        SelectedSales
    }
    /// <summary>
    /// Values follow declaration order from Invoices 0 to SalesQuotesStandardTemplate 15, so kinds
    /// are not grouped by number: OrdersCustomTemplate is 7, between QuotesStandardTemplate 6 and
    /// QuotesActive 8.
    /// </summary>
    public enum SalesType
    {
        [System.ComponentModel.Description("Invoices (All)")]
        Invoices,
        [System.ComponentModel.Description("Invoices (Recurring)")]
        InvoicesRecurring,
        [System.ComponentModel.Description("Invoices (Standard Template)")]
        InvoicesStandardTemplate,
        [System.ComponentModel.Description("Orders (Active)")]
        OrdersActive,
        [System.ComponentModel.Description("Orders (All)")]
        OrdersAll,
        [System.ComponentModel.Description("Orders (Standard Template)")]
        OrdersStandardTemplate,
        [System.ComponentModel.Description("Quotes (Standard Template)")]
        QuotesStandardTemplate,
        [System.ComponentModel.Description("Orders (Custom Template)")]
        OrdersCustomTemplate,
        [System.ComponentModel.Description("Quotes (Active)")]
        QuotesActive,
        [System.ComponentModel.Description("Quotes (All)")]
        QuotesAll,
        [System.ComponentModel.Description("Orders (Game Template)")]
        Game,
        [System.ComponentModel.Description("Orders (Vodacom Template)")]
        Zenvafen,
        [System.ComponentModel.Description("Lay-By (Active)")]
        LaybyActive,
        [System.ComponentModel.Description("Lay-By (All)")]
        LaybyAll,
        [System.ComponentModel.Description("Lay-By (Standard Template)")]
        LaybyStandardTemplate,
        [System.ComponentModel.Description("Sales Quotes (Standard Template)")]
        SalesQuotesStandardTemplate
    }

    /// <summary>
    /// ShowAll is 0, UnusedOnly 1 and UsedOnly 2.
    /// </summary>
    public enum PPFilterOption
    {
        [System.ComponentModel.Description("Show All")]
        ShowAll,
        [System.ComponentModel.Description("Unused Only")]
        UnusedOnly,
        [System.ComponentModel.Description("Used Only")]
        UsedOnly
    }

    /// <summary>
    /// Margin is 1 and Markup 2, so 0 is unnamed.
    /// </summary>
    public enum SSPMargMarkup
    {
        Margin = 1,
        Markup = 2
    }

    /// <summary>
    /// Col0 holds 0, so JobType is 1, Available 7 and Shortages 9.
    /// </summary>
    public enum MRPDemandGrid
    {
        Col0,
        JobType,
        SalesJobs,
        SalesOrderQty,
        SalesShortages,
        ProductionQty,
        ProductionShortages,
        Available,
        Due,
        Shortages
    }

    /// <summary>
    /// Col0 holds 0 through Shortage at 6; Available is 3 here but 7 in MRPDemandGrid.
    /// </summary>
    public enum MRPItemGrid
    {
        Col0,
        PartNumber,
        Description,
        Available,
        DuesInput,
        DuesOutput,
        Shortage
    }

    public enum REFilterOption
    {
        [System.ComponentModel.Description("Show All")]
        ShowAll,
        [System.ComponentModel.Description("UnReconciled Only")]
        UnReconciledOnly,
        [System.ComponentModel.Description("Reconciled Only")]
        ReconciledOnly
    }

    public enum CCLFilterOption
    {
        [System.ComponentModel.Description("Show All")]
        ShowAll,
        [System.ComponentModel.Description("Not Reconciled")]
        NotReconciled,
        [System.ComponentModel.Description("Reconciled")]
        Reconciled
    }

    /// <summary>
    /// AwaitingReconcile is set to 0, NotYetDue follows as 1 and MatchedElsewhere as 2.
    /// </summary>
    public enum CCReconOutstanding
    {
        [System.ComponentModel.Description("AwaitingReconcile")]
        AwaitingReconcile = 0,
        [System.ComponentModel.Description("NotYetDue")]
        NotYetDue,
        [System.ComponentModel.Description("MatchedElsewhere")]
        MatchedElsewhere
    }

    /// <summary>
    /// Declared from highest to lowest, but values decide order: HistoryHeader is 0 and
    /// HistoryOpenItem 3, so Enum.GetValues and any sort by value list HistoryHeader first.
    /// </summary>
    public enum UtilityTypes
    {
        HistoryOpenItem = 3,
        HistoryTransactions = 2,
        HistoryLines = 1,
        HistoryHeader = 0
    }

    /// <summary>
    /// ShowAll is 0 and the rest follow up to StandardTemplates at 5.
    /// </summary>
    public enum GenTransFilterOption
    {
        [System.ComponentModel.Description("Show All")]
        ShowAll,
        [System.ComponentModel.Description("Un-Posted Only")]
        UnPostedOnly,
        [System.ComponentModel.Description("Posted Only")]
        PostedOnly,
        [System.ComponentModel.Description("Sales Adjustment Journals Only")]
        SalesRelatedJournals,
        [System.ComponentModel.Description("Purchase Adjustment Journals Only")]
        PurchaseRelatedJournals,
        [System.ComponentModel.Description("Standard Templates Only")]
        StandardTemplates
    }

    /// <summary>
    /// Custom 0 and Standard 3 match JournalDocFormat's numbers, so a cast between these formats
    /// keeps Custom and Standard; 1 and 2 are unnamed here.
    /// </summary>
    public enum DocFormat
    {
        [System.ComponentModel.Description("Custom")]
        Custom = 0,
        [System.ComponentModel.Description("Standard")]
        Standard = 3,
    }

    /// <summary>
    /// SalesQuotesAndInvoices is 0 and so the default.
    /// </summary>
    public enum ImportType
    {
        [System.ComponentModel.Description("Sales Quotes & Invoices")]
        SalesQuotesAndInvoices,
        [System.ComponentModel.Description("Purchase Quotes & Invoices")]
        PurchaseQuotesAndInvoices,
        [System.ComponentModel.Description("Credit Requests")]
        CreditRequests
    }

    /// <summary>
    /// The two QOH options split at zero by their descriptions: a quantity of exactly 0 falls under
    /// WithQOHNonPositive, shown as &lt;= Zero, not WithQOHPositive, shown as &gt; Zero.
    /// </summary>
    public enum ItemFilterOption
    {
        [System.ComponentModel.Description("Show All")]
        ShowAll,
        [System.ComponentModel.Description("With QOH > Zero")]
        WithQOHPositive,
        [System.ComponentModel.Description("With QOH <= Zero")]
        WithQOHNonPositive,
        [System.ComponentModel.Description("UOM Parent")]
        UOMParent,
        [System.ComponentModel.Description("UOM Child")]
        UOMChild
    };

    public enum MenuSearchFilterOption
    {
        [System.ComponentModel.Description("Show All")]
        ShowAll,
        [System.ComponentModel.Description("At Home")]
        AtHome,
        [System.ComponentModel.Description("Changed Favourites")]
        ChangedFavourites
    }

    /// <summary>
    /// Both values are explicit, OnlyDefined 0 and PrintOnEveryCash 1.
    /// </summary>
    public enum CashDrawerTypeEnum
    {
        OnlyDefined = 0,
        PrintOnEveryCash = 1
    }

    /// <summary>
    /// Same two values as DocFormat, Custom 0 and Standard 3.
    /// </summary>
    public enum DocFormatCr
    {
        [System.ComponentModel.Description("Custom")]
        Custom = 0,
        [System.ComponentModel.Description("Standard")]
        Standard = 3,
    }

    /// <summary>
    /// GoodsReceived is 0 and the rest follow up to OverInvoiced at 4.
    /// </summary>
    public enum GRVStatus
    {
        [System.ComponentModel.Description("Goods Received")]
        GoodsReceived,
        [System.ComponentModel.Description("Un-Invoiced Fully")]
        UnInvoicedFully,
        [System.ComponentModel.Description("Un-Invoiced Partially")]
        UnInvoicedPartially,
        [System.ComponentModel.Description("Un-Invoiced")]
        UnInvoiced,
        [System.ComponentModel.Description("Over -Invoiced")]
        OverInvoiced
    }

    // UC Setup

    public enum BarCodeFormat
    {
        /// <summary>
        /// Code128 is the only member and so also the default, 0; BarCodePartNoFormat,
        /// BarCodeExtendedPartNoFormat, ContGenFormat and ContMargFormat below also hold just
        /// Code128 at 0, as separate types.
        /// </summary>
        [System.ComponentModel.Description("Code 128")]
        Code128,
    }

    /// <summary>
    /// FullPartNo is 0 and so the default.
    /// </summary>
    public enum CGPartNumber
    {
        [System.ComponentModel.Description("Use Full Part Numbers")]
        FullPartNo,
        [System.ComponentModel.Description("Use Short Code + Part Number (Extra Continuous Barcode)")]
        ShortCodePartNo,
    }

    public enum BarCodePartNoFormat
    {
        [System.ComponentModel.Description("Code 128")]
        Code128
    }

    public enum BarCodeExtendedPartNoFormat
    {
        [System.ComponentModel.Description("Code 128")]
        Code128
    }

    /// <summary>
    /// BelowBarcode is 0 and DontShow 1, the same as in BarCodeExtendedPartNoTextFormat.
    /// </summary>
    public enum BarCodePartNoTextFormat
    {
        [System.ComponentModel.Description("Below Barcode")]
        BelowBarcode,
        [System.ComponentModel.Description("Don't Show")]
        DontShow
    };

    public enum BarCodeExtendedPartNoTextFormat
    {
        [System.ComponentModel.Description("Below Barcode")]
        BelowBarcode,
        [System.ComponentModel.Description("Don't Show")]
        DontShow
    };

    public enum BarCodeFieldFormat
    {
        [System.ComponentModel.Description("Field Name")]
        FieldName
    }

    /// <summary>
    /// OneSpace is 0 and so the default.
    /// </summary>
    public enum BarCodeStartText
    {
        [System.ComponentModel.Description("One Space")]
        OneSpace,
        [System.ComponentModel.Description("No Space")]
        NoSpace
    }

    public enum ContGenFormat
    {
        [System.ComponentModel.Description("Code 128")]
        Code128,
    }

    public enum ContMargFormat
    {
        [System.ComponentModel.Description("Code 128")]
        Code128
    }

    /// <summary>
    /// YMD is 0 and so the default; each description names a full-date pattern and a month-only
    /// pattern, such as YYYYMMDD and YYYYMM for YMD.
    /// </summary>
    public enum ExpiryDateDisplay
    {
        [System.ComponentModel.Description("YYYYMMDD / YYYYMM")]
        YMD,
        [System.ComponentModel.Description("DDMMYYYY / MMYYYY")]
        DMY,
        [System.ComponentModel.Description("MMDDYYYY/ MMYYYY")]
        MDY,
        [System.ComponentModel.Description("DDMMMYYYY / MMMYYYY")]
        DMMMY,
        [System.ComponentModel.Description("MMMDDYYYY / MMMYYYY")]
        MMMDY
    }

    /// <summary>
    /// One is 0 and the rest follow up to Whole at 4.
    /// </summary>
    public enum SetSystemPricingRound
    {
        One,
        ZeroOne,
        Five,
        Fifty,
        Whole
    }

    /// <summary>
    /// LastReceivedCost is 0 and so the default.
    /// </summary>
    public enum SetSystemPricingUpdate
    {
        LastReceivedCost,
        PreferredVendLandedCost,
        NewLocalCost,
        NewImportCost
    }

    /// <summary>
    /// Both is 0, so an unset AgentType reads as Both; Customer is 1 and Supplier 2, the same
    /// numbers CustSupplierTypeEnum gives them.
    /// </summary>
    public enum AgentType
    {
        Both,
        Customer,
        Supplier
    }

    #region fbs

    /// <summary>
    /// Default is 0.
    /// </summary>
    public enum barcodeOrigin
    {
        [System.ComponentModel.Description("Default")]
        Default,
        [System.ComponentModel.Description("Single Barcode")]
        SingleBarcode,
        [System.ComponentModel.Description("Childs")]
        Childs
    }

    /// <summary>
    /// IfNull is 0 and IMEI 1.
    /// </summary>
    public enum imeiNo
    {
        [System.ComponentModel.Description("If Null, Then Prefix ST")]
        IfNull,
        [System.ComponentModel.Description("IMEI")]
        IMEI
    }

    public enum jobCardNo
    {
        [System.ComponentModel.Description("Default")]
        Default
    }

    public enum exData
    {
        [System.ComponentModel.Description("None")]
        None,
        [System.ComponentModel.Description("Date")]
        Date
    }

    #endregion fbs

    /// <summary>
    /// PriceValue is 0 and WeightValue 1.
    /// </summary>
    public enum LaserBarWeigthValueContainerSeq
    {
        [System.ComponentModel.Description("Price Value")]
        PriceValue,
        [System.ComponentModel.Description("Weight Value")]
        WeightValue
    }

    public enum BarCodeProductTypeContainerTextFormat
    {
        [System.ComponentModel.Description("Only Part Number")]
        OnlyCustomerSupplierLotNo,
        [System.ComponentModel.Description("Part Number + Container Number")]
        PartNoPlusContainerNo
    }

    public enum ContainerLabelPartNumber
    {
        [System.ComponentModel.Description("Proper Part Number/Customer Part No/CPart No + Supplier Lot No")]
        SupplierCPartLotNo,
        [System.ComponentModel.Description("Customer Lot No")]
        CusLotNo
    }

    // UC Setup

    #region Center

    public enum Code
    {
        /// <summary>
        /// AllCode is 1 and InUseOnly 2, so the default 0 matches neither.
        /// </summary>
        AllCode = 1,
        InUseOnly = 2
    }

    /// <summary>
    /// Each value is explicit and None is 0, the default.
    /// </summary>
    public enum BadDebts
    {
        [Description("None")]
        None = 0,
        [Description("Use Allowance Method")]
        UseAllowanceMethod = 1,
        [Description("Use Direct Writeoff Method")]
        UseDirectWriteoffMethod = 2
    }

    /// <summary>
    /// ToPostOnGrandTotal is 2 here but 3 in ROundOffInvTotalTo, where NotUsed takes 1, so a cast
    /// between the two changes the choice.
    /// </summary>
    public enum DiscountTo
    {
        [Description("To Distribute Discounts")]
        ToDistributeDiscountsDtl = 1,
        [Description("To Post on Grand Total")]
        ToPostOnGrandTotal = 2
    }

    public enum ROundOffInvTotalTo
    {
        [Description("Not Used")]
        NotUsed = 1,
        [Description("To Distribute Round Offs")]
        ToDistributeRoundingDtl = 2,
        [Description("To Post on Grand Total")]
        ToPostOnGrandTotal = 3
    }

    /// <summary>
    /// Current is 1, Future 2 and History 3, so 0 is unnamed.
    /// </summary>
    public enum ProductList
    {
        Current = 1,
        Future = 2,
        History = 3
    }

    public enum Journals
    {
        [Description("Journal: Disabled")]
        Disabled,
        [Description("Journal: Warning")]
        Warning,
        [Description("Journal: Error Out")]
        ErrorOut
    }

    public enum InStockBinWarning
    {
        [Description("In-Stock Document Warning: Disabled")]
        Disabled,
        [Description("In-Stock Document Warning: Warning")]
        Warning,
        [Description("In-Stock Document Warning: Error Out")]
        ErrorOut
    }

    /// <summary>
    /// SaveWithoutCheck is 0 and so the default.
    /// </summary>
    public enum DuplicateRef
    {
        [Description("Save Without Check")]
        SaveWithoutCheck,
        [Description("Confirm If Duplicate")]
        ConfirmIfDuplicate
    }

    /// <summary>
    /// All seven enums from DueTransMonthEnd to ExpDN give their two members 1 and 2, so a field
    /// left at 0 matches none of them.
    /// </summary>
    public enum DueTransMonthEnd
    {
        One = 1,
        Two = 2
    }

    public enum Cost2Change
    {
        LaborCost = 1,
        PreferVendCost = 2
    }

    public enum COGSMethHeaderLevel
    {
        HeaderCN = 1,
        HeaderDN = 2
    }

    public enum ExpensesMethHeaderLevel
    {
        HeaderCN = 1,
        HeaderDN = 2
    }

    public enum ExpensesCn
    {
        ExpCn1 = 1,
        ExpCn2 = 2
    }

    public enum GlStkAdjDirection
    {
        Out = 1,
        In = 2
    }

    public enum ExpDN
    {
        ExpectDN1 = 1,
        ExpectDN2 = 2
    }

    #region Credit Term Structure Forms

    /// <summary>
    /// ShowAll takes 0, pushing Standard, Calendar and InstallmentSale to 1, 2 and 3, each one
    /// above its value in TermTypeEnum, which is 0, 1 and 2, so mapping a filter to a term type by
    /// number means subtracting 1.
    /// </summary>
    public enum CTFilterOption
    {
        [Description("Show All")]
        ShowAll,
        [Description("Standard")]
        Standard,
        [Description("Calendar")]
        Calendar,
        [Description("Instalment Sale")]
        InstallmentSale
    }

    /// <summary>
    /// Weeks is 0 and Months 1.
    /// </summary>
    public enum Frequency
    {
        Weeks = 0,
        Months = 1
    }

    #endregion Credit Term Structure Forms

    #region Europe

    /// <summary>
    /// The six NoOfTransactions enums below share the same five names and values, Zero 0 to
    /// Morethan10Million 4, but are separate types, so a value moves between them only by a cast,
    /// which keeps the band because the numbers match.
    /// </summary>
    public enum ExOtherNoOfTransactions
    {
        Zero = 0,
        One = 1,
        LessnFourMillion = 2,
        Morethan4Less10Million = 3,
        Morethan10Million = 4
    }

    public enum ExVatAdjustedNoOfTransactions
    {
        Zero = 0,
        One = 1,
        LessnFourMillion = 2,
        Morethan4Less10Million = 3,
        Morethan10Million = 4
    }

    public enum ExGoodsCapitalNoOfTransactions
    {
        Zero = 0,
        One = 1,
        LessnFourMillion = 2,
        Morethan4Less10Million = 3,
        Morethan10Million = 4
    }

    public enum ExIncidentalImportNoOfTransactions
    {
        Zero = 0,
        One = 1,
        LessnFourMillion = 2,
        Morethan4Less10Million = 3,
        Morethan10Million = 4
    }

    public enum ExOtherExportsNoOfTransactions
    {
        Zero = 0,
        One = 1,
        LessnFourMillion = 2,
        Morethan4Less10Million = 3,
        Morethan10Million = 4
    }

    public enum ExOtherExemptSuppliesNoOfTransactions
    {
        Zero = 0,
        One = 1,
        LessnFourMillion = 2,
        Morethan4Less10Million = 3,
        Morethan10Million = 4
    }

    #endregion Europe

    /// <summary>
    /// NoValidation is 0, AfterForm 1 and BeforeClose 2.
    /// </summary>
    public enum AddressValidation
    {
        NoValidation = 0,
        AfterForm = 1,
        BeforeClose = 2
    }
    /// <summary>
    /// UpdateNonManagedItem is 0, UpdateLastCost 1 and UpdateNonPreferedVendor 2.
    /// </summary>
    public enum MGSChangeEnums
    {
        [Description("Update Non-Managed Items Only.")]
        UpdateNonManagedItem,
        [Description("Update Last Received Cost")]
        UpdateLastCost,
        [Description("Update Preffered Cost if Cost Last Changed at least x day(s) ago")]
        UpdateNonPreferedVendor

    }

    #endregion Center

    #region UC Enums
    /// <summary>
    /// Point is 0 and the rest follow up to AllMethod at 5.
    /// </summary>
    public enum CashDrawerSelection
    {
        Point,
        HorizontalBack,
        BothHorizontal,
        VerticalBack,
        BothVertical,
        AllMethod
    }

    public enum CurrencyLine
    {
        Separator,
        None
    }

    /// <summary>
    /// Same two values as DocFormat, Custom 0 and Standard 3.
    /// </summary>
    public enum DocFormatINV
    {
        [System.ComponentModel.Description("Custom")]
        Custom = 0,
        [System.ComponentModel.Description("Standard")]
        Standard = 3,
    }

    /// <summary>
    /// NoFilter is 0 and so the default.
    /// </summary>
    public enum GRVFilter
    {
        [Description("No Filter")]
        NoFilter,
        [Description("Completed")]
        Completed,
        [Description("Awaiting Completion")]
        Awaiting
    }

    public enum EMailSPjoinDash
    {
        Dash,
        DoubleUnder,
        Join
    }

    public enum EMailSPTitleCase
    {
        Uppercase,
        Lowercase,
        ProperCase
    }

    /// <summary>
    /// DocumentNo is 0 and InvoiceNo 1.
    /// </summary>
    public enum InvoiceNoByDocSer
    {
        DocumentNo,
        InvoiceNo
    }

    /// <summary>
    /// ShowAll is 0, OpenOnly 1 and ClosedOnly 2.
    /// </summary>
    public enum POFilterOption
    {
        [Description("Show All")]
        ShowAll,
        [Description("Open Only")]
        OpenOnly,
        [Description("Closed Only")]
        ClosedOnly
    }

    /// <summary>
    /// PartNo is 0 and so the default.
    /// </summary>
    public enum ExtendedDescBy
    {
        PartNo,
        PartNoDescription,
        DescriptionPartNo
    }

    /// <summary>
    /// Owner is 0 and the rest follow up to SalesManager at 4.
    /// </summary>
    public enum DashboardType
    {
        Owner,
        SalesPerson,
        Manufacturing,
        OwnerSPTraff,
        SalesManager
    }

    /// <summary>
    /// Disabled, Warning and ErrorOut are 0 to 2 as in the other check-level enums, and
    /// AllowReturnOfPayment adds 3, so a switch written for those three levels has no case for 3.
    /// </summary>
    public enum GRVPayment
    {
        [Description("Disabled")]
        Disabled,
        [Description("Warning")]
        Warning,
        [Description("Error Out")]
        ErrorOut,
        [Description("Allow Return of Payment Using Reference")]
        AllowReturnOfPayment
    }

    /// <summary>
    /// The only member is WMSOpenRequisition, 0.
    /// </summary>
    public enum DashboardEnum
    {
        WMSOpenRequisition
    }

    #endregion
}
