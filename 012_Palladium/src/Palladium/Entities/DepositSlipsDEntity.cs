using System;

namespace Palladium.Entities
{
    /// <summary>
    /// DepositSlipsDEntity entity class.
    /// </summary>
    public partial class DepositSlipsDEntity : BaseEntity
    {
       /// <summary>
       ///  DepositSlipsDEntity entity constructor.
       /// </summary>
        public DepositSlipsDEntity()
        { }

        #region [ Demon ]

        /// <summary>
        /// Demon is the decimal value of one denomination; DenomName is its display label.
        /// </summary>
        private decimal _Demon { get; set; }
        /// <summary>
        /// Gets or sets Demon value.
        /// </summary>
        public decimal Demon
        {
            get
            {
                return _Demon;
            }
            set
            {

                _Demon = value;
                OnPropertyChanged("Demon");
            }
        }

        #endregion
        #region [ DenomName ]

        private string _DenomName { get; set; }
        /// <summary>
        /// Gets or sets DenomName value.
        /// </summary>
        public string DenomName
        {
            get
            {
                return _DenomName;
            }
            set
            {

                _DenomName = value;
                OnPropertyChanged("DenomName");
            }
        }

        #endregion
        #region [ ID ]

        private Int64 _ID { get; set; }
        /// <summary>
        /// Gets or sets ID value.
        /// </summary>
        public Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {

                _ID = value;
                OnPropertyChanged("ID");
            }
        }

        #endregion
        #region [ Count ]

        /// <summary>
        /// Count is decimal rather than integer, so fractional counts are accepted.
        /// </summary>
        private decimal _count { get; set; }
        /// <summary>
        /// Gets or sets Count value.
        /// </summary>
        public decimal Count
        {
            get
            {
                return _count;
            }
            set
            {

                _count = value;
                OnPropertyChanged("Count");
            }
        }

        #endregion
        #region [ Amount ]

        /// <summary>
        /// Amount is not derived from Demon and Count here; for example, 20 times 5 would give 100,
        /// but only if the caller sets it so.
        /// </summary>
        private decimal _amount { get; set; }
        /// <summary>
        /// Gets or sets Amount value.
        /// </summary>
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

        #endregion
    }
}
