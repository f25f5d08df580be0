/*
 * Represents one transaction line in a bank reconciliation, with its cleared state, amounts,
 * journal ID and source, plus two string views that split the effective amount into a positive
 * column and a negative column.
 */
using System;

namespace Palladium.Entities.GeneralLedger
{
    public class BankRecTranEntity : BaseEntity
    {
        public string intGLNumber { get; set; }

        private bool _bitCleared;
        public bool bitCleared
        {
            get { return _bitCleared; }
            set { _bitCleared = value; OnPropertyChanged("bitCleared"); }
        }

        public bool bitSavedAsCleared { get; set; }
        public byte intModule { get; set; }
        public byte intTransType { get; set; }
        public string strComment { get; set; }
        public DateTime dteJourDate { get; set; }
        public decimal decDebits { get; set; }
        public decimal decCredits { get; set; }
        public long lngJourID { get; set; }
        public string strSource { get; set; }
        public decimal decEffectiveAmount { get; set; }
        public long lngBRSumIDPostedTo { get; set; }
        public bool bitUserSaved { get; set; }
        public long lngID { get; set; }
        public int intLineNum { get; set; }

        /// <summary>
        /// Returns the amount formatted with N2 when it is above zero and a single space otherwise;
        /// for example, 1234.5 gives 1,234.50 in a culture that groups with commas, while 0 or -5
        /// give a space.
        /// </summary>
        public string DecEffectiveAmountPositive
        {
            get { return decEffectiveAmount > 0 ? decEffectiveAmount.ToString("N2") : " "; }
        }

        /// <summary>
        /// Negates a negative amount so the column shows its size, so -12.3 gives 12.30; zero and
        /// positive amounts give a space, which means zero shows in neither column.
        /// </summary>
        public string DecEffectiveAmountNegative
        {
            get { return decEffectiveAmount < 0 ? (decEffectiveAmount * -1).ToString("N2") : " "; }
        }

        /// <summary>
        /// Alias over bitCleared: setting it goes through the bitCleared setter, so
        /// OnPropertyChanged is called for bitCleared first and then for BitCleared.
        /// </summary>
        public bool BitCleared
        {
            get { return bitCleared; }
            set { bitCleared = value; OnPropertyChanged("BitCleared"); OnPropertyChanged("BitCleared"); }
        }
    }
}
