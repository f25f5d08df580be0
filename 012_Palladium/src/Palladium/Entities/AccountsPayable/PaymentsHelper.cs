/*
 * Gathers the state of one payment operation in a single object: ids and numbers, vendor and bank
 * details, currency and exchange values, totals and variances, withholding tax settings, tender
 * details, tax objects, the grid rows and an exception slot. Every member is a plain auto-property
 * or a public field, so nothing is announced when a value changes, and this class computes none of
 * them from the others.
 */
using NorreLio.Obberen.Common.Tax;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Palladium.Entities.AccountsPayable
{
    public class PaymentsHelper : BaseEntity
    {
        public long PayID { get; set; }
        public string PL_oCurrentUser { get; set; }
        public string VendTransType { get; set; }
        public int PL_VendTransDTType { get; set; }
        public string PL_VendTransType { get; set; }
        public string PL_HomeCurrencyCode { get; set; }
        public string VendNumber { get; set; }
        public string VendName { get; set; }
        public bool IsAdjusting { get; set; }
        public long PayIDLoaded { get; set; }
        public GLEntryHelperEntity GLHelper { get; set; }
        public string SourceDoc { get; set; }
        public DateTime DocumentDate { get; set; }
        /// <summary>
        /// lngJourID is a byte while jourID further down is a long; they are separate members, and
        /// setting one does not update the other.
        /// </summary>
        public byte lngJourID { get; set; }
        public string VendorCurrencyCode { get; set; }
        public decimal VendExchange { get; set; }
        public decimal TotalPrePayments { get; set; }
        public decimal TotalPrePaymentsF { get; set; }
        public decimal HomeSubTotal { get; set; }
        public string BankCurrency { get; set; }
        public bool BankIsForiegn { get; set; }
        public decimal BankExchange { get; set; }
        public string Account { get; set; }
        public string DeptAccount { get; set; }
        public string Comment { get; set; }
        public string Reference { get; set; }
        public decimal BankAmount { get; set; }
        public decimal PrePayment { get; set; }
        /// <summary>
        /// IsForeign and bitIsForeign are independent flags, as are BankIsForiegn and
        /// IsForeignTenderType; each must be set on its own.
        /// </summary>
        public bool IsForeign { get; set; }
        public bool bitIsForeign { get; set; }
        public decimal TotalAPAmount { get; set; }
        public decimal DiscMatched { get; set; }
        public decimal TotalAPAmountF { get; set; }
        public string SelectedWTTaxCode { get; set; }
        public string SelectedPaidBy { get; set; }
        public decimal TotalVariance { get; set; }
        public decimal TotalBankAmount { get; set; }
        public decimal TotalBankAmountF { get; set; }
        public decimal TotalBankVariance { get; set; }
        public decimal Total { get; set; }
        public decimal PaidByIndex { get; set; }
        public decimal WithholdTax { get; set; }
        public decimal WithholdTaxAmt { get; set; }
        public string POSDrawerSessionID { get; set; }
        public long NextPYNumber { get; set; }
        public decimal ReturnSubTotal { get; set; }
        public decimal ReturnTotalTax { get; set; }
        public decimal ReturnTotal { get; set; }
        public int PL_TaxModule { get; set; }
        public int PL_TaxType { get; set; }
        public bool FromPOS { get; set; }
        public DateTime CurrentYearBegan { get; set; }
        public string DefCodeByVendor { get; set; }
        /// <summary>
        /// PaymentsGridData and PaymentsEntities are two separate collections of the same row type;
        /// both start null, and filling one does not fill the other.
        /// </summary>
        public ObservableCollection<PaymentsEntity> PaymentsGridData { get; set; }
        /// <summary>
        /// taxLineTableType holds a list of tax lines, while taxline and clTaxLine each hold a
        /// single one; the property clTaxLine shares its type's name, so inside this class the bare
        /// name can mean either the type or the property.
        /// </summary>
        public List<clTaxLine> taxLineTableType { get; set; }
        public clTaxLine taxline { get; set; }
        public clTaxLine clTaxLine { get; set; }
        /// <summary>
        /// oTaxCodes is a public field rather than a property, so binding and reflection over
        /// properties will not find it.
        /// </summary>
        public NorreLio.Obberen.Common.Tax.clTaxCodes oTaxCodes;
        public long jourID { get; set; }
        public bool IsRollBack { get; set; }
        public long VendPayID { get; set; }
        public bool PL_DepartmentsEnabled { get; set; }
        public int WTTaxCodeIndex { get; set; }
        public ObservableCollection<string> WTTaxCodeHiddenItems { get; set; }
        public string SelectedTenderType { get; set; }
        public string PYNumber { get; set; }
        public string TempGuid { get; set; }
        public TenderTypesEntity _tenderTypesEntity { get; set; }
        public string SelectedDocDepartment { get; set; }
        public bool IsWTchanged { get; set; }
        public long PaymentApprovalDepositIDLoaded { get; set; }
        public bool IsForeignTenderType { get; set; }
        public decimal SelectedTenderExchangeValue { get; set; }
        public string SelectedTenderCurrency { get; set; }
        public decimal SelectedTenderTotalF { get; set; }
        public clTaxExemptions _clTaxExemptions { get; set; }
        public ObservableCollection<PaymentsEntity> PaymentsEntities { get; set; }
        public bool IsBankManagerForm { get; set; }
        /// <summary>
        /// ExceptionData lets an Exception travel with the rest of this state; nothing in this
        /// class sets or inspects it.
        /// </summary>
        public Exception ExceptionData { get; set; }
    }
}
