/*
 * Gathers, in one object, the values a receipt run passes between steps: customer and document
 * details, bank and currency data, running totals, withholding-tax choices, POS session values,
 * grid rows and tax lines. Every member is a public auto-property or field with no logic. Nothing
 * is validated or recalculated when a value is set, so callers must keep related values consistent
 * themselves.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Palladium.Entities
{
    public class ReceiptsHelper : BaseEntity
    {
        /// <summary>
        /// oTaxCodes is the only public field in this class; every other member is an
        /// auto-property.
        /// </summary>
        public NorreLio.Obberen.Common.Tax.clTaxCodes oTaxCodes;

        public NorreLio.Obberen.Common.Tax.clTaxLine clTaxLine { get; set; }

        public NorreLio.Obberen.Common.Tax.clTaxExemptions _clTaxExemptions { get; set; }

        public long PayID { get; set; }

        public string CustName { get; set; }

        public string PL_oCurrentUser { get; set; }

        public string CustTransType { get; set; }

        public int PL_CustTransDTType { get; set; }

        public string PL_CustTransType { get; set; }

        public string PL_HomeCurrencyCode { get; set; }

        public string CustNumber { get; set; }

        public string SourceDoc { get; set; }

        public DateTime DocumentDate { get; set; }

        /// <summary>
        /// lngJourID is a byte and holds only 0 to 255, while jourID below is a long; the two are
        /// separate values, and setting one leaves the other unchanged.
        /// </summary>
        public byte lngJourID { get; set; }

        public string CustomerCurrencyCode { get; set; }

        public string CustNameList { get; set; }

        public decimal CustExchangeRate { get; set; }

        public decimal TotalDeposits { get; set; }

        public decimal TotalDepositsF { get; set; }

        public decimal HomeSubTotal { get; set; }

        public string BankCurrency { get; set; }

        public bool BankIsForiegn { get; set; }

        public decimal BankExchange { get; set; }

        public string Account { get; set; }

        public string DeptAccount { get; set; }

        public string Comment { get; set; }

        public decimal BankAmount { get; set; }

        public decimal Deposit { get; set; }

        /// <summary>
        /// IsForeign and bitIsForeign are independent flags, and nothing here keeps them equal.
        /// </summary>
        public bool IsForeign { get; set; }

        public bool bitIsForeign { get; set; }

        public decimal TotalARAmount { get; set; }

        public decimal DiscMatched { get; set; }

        public decimal TotalARAmountF { get; set; }

        public string SelectedWTTaxCode { get; set; }

        public string SelectedPaidBy { get; set; }

        public decimal TotalVariance { get; set; }

        public decimal TotalBankAmount { get; set; }

        public decimal TotalBankAmountF { get; set; }

        public decimal TotalBankVariance { get; set; }

        public decimal Total { get; set; }

        /// <summary>
        /// PaidByIndex is stored as decimal, so using it as an index needs a conversion.
        /// </summary>
        public decimal PaidByIndex { get; set; }

        public decimal WithholdTax { get; set; }

        public decimal WithholdTaxAmt { get; set; }

        public string POSDrawerSessionID { get; set; }

        public long NextRCNumber { get; set; }

        public decimal ReturnSubTotal { get; set; }

        public decimal ReturnTotalTax { get; set; }

        public decimal ReturnTotal { get; set; }

        public int PL_TaxModule { get; set; }

        public int PL_TaxType { get; set; }
        
        public bool FromPOS { get; set; }

        public DateTime CurrentYearBegan { get; set; }

        public string DefCodeByCustomer { get; set; }

        /// <summary>
        /// receiptGridTableType is a List and ReceiptGridData is an ObservableCollection of the
        /// same row type, so they are distinct objects. Adding or removing a row in one does not
        /// change the other, although both may refer to the same row instances.
        /// </summary>
        public List<ReceiptsCustomerEntity> receiptGridTableType { get; set; }

        public ObservableCollection<ReceiptsCustomerEntity> ReceiptGridData { get; set; }

        public List<NorreLio.Obberen.Common.Tax.clTaxLine> taxLineTableType { get; set; }

        public NorreLio.Obberen.Common.Tax.clTaxLine taxline { get; set; }

        public long jourID { get; set; }

        public long CustPayID { get; set; }

        public bool PL_DepartmentsEnabled { get; set; }

        public int WTTaxCodeIndex { get; set; }

        public ObservableCollection<string> WTTaxCodeHiddenItems { get; set; }

        public string SelectedTenderType { get; set; }

        public string RCNumber { get; set; }

        public decimal CustExchangeLocal { get; set; }

        public string CustomerNamePOS { get; set; }

        public ObservableCollection<string> CustomerDataList { get; set; }

        public string TempGuid { get; set; }

        public TenderTypesEntity _tenderTypesEntity { get; set; }

        public string SelectedDocDepartment { get; set; }

        public bool IsWTchanged { get; set; }

        public bool IsPOSSync { get; set; }

        public bool IsForeignTenderType { get; set; }

        public bool IsRollBack { get; set; }

        /// <summary>
        /// This stores an exception object as data. It stays null until assigned, and nothing here
        /// throws it.
        /// </summary>
        public Exception ExceptionData { get; set; }

        public decimal SelectedTenderExchangeValue { get; set; }

        public string SelectedTenderCurrency { get; set; }

        public decimal SelectedTenderTotalF { get; set; }

        /// <summary>
        /// CustomersListBinding is a third collection of the same row type, separate from the two
        /// grid collections above.
        /// </summary>
        public ObservableCollection<ReceiptsCustomerEntity> CustomersListBinding { get; set; }

        public List<FEFTPaymentEntity> FEFTPaymentList { get; set; }

        public string KeepOfflineConnectionString { get; set; }

        public GLEntryHelperEntity GLHelper { get; set; }

        public Guid SessionId { get; set; }

    }
}
