/*
 * Holds the working state of one accounts-payable purchase document in a single mutable object. It
 * carries line-level values (part, quantities, price, tax, discount, cost, serial, lot and
 * dimension data), document header and total values in home and foreign amounts, document numbers,
 * conversion and payment flags, and country-specific helper objects. Every member is an automatic
 * property with no logic, so nothing here validates input, computes a total or keeps related
 * values in step. The code that fills the object must set amounts, formatted strings and flags so
 * they agree. Reference-typed members, collections included, are null until something assigns
 * them.
 */
#region Using
using Palladium.Entities.CommonEntity;
using NorreLio.Obberen.Common.Tax;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using NorreLio.Obberen.Common;
#endregion

namespace Palladium.Entities.AccountsPayable
{
    /// <summary>
    /// Derives from BaseEntity like the landed and rebate entities, but none of its setters call
    /// OnPropertyChanged, so replacing a value here raises no change notification from this class.
    /// </summary>
    public class PurchasesHelperEntity : BaseEntity
    {
        /// <summary>
        /// strPartNumber and PartNumber are two separate storage slots. Writing one leaves the
        /// other unchanged, so a reader must use the same one the writer filled.
        /// </summary>
        public  string strPartNumber { get; set; }
        public int LineNumber { get; set; }
        public string PartNumber { get; set; }
        public string Location { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Quantities are decimal, so fractional amounts such as 2.5 units are kept exactly.
        /// Nothing here ties OpenQty, SellQty, StockQty, POQty, BuyQty or OldQty to Qty or to each
        /// other.
        /// </summary>
        public decimal Qty { get; set; }
        public decimal OpenQty { get; set; }
        public string Unit { get; set; }
        public decimal Price { get; set; }

        public string Source { get; set; }

        public decimal DiscountPercentage { get; set; }
        public decimal MarginPercentage { get; set; }

        public string TaxCode { get; set; }
        public decimal Tax { get; set; }
        public decimal Amount { get; set; }

        /// <summary>
        /// Typed as object, so a reader must cast to whatever type the writer stored, and a
        /// mismatched cast throws InvalidCastException at run time. TaxCodes further down carries a
        /// typed clTaxCodes value and is set independently of this one.
        /// </summary>
        public object TaxObject { get; set; }

        /// <summary>
        /// A byte holds only 0 to 255. Assigning an int needs an explicit cast, which wraps
        /// out-of-range values unless it runs in a checked context; for example, (byte)256 gives 0.
        /// </summary>
        public byte Type { get; set; }

        public bool IsAllowChngPrice { get; set; }
        public decimal SellQty { get; set; }

        /// <summary>
        /// Inv1 to Inv6 and Line1 to Line12 are fixed-count slots, the same counts as InvField1–6
        /// and LineField1–12 on PurchasessREDTVendorEntity. Values are told apart only by position,
        /// and there is no room for a seventh or thirteenth value.
        /// </summary>
        public string Inv1 { get; set; }
        public string Inv2 { get; set; }
        public string Inv3 { get; set; }
        public string Inv4 { get; set; }
        public string Inv5 { get; set; }
        public string Inv6 { get; set; }

        public string Line1 { get; set; }
        public string Line2 { get; set; }
        public string Line3 { get; set; }
        public string Line4 { get; set; }
        public string Line5 { get; set; }
        public string Line6 { get; set; }
        public string Line7 { get; set; }
        public string Line8 { get; set; }
        public string Line9 { get; set; }
        public string Line10 { get; set; }
        public string Line11 { get; set; }
        public string Line12 { get; set; }

        /// <summary>
        /// Discount is stored apart from DiscountPercentage, DiscountAmount and DiscountTempPerc,
        /// and none is derived from another here.
        /// </summary>
        public decimal Discount { get; set; }
        public bool IsDiscountTAX { get; set; }

        public string ProjectName { get; set; }

        public decimal StockQty { get; set; }
        public string StockUnit { get; set; }

        public decimal OrigPOStockQty { get; set; }

        public string SerialOrLot { get; set; }
        public bool IsInventorySerial { get; set; }
        public bool IsMethod { get; set; }

        public decimal OrigPrice { get; set; }
        public decimal OrigDiscountPercent { get; set; }
        public decimal SellFromStock { get; set; }
        public decimal RemainOnPOStockQty { get; set; }
        public decimal Cost { get; set; }
        public decimal OrigQtyRemain { get; set; }
        public bool IsCancelItemOrder { get; set; }
        public decimal ImageCount { get; set; }
        public string SalesPerson { get; set; }
        public bool IsVoucherEnabled { get; set; }
        /// <summary>
        /// VoucherCode is an object like TaxObject, so readers need a cast that matches the stored
        /// type.
        /// </summary>
        public object VoucherCode { get; set; }
        public string DimensionProfile { get; set; }

        public bool IsCostPriceDefault { get; set; }
        public bool IsCostPriceOverride { get; set; }
        public decimal CostPriceValue { get; set; }
        public decimal CostPriceTotal { get; set; }
        public decimal POQty { get; set; }
        public decimal POQtyRemain { get; set; }
        public string Extended { get; set; }
        public string PreviousBuyers { get; set; }

        public bool IsPOToPI { get; set; }
        public bool IsPQToPI { get; set; }
        public string PODocNum { get; set; }
        public string POVendName { get; set; }
        public int PODocItemLineNo { get; set; }
        public string PQDocNum { set; get; }

        public bool IsMarginOverride { get; set; }
        /// <summary>
        /// An unset Guid is Guid.Empty. ContainerItemGUID below is nullable, so it can record "no
        /// container" as null, separately from Guid.Empty.
        /// </summary>
        public Guid DimensionGUID { get; set; }
        public decimal ItemWeight { get; set; }
        public decimal VolumetricWeight { get; set; }
        public string UnitOfMeasureWeight { get; set; }
        public bool IsContainerItem { get; set; }
        public bool IsUpsellItem { get; set; }
        public bool IsUpsellItemLaunched { get; set; }
        public bool IsCostDel { get; set; }

        public int BillingMethod { get; set; }

        public bool IsSerialDimension { get; set; }
        /// <summary>
        /// The list is not created here, so it is null until assigned; enumerating it while null
        /// throws NullReferenceException.
        /// </summary>
        public List<SerialNumberEntity> UserData { get; set; }

        public string REName { get; set; }
        public Guid TransactionFieldGUID { get; set; }
        public Guid? ContainerItemGUID { get; set; }

        public bool IsApplyEmbeddedTypeQuantity { get; set; }
        public string Stage { get; set; }

        public bool IsApplyDiscountRow { get; set; }

        /// <summary>
        /// The nullable CashPrice lets "no cash price" be null rather than 0. Lifted arithmetic
        /// propagates the null: CashPrice * Qty with CashPrice null gives null, not 0.
        /// </summary>
        public decimal? CashPrice { get; set; }
        public decimal CashAmount { get; set; }
        public bool IsCashAmountApplied { get; set; }
        public bool IsCashPrice { get; set; }
        public decimal AmountIncTax { get; set; }
        public string OrigDocID { get; set; }
        public bool IsFromProcessJob { get; set; }
        public decimal BuyToStock { get; set; }
        public decimal FixedCost { get; set; }
        public bool IsUseLPP { get; set; }
        public int RowId { get; set; }
        public string Bin { get; set; }
        public decimal OldQty { get; set; }
        public decimal BuyQty { get; set; }
        public string OldLocation { get; set; }
        /// <summary>
        /// TaxCodes, TransactionType and the header values that follow belong to the whole
        /// document, not to a line.
        /// </summary>
        public clTaxCodes TaxCodes { get; set; }
        public byte TransactionType { get; set; }
        public string VendorCurrencyCode { get; set; }
        public decimal ExchangeValue { get; set; }
        public string DocumentNumber { get; set; }
        /// <summary>
        /// Unset DateTime properties hold DateTime.MinValue. Code that reads them cannot tell
        /// "unset" from a real value except by comparing against that constant.
        /// </summary>
        public DateTime SystemDate { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime DocumentDate { get; set; }
        public DateTime Required { get; set; }

        public string UserName { get; set; }

        public string CustomerNumber { get; set; }
        public string BoughtFrom { get; set; }
        public string ShipTo { get; set; }
        public string VendInvNo { get; set; }

        public bool IsConvertingPO { get; set; }
        public bool IsConvertingGV { get; set; }

        public bool IsRollBack { get; set; }

        public bool IsMultipleGRV { get; set; }
        public string ConvertingDocNumber { get; set; }

        public string Reference { get; set; }
        public decimal DiscountTempPerc { get; set; }
        public decimal SubTotal { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal VAT { get; set; }
        public decimal Total { get; set; }
        public string Notes { get; set; }

        public BuyersEntity SelectedBuyer { get; set; }
        public string SelectedDepartment { get; set; }
        public int SelectedDepartmentIndex { get; set; }
        public string AdditionalInfo { get; set; }
        public string CurrencyCode { get; set; }
        public bool IsForeign { get; set; }

        /// <summary>
        /// The foreign totals are kept alongside SubTotal, DiscountAmount, VAT and Total.
        /// ExchangeValue and CurrencyCode are stored on their own, and nothing here converts
        /// between home and foreign amounts.
        /// </summary>
        public decimal SubTotalForeign { get; set; }
        public decimal DiscountAmountForeign { get; set; }
        public decimal VATForeign { get; set; }
        public decimal TotalForeign { get; set; }
        public decimal DeliveryCostForeign { get; set; }

        public string Term { get; set; }
        /// <summary>
        /// Dept is nullable, so null (no department) is distinct from department 0.
        /// </summary>
        public int? Dept { get; set; }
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

        /// <summary>
        /// The formatted strings are not derived from the decimal totals here. After changing
        /// SubTotal, DiscountAmount, VAT, Total or a delivery cost, the writer must refresh these
        /// strings or they will show stale text.
        /// </summary>
        public string SubFormatted { get; set; }
        public string DiscountFormatted { get; set; }
        public string VATFormatted { get; set; }
        public string TotalFormatted { get; set; }
        public string DeliveryCostFormatted { get; set; }

        public string OrdFQDocID { get; set; }
        public string StatusTypeCode { get; set; }
        public bool IsBookmark { get; set; }
        public bool IsSalesFreehandQuotes { get; set; }
        public bool IsSalesOrder { get; set; }
        public string SalesFQDocNumber { get; set; }

        public decimal TotalWeight { get; set; }
        public decimal TotalVolWeight { get; set; }

        public int RevisionNumber { get; set; }
        public StatusTypesEntity SelectedStatusType { get; set; }

        public bool IsBookmarkChkVisible { get; set; }
        public bool IsBookmarkChecked { get; set; }

        public OrderDocEntity PurchasesOrderDocEntity { get; set; }

        public bool IsActivateProcessingDoc { get; set; }

        public string SelectedRevisionNumber { get; set; }

        public bool IsAllowReceiptOnSalesOrder { get; set; }

        /// <summary>
        /// Adding or removing items raises CollectionChanged from the collection itself. Assigning
        /// a new collection to the property raises no notification, because the setter is
        /// automatic.
        /// </summary>
        public ObservableCollection<PurchasesEntity> PurchasesEntities { get; set; }
        public string PINumber { get; set; }
        public string PONumber { get; set; }
        public string RQNumber { get; set; }
        public string DNNumber { get; set; }
        public string PYNumber { get; set; }
        public string DocumentType { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// The next document numbers are long and independent of the string numbers PINumber,
        /// PONumber, DNNumber and RQNumber above. Nothing here increments or formats them.
        /// </summary>
        public long NextPINumber { get; set; }
        public long NextPONumber { get; set; }
        public long NextDNNumber { get; set; }
        public long NextRQNumber { get; set; }
        public bool IsMaintainCenters { get; set; }
        public bool PL_VoucherIntegrationDisabled { get; set; }
        public bool IsCreditBtnSelected { get; set; }
        public string OrigDocNumber { get; set; }
        public bool IsAdjustingInv { get; set; }
        public bool IsAdjusting { get; set; }
        public bool IsDTLinesChanged { get; set; }
        public string VendName { get; set; }
        public bool PL_NonIntegratedStock { get; set; }
        public GLEntryHelperEntity GLHelper { get; set; }
        public InvoiceDocPEntity InvoiceData { get; set; }
        public List<SerialNumberAdjustEntity> SerialNumberAdjusts { get; set; }
        public List<PurchasePriceEntity> OldPurchasePriceList { get; set; }
        public bool TaxNotSetup { get; set; }
        public decimal ReturnSubTotal { get; set; }
        public decimal ReturnTotalTax { get; set; }
        public List<decimal> TaxLineList { get; set; }
        /// <summary>
        /// Tuple&lt;decimal, decimal&gt; is immutable, so Item1 and Item2 cannot be changed once
        /// created; changing either means assigning a new Tuple to this property.
        /// </summary>
        public Tuple<decimal, decimal> Tuple { get; set; }
        public int Module { get; set; }
        public List<LineDimensionProfileEntity> DimensionsList { get; set; }
        public List<AuthorizeTrackingEntity> AuthorizeTrackingList { get; set; }
        public bool IsVendorChanged { get; set; }
        public string OldVendorName { get; set; }
        public bool PL_DepartmentsEnabled { get; set; }
        public string GlLinkedAccountAP { get; set; }
        public decimal SplitPaymentCashAmount { get; set; }
        public decimal SplitPaymentChangeAmount { get; set; }
        public decimal PaymentPlanCashAmount { get; set; }
        public decimal PaymentPlanChangeAmount { get; set; }
        public string SplitPaymentChangeAmountFormatted { get; set; }
        public decimal OrderTotalNonAccountPaymentSplitPmt { get; set; }
        public string LinkedAcctDoc_CurrencyExchange { get; set; }
        public string LinkedAcctDoc_CurrentEarnings { get; set; }
        public string LinkedAcctDoc_DeliveryAdvice { get; set; }
        public string SoNumberInv { get; set; }
        public int SelectedPaymentIndex { get; set; }
        public bool IsOnAccount { get; set; }
        public string SelectedPayment { get; set; }
        public string AccountNumber { get; set; }
        public ObservableCollection<TenderTypesEntity> SplitPaymentTenderTypeEntities { get; set; }
        public string TempGuid { get; set; }
        public bool IsProjNotAllocAll { get; set; }
        public List<TenderTypesEntity> PaymentPlanTenderTypeEntities { get; set; }
        public string LinkedAccountSession_AcctNo { get; set; }
        public string PL_HomeCurrencyCode { get; set; }
        public string LinkedAcctDoc_Deposits { get; set; }
        public bool PL_MulticurrencyEnabled { get; set; }
        public string LotNumberNotAvailable { get; set; }
        public string SerialLotNumberNotAvailable { get; set; }
        public string DocumentTypeIncorrect { get; set; }
        public bool IsActivateERPIntegration { get; set; }
        public List<int> DeleteSOLinesToBeCancelledList { get; set; }
        public List<AutoCompleteEntity> OptionalFieldsValue { get; set; }
        public int CentersRemoved { get; set; }
        public bool IsMultiplePORQ { get; set; }
        /// <summary>
        /// ExceptionData and ExceptionMessage below are stored independently, so one can be set
        /// while the other is null.
        /// </summary>
        public Exception ExceptionData { get; set; }
        public bool IsMatrixType { get; set; }

        public string RecordTag { get; set; }
        /// <summary>
        /// A delegate rather than a stored flag. It is null until assigned, calling it while null
        /// throws NullReferenceException, and each call re-runs the delegate, so its answer can
        /// differ between calls.
        /// </summary>
        public Func<bool> IsApplyDiscount { get; set; }
        public decimal MatrixTotal { get; set; }
        public decimal MatrixSubTotal { get; set; }
        public string MatrixSubTotalTag { get; set; }
        public decimal MatrixVAT { get; set; }
        public decimal VatTemp { get; set; }
        public decimal SubTotalTemp { get; set; }
        public decimal DiscountVAT { get; set; }
        /// <summary>
        /// This differs from IsBookmarkChkVisible only by the capital M. C# is case-sensitive, so
        /// these are two separate properties and setting one leaves the other unchanged.
        /// </summary>
        public bool IsBookMarkChkVisible { get; set; }
        public bool IsCreditNoteReasonVisible { get; set; }
        public bool IsCreditNoteEnabled { get; set; }
        public string ExceptionMessage { get; set; }
        public SOConvert SOClear { get; set; }
        public decimal TotalMarginPercentage { get; set; }
        public string DeliveryLocationSelected { get; set; }
        public clTaxExemptions CustomerExemptions { get; set; }
        public string EDI { get; set; }
        public decimal TotalLaybyTendered { get; set; }

        public ReceiptsHelper ReceiptsHelper { get; set; }
        public List<ReceiptsHelper> ReceiptsHelpers { get; set; }
        public List<ProcessReceiptInputEntity> processReceiptInputData { get; set; }
        /// <summary>
        /// An array is a reference type, so the property holds a reference to the caller's array.
        /// Later changes made through another reference to the same array show up here too.
        /// </summary>
        public byte[] CustomerSignature { get; set; }
        public string SelectedCurrencyCode { get; set; }
        public decimal TotalCost { get; set; }
        public decimal TotalMarkup { get; set; }
        public bool ARFHQCanApprove { get; set; }
        public bool IsRequiredApproval { get; set; }
        public bool IsQuoteApproved { get; set; }
        public string SelectedDeliveryLocation { get; set; }
        public string SelectedTermsCombo { get; set; }
        public long NextQuoteSystemNumber { get; set; }
        public string QuSysNumber { get; set; }
        public ObservableCollection<FreehandQuotesEntity> FreehandEntites { get; set; }
        public List<string> DepartmentList { get; set; }
        public string PL_POSDrawerSessionID { get; set; }
        public decimal PayScrnAmount { get; set; }
        public string PL_POSDrawerName { get; set; }
        public string CNReason { get; set; }
        public bool IsReference { get; set; }
        public string AutoInv { get; set; }
        public decimal PaymentAccount { get; set; }
        public int PL_POSClearAcctDepartment { get; set; }
        public bool IsLBToInvoice { get; set; }
        /// <summary>
        /// Like the other lists in this class, ListInvBinExtRowid, DepartmentList,
        /// PurchasePriceList and OldPurchasePriceList start null rather than empty.
        /// </summary>
        public List<InvExtBinEntity> ListInvBinExtRowid { get; set; }
        public UsersLocationEntity CurrentLocation { get; set; }
        public decimal SavingOnCashOnTender { get; set; }
        public string EmailId { get; set; }
        public bool IsEmailed { get; set; }
        public bool IsNewsSubscribed { get; set; }
        public int GRVAccrualType { get; set; }
        public decimal RoundingAmount { get; set; }
        public bool IsMultipleReq { get; set; }
        public string ExistingReqNumber { get; set; }
        public List<AutoCompleteEntity> AutoCompleteEntity { set; get; }
        public string SelectedDocDepartment { set; get; }
        public Guid OrderDocGUID { get; set; }
        public string LPO { get; set; }
        public EFDInvoiceEntity EFDInvoiceEntity { get; set; }
        public bool IsFQConvert { get; set; }
        public bool IsPurchaseOrderCopy { get; set; }
        public bool IsPurchaseOrderCopyMulti { get; set; }
        public string OrdRFQDocID { get; set; }
        public bool IsRFQConvert { get; set; }
        public bool IsUsingPOApprovals { get; set; }
        public string currentDocNumber { get; set; }
        public string CreatorUser { get; set; }
        public List<InvPurchaseTargetBudgetInfoEntity> ListPurchaseTargetBudgetInfo { get; set; }
        public string OldVendorNumber { get; set; }
        public bool IsConvertingRQ { get; set; }
        public bool IsPOReorder { get; set; }
        public List<PurchasePriceEntity> PurchasePriceList { get; set; }
        /// <summary>
        /// The property has the same name as its type. Inside this class, member access on
        /// eTIMSStockType resolves either to the type or to the property depending on the member
        /// named.
        /// </summary>
        public eTIMSStockType eTIMSStockType { get; set; }
        /// <summary>
        /// The country helper objects for Kenya and Zambia are null unless assigned, so code
        /// reading them must handle the null case.
        /// </summary>
        public KenyaCountryTransactionHelperEntity kenyaTransactionEnt { get; set; }
        #region  Zambia
        public ZambiaCountryTransactionHelperEntity ZambiaCountryTransactionHelperEntity { get; set; }
        #endregion
    }
}
