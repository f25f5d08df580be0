/*
 * Bindable row pairing a description and an optional CenterID with an account number, an amount, a
 * percent and an enabled flag. Every setter stores its value and then calls the inherited
 * OnPropertyChanged with its property name, on each assignment whether or not the value changed.
 */
using System;

namespace Palladium.Entities
{
    public class CenterLineEntity : BaseEntity
    {
        public CenterLineEntity()
        {
        }

        private string _centerDesc;
        public string CenterDesc
        {
            get
            {
                return _centerDesc;
            }
            set
            {
                _centerDesc = value;
                OnPropertyChanged("CenterDesc");
            }
        }

        /// <summary>
        /// Amount and Percent are independent, and setting one never recomputes the other. Any
        /// split, such as 25 percent of 400 giving 100, must be worked out and assigned by the
        /// caller.
        /// </summary>
        private decimal _amount;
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

        private decimal _percent;
        public decimal Percent
        {
            get
            {
                return _percent;
            }
            set
            {
                _percent = value;
                OnPropertyChanged("Percent");
            }
        }

        /// <summary>
        /// CenterID is nullable here, unlike the Guid in CenterEntEntity, so copying a value across
        /// needs a choice for the null case.
        /// </summary>
        private Guid? _centerID;
        public Guid? CenterID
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
        private bool _isEnabled;
        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                _isEnabled = value;
                OnPropertyChanged("IsEnabled");
            }
        }
        private string _acctNumber;
        public string AcctNumber
        {
            get
            {
                return _acctNumber;
            }
            set
            {
                _acctNumber = value;
                OnPropertyChanged("AcctNumber");
            }
        }
    }
}
