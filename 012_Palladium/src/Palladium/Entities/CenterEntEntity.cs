/*
 * Holds one bindable record keyed by CenterID and JourID with a LineNumber, an ID, an Amount with
 * separate Debits and Credits, and a Comment. Each public property keeps its value in a private
 * member. On every set, it passes its own name to the inherited OnPropertyChanged, even when the
 * new value equals the old one.
 */
using System;

namespace Palladium.Entities
{
    public class CenterEntEntity : BaseEntity
    {
        #region [ Private Variables ]

        /// <summary>
        /// Each backing member in this class is itself a private auto-property rather than a plain
        /// field. Writing one directly stores the value but makes no change notice, so code outside
        /// the setters should go through the public property.
        /// </summary>
        private Guid _centerID { get; set; }
        public Guid CenterID
        {
            get
            {
                return _centerID;
            }
            set
            {
                _centerID = value;
                OnPropertyChanged("CenterID");
            }
        }

        private long _jourID { get; set; }
        public long JourID
        {
            get
            {
                return _jourID;
            }
            set
            {
                _jourID = value;
                OnPropertyChanged("JourID");
            }
        }

        private int _lineNumber { get; set; }
        public int LineNumber
        {
            get
            {
                return _lineNumber;
            }
            // The change notice names "LineNumber", so a binding on LineNumber is
            // told when this setter runs.
            set
            {
                _lineNumber = value;
                OnPropertyChanged("LineNumber");
            }
        }

        private decimal _amount { get; set; }
        public decimal Amount
        {
            get
            {
                return _amount;
            }
            set
            {
                _amount = value;
                OnPropertyChanged("Amount");
            }
        }

        /// <summary>
        /// Debits, Credits and Amount are stored independently. No setter here derives one from the
        /// others, so a caller that changes one must set the rest itself.
        /// </summary>
        private decimal _debits { get; set; }
        public decimal Debits
        {
            get
            {
                return _debits;
            }
            set
            {
                _debits = value;
                OnPropertyChanged("Debits");
            }
        }

        private decimal _credits { get; set; }
        public decimal Credits
        {
            get
            {
                return _credits;
            }
            set
            {
                _credits = value;
                OnPropertyChanged("Credits");
            }
        }

        /// <summary>
        /// Comment may be null; the setter stores whatever it is given without trimming or checking
        /// it.
        /// </summary>
        private string _comment { get; set; }
        public string Comment
        {
            get
            {
                return _comment;
            }
            set
            {
                _comment = value;
                OnPropertyChanged("Comment");
            }
        }
        private int _iD { get; set; }
        public int ID
        {
            get
            {
                return _iD;
            }
            set
            {
                _iD = value;
                OnPropertyChanged("ID");
            }
        }
        #endregion
    }
}
