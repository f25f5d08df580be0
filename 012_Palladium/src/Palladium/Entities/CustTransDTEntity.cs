/*
 * Represents one dated customer transaction line with an amount, the balance owing at the time, a
 * reversal flag and optional links by CustTrID or CustPayID. Each property from ID to IsForeign
 * stores into a private field and then calls the inherited OnPropertyChanged with its name;
 * DueDate and DocNumber at the end are plain auto-properties with no such call.
 */
using System;

namespace Palladium.Entities 
{
    public class CustTransDTEntity : BaseEntity 
    {
        #region Constructor Declaration
        public CustTransDTEntity()
        {
        }
        #endregion

        #region Property Declaration
        long _iD;
        public long ID
        {
            get { return _iD; }
            set { _iD = value; OnPropertyChanged("ID"); }
        }

        DateTime _journalDate;
        public DateTime JournalDate
        {
            get { return _journalDate; }
            set { _journalDate = value; OnPropertyChanged("JournalDate"); }
        }

        /// <summary>
        /// CustTrID and CustPayID are nullable, so either can be absent; the class neither requires
        /// one of them to be set nor forbids both.
        /// </summary>
        long? _custTrID;
        public long? CustTrID
        {
            get { return _custTrID; }
            set { _custTrID = value; OnPropertyChanged("CustTrID"); }
        }

        long? _custPayID;
        public long? CustPayID
        {
            get { return _custPayID; }
            set { _custPayID = value; OnPropertyChanged("CustPayID"); }
        }

        decimal _amount;
        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; OnPropertyChanged("Amount"); }
        }
         
        /// <summary>
        /// TransType is a byte, limited to 0 through 255; the codes it holds are not interpreted
        /// here.
        /// </summary>
        byte _transType;
        public byte TransType
        {
            get { return _transType; }
            set { _transType = value; OnPropertyChanged("TransType"); }
        }

        decimal _amtOwingAtTime;
        public decimal AmtOwingAtTime
        {
            get { return _amtOwingAtTime; }
            set { _amtOwingAtTime = value; OnPropertyChanged("AmtOwingAtTime"); }
        }

        bool _reversed;
        public bool Reversed
        {
            get { return _reversed; }
            set { _reversed = value; OnPropertyChanged("Reversed"); }
        }

        /// <summary>
        /// IntDate is nullable while JournalDate and DueDate are not, so only IntDate can be left
        /// empty instead of reading DateTime.MinValue.
        /// </summary>
        DateTime? _intDate;
        public DateTime? IntDate
        {
            get { return _intDate; }
            set { _intDate = value; OnPropertyChanged("IntDate"); }
        }

        decimal _amountF;
        public decimal AmountF
        {
            get { return _amountF; }
            set { _amountF = value; OnPropertyChanged("AmountF"); }
        }

        decimal _amtOwingAtTimeF;
        public decimal AmtOwingAtTimeF
        {
            get { return _amtOwingAtTimeF; }
            set { _amtOwingAtTimeF = value; OnPropertyChanged("AmtOwingAtTimeF"); }
        }

        /// <summary>
        /// IsForeign is stored on its own: setting it neither fills nor clears AmountF or
        /// AmtOwingAtTimeF, which are kept apart from Amount and AmtOwingAtTime.
        /// </summary>
        bool _isForeign;
        public bool IsForeign
        {
            get { return _isForeign; }
            set { _isForeign = value; OnPropertyChanged("IsForeign"); }
        }

        public DateTime DueDate { get; set; }
        public string DocNumber { get; set; }

        #endregion
    }
}
