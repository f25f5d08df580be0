/*
 * Carries the result of a financial-year check: two pairs of year start and end dates, an optional
 * first-period start, an optional twelfth-period end, and a flag. Each value lives in a private
 * auto-property behind a public property whose setter stores the value and then calls
 * OnPropertyChanged with the property's name. IsDateInBetween is a stored flag, not computed from
 * the dates, so it reflects only what was last assigned to it.
 */
using System;

namespace Palladium.Entities
{
    /// <summary>
    /// FinancialYearCheckEntity entity class.
    /// </summary>
    public partial class FinancialYearCheckEntity : BaseEntity
    {
       /// <summary>
       ///  FinancialYearCheckEntity entity constructor.
       /// </summary>
        public FinancialYearCheckEntity()
        { }

        #region [ YearStarts ]

        /// <summary>
        /// YearStarts and YearEnds are non-nullable, so unset ones read as DateTime.MinValue. No
        /// check here keeps YearStarts on or before YearEnds.
        /// </summary>
        private DateTime _yearStarts { get; set; }
        /// <summary>
        /// Gets or sets YearStarts value.
        /// </summary>
        public DateTime YearStarts
        {
            get
            {
                return _yearStarts;
            }
            set
            {

                _yearStarts = value;
                OnPropertyChanged("YearStarts");
            }
        }

        #endregion
        #region [ YearEnds ]

        private DateTime _yearEnds { get; set; }
        /// <summary>
        /// Gets or sets YearEnds value.
        /// </summary>
        public DateTime YearEnds
        {
            get
            {
                return _yearEnds;
            }
            set
            {

                _yearEnds = value;
                OnPropertyChanged("YearEnds");
            }
        }

        #endregion
        #region [ EvoYearStarts ]

        /// <summary>
        /// EvoYearStarts and EvoYearEnds are kept apart from YearStarts and YearEnds. Changing one
        /// pair does not touch the other.
        /// </summary>
        private DateTime _evoYearStarts { get; set; }
        /// <summary>
        /// Gets or sets EvoYearStarts value.
        /// </summary>
        public DateTime EvoYearStarts
        {
            get
            {
                return _evoYearStarts;
            }
            set
            {

                _evoYearStarts = value;
                OnPropertyChanged("EvoYearStarts");
            }
        }

        #endregion
        #region [ EvoYearEnds ]

        private DateTime _evoYearEnds { get; set; }
        /// <summary>
        /// Gets or sets EvoYearEnds value.
        /// </summary>
        public DateTime EvoYearEnds
        {
            get
            {
                return _evoYearEnds;
            }
            set
            {

                _evoYearEnds = value;
                OnPropertyChanged("EvoYearEnds");
            }
        }

        #endregion
        #region [ PerStartThis01 ]

        /// <summary>
        /// PerStartThis01 and PerEndThis12 are nullable, so null can mean "not supplied". That
        /// differs from the four year bounds above, which fall back to DateTime.MinValue.
        /// </summary>
        private DateTime? _perStartThis01 { get; set; }
        /// <summary>
        /// Gets or sets PerStartThis01 value.
        /// </summary>
        public DateTime? PerStartThis01
        {
            get
            {
                return _perStartThis01;
            }
            set
            {

                // The value is stored before notification, so a handler reading PerStartThis01
                // sees it. Same-value assignments still notify.
                _perStartThis01 = value;
                OnPropertyChanged("PerStartThis01");
            }
        }

        #endregion
        #region [ PerEndThis12 ]

        private DateTime? _perEndThis12 { get; set; }
        /// <summary>
        /// Gets or sets PerEndThis12 value.
        /// </summary>
        public DateTime? PerEndThis12
        {
            get
            {
                return _perEndThis12;
            }
            set
            {

                _perEndThis12 = value;
                OnPropertyChanged("PerEndThis12");
            }
        }

        #endregion
        #region [ IsDateInBetween ]

        /// <summary>
        /// Changing any date above leaves IsDateInBetween as it was. It changes only when assigned
        /// directly.
        /// </summary>
        private bool _isDateInBetween { get; set; }
        /// <summary>
        /// Gets or sets IsDateInBetween value.
        /// </summary>
        public bool IsDateInBetween
        {
            get
            {
                return _isDateInBetween;
            }
            set
            {

                _isDateInBetween = value;
                OnPropertyChanged("IsDateInBetween");
            }
        }

        #endregion
    }
}
