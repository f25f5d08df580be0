/*
 * One line for applying a journal entry against a customer or vendor document: party number and
 * name, document date and reference, debit and credit, currency and exchange, local, foreign and
 * original amounts, document IDs, flags and the amount applied. Debit and Credit are the only
 * members that call OnPropertyChanged.
 */
using System;

namespace Palladium.Entities.GeneralLedger.Processing
{
    /// <summary>
    /// global:: makes the base class name resolve from the root namespace.
    /// </summary>
    public class JournalEntryApplyEntity : global::Palladium.Entities.BaseEntity
    {
        public string CuVeNumber { get; set; }
        public string CuVeName { get; set; }
        public DateTime DocDate { get; set; }
        public string Document { get; set; }
        public string Reference { get; set; }
        /// <summary>
        /// 0.00M keeps two decimal places, so an untouched Debit prints as 0.00 rather than 0.
        /// </summary>
        private Decimal _debit = 0.00M;
        public Decimal Debit
        {
            get { return _debit; }
            set
            {
                _debit = value;
                OnPropertyChanged("Debit");
            }
        }
        private Decimal _credit = 0.00M;
        public Decimal Credit
        {
            get { return _credit; }
            set
            {
                _credit = value;
                OnPropertyChanged("Credit");
            }
        }
        public string Currency { get; set; }
        public Decimal Exchange { get; set; }
        public Decimal decExchange { get; set; }
        public Decimal LocalAmount { get; set; }
        public string LocalAmountName { get; set; }
        public Decimal Amount { get; set; }
        public string AmountName { get; set; }
        public string InvDocID { get; set; }
        public Decimal OriginalAmount { get; set; }
        public Decimal ForeignAmount { get; set; }
        public bool IsForeign { get; set; }
        public bool DebitFlag { get; set; }
        public bool CreditFlag { get; set; }
        public string InvPDocID { get; set; }
        public Decimal CreditsF { get; set; }
        public Decimal DebitF { get; set; }
        public Decimal Apply { get; set; }
    }
}
