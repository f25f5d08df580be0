/*
 * Combines journal line fields (amounts in home and foreign form, exchange, allocation,
 * department, user, module and dates) with bank reconciliation fields such as cleared state and
 * posted summary ID, plus the Add and IsAdded selection flags.
 */
using System;

namespace Palladium.Entities.GeneralLedger
{
    public class SelectJournalJournalEntBankRecTrans : BaseEntity
    {
        /// <summary>
        /// Nullable, so EndDate can stay null when no end date is set.
        /// </summary>
        public DateTime? EndDate { get; set; }
        public string Source { get; set; }
        public string Comment { get; set; }
        private bool _add;
        /// <summary>
        /// Add and IsAdded are the only members that call OnPropertyChanged; changing any other
        /// field, decAmount for example, calls nothing.
        /// </summary>
        public bool Add { get => _add; set { _add = value; OnPropertyChanged("Add"); } }
        /// <summary>
        /// lngJourID and JourID are set independently, and nothing here keeps the two equal.
        /// </summary>
        public long lngJourID { get; set; }
        public long JourID { get; set; }
        public int intLineNum { get; set; }
        public string intGLNumber { get; set; }
        public decimal decAmount { get; set; }
        public decimal Debits { get; set; }
        public decimal Credits { get; set; }
        public string strComment { get; set; }
        public int? intDept { get; set; }
        /// <summary>
        /// The F-suffixed amounts sit next to the unsuffixed ones and decExchange, but nothing in
        /// this class computes one set from the other.
        /// </summary>
        public decimal decAmountF { get; set; }
        public decimal DebitsF { get; set; }
        public decimal CreditsF { get; set; }
        public string strCurrency { get; set; }
        public decimal decExchange { get; set; }
        public bool bitForeignAcct { get; set; }
        public decimal decAllocatedAmtToDate { get; set; }
        public decimal decUnAllocatedAmt { get; set; }
        public string strUserName { get; set; }
        public DateTime dteSystemDate { get; set; }
        public DateTime dteJournalDate { get; set; }
        public byte intModule { get; set; }
        public byte intEntryType { get; set; }
        public string strSource { get; set; }
        public string strCuVeGeInID { get; set; }
        public byte intPayType { get; set; }
        private bool isAdded;
        public bool IsAdded { get => isAdded; set { isAdded = value; OnPropertyChanged("IsAdded"); OnPropertyChanged("IsAdded"); } }
        public bool bitCleared { get; set; }
        public bool bitSavedAsCleared { get; set; }
        public byte intTransType { get; set; }
        public DateTime dteJourDate { get; set; }
        public decimal decEffectiveAmount { get; set; }
        public long lngBRSumIDPostedTo { get; set; }
        public bool bitUserSaved { get; set; }
        public long lngID { get; set; }
    }
}
