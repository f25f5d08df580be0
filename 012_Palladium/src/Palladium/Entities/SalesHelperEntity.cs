/*
 * Gathers in one mutable object, derived from BaseEntity, the state a sales document carries
 * through its workflow: customer and currency, totals in plain and foreign form with their
 * formatted text, next and current numbers for many document kinds, conversion, approval and
 * payment flags, receipt and tender data, tax values, and helper objects for country-specific
 * transactions. It has no methods and no logic, so no property is derived from or kept in step
 * with another. Members without an initializer start at the type's default: false, zero, null, or
 * DateTime.MinValue.
 */
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.CommonEntity;
using NorreLio.Obberen.Common.Tax;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;

namespace Palladium.Entities
{
    public class SalesHelperEntity : BaseEntity
    {
        /// <summary>
        /// Typed with the imported tax namespace's clTaxCodes; the Tax property further down is a
        /// separate, untyped object.
        /// </summary>
        public clTaxCodes TaxCode { get; set; }

        /// <summary>
        /// IsRollBack and IsRollback, declared later, differ only in case and are two separate
        /// properties; setting one does not change the other.
        /// </summary>
        public bool IsRollBack { get; set; }

        public string PartNumber { get; set; }

        public string  Location { get; set; }

        public bool IsAdjusting { get; set; }

        /// <summary>
        /// TransactionType is a byte, so its codes lie in 0 to 255, and nothing here restricts it
        /// further.
        /// </summary>
        public byte TransactionType { get; set; }

        public string CustomerCurrencyCode { get; set; }

        /// <summary>
        /// ExchangeValue is only stored; no property here is computed from it, so foreign and plain
        /// amounts must each be set by the caller.
        /// </summary>
        public decimal ExchangeValue { get; set; }

        public string DocumentNumber { get; set; }

        /// <summary>
        /// SystemDate, JournalDate and Required are non-nullable, so an unassigned one reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime SystemDate { get; set; }

        public DateTime JournalDate { get; set; }

        public DateTime Required { get; set; }
        
        public string UserName { get; set; }

        public string CustomerNumber { get; set; }

        public string SoldTo { get; set; }

        public string ShipTo { get; set; }

        public string Reference { get; set; }

        /// <summary>
        /// DiscountPercentage and DiscountTempPerc are independent, and DiscountAmount is not
        /// derived from either.
        /// </summary>
        public decimal DiscountPercentage { get; set; }

        public decimal DiscountTempPerc { get; set; }

        /// <summary>
        /// SubTotal, DiscountAmount, VAT, Total and DeliveryCost each have a Foreign twin below;
        /// all ten are set separately, so changing one does not update its twin.
        /// </summary>
        public decimal SubTotal { get; set; }

        public decimal DiscountAmount { get; set; }
        
        public decimal VAT { get; set; }

        public decimal Total { get; set; }
        
        public decimal DeliveryCost { get; set; }

        public string Notes { get; set; }

        public string SelectedSalesPerson { get; set; }

        public string SelectedDepartment { get; set; }

        /// <summary>
        /// SelectedDepartment, SelectedDepartmentIndex, Dept and SelectedDocDepartment are four
        /// separate values; nothing keeps the text and the index in step.
        /// </summary>
        public int SelectedDepartmentIndex { get; set; }

        public string AdditionalInfo { get; set; }

        public string CurrencyCode { get; set; }

        public bool IsForeign { get; set; }

        public decimal SubTotalForeign { get; set; }

        public decimal DiscountAmountForeign { get; set; }
        
        public decimal VATForeign { get; set; }

        public decimal TotalForeign { get; set; }
        
        public decimal DeliveryCostForeign { get; set; }

        public string Term { get; set; }
        
        /// <summary>
        /// Dept is nullable, so an unset department stays null rather than reading as zero.
        /// </summary>
        public int? Dept { get; set; }

        /// <summary>
        /// Field1 to Field12 are strings, while Field13 and Field14 are non-nullable DateTimes that
        /// read as DateTime.MinValue when unset.
        /// </summary>
        public string Field1 { get; set; }

        public string Field2 { get; set; }

        public string Field3 { get; set; }

        public string Field4 { get; set; }

        public string Field5 { get; set; }

        public string Field6 { get; set; }
        
        public string Field7 { get; set; }

        public string Field8 { get; set; }

        public string Field9 { get; set; }

        public string Field10 { get; set; }

        public string Field11 { get; set; }

        public string Field12 { get; set; }

        public DateTime Field13 { get; set; }

        public DateTime Field14 { get; set; }

        /// <summary>
        /// The five Formatted strings hold display text for the totals and are not refreshed when
        /// the decimal values change.
        /// </summary>
        public string SubFormatted { get; set; }

        public string DiscountFormatted { get; set; }

        public string VATFormatted { get; set; }

        public string TotalFormatted { get; set; }

        public string DeliveryCostFormatted { get; set; }

        public string OrdFQDocID {get;set;}
        
        public string StatusTypeCode { get; set; }

        /// <summary>
        /// eTIMSStockTypevalue is a public field, not a property, so code that enumerates or binds
        /// properties does not see it.
        /// </summary>
        public eTIMSStockType eTIMSStockTypevalue;
        
        public bool IsBookmark { get; set; }

        /// <summary>
        /// The = false and = 0 initializers on this and later properties match the type defaults,
        /// so removing them changes no starting value.
        /// </summary>
        public bool IsRepairChecked { get; set; } = false;

        public bool IsSalesFreehandQuotes { get; set; } = false;

        public bool IsSalesOrder { get; set; }

        public string SalesFQDocNumber { get; set; }

        public decimal TotalWeight { get; set; }
     
        public decimal TotalVolWeight { get; set; }

        /// <summary>
        /// RevisionNumber is an int starting at 0, while SelectedRevisionNumber below holds a
        /// string, and the two are not linked.
        /// </summary>
        public int RevisionNumber { get; set; } = 0;

        public StatusTypesEntity SelectedStatusType { get; set; }

        /// <summary>
        /// IsBookmarkChkVisible and IsBookMarkChkVisible, declared later, differ only in case and
        /// are separate properties.
        /// </summary>
        public bool IsBookmarkChkVisible { get; set; }

        public bool IsBookmarkChecked { get; set; }
        public string SelectedCreditNote { get; set; }

        public OrderDocEntity SalesOrderDocEntity { get; set; }

        public bool IsDeliveryMethodVisible { get; set; }

        public string SelectedDeliveryMethod { get; set; }

        public bool IsActivateProcessingDoc { get; set; }

        public string SelectedRevisionNumber { get; set; }

        public bool IsAllowReceiptOnSalesOrder { get; set; }

        public bool IsFixDocNumber { get; set; }

        /// <summary>
        /// SalesEntities has no initializer, so it is null until a caller assigns a collection; the
        /// same holds for every list and collection property in this class.
        /// </summary>
        public ObservableCollection<SalesEntity> SalesEntities { get; set; }

        public bool IsCreditRequestConvert { get; set; }

        /// <summary>
        /// Each NextXNumber is a long counter, and its matching number string is held separately;
        /// nothing here formats the string from the counter.
        /// </summary>
        public long NextInvoiceNumber { get; set; }
        
        public string InvNumber { get; set; }

        public string SONumber { get; set; }

        public string LBNumber { get; set; }

        public string DocumentType { get; set; }

        public string Title { get; set; }

        public long NextSONumber { get; set; }

        public long NextLBNumber { get; set; }

        public long NextCNNumber { get; set; }

        public string CNNumber { get; set; }

        public string CreditNote { get; set; }

        public string CreditRequest { get; set; }

        public long NextCRNumber { get; set; }

        public string CRNumber { get; set; }

        public long NextQuoteNumber { get; set; }

        public string QuoteNumber { get; set; }

        public bool IsConvertingDA { get; set; } = false;

        public bool IsMultipleDA { get; set; } = false;

        public string ExistingDANumber { get; set; }

        public bool IsMaintainCenters { get; set; }

        /// <summary>
        /// A System.Net CookieContainer, carrying HTTP cookies for any request that is given this
        /// container.
        /// </summary>
        public CookieContainer Cookie { get; set; }

        public bool PL_VoucherIntegrationDisabled { get; set; }

        public bool IsCreditBtnSelected { get; set; }

        public string OrigDocNumber { get; set; }

        public int Provider { get; set; }

        public CoOptEntity AirInfo { get; set; }

        public bool IsAdjustingInv { get; set; }

        public bool IsDTLinesChanged { get; set; }

        public string CustName { get; set; }

        public bool PL_NonIntegratedStock { get; set; }

        /// <summary>
        /// GLHelper and InvoiceData start null explicitly, so readers must check them before use.
        /// </summary>
        public GLEntryHelperEntity GLHelper { get; set; } = null;

        public InvoiceDocEntity InvoiceData { get; set; } = null;

        public List<SerialNumberAdjustEntity> SerialNumberAdjusts { get; set; }

        public bool TaxNotSetup { get; set; }

        /// <summary>
        /// Tax is typed object, so readers must cast it to whatever type the writer stored.
        /// </summary>
        public object Tax { get; set; }

        public decimal ReturnSubTotal { get; set; }

        public decimal ReturnTotalTax { get; set; }

        /// <summary>
        /// TaxLineList holds bare decimals, not entities, so each value carries no line identifier.
        /// </summary>
        public List<decimal> TaxLineList { get; set; }

        /// <summary>
        /// Tuple holds two decimals under the unnamed Item1 and Item2, so what each means rests on
        /// the code that writes it.
        /// </summary>
        public Tuple<decimal,decimal> Tuple { get; set; }

        public bool IsSPLineLevel { get; set; }

        public int Module { get; set; }

        public List<LineDimensionProfileEntity> DimensionsList { get; set; }

        public bool IsQuoteToSo { get; set; }

        public bool IsQuoteToInvoice { get; set; }

        public string ExistingQuoteNumber { get; set; }

        public List<AuthorizeTrackingEntity> AuthorizeTrackingList { get; set; }

        public bool IsCustomerChanged { get; set; }

        public string OldCustomerName { get; set; }

        public bool PL_DepartmentsEnabled { get; set; }

        public string GlLinkedAccountAR { get; set; }

        /// <summary>
        /// The split-payment and payment-plan cash and change amounts are stored as given, and none
        /// is computed from the totals.
        /// </summary>
        public decimal SplitPaymentCashAmount { get; set; }

        public decimal SplitPaymentChangeAmount { get; set; }

        public string ExistingSOSQNumber { get; set; }

        public decimal PaymentPlanCashAmount { get; set; }

        public decimal PaymentPlanChangeAmount { get; set; }
        
        /// <summary>
        /// This is display text and is not updated when SplitPaymentChangeAmount changes.
        /// </summary>
        public string SplitPaymentChangeAmountFormatted { get; set; }

        public decimal OrderTotalNonAccountPaymentSplitPmt { get; set; }

        public string LinkedAcctDoc_CurrencyExchange { get; set; }

        public string LinkedAcctDoc_CurrentEarnings { get; set; }

        public string LinkedAcctDoc_DeliveryAdvice { get; set; }

        public bool IsSoToInvoice { get; set; }

        public string ExistingSoNumber { get; set; }

        public bool IsSoNumberInv { get; set; }

        public string SoNumberInv { get; set; }

        public int SelectedPaymentIndex { get; set; }

        public bool IsOnAccount { get; set; }

        public string SelectedPayment { get; set; }

        public bool IsISTerm { get; set; }

        public string AccountNumber { get; set; }

        public bool IsSplitPmtUsed { get; set; }

        /// <summary>
        /// SplitPaymentTenderTypeEntities is an ObservableCollection while
        /// PaymentPlanTenderTypeEntities is a plain List, so only the first raises
        /// collection-change events.
        /// </summary>
        public ObservableCollection<TenderTypesEntity> SplitPaymentTenderTypeEntities { get; set; }

        public string TempGuid { get; set; }
        
        public string PODGuid { get; set; }

        public bool IsProjNotAllocAll { get; set; }
        
        public List<TenderTypesEntity> PaymentPlanTenderTypeEntities { get; set; }

        public string LinkedAccountSession_AcctNo { get; set; }

        public string PL_HomeCurrencyCode { get; set; }

        public string LinkedAcctDoc_Deposits { get; set; }

        public bool IsAutoApplyCreditNotes { get; set; }

        public bool PL_MulticurrencyEnabled { get; set; }

        public string LotNumberNotAvailable { get; set; }

        public string SerialLotNumberNotAvailable { get; set; }

        public string DocumentTypeIncorrect { get; set; }
        public bool IsActivateERPIntegration { get; set; }

        public bool IsERPAR { get; set; }

        public string CurrentUserRCNumber { get; set; }

        public List<int> DeleteSOLinesToBeCancelledList { get; set; }
        
        public string REName { get; set; }

        public List<AutoCompleteEntity> OptionalFieldsValue { get; set; }

        public bool IsProfitCenterAutoAssign { get; set; }

        public Guid ProfitCenterUID { get; set; }

        public int CentersRemoved { get; set; }

        public bool IsMultipleSOSQ { get; set; } = false;

        public bool IsPartialBackordersAllowed { get; set; } = false;

        public string BackOrderReasonCode { get; set; }

        /// <summary>
        /// ExceptionData and ExceptionMessage, declared later, are independent; setting the
        /// exception does not fill the message.
        /// </summary>
        public Exception ExceptionData { get; set; }

        public ObservableCollection<DeliveryCostsEntity> DeliveryCostList { get; set; }

        public bool IsMatrixType { get; set; }

        public string RecordTag { get; set; }

        /// <summary>
        /// IsApplyDiscount is a delegate, null until assigned, so callers must check it before
        /// invoking it; its answer is computed at each call, not stored.
        /// </summary>
        public Func<bool> IsApplyDiscount { get; set; }

        /// <summary>
        /// The Matrix totals, VatTemp, SubTotalTemp and DiscountVAT are separate decimals beside
        /// SubTotal, VAT and Total; no member copies one set into another.
        /// </summary>
        public decimal MatrixTotal { get; set; }

        public decimal MatrixSubTotal { get; set; }
       
        public string MatrixSubTotalTag { get; set; }

        public decimal MatrixVAT { get; set; }

        public decimal VatTemp { get; set; }

        public decimal SubTotalTemp { get; set; }

        public decimal DiscountVAT { get; set; }

        public bool IsBookMarkChkVisible { get; set; }

        public bool IsCreditNoteReasonVisible { get; set; }

        public bool IsCreditNoteEnabled { get; set; }

        public decimal OrderTotalNonAccountPaymentPlanDeposit { get; set; }

        public DateTime DueDate { get; set; }

        public string ExceptionMessage { get; set; }

        public SOConvert SOClear { get; set; }

        public decimal TotalMarginPercentage { get; set; }

        public string DeliveryLocationSelected { get; set; }

        public clTaxExemptions CustomerExemptions { get; set; }

        public string EDI { get; set; }

        public bool IsWorkshop { get; set; }

        public bool IsPODRequired { get; set; }

        public bool IsFromProcessInvoiceOrProcessInvoiceConvert { get; set; }

        public decimal TotalLaybyTendered { get; set; }

        /// <summary>
        /// ReceiptsHelper holds one helper, while ReceiptsHelpers holds a list; the two are not
        /// linked, so filling the list does not set the single helper.
        /// </summary>
        public ReceiptsHelper ReceiptsHelper { get; set; } = null;

        public List<ReceiptsHelper> ReceiptsHelpers { get; set; }

        /// <summary>
        /// Each ProcessReceiptInputEntity row carries one receipt's account, tender, totals and
        /// currency details.
        /// </summary>
        public List<ProcessReceiptInputEntity> processReceiptInputData { get; set; }

        public long NextSINumber { get; set; }

        public string ServiceableItem { get; set; }

        public string SINumber { get; set; }

        public long NextWQuoteNumber { get; set; }

        public string WQuoteNumber { get; set; }

        public string WQNumber { get; set; }

        public long NextProcessJobNumber { get; set; }

        public string ProcessJobNumber { get; set; }

        public string PJBNumber { get; set; }

        public long NextRequisitionNumber { get; set; }

        public string RequisitionNumber { get; set; }

        public string IRNumber { get; set; }

        public long NextInvoiceJobNumber { get; set; }

        public string InvoiceJobNumber { get; set; }

        public string IJBNumber { get; set; }

        /// <summary>
        /// CustomerSignature and DocumentSignature hold raw bytes with no format recorded here, so
        /// the reader and the writer must agree on it.
        /// </summary>
        public byte[] CustomerSignature { get; set; }

        public string SelectedCurrencyCode { get; set; }

        public decimal TotalCost { get; set; }

        public decimal TotalMarkup { get; set; }

        /// <summary>
        /// ARFHQCanApprove, IsRequiredApproval and IsQuoteApproved are independent flags; nothing
        /// here ties IsQuoteApproved to the other two.
        /// </summary>
        public bool ARFHQCanApprove { get; set; } = false;

        public bool IsRequiredApproval { get; set; }

        public bool IsQuoteApproved { get; set; } = false;

        public string SelectedDeliveryLocation { get; set; }

        public string SelectedTermsCombo { get; set; }

        public long NextQuoteSystemNumber { get; set; }

        public string QuSysNumber { get; set; }

        public ObservableCollection<FreehandQuotesEntity> FreehandEntites { get; set; }

        public List<string> DepartmentList { get; set; }

        public string VATNoText { get; set; }

        public string PL_POSDrawerSessionID { get; set; }

        public decimal PayScrnAmount { get; set; }

        public string PL_POSDrawerName { get; set; }

        public string CNReason { get; set; }

        public bool IsReference { get; set; }

        public string AutoInv { get; set; }

        public decimal PaymentAccount { get; set; }

        public int PL_POSClearAcctDepartment { get; set; }

        public bool IsLBToInvoice { get; set; } = false;

        /// <summary>
        /// ListInvBinExtRowid and ListInvBinExtRowIdBOM are separate lists of the same entity type,
        /// just as documentEntity and DocumentEntites hold one document and many.
        /// </summary>
        public List<InvExtBinEntity> ListInvBinExtRowid { get; set; }

        public byte[] DocumentSignature { get; set; }

        public DocumentEntity documentEntity { get; set; }

        public ObservableCollection<DocumentEntity> DocumentEntites { get; set; }

        public List<InvBOMEntity> ListBOM { get; set; }

        public List<InvExtBinEntity> ListInvBinExtRowIdBOM { get; set; }

        /// <summary>
        /// NextRCNumber, RCNumber, RecNum and the two NextDocNumberReceipts strings are stored
        /// separately, and none is derived from another.
        /// </summary>
        public long NextRCNumber { get; set; }

        public string RCNumber { get; set; }

        /// <summary>
        /// IsDuplicateReceiptNumber is a stored flag; nothing here compares receipt numbers to set
        /// it.
        /// </summary>
        public bool IsDuplicateReceiptNumber { get; set; }

        public string RecNum { get; set; }

        public string NextDocNumberReceipts { get; set; }

        public string NextDocNumberReceipts1 { get; set; }

        public UsersLocationEntity CurrentLocation { get; set; }

        public string CustomerDefaultTenderType { get; set; }

        public decimal SavingOnCashOnTender { get; set; }

        public string EmailId { get; set; }

        public bool IsEmailed { get; set; }

        public bool IsNewsSubscribed { get; set; }

        public int DAAccrualType { get; set; }

        public bool IsAdjustingDA { get; set; }

        public decimal RoundingAmount { get; set; }

        public bool IsSOGRVtoDAConv { get; set; }
        
        public bool IsConvertingReq { get; set; }

        public bool IsMultipleReq { get; set; }

        public bool IsRollback { get; set; }

        public string ExistingReqNumber { get; set; }

        public List<AutoCompleteEntity> AutoCompleteEntity { get; set; }

        public string SelectedDocDepartment { get; set; }

        public Guid OrderDocGUID { get; set; }

        public string LPO { get; set; }

        public EFDInvoiceEntity EFDInvoiceEntity { get; set; }

        public List<FEFTPaymentEntity> FEFTPaymentList { get; set; }

        public string CashTender { get; set; }

        /// <summary>
        /// The Uganda and Zambia flags start false, while the Zambia, Kenya and Mauritius helper
        /// objects have no initializer and stay null until assigned.
        /// </summary>
        public bool IsUgandaCountryTransaction { get; set; } = false;

        public bool IsZambiaCountryTransaction { get; set; } = false;

        public string ReturnInvoiceNo { get; set; }

        public ZambiaCountryTransactionHelperEntity ZambiaCountryTransactionHelperEntity { get; set; }

        public bool IsCustomerCashReceipt { get; set; } = false;

        public KenyaCountryTransactionHelperEntity KenyaCountryTransactionHelperEntity { get; set; }

        /// <summary>
        /// The type is MauritiusTransactionHelperEntity, nested inside
        /// MauritiusCountryTransactionHelperEntity, and the property reuses the outer type's name.
        /// </summary>
        public MauritiusCountryTransactionHelperEntity.MauritiusTransactionHelperEntity MauritiusCountryTransactionHelperEntity { get; set; }

        public InvSerialTypeEntity InvSerialTypeEntity { get; set; }

        /// <summary>
        /// MSysVariablesEntityMobile starts null explicitly, the same as its default.
        /// </summary>
        public MSysVariablesEntity MSysVariablesEntityMobile { get; set; } = null;

        /// <summary>
        /// The document's tax row as the point of sale sends it (POSDashboardService's tax records):
        /// the sales control account (the default one when none is set), the rate, the tax and
        /// taxed totals in home and foreign currency, and the tax authority's description.
        /// </summary>
        public long? SalesControlAccount { get; set; }
        /// <summary>
        /// Both control accounts are nullable longs, so an absent account is null rather than zero.
        /// </summary>
        public long? DefiSalesControlAccount { get; set; }
        /// <summary>
        /// TaxAmt, TaxTotalAmt and their F forms are stored as received, and none is computed from
        /// TaxPerc here.
        /// </summary>
        public decimal TaxPerc { get; set; }
        public decimal TaxAmt { get; set; }
        public decimal TaxTotalAmt { get; set; }
        public decimal TaxAmtF { get; set; }
        public decimal TaxTotalAmtF { get; set; }
        public string TaxAuthDesc { get; set; }


    }
}
