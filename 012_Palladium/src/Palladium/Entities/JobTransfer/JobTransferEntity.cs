/*
 * Bindable row for a job transfer list. Each property keeps its value in a private field, and its
 * setter calls OnPropertyChanged, inherited from BaseEntity, with the property's own name. Setters
 * notify on every assignment, even when the value is unchanged, and do no validation. IsSelected
 * lets a list mark rows, and JournalDate is held as text rather than a DateTime, so its format is
 * whatever the caller assigns.
 */
using System;

namespace Palladium.Entities.JobTransfer
{
    public class JobTransferEntity : BaseEntity
    {
        private bool _isSelected;
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                _isSelected = value;
                // The literal passed on must stay equal to the property name; if the property is
                // renamed and this string is not, notifications for it go out under the wrong
                // name.
                OnPropertyChanged("IsSelected");
            }
        }
        private string _JBDocID;
        public string JBDocID
        {
            get
            {
                return _JBDocID;
            }
            set
            {
                _JBDocID = value;
                OnPropertyChanged("JBDocID");
            }
        }
        private string _reference;
        public string Reference
        {
            get
            {
                return _reference;
            }
            set
            {
                _reference = value;
                OnPropertyChanged("Reference");
            }
        }
        private string _WCCode;
        public string WCCode
        {
            get
            {
                return _WCCode;
            }
            set
            {
                _WCCode = value;
                OnPropertyChanged("WCCode");
            }
        }
        private string _type;
        public string Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
                OnPropertyChanged("Type");
            }
        }
        private string _JournalDate;
        public string JournalDate
        {
            get
            {
                return _JournalDate;
            }
            set
            {
                _JournalDate = value;
                OnPropertyChanged("JournalDate");
            }
        }

    }
}
