/*
 * Holds the working state of a cash book batch: flags, department, document, account and comment,
 * debit and credit, exchange values, journal and job numbers, selected currency, receipt and
 * payment line collections with a tax code object for each, and an exception with a roll-back
 * flag. Members whose names start with an underscore are still public auto-properties, so any
 * holder can read or set them.
 */
using System;
using System.Collections.ObjectModel;
using NorreLio.Obberen.Common.Tax;

namespace Palladium.Entities.GeneralLedger.Processing
{
    public class CashBookBatchHelperEntity : BaseEntity
    {
        public bool _isAdjustingEntry { get; set; }
        public bool _isDTLinesChanged { get; set; }
        public bool _isMaintainCenters { get; set; }
        public bool _isProjPayNotAllocAll { get; set; }
        public bool _isProjRecNotAllocAll { get; set; }
        public bool _isCurrentYearAdj { get; set; }
        public int _department { get; set; }
        public int SelectedTab { get; set; }
        public string DocNumber { get; set; }
        public string Account { get; set; }
        public string Comment { get; set; }
        public string tempGuid { get; set; }
        public string rEName { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public decimal originalROE { get; set; }
        public decimal ExchangeValue { get; set; }
        public long nextJENumber { get; set; }
        public long lngNextJobNumber { get; set; }
        public long adjJournalID { get; set; }
        public long journalID { get; set; }
        /// <summary>
        /// SelectedCurrencyCodeCombo and _selectedCurrencyCodeCombo are two independent properties;
        /// setting one leaves the other unchanged.
        /// </summary>
        public CurrencyEntity SelectedCurrencyCodeCombo { get; set; }
        public CurrencyEntity _selectedCurrencyCodeCombo { get; set; }
        public DateTime DtpDate { get; set; }
        public string UserName { get; set; }
        public string AccountDesc { get; set; }
        /// <summary>
        /// ExceptionData is null and IsRollBack false until set.
        /// </summary>
        public Exception ExceptionData { get; set; }
        public bool IsRollBack { get; set; }
        public string SelectedUpdateBankItem { get; set; }
        /// <summary>
        /// Both collections are null until assigned.
        /// </summary>
        public ObservableCollection<AccountPaymentEntity> AccountReceiptEntities { get; set; }
        public ObservableCollection<AccountPaymentEntity> AccountPaymentEntities { get; set; }
        public clTaxCodes oTaxCodesReceipts { get; set; }
        public clTaxCodes oTaxCodesPayments { get; set; }
        public GLEntryHelperEntity glHelper { get; set; }
    }
}
