/*
 * Represents one dated line against a vendor transaction: an ID, a journal date, optional links to
 * a vendor transaction and a payment, amounts, a type code, and reversed and foreign flags. Every
 * property except UserData stores through a private auto-property and raises OnPropertyChanged
 * with its own name after the store. Amount and AmtOwingAtTime each have an F counterpart that is
 * held separately, and nothing here derives one from the other.
 */
using System;

namespace Palladium.Entities
{
    public class VendTransDTEntity : BaseEntity
    {
        public VendTransDTEntity() { }

        #region Public Properties...
        private int _iD { get; set; }
        public int ID
        {
            get { return _iD; }

            set
            {
                _iD = value;
                OnPropertyChanged("ID");
            }
        }

        private DateTime _journalDate { get; set; }
        public DateTime JournalDate
        {
            get { return _journalDate; }

            set
            {
                _journalDate = value;
                OnPropertyChanged("JournalDate");
            }
        }

        /// <summary>
        /// Nullable long, so a line need not point at a vendor transaction. VendTrID and VendPayID
        /// are independent, and either, both or neither may be null.
        /// </summary>
        private Nullable<long> _vendTrID { get; set; }
        public Nullable<long> VendTrID
        {
            get { return _vendTrID; }

            set
            {
                _vendTrID = value;
                OnPropertyChanged("VendTrID");
            }
        }

        private Nullable<long> _vendPayID { get; set; }
        public Nullable<long> VendPayID
        {
            get { return _vendPayID; }

            set
            {
                _vendPayID = value;
                OnPropertyChanged("VendPayID");
            }
        }

        private decimal _amount { get; set; }
        public decimal Amount
        {
            get { return _amount; }

            set
            {
                _amount = value;
                OnPropertyChanged("Amount");
            }
        }

        /// <summary>
        /// Stored as a byte, so only 0 to 255 fit; the value is not checked here against any list
        /// of types.
        /// </summary>
        private byte _transType { get; set; }
        public byte TransType
        {
            get { return _transType; }

            set
            {
                _transType = value;
                OnPropertyChanged("TransType");
            }
        }

        private decimal _amtOwingAtTime { get; set; }
        public decimal AmtOwingAtTime
        {
            get { return _amtOwingAtTime; }

            set
            {
                _amtOwingAtTime = value;
                OnPropertyChanged("AmtOwingAtTime");
            }
        }

        /// <summary>
        /// Reversed is only a flag; setting it changes no amount on this object.
        /// </summary>
        private bool _reversed { get; set; }
        public bool Reversed
        {
            get { return _reversed; }

            set
            {
                _reversed = value;
                OnPropertyChanged("Reversed");
            }
        }

        private decimal _amountF { get; set; }
        public decimal AmountF
        {
            get { return _amountF; }

            set
            {
                _amountF = value;
                OnPropertyChanged("AmountF");
            }
        }

        private decimal _amtOwingAtTimeF { get; set; }
        public decimal AmtOwingAtTimeF
        {
            get { return _amtOwingAtTimeF; }

            set
            {
                _amtOwingAtTimeF = value;
                OnPropertyChanged("AmtOwingAtTimeF");
            }
        }

        private bool _isForeign { get; set; }
        public bool IsForeign
        {
            get { return _isForeign; }

            set
            {
                _isForeign = value;
                OnPropertyChanged("IsForeign");
            }
        }

        /// <summary>
        /// Plain auto-property: setting UserData raises no change notification, unlike the
        /// properties above.
        /// </summary>
        public Nullable<int> UserData { get; set; }
        #endregion

    }
}
