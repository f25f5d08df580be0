/*
 * Represents a department with its number, description, inactive flag and balances. Most values
 * sit in private auto-properties behind public properties whose setters call OnPropertyChanged
 * after storing the value. IsSelected and NoOfGLNumber are plain auto-properties with no
 * notification. The balances are held three ways: a decimal, a nullable decimal and a preformatted
 * string. None of them is derived from the others.
 */
using System;

namespace Palladium.Entities
{
    /// <summary>
    /// DepartmentsEntity entity class.
    /// </summary>
    public partial class DepartmentsEntity : BaseEntity
    {
        #region ConstructorCode
        /// <summary>
        ///  DepartmentsEntity entity constructor.
        /// </summary>
        public DepartmentsEntity()
        { }

        #endregion
        #region [ Dept ]

        /// <summary>
        /// Dept reads 0 until assigned. Nothing here enforces uniqueness or a range.
        /// </summary>
        private Int32 _Dept { get; set; }

        /// <summary>
        /// Gets or sets Dept value.
        /// </summary>
        public Int32 Dept
        {
            get
            {
                return _Dept;
            }
            set
            {
                _Dept = value;
                OnPropertyChanged("Dept");
            }
        }

        #endregion
        #region [ Desc ]

        private string _Desc { get; set; }
        /// <summary>
        /// Gets or sets Desc value.
        /// </summary>
        public string Desc
        {
            get
            {
                return _Desc;
            }
            set
            {
                _Desc = value;
                OnPropertyChanged("Desc");
            }
        }

        #endregion
        #region [ Inactive ]

        private bool _Inactive { get; set; }
        /// <summary>
        /// Gets or sets Inactive value.
        /// </summary>
        public bool Inactive
        {
            get
            {
                return _Inactive;
            }
            set
            {
                _Inactive = value;
                OnPropertyChanged("Inactive");
            }
        }

        #endregion
        /// <summary>
        /// Setting IsSelected raises no notification, unlike Inactive above.
        /// </summary>
        public bool IsSelected { get; set; }
        public int NoOfGLNumber { get; set; }

        /// <summary>
        /// These three backing members have default private accessibility. _balance starts at 0,
        /// while _balanceF and foreignBalance start as null.
        /// </summary>
        decimal _balance { get; set; }
        decimal? _balanceF { get; set; }
        string foreignBalance { get; set; }
        public string ForeignBalance
        {
            get
            {
                return foreignBalance;
            }
            set
            {
                foreignBalance = value;
                OnPropertyChanged("ForeignBalance");
            }
        }

        public decimal Balance
        {
            get
            {
                return _balance;
            }
            set
            {
                _balance = value;
                OnPropertyChanged("Balance");
            }
        }

        /// <summary>
        /// BalanceF is nullable, so null stays distinct from a zero balance. ForeignBalance is a
        /// separate string and is not updated when BalanceF or Balance changes.
        /// </summary>
        public decimal? BalanceF
        {
            get
            {
                return _balanceF;
            }
            set
            {
                _balanceF = value;
                OnPropertyChanged("BalanceF");
            }
        }
    }
}
