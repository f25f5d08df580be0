/*
 * Holds the state for a data import screen: a source name checked by attributes, a total line
 * count, a visibility string and 23 numbered transfer strings. Each public property writes its
 * private backing store and then passes its own name to OnPropertyChanged. Only DataSourceName
 * carries validation attributes, and these are read only when a validator runs; no setter rejects
 * a value. The properties share no state, and setting one never changes or re-notifies another, so
 * they can be filled in any order.
 */
using System.ComponentModel.DataAnnotations;

namespace Palladium.Entities
{
    /// <summary>
    /// Holds the data source and import progress for converting data from an outside accounting
    /// package. Every setter raises a change notification under the property's own name, so a
    /// renamed property must have its string renamed too or bindings stop refreshing.
    /// </summary>
    public class PastelConvDataImportEntity : BaseEntity
    {
        /// <summary>
        /// Nothing is set here, so every string starts as null and TotalLineCount starts at 0.
        /// DataSourceName fails its Required check until it is given text.
        /// </summary>
        public PastelConvDataImportEntity()
        {

        }
        #region DataSourceName
        /// <summary>
        /// The backing store is an auto-property, not a field. It raises nothing itself, so writing
        /// it directly skips the notification.
        /// </summary>
        private string _dataSourceName { get; set; }
        /// <summary>
        /// AllowEmptyStrings=false rejects null, empty and whitespace-only values. StringLength(50)
        /// lets 50 characters pass and fails at 51.
        /// </summary>
        [Required(AllowEmptyStrings=false, ErrorMessage="Please enter Data Source Name")]
        [StringLength(50, ErrorMessage = "Data Source Name can only have 50 characters")]
        public string DataSourceName
        {
            get
            {
                return _dataSourceName;
            }
            set
            {
                // The value is stored whatever it is. A 60-character name is kept and notified,
                // and only a validator run afterwards reports the 50-character limit.
                _dataSourceName = value;
                OnPropertyChanged("DataSourceName");
            }
        }
        #endregion
        #region TotalLineCount
        private int _totalLineCount { get; set; }
        /// <summary>
        /// Has no validation, so zero or a negative count is accepted as it stands.
        /// </summary>
        public int TotalLineCount
        {
            get
            {
                return _totalLineCount;
            }
            set
            {
                // Storing before notifying lets a handler that reads TotalLineCount see the new
                // number rather than the old one.
                _totalLineCount = value;
                OnPropertyChanged("TotalLineCount");
            }
        }
        #endregion
        #region TransferNotDoneVisibility
        /// <summary>
        /// This backing store is null until the first set, so the getter returns null on a new
        /// instance.
        /// </summary>
        private string _transferNotDoneVisibility { get; set; }

        /// <summary>
        /// A string, not a bool, so any value can be stored. The setter does not check it.
        /// </summary>
        public string TransferNotDoneVisibility
        {
            get
            {
                return _transferNotDoneVisibility;
            }
            set
            {
                // Any text is stored as it stands, including null, empty or a value no view
                // expects, and the notification fires either way.
                _transferNotDoneVisibility = value;
                OnPropertyChanged("TransferNotDoneVisibility");
            }
        }
        #endregion
        #region Transfer01
        private string _transfer01 { get; set; }

        /// <summary>
        /// Transfer01 to Transfer23 follow one pattern: a string with no validation, raising a
        /// notification named exactly after the property. A new slot must keep the two-digit suffix
        /// in both the name and the notification string.
        /// </summary>
        public string Transfer01
        {
            get
            {
                return _transfer01;
            }
            set
            {
                // Each slot writes only its own backing store, so setting Transfer01 leaves
                // Transfer02 to Transfer23 as they were.
                _transfer01 = value;
                OnPropertyChanged("Transfer01");
            }
        }
        #endregion
        #region Transfer02
        private string _transfer02 { get; set; }
        public string Transfer02
        {
            get
            {
                return _transfer02;
            }
            set
            {
                // The notification string "Transfer02" matches the property name exactly. A
                // mismatch here would still store the value, but listeners would be told about a
                // name that does not exist.
                _transfer02 = value;
                OnPropertyChanged("Transfer02");
            }
        }
        #endregion
        #region Transfer03
        private string _transfer03 { get; set; }
        public string Transfer03
        {
            get
            {
                return _transfer03;
            }
            set
            {
                _transfer03 = value;
                OnPropertyChanged("Transfer03");
            }
        }
        #endregion
        #region Transfer04
        private string _transfer04 { get; set; }
        public string Transfer04
        {
            get
            {
                return _transfer04;
            }
            set
            {
                _transfer04 = value;
                OnPropertyChanged("Transfer04");
            }
        }
        #endregion
        #region Transfer05
        private string _transfer05 { get; set; }
        public string Transfer05
        {
            get
            {
                return _transfer05;
            }
            set
            {
                // The setter does not compare with the old value, so writing the same text to
                // Transfer05 twice raises two notifications.
                _transfer05 = value;
                OnPropertyChanged("Transfer05");
            }
        }
        #endregion
        #region Transfer06
        private string _transfer06 { get; set; }
        public string Transfer06
        {
            get
            {
                return _transfer06;
            }
            set
            {
                _transfer06 = value;
                OnPropertyChanged("Transfer06");
            }
        }
        #endregion
        #region Transfer07
        private string _transfer07 { get; set; }
        public string Transfer07
        {
            get
            {
                return _transfer07;
            }
            set
            {
                _transfer07 = value;
                OnPropertyChanged("Transfer07");
            }
        }
        #endregion
        #region Transfer08
        private string _transfer08 { get; set; }
        public string Transfer08
        {
            get
            {
                return _transfer08;
            }
            set
            {
                // Null is stored as null here. Unlike some getters elsewhere, this one does not
                // turn null into an empty string.
                _transfer08 = value;
                OnPropertyChanged("Transfer08");
            }
        }
        #endregion
        #region Transfer09
        private string _transfer09 { get; set; }
        public string Transfer09
        {
            get
            {
                return _transfer09;
            }
            set
            {
                _transfer09 = value;
                OnPropertyChanged("Transfer09");
            }
        }
        #endregion
        #region Transfer10
        private string _transfer10 { get; set; }
        public string Transfer10
        {
            get
            {
                return _transfer10;
            }
            set
            {
                // The two-digit suffix keeps Transfer10 distinct from Transfer01 in both the
                // backing name _transfer10 and the notification string.
                _transfer10 = value;
                OnPropertyChanged("Transfer10");
            }
        }
        #endregion
        #region Transfer11
        private string _transfer11 { get; set; }
        public string Transfer11
        {
            get
            {
                return _transfer11;
            }
            set
            {
                _transfer11 = value;
                OnPropertyChanged("Transfer11");
            }
        }
        #endregion
        #region transfer12
        private string _transfer12 { get; set; }
        public string Transfer12
        {
            get
            {
                return _transfer12;
            }
            set
            {
                // The region is named in lower case, but the notification string must match the
                // property name Transfer12, not the region name.
                _transfer12 = value;
                OnPropertyChanged("Transfer12");
            }
        }
        #endregion
        #region Transfer13
        private string _transfer13 { get; set; }
        public string Transfer13
        {
            get
            {
                return _transfer13;
            }
            set
            {
                _transfer13 = value;
                // From Transfer13 on, the region names match the property names again. Only the
                // notification string matters to listeners.
                OnPropertyChanged("Transfer13");
            }
        }
        #endregion
        #region Transfer14
        private string _transfer14 { get; set; }
        public string Transfer14
        {
            get
            {
                return _transfer14;
            }
            set
            {
                _transfer14 = value;
                OnPropertyChanged("Transfer14");
            }
        }
        #endregion
        #region Transfer15
        private string _transfer15 { get; set; }
        public string Transfer15
        {
            get
            {
                return _transfer15;
            }
            set
            {
                _transfer15 = value;
                OnPropertyChanged("Transfer15");
            }
        }
        #endregion
        #region Transfer16
        private string _transfer16 { get; set; }
        public string Transfer16
        {
            get
            {
                return _transfer16;
            }
            set
            {
                _transfer16 = value;
                OnPropertyChanged("Transfer16");
            }
        }
        #endregion
        #region Transfer17
        private string _transfer17 { get; set; }
        public string Transfer17
        {
            get
            {
                return _transfer17;
            }
            set
            {
                _transfer17 = value;
                // Like every slot, Transfer17 has no attribute, so any length passes validation,
                // even when DataSourceName fails.
                OnPropertyChanged("Transfer17");
            }
        }
        #endregion
        #region Transfer18
        private string _transfer18 { get; set; }
        public string Transfer18
        {
            get
            {
                return _transfer18;
            }
            set
            {
                _transfer18 = value;
                OnPropertyChanged("Transfer18");
            }
        }
        #endregion
        #region Transfer19
        private string _transfer19 { get; set; }
        public string Transfer19
        {
            get
            {
                return _transfer19;
            }
            set
            {
                _transfer19 = value;
                OnPropertyChanged("Transfer19");
            }
        }
        #endregion
        #region Transfer20
        private string _transfer20 { get; set; }
        public string Transfer20
        {
            get
            {
                return _transfer20;
            }
            set
            {
                _transfer20 = value;
                OnPropertyChanged("Transfer20");
            }
        }
        #endregion
        #region Transfer21
        private string _transfer21 { get; set; }
        public string Transfer21
        {
            get
            {
                return _transfer21;
            }
            set
            {
                _transfer21 = value;
                // Transfer21 follows the same store-then-notify order, so a handler sees the new
                // text when it reads the property.
                OnPropertyChanged("Transfer21");
            }
        }
        #endregion
        #region Transfer22
        private string _transfer22 { get; set; }
        public string Transfer22
        {
            get
            {
                return _transfer22;
            }
            set
            {
                _transfer22 = value;
                OnPropertyChanged("Transfer22");
            }
        }
        #endregion
        #region Transfer23
        private string _transfer23 { get; set; }
        public string Transfer23
        {
            get
            {
                return _transfer23;
            }
            set
            {
                _transfer23 = value;
                // Transfer23 is the last slot. A 24th needs its own backing store, property and
                // matching notification string, because nothing here builds the slots from a
                // count.
                OnPropertyChanged("Transfer23");
            }
        }
        #endregion
    }
}
