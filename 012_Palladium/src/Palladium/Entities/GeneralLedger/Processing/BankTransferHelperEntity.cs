/*
 * Carries the inputs of a transfer between two accounts: date, user, comment, home currency, each
 * side's account, currency and exchange rate, the amount, the journal ID and a
 * GLEntryHelperEntity.
 */
using System;

namespace Palladium.Entities.GeneralLedger.Processing
{
    public class BankTransferHelperEntity: BaseEntity
    {
        #region Constructors
        public BankTransferHelperEntity()
        {
        }
        #endregion

        #region Variables
        public DateTime DtpDate { get; set; }
        public string HomeCurrencyCode { get; set; }
        public string UserName { get; set; }
        public string Comment { get; set; }
        public string FromCurrency { get; set; }
        public string FromAccountNum { get; set; }
        public string ToAccountNum { get; set; }
        public string ToCurrency { get; set; }
        public decimal Amount { get; set; }
        public decimal FromAccountExchange { get; set; }
        public decimal ToAccountExchange { get; set; }
        /// <summary>
        /// A long that stays 0 until a journal ID is assigned.
        /// </summary>
        public long lngJournalID { get; set; }
        public GLEntryHelperEntity glHelper { get; set; }
        #endregion

    }
}
