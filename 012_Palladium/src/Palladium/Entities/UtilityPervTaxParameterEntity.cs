/*
 * Holds one tax parameter row as a bindable object: two account strings, a default exclusive value
 * and ten nullable integer percentage slots. Every public property reads from a private
 * auto-property. On set, it stores the value first and then passes its own name as a literal
 * string to the inherited OnPropertyChanged, so a listener reading the property during the
 * notification already sees the new value. No setter compares the old and new values, so assigning
 * the same value again still raises a notification.
 */
using System;

namespace Palladium.Entities
{
    public class UtilityPervTaxParameterEntity : BaseEntity
    {
        public UtilityPervTaxParameterEntity() { }

        #region Public Properties...
        /// <summary>
        /// The backing store is a private auto-property rather than a field. ID reads and writes
        /// only through it, so ID stays null until it is set.
        /// </summary>
        private string _iD { get; set; }
        public string ID
        {
            get { return _iD; }

            set
            {
                _iD = value;
                // This literal must match the property name exactly; renaming ID without updating
                // the string would announce a name that no binding listens for.
                OnPropertyChanged("ID");
            }
        }

        private string _taxControlAcc { get; set; }
        public string TaxControlAcc
        {
            get { return _taxControlAcc; }

            set
            {
                _taxControlAcc = value;
                OnPropertyChanged("TaxControlAcc");
            }
        }

        private string _taxProvisionAcc { get; set; }
        public string TaxProvisionAcc
        {
            get { return _taxProvisionAcc; }

            set
            {
                _taxProvisionAcc = value;
                OnPropertyChanged("TaxProvisionAcc");
            }
        }

        /// <summary>
        /// Nullable, so an unset value reads as null rather than 0, and code reading
        /// DefaultExclusive has to handle null apart from a stored 0.
        /// </summary>
        private Nullable<int> _defaultExclusive { get; set; }
        public Nullable<int> DefaultExclusive
        {
            get { return _defaultExclusive; }

            set
            {
                _defaultExclusive = value;
                OnPropertyChanged("DefaultExclusive");
            }
        }

        /// <summary>
        /// The ten TaxPercent slots are independent whole numbers. Nothing here limits them to
        /// 0–100, orders them or sums them, and an int cannot hold a fractional rate such as 15.5.
        /// </summary>
        private Nullable<int> _taxPercent01 { get; set; }
        public Nullable<int> TaxPercent01
        {
            get { return _taxPercent01; }

            set
            {
                _taxPercent01 = value;
                OnPropertyChanged("TaxPercent01");
            }
        }

        private Nullable<int> _taxPercent02 { get; set; }
        public Nullable<int> TaxPercent02
        {
            get { return _taxPercent02; }

            set
            {
                _taxPercent02 = value;
                OnPropertyChanged("TaxPercent02");
            }
        }

        private Nullable<int> _taxPercent03 { get; set; }
        public Nullable<int> TaxPercent03
        {
            get { return _taxPercent03; }

            set
            {
                _taxPercent03 = value;
                OnPropertyChanged("TaxPercent03");
            }
        }

        private Nullable<int> _taxPercent04 { get; set; }
        public Nullable<int> TaxPercent04
        {
            get { return _taxPercent04; }

            set
            {
                _taxPercent04 = value;
                OnPropertyChanged("TaxPercent04");
            }
        }

        private Nullable<int> _taxPercent05 { get; set; }
        public Nullable<int> TaxPercent05
        {
            get { return _taxPercent05; }

            set
            {
                _taxPercent05 = value;
                OnPropertyChanged("TaxPercent05");
            }
        }

        private Nullable<int> _taxPercent06 { get; set; }
        public Nullable<int> TaxPercent06
        {
            get { return _taxPercent06; }

            set
            {
                _taxPercent06 = value;
                OnPropertyChanged("TaxPercent06");
            }
        }

        private Nullable<int> _taxPercent07 { get; set; }
        public Nullable<int> TaxPercent07
        {
            get { return _taxPercent07; }

            set
            {
                _taxPercent07 = value;
                OnPropertyChanged("TaxPercent07");
            }
        }

        private Nullable<int> _taxPercent08 { get; set; }
        public Nullable<int> TaxPercent08
        {
            get { return _taxPercent08; }

            set
            {
                _taxPercent08 = value;
                OnPropertyChanged("TaxPercent08");
            }
        }

        private Nullable<int> _taxPercent09 { get; set; }
        public Nullable<int> TaxPercent09
        {
            get { return _taxPercent09; }

            set
            {
                _taxPercent09 = value;
                OnPropertyChanged("TaxPercent09");
            }
        }

        /// <summary>
        /// Last of the numbered slots. Nothing in this class loops over the slots, so each one is
        /// read and written only by its own name.
        /// </summary>
        private Nullable<int> _taxPercent10 { get; set; }
        public Nullable<int> TaxPercent10
        {
            get { return _taxPercent10; }

            set
            {
                _taxPercent10 = value;
                OnPropertyChanged("TaxPercent10");
            }
        }
        #endregion

    }
}
